/*
 * Turns a Production(id) call into a link to that product kind's list page. ConvertControls loads
 * the kind through the business logic layer. When the kind is found, it writes a div with an
 * optional image, the name inside the link and optional details after it. The markup is always
 * returned as one LiteralControl in a one-item list.
 */
namespace PriteRex.BuiltinPlugin
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Web.UI;

    using PriteRex.Logic.ProductKinds;
    using PriteRex.Plugin;

    /// <summary>
    /// 商品分類表示の制御文字「++Production(商品分類ID)++」。分類の商品一覧へのリンクを表示する。
    /// </summary>
    internal class Production : ContentPluginBase, IContentInlinePlugin
    {
        public string RegionString
        {
            get { return @"^(Production\()(\s*[0-9]{1,}\s*)(\))$"; }
        }

        /// <summary>
        /// Execute a plugin and returns controls
        /// </summary>
        /// <param name="param">String included in a plugin specification</param>
        /// <returns>After execution of a plugin List &lt;System.Web.UI.Control &gt; </returns>
        public List<Control> ConvertControls(params string[] param)
        {
            // Trim, parse and the later ToString normalize the number, so " 007 " is looked up as
            // "7" and linked as ProductKID=7.
            int kindId = Convert.ToInt32(param[0].Trim());

            GetProductKindsDetailsBizProcess bizProcess = new GetProductKindsDetailsBizProcess();
            bizProcess.ID = kindId.ToString();
            GetProductKindsDetailsBizResult result = (GetProductKindsDetailsBizResult)new GetProductKindsDetailsBizLogic().Execute(bizProcess);

            // 分類がなければ何も表示しない（名前などは保存時にHTMLエンコードされている）
            StringBuilder sb = new StringBuilder();
            if (result.Result)
            {
                string link = "ProductList.aspx?ProductKID=" + kindId;
                sb.Append("<div class=\"Production\">");
                sb.Append("<a href=\"" + link + "\">");
                // The image sits inside the anchor above the name, so clicking either one follows
                // the same link.
                if (!string.IsNullOrEmpty(result.LinkImage))
                    sb.Append("<img src=\"" + result.LinkImage + "\" alt=\"\" /><br />");
                sb.Append(result.Name + "</a>");
                if (!string.IsNullOrEmpty(result.Details))
                    sb.Append("<p>" + result.Details + "</p>");
                sb.Append("</div>");
            }
            return new List<Control>() { new LiteralControl(sb.ToString()) };
        }
    }
}
