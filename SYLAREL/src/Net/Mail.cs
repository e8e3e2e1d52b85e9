/*
 * Sends mail over SMTP through a SmtpClient that is built from the four public properties.
 * SendMail builds the client on first use through ConnectServer. Changes to the properties after
 * that take effect only when ConnectServer is called again.
 */
using System;
using System.Net;
using System.Net.Mail;

namespace SYLAREL.Net
{
	/// <summary>
	/// SMTPでメールを送信する
	/// </summary>
	public class Mail
	{
		#region フィールド
		/// <summary>
		/// SMTPクライアント
		/// </summary>
		private SmtpClient client_ = null;
		#endregion

		#region プロパティ
		/// <summary>SMTPサーバーのアドレス</summary>
		public string SmtpServerAddress { get; set; }

		/// <summary>SMTPサーバーのポート</summary>
		public int SmtpServerPort { get; set; }

		/// <summary>SMTPサーバーのユーザー名</summary>
		public string SmtpServerUserName { get; set; }

		/// <summary>SMTPサーバーのパスワード</summary>
		public string SmtpServerPassword { get; set; }
		#endregion

		#region メソッド
		/// <summary>
		/// プロパティの設定でSMTPサーバーの接続を用意する
		/// </summary>
		public void ConnectServer()
		{
			this.client_ = new SmtpClient( this.SmtpServerAddress, this.SmtpServerPort );
			// Credentials are attached only when a user name is set; otherwise the client sends
			// with its default credentials.
			if ( !String.IsNullOrEmpty( this.SmtpServerUserName ) )
			{
				this.client_.Credentials = new NetworkCredential( this.SmtpServerUserName, this.SmtpServerPassword );
			}
		}

		/// <summary>
		/// メールを送信する
		/// </summary>
		/// <param name="from">送信者アドレス</param>
		/// <param name="to">宛先アドレス</param>
		/// <param name="subject">件名</param>
		/// <param name="body">本文</param>
		/// <returns>送信できたかどうか</returns>
		public bool SendMail( string from, string to, string subject, string body )
		{
			if ( this.client_ == null )
			{
				this.ConnectServer();
			}
			// The message is disposed after sending. A send failure propagates as an exception, so
			// the method returns true whenever it returns.
			using ( MailMessage message = new MailMessage( from, to, subject, body ) )
			{
				this.client_.Send( message );
			}
			return true;
		}
		#endregion
	}
}
