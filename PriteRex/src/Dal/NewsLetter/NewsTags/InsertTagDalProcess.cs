namespace PriteRex.Dal.NewsLetter.NewsTags
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// InsertTagDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class InsertTagDalProcess : FetchProcessParam
    {
        /// <summary>タグ名</summary>
        public string TagName { get; set; }
    }
}
