using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Page
{
    /// <summary>
    /// ページを閲覧できるグループの1件
    /// </summary>
    public class GetPageAuthSettingBizResultElement : BizResultElement
    {
        /// <summary>グループID</summary>
        public int GroupId { get; set; }
    }
}
