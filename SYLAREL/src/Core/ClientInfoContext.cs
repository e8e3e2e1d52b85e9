/*
 * Keeps one ClientInfoContext per session, created on first access with a signed-out user and an
 * empty ClientInfo. Inside an HTTP request it is stored in the session under a fixed key. If no
 * session is available, it goes in the request items and lives only for that request. Outside
 * HTTP, each thread gets its own instance.
 */
using System;
using System.Web;

namespace SYLAREL.Core
{
	/// <summary>
	/// 現在のリクエストのクライアントとユーザーの情報
	/// 一つのセッションのリクエストの間で保持される
	/// </summary>
	public class ClientInfoContext
	{
		#region フィールド
		/// <summary>
		/// セッション、リクエストに保存するキー
		/// </summary>
		private const string CONTEXT_KEY = "SYLAREL.Core.ClientInfoContext";

		/// <summary>
		/// HTTP要求以外で使う情報
		/// </summary>
		[ThreadStatic]
		private static ClientInfoContext threadContext_;
		#endregion

		#region プロパティ
		/// <summary>
		/// 現在のクライアント情報
		/// </summary>
		public static ClientInfoContext Current
		{
			get
			{
				HttpContext http = HttpContext.Current;
				if ( http == null )
				{
					// The field is per thread, so later calls on the same thread return the same
					// instance with whatever user was set on it.
					return threadContext_ ?? ( threadContext_ = new ClientInfoContext() );
				}
				// The session is checked first; a request without session state falls back to
				// HttpContext.Items.
				ClientInfoContext context = ( http.Session != null ? http.Session[ CONTEXT_KEY ] : http.Items[ CONTEXT_KEY ] ) as ClientInfoContext;
				if ( context == null )
				{
					context = new ClientInfoContext();
					if ( http.Session != null )
						http.Session[ CONTEXT_KEY ] = context;
					else
						http.Items[ CONTEXT_KEY ] = context;
				}
				return context;
			}
		}

		/// <summary>
		/// ユーザー情報
		/// </summary>
		public UserPrincipal UserPrincipal { get; set; }

		/// <summary>
		/// クライアント情報
		/// </summary>
		public ClientInfo ClientInfo { get; set; }
		#endregion

		#region コンストラクタ
		/// <summary>
		/// サインインしていないユーザーで作成する
		/// </summary>
		public ClientInfoContext()
		{
			this.UserPrincipal = new UserPrincipal();
			this.ClientInfo = new ClientInfo();
		}
		#endregion
	}
}
