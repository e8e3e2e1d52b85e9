/*
 * Gives typed static access to per-user session values. Each property reads or writes the session
 * through one shared SylarelSessionBase instance, under a key string equal to the property name.
 * The keys are literals, so changing one leaves values already stored under the old key unread for
 * current sessions.
 */
using System;
using SYLAREL.Web;

namespace PriteRex
{
    /// <summary>
    /// サイトのセッション情報
    /// </summary>
    public class CaSession : SylarelSessionBase
    {
        /// <summary>
        /// 値はすべて現在のユーザーのセッションにあるので、このインスタンスは状態を持たない
        /// </summary>
        private static readonly CaSession session_ = new CaSession();

        /// <summary>
        /// ログインが必要で開けなかったページのURL
        /// </summary>
        public static string CannotAccessUrlForNeedLogin
        {
            // The cast returns null for a null value and throws InvalidCastException if something
            // other than a string was stored under this key.
            get { return (string)session_.GetValue("CannotAccessUrlForNeedLogin"); }
            set { session_.SetValue("CannotAccessUrlForNeedLogin", value); }
        }

        /// <summary>
        /// 住所
        /// </summary>
        public static string Jyusyo
        {
            get { return (string)session_.GetValue("Jyusyo"); }
            set { session_.SetValue("Jyusyo", value); }
        }

        /// <summary>
        /// 郵便番号
        /// </summary>
        public static string ZipCode
        {
            get { return (string)session_.GetValue("ZipCode"); }
            set { session_.SetValue("ZipCode", value); }
        }

        /// <summary>
        /// PCのメールアドレス
        /// </summary>
        public static string UserPCEmail
        {
            get { return (string)session_.GetValue("UserPCEmail"); }
            set { session_.SetValue("UserPCEmail", value); }
        }

        /// <summary>
        /// ショッピングの合計金額
        /// </summary>
        public static decimal ShoppingMonetaryAmount
        {
            // Convert.ToDecimal turns a null value into 0, and a stored string is parsed with the
            // current culture.
            get { return Convert.ToDecimal(session_.GetValue("ShoppingMonetaryAmount")); }
            set { session_.SetValue("ShoppingMonetaryAmount", value); }
        }

        /// <summary>
        /// 編集中のアンケートのID
        /// </summary>
        public static string QuestionnaireID
        {
            get { return (string)session_.GetValue("QuestionnaireID"); }
            set { session_.SetValue("QuestionnaireID", value); }
        }

        /// <summary>
        /// 編集中の質問のID
        /// </summary>
        public static string QuestionID
        {
            get { return (string)session_.GetValue("QuestionID"); }
            set { session_.SetValue("QuestionID", value); }
        }
    }
}
