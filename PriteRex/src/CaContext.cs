/*
 * Holds site-wide data shared by every request through one static instance created by the field
 * initializer. The list and dictionary fields are readonly, so their references never change. The
 * properties hand out the live collections, so whoever registers plugins or fills the per-culture
 * footer, side area and member top page adds to them directly, and every later reader sees those
 * changes. CompanyName is the only value that can be replaced.
 */
using System;
using System.Collections.Generic;

namespace PriteRex
{
    /// <summary>
    /// アプリケーション全体で共有するサイトの情報
    /// </summary>
    public class CaContext
    {
        #region フィールド
        /// <summary>
        /// アプリケーションの唯一のインスタンス
        /// </summary>
        private static readonly CaContext current_ = new CaContext();

        /// <summary>
        /// Plugin types are stored rather than instances, so each user of these lists creates
        /// objects from them as needed.
        /// </summary>
        private readonly List<Type> pluginList_ = new List<Type>();
        private readonly List<Type> sidePluginList_ = new List<Type>();
        private readonly List<Type> pluginManagementList_ = new List<Type>();
        /// <summary>
        /// Reading a culture through the indexer that was never added throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<string, string> pageFooter_ = new Dictionary<string, string>();
        private readonly Dictionary<string, string> sideArea_ = new Dictionary<string, string>();
        private readonly Dictionary<string, string> memberTopPage_ = new Dictionary<string, string>();
        #endregion

        #region プロパティ
        /// <summary>
        /// 現在のアプリケーションの情報
        /// </summary>
        public static CaContext Current
        {
            get { return current_; }
        }

        /// <summary>
        /// コンテンツのプラグイン（IContentInlinePlugin）
        /// </summary>
        public List<Type> PluginList
        {
            get { return pluginList_; }
        }

        /// <summary>
        /// サイドエリアのプラグイン（ISideAreaPlugin）
        /// </summary>
        public List<Type> SidePluginList
        {
            get { return sidePluginList_; }
        }

        /// <summary>
        /// 管理ページを持つプラグイン（IPluginManagerPage）
        /// </summary>
        public List<Type> PluginManagementList
        {
            get { return pluginManagementList_; }
        }

        /// <summary>
        /// 会社名
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// カルチャー別のフッター
        /// </summary>
        public Dictionary<string, string> PageFooter
        {
            get { return pageFooter_; }
        }

        /// <summary>
        /// カルチャー別のサイドエリア
        /// </summary>
        public Dictionary<string, string> SideArea
        {
            get { return sideArea_; }
        }

        /// <summary>
        /// カルチャー別の会員トップページ
        /// </summary>
        public Dictionary<string, string> MemberTopPage
        {
            get { return memberTopPage_; }
        }
        #endregion
    }
}
