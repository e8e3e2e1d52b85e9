/*
 * Declares a plugin with a region string that turns string parameters into a list of web controls.
 */
using System.Collections.Generic;
using System.Web.UI;

namespace PriteRex.Plugin
{
    public interface IContentInlinePlugin
    {
        string RegionString
        {
            get;
        }

        List<Control> ConvertControls(params string[] param);
    }
}
