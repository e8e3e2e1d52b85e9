namespace PriteRex.Dal.PostThread
{
    using SYLAREL.DataAccess;

    #region

    /// <summary>
    /// OneThreadDalFetch用の結果格納値クラス
    /// </summary>
    public class OneThreadDalResult : DalSelectResult
    {
    }

    #endregion
}
