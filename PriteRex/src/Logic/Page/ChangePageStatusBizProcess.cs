using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Page
{
    /// <summary>
    /// ChangePageStatusBizLogic のパラメータ
    /// </summary>
    public class ChangePageStatusBizProcess : BizProcessParm
    {
        /// <summary>ページID</summary>
        public string PageID { get; set; }

        /// <summary>新しい状態（DataStatus の名前）</summary>
        public string Status { get; set; }
    }
}
