namespace PriteRex.Pages
{
    using SYLAREL.Web.Pages;

    /// <summary>
    /// ProductKinds用クラス
    /// </summary>
    public abstract class NormalPage : SylarelPageBase
    {
        /// <summary>
        /// Ctor
        /// </summary>
        protected NormalPage()
        {
        }
    }
}
