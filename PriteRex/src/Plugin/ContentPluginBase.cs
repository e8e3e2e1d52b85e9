using System.Web.UI;
using SYLAREL.Web.Controls;

namespace PriteRex.Plugin
{
    /// <summary>
    /// コンテンツのプラグインの基底クラス
    /// ContentConvertor が実行前にページの情報を渡す
    /// </summary>
    public abstract class ContentPluginBase
    {
        /// <summary>
        /// プラグインを表示するページ
        /// </summary>
        public Page PageInstance { get; set; }

        /// <summary>
        /// ページのページ送り
        /// </summary>
        public PageDivider PageDividerControl { get; set; }

        /// <summary>
        /// ページの中でこのプラグインを識別するID
        /// </summary>
        public string ClientID { get; set; }
    }
}
