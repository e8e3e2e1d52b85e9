/*
 * Parameters for UpdatePageBizLogic. ID, PageOrder, TopPageId and IsShowInMenu are held as strings
 * that the logic converts with Convert.ToInt32, so they must be numeric or null.
 */
using System.Collections.Generic;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Page
{
    /// <summary>
    /// UpdatePageBizLogic のパラメータ
    /// </summary>
    public class UpdatePageBizProcess : BizProcessParm
    {
        /// <summary>ページID</summary>
        public string ID { get; set; }

        /// <summary>タイトル</summary>
        public string DisplayText { get; set; }

        /// <summary>内容</summary>
        public string Contents { get; set; }

        /// <summary>表示順</summary>
        public string PageOrder { get; set; }

        /// <summary>親ページのID（トップページは0）</summary>
        public string TopPageId { get; set; }

        /// <summary>メニューに表示するかどうか（"1" / "0"）</summary>
        public string IsShowInMenu { get; set; }

        /// <summary>メタキーワード</summary>
        public string MetaKeyword { get; set; }

        /// <summary>リンク画像（空なら削除）</summary>
        public string LinkImage { get; set; }

        /// <summary>
        /// Starts empty and has no setter, so callers fill it with Add. Each ID becomes one
        /// permission row, and an empty list leaves the page with none.
        /// </summary>
        private readonly List<int> allowReadGroups_ = new List<int>();

        /// <summary>閲覧できるグループのID</summary>
        public List<int> AllowReadGroups
        {
            get { return allowReadGroups_; }
        }
    }
}
