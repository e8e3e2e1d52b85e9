/*
 * Declares the same two members as IContentInlinePlugin: a region string and a conversion of
 * strings into controls.
 */
using System.Collections.Generic;
using System.Web.UI;

namespace PriteRex.Plugin
{
    public interface ISideAreaPlugin
    {
        string RegionString
        {
            get;
        }

        List<Control> ConvertControls(params string[] param);
    }
}
