/*
 * Exposes the site's configuration as typed static properties, each making a fresh call to
 * SettingManager on every read, with nothing cached in this class. Strings are returned as stored.
 * Numbers and flags go through Convert, so a null setting reads as 0 or false, and malformed text
 * throws FormatException when the property is read rather than earlier. List settings come from
 * GetListValue and the SMTP password from GetCryptoSettingValue.
 */
using System;
using System.Collections.Generic;
using SYLAREL.Core;

namespace PriteRex
{
    /// <summary>
    /// サイトの環境設定（web.config の appSettings、キーはプロパティ名）
    /// </summary>
    public static class CaSettings
    {
        /// <summary>
        /// 管理画面のカルチャー
        /// </summary>
        public static string AdminCulture
        {
            // Returned as the raw string, with no check here that it names a valid culture.
            get { return SettingManager.GetSettingValue("AdminCulture"); }
        }

        /// <summary>
        /// 管理者のメールアドレス
        /// </summary>
        public static string AdminEmail
        {
            get { return SettingManager.GetSettingValue("AdminEmail"); }
        }

        /// <summary>
        /// 管理画面を使えるユーザーグループ
        /// </summary>
        public static string AdminPageUserGroup
        {
            // This is a single group held as a string, while InternalPageUserGroup below is read
            // as a list.
            get { return SettingManager.GetSettingValue("AdminPageUserGroup"); }
        }

        /// <summary>
        /// 管理画面の表の1ページの件数
        /// </summary>
        public static int AdminTableMaxDataCount
        {
            // Convert.ToInt32 accepts surrounding spaces, so " 20 " reads as 20, but "20rows" or
            // an empty string throws FormatException.
            get { return Convert.ToInt32(SettingManager.GetSettingValue("AdminTableMaxDataCount")); }
        }

        /// <summary>
        /// 管理画面のページ送りに表示するページ数
        /// </summary>
        public static int AdminTablePageDividerDisplayCount
        {
            // This is read separately from AdminTableMaxDataCount, so the rows per page and the
            // number of page links shown are set independently.
            get { return Convert.ToInt32(SettingManager.GetSettingValue("AdminTablePageDividerDisplayCount")); }
        }

        /// <summary>
        /// ユーザー登録を受け付けるかどうか
        /// </summary>
        public static bool AllowRegist
        {
            // Convert.ToBoolean takes only "True" or "False" in any letter case, trimming spaces,
            // while "1", "yes" or an empty string throws FormatException.
            get { return Convert.ToBoolean(SettingManager.GetSettingValue("AllowRegist")); }
        }

        /// <summary>
        /// バックアップのフォルダ
        /// </summary>
        public static string BackupPath
        {
            get { return SettingManager.GetSettingValue("BackupPath"); }
        }

        /// <summary>
        /// 製品情報を表示するかどうか
        /// </summary>
        public static bool EnableProductInfo
        {
            get { return Convert.ToBoolean(SettingManager.GetSettingValue("EnableProductInfo")); }
        }

        /// <summary>
        /// 使えないニックネーム
        /// </summary>
        public static List<string> ForbidsNickName
        {
            // The names come from GetListValue, so one key yields several names.
            get { return SettingManager.GetListValue("ForbidsNickName"); }
        }

        /// <summary>
        /// フォーラムの1ページのスレッド数
        /// </summary>
        public static int ForumPageSize
        {
            get { return Convert.ToInt32(SettingManager.GetSettingValue("ForumPageSize")); }
        }

        /// <summary>
        /// 社内ページを使えるユーザーグループ
        /// </summary>
        public static List<string> InternalPageUserGroup
        {
            // Unlike AdminPageUserGroup, this setting is a list, so several groups can share
            // internal-page access.
            get { return SettingManager.GetListValue("InternalPageUserGroup"); }
        }

        /// <summary>
        /// 掲示板で画像認証を使うかどうか
        /// </summary>
        public static bool IsBBsUseVerifyImage
        {
            get { return Convert.ToBoolean(SettingManager.GetSettingValue("IsBBsUseVerifyImage")); }
        }

        /// <summary>
        /// フォームで画像認証を使うかどうか
        /// </summary>
        public static bool IsFormUseVerifyImage
        {
            get { return Convert.ToBoolean(SettingManager.GetSettingValue("IsFormUseVerifyImage")); }
        }

        /// <summary>
        /// 予約で画像認証を使うかどうか
        /// </summary>
        public static bool IsReservationUseVerifyImage
        {
            get { return Convert.ToBoolean(SettingManager.GetSettingValue("IsReservationUseVerifyImage")); }
        }

        /// <summary>
        /// ショッピングを使うかどうか
        /// </summary>
        public static bool IsShoppingMode
        {
            get { return Convert.ToBoolean(SettingManager.GetSettingValue("IsShoppingMode")); }
        }

        /// <summary>
        /// サイトを公開しているかどうか
        /// </summary>
        public static bool IsSiteOpen
        {
            // The value is parsed on each read, so as far as this class goes, a changed setting
            // applies at the next property access with nothing here to reset.
            get { return Convert.ToBoolean(SettingManager.GetSettingValue("IsSiteOpen")); }
        }

        /// <summary>
        /// ユーザー画面で画像認証を使うかどうか
        /// </summary>
        public static bool IsUserUseVerifyImage
        {
            get { return Convert.ToBoolean(SettingManager.GetSettingValue("IsUserUseVerifyImage")); }
        }

        /// <summary>
        /// SMTPサーバーのパスワード（暗号化して保存）
        /// </summary>
        public static string MailSmtpPs
        {
            // This is the only property read through GetCryptoSettingValue rather than
            // GetSettingValue.
            get { return SettingManager.GetCryptoSettingValue("MailSmtpPs"); }
        }

        /// <summary>
        /// SMTPサーバー名
        /// </summary>
        public static string MailSmtpServerName
        {
            get { return SettingManager.GetSettingValue("MailSmtpServerName"); }
        }

        /// <summary>
        /// SMTPサーバーのポート
        /// </summary>
        public static int MailSmtpServerPort
        {
            // The value is parsed to int like the other numeric settings, and one outside the
            // Int32 range throws OverflowException.
            get { return Convert.ToInt32(SettingManager.GetSettingValue("MailSmtpServerPort")); }
        }

        /// <summary>
        /// SMTPサーバーのユーザー名
        /// </summary>
        public static string MailSmtpUsername
        {
            get { return SettingManager.GetSettingValue("MailSmtpUsername"); }
        }

        /// <summary>
        /// 新規登録ユーザーのグループ
        /// </summary>
        public static int NewRegistUserGroup
        {
            // This is read as an int, while the admin and internal group settings are strings, so
            // group IDs compared across them need converting.
            get { return Convert.ToInt32(SettingManager.GetSettingValue("NewRegistUserGroup")); }
        }

        /// <summary>
        /// 1ページのニュース数
        /// </summary>
        public static int NewsCountInPage
        {
            // A value of 0 or below is passed on unchanged, because nothing here checks the range.
            get { return Convert.ToInt32(SettingManager.GetSettingValue("NewsCountInPage")); }
        }

        /// <summary>
        /// 公開ページの既定のカルチャー
        /// </summary>
        public static string PageDefaultCulture
        {
            get { return SettingManager.GetSettingValue("PageDefaultCulture"); }
        }

        /// <summary>
        /// 製品一覧の列数
        /// </summary>
        public static int ProductColumnCount
        {
            // ProductColumnCount and ProductCountInPage are read independently, and nothing here
            // ties the page size to a multiple of the column count.
            get { return Convert.ToInt32(SettingManager.GetSettingValue("ProductColumnCount")); }
        }

        /// <summary>
        /// 1ページの製品数
        /// </summary>
        public static int ProductCountInPage
        {
            get { return Convert.ToInt32(SettingManager.GetSettingValue("ProductCountInPage")); }
        }

        /// <summary>
        /// スキンのフォルダ
        /// </summary>
        public static string SkinDirectory
        {
            get { return SettingManager.GetSettingValue("SkinDirectory"); }
        }

        /// <summary>
        /// パスワードの有効日数
        /// </summary>
        public static int UserPasswordExpires
        {
            // The value is taken as is, with no range check in this class.
            get { return Convert.ToInt32(SettingManager.GetSettingValue("UserPasswordExpires")); }
        }
    }
}
