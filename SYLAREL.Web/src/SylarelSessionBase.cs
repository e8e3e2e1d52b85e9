using System.ComponentModel.Design;
using System.Web.UI;
using System.Web;

namespace SYLAREL.Web
{
    /// <summary>
    /// セッション基本クラス
    /// 構成
    /// ` Webアプリ
    /// |  ` Resources ← 文字リスソース
    /// |  ` DAO ← データアクセスオブジェクト
    /// |  ` |  ` History
    /// |  ` domain ← ビジネスルールの定義
    /// |  ` WebSession ← セッション管理します。
    /// </summary>
    public abstract class SylarelSessionBase
    {        
        #region パブリック・メソッド

        /// <summary>
        /// 値を設定する。
        /// </summary>
        /// <param name="key">属性の名前</param>
        /// <param name="value">属性値</param>
        public void SetValue(string key, object value)
        {
            // This needs session state enabled and a current HTTP request. Outside a request,
            // HttpContext.Current is null.
            HttpContext.Current.Session[key] = value;
        }
        /// <summary>
        /// 値を取得する。
        /// </summary>
        /// <param name="key">属性の名前</param>
        /// <returns>属性値</returns>
        public object GetValue(string key)
        {
            return HttpContext.Current.Session[key];
        }

        #endregion
    }
}
