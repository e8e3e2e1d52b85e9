namespace WebApplication
{
    /// <summary>
    /// サイトのフォルダ
    /// </summary>
    public static class WebSiteDefinition
    {
        /// <summary>公開ページのフォルダ</summary>
        public const string ContentsPageDirectory = "~/Contents/";
    }
}
