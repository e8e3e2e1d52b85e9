/*
 * Turns page content containing ++Name(args)++ calls into ASP.NET controls. convert splits the
 * content with GetTargets, keeps text as literals and hands each call to runPlugin. runPlugin
 * picks the first registered plugin type whose RegionString matches and gives it page context
 * before it builds controls. DynamicControl and DynamicSideMenu differ only in which CaContext
 * plugin list is searched.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using SYLAREL.Web.Controls;

namespace PriteRex.Plugin
{
    /// <summary>
    /// コンテンツの ++Name(args)++ を登録されたプラグインのコントロールに変換する
    /// </summary>
    public class ContentConvertor
    {
        /// <summary>
        /// プラグイン呼び出し（++ と ++ の間）
        /// </summary>
        private static readonly Regex pluginCall_ = new Regex(@"\+\+(.+?)\+\+", RegexOptions.Singleline);

        /// <summary>
        /// 呼び出しの引数（括弧の中）
        /// </summary>
        private static readonly Regex arguments_ = new Regex(@"\((.*)\)", RegexOptions.Singleline);

        /// <summary>
        /// コンテンツを本文とプラグイン呼び出しに分ける（奇数番目が呼び出し）
        /// </summary>
        public List<string> GetTargets(string content)
        {
            // The lazy .+? ends each call at the nearest ++ and may span lines. Because of the
            // capture group, Split puts text at even indexes and call bodies at odd ones:
            // "x++A(1)++y" gives ["x", "A(1)", "y"], and content starting with a call has "" at
            // index 0. Null is treated as empty.
            return new List<string>(pluginCall_.Split(content ?? string.Empty));
        }

        /// <summary>
        /// 本文のコンテンツをコントロールにする
        /// </summary>
        public List<Control> DynamicControl(string content)
        {
            return convert(content, CaContext.Current.PluginList);
        }

        /// <summary>
        /// サイドエリアのコンテンツをコントロールにする
        /// </summary>
        public List<Control> DynamicSideMenu(string content)
        {
            return convert(content, CaContext.Current.SidePluginList);
        }

        /// <summary>
        /// 本文はそのまま、呼び出しは RegionString に合うプラグインのコントロールにする
        /// 合うプラグインがない呼び出しは書かれたまま表示する
        /// </summary>
        private List<Control> convert(string content, List<Type> plugins)
        {
            List<Control> controls = new List<Control>();
            List<string> targets = GetTargets(content);
            for (int i = 0; i < targets.Count; i++)
            {
                List<Control> pluginControls = i % 2 == 0 ? null : runPlugin(targets[i].Trim(), plugins, i);
                if (pluginControls != null)
                    controls.AddRange(pluginControls);
                else if (targets[i].Length > 0)
                    controls.Add(new LiteralControl(i % 2 == 0 ? targets[i] : "++" + targets[i] + "++"));
            }
            return controls;
        }

        /// <summary>
        /// 呼び出しに合うプラグインを実行する（合うものがなければnull）
        /// </summary>
        private List<Control> runPlugin(string call, List<Type> plugins, int index)
        {
            foreach (Type type in plugins)
            {
                // A fresh instance is created for each type tried. Each type must implement
                // IContentInlinePlugin or ISideAreaPlugin, and the inline interface wins when both
                // are present.
                object plugin = Activator.CreateInstance(type, true);
                IContentInlinePlugin inline = plugin as IContentInlinePlugin;
                ISideAreaPlugin side = plugin as ISideAreaPlugin;
                string region = inline != null ? inline.RegionString : side.RegionString;
                // IsMatch is unanchored, so the region may match any part of the call, and list
                // order decides between several matches.
                if (!Regex.IsMatch(call, region))
                    continue;

                ContentPluginBase pluginBase = plugin as ContentPluginBase;
                if (pluginBase != null)
                {
                    pluginBase.PageInstance = HttpContext.Current.Handler as Page;
                    pluginBase.PageDividerControl = findPageDivider(pluginBase.PageInstance);
                    // index is the call's position in the split list, so the first call in the
                    // content always gets "Plugin1".
                    pluginBase.ClientID = "Plugin" + index;
                }
                // The greedy pattern takes everything from the first ( to the last ), and
                // arguments are not trimmed: "Forum(3, 4)" gives ["3", " 4"]. A call without
                // parentheses gives one empty string.
                string[] args = arguments_.Match(call).Groups[1].Value.Split(',');
                return inline != null ? inline.ConvertControls(args) : side.ConvertControls(args);
            }
            return null;
        }

        /// <summary>
        /// ページの中のページ送りを探す
        /// </summary>
        private PageDivider findPageDivider(Control control)
        {
            if (control == null || control is PageDivider)
                return control as PageDivider;
            foreach (Control child in control.Controls)
            {
                PageDivider found = findPageDivider(child);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
