/*
 * Declares a read-only page name and page URL for implementers to supply.
 */
namespace PriteRex.Plugin
{
    public interface IPluginManagerPage
    {
        string PageName
        {
            get;
        }

        string PageUrl
        {
            get;
        }
    }
}
