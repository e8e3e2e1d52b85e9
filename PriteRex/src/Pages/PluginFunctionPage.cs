/*
 * Base for pages opened by a content plugin. OnInit runs the base initialisation first, then loads
 * the page named by the PageID query and collects the plugin calls in its contents. The derived
 * AuthValidate then decides, and a false answer throws a Forbidden SylarelException.
 */
namespace PriteRex.Pages
{
    using System;
    using System.Collections.Generic;
    using PriteRex.Logic.Page;
    using PriteRex.Plugin;
    using SYLAREL.Core;
    using SYLAREL.Web.Pages;

    /// <summary>
    /// プラグインが開くページの基類
    /// 元のページ（クエリーの PageID）のコンテンツにそのプラグインがなければ接続禁止
    /// </summary>
    public abstract class PluginFunctionPage : SylarelPageBase
    {
        /// <summary>
        /// 元のページのプラグイン呼び出しの中に、このページを開くものがあるかどうか
        /// </summary>
        /// <param name="hostPagePluginList">元のページのプラグイン呼び出し（Forum(3) など）</param>
        public abstract bool AuthValidate(List<string> hostPagePluginList);

        /// <summary>
        /// 初期化：ページが Page_Init でクエリーを読んだ後に確認する
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            GetSinglePageBizProcess process = new GetSinglePageBizProcess();
            process.ID = Request.QueryString["PageID"];
            GetSinglePageBizResult page = (GetSinglePageBizResult)new GetSinglePageBizLogic().Execute(process);

            List<string> calls = new List<string>();
            // A missing page leaves the list empty, so AuthValidate sees no calls.
            if (page != null)
            {
                List<string> targets = new ContentConvertor().GetTargets(StringUtility.StringDecode(page.Contents));
                // Split keeps the text between ++ markers at odd indexes: "a ++Forum(3)++ b" gives
                // ["a ", "Forum(3)", " b"], so calls becomes ["Forum(3)"].
                for (int i = 1; i < targets.Count; i += 2)
                    calls.Add(targets[i].Trim());
            }
            if (!AuthValidate(calls))
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.Forbidden };
            }
        }
    }
}
