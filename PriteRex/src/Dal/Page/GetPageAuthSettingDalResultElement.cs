/*
 * Holds one group id read from pageauthsetting by GetPageAuthSettingDalFetch.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Page
{
    /// <summary>
    /// ページを閲覧できるグループの1件
    /// </summary>
    public class GetPageAuthSettingDalResultElement : DalSelectResultElement
    {
        public int GroupId { get; set; }
    }
}
