/*
 * Base for public pages; Master casts the page's master to the site MasterPage and throws
 * InvalidCastException for any other type.
 */
namespace PriteRex.Pages
{
    using SYLAREL.Web.Pages;

    /// <summary>
    /// 誰でも開けるページの基類（サイトのマスターページを使う）
    /// </summary>
    public abstract class GuestPage : SylarelPageBase
    {
        /// <summary>
        /// サイトのマスターページ
        /// </summary>
        public new MasterPage Master
        {
            get { return (MasterPage)base.Master; }
        }
    }
}
