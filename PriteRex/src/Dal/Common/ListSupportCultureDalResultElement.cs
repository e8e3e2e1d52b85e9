/*
 * Holds one distinct culture code from pageinfo, as produced by ListSupportCultureDalFetch.
 */
namespace PriteRex.Dal.Common
{
    #region
    using SYLAREL.DataAccess;
    #endregion

    /// <summary>
    /// ページのあるカルチャー
    /// </summary>
    public class ListSupportCultureDalResultElement : DalSelectResultElement
    {
        public string Culture { get; set; }
    }
}
