/*
 * Turns a Reservation(id) call into a link to Reservation.aspx for that item, labelled with the
 * item's name and a message text. The item is looked up first, and when its Name is null the
 * method returns an empty list, so nothing is rendered.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using PriteRex.Logic.ReservationItem;
using PriteRex.Plugin;
using SYLAREL.Core;

namespace PriteRex.BuiltinPlugin
{
    /// <summary>
    /// ++Reservation(itemId)++ : a link from the content page to the item's booking page (Reservation.aspx),
    /// which checks that this page carries the call.
    /// </summary>
    class Reservation : ContentPluginBase, IContentInlinePlugin
    {
        public string RegionString
        {
            get { return @"^(Reservation\()(\s*[0-9]{1,}\s*)(\))$"; }
        }

        public List<Control> ConvertControls(params string[] param)
        {
            // The ID is kept as the trimmed string rather than parsed, so leading zeros pass
            // unchanged into both the lookup and the Rid value.
            string itemId = param[0].Trim();
            GetItemDetailBizResult item = (GetItemDetailBizResult)new GetItemDetailBizLogic().Execute(new GetItemDetailBizProcess { ID = itemId });
            List<Control> controls = new List<Control>();
            if (item.Name == null)
                return controls;

            string pageId = HttpUtility.HtmlAttributeEncode(HttpUtility.UrlEncode(HttpContext.Current.Request.QueryString["PageId"]));
            controls.Add(new LiteralControl("<div class=reservation><a href='Reservation.aspx?Rid=" + itemId + "&PageID=" + pageId + "'>"
                + item.Name + " : " + MessageManager.GetValue("PageD0007") + "</a></div>"));
            return controls;
        }
    }
}
