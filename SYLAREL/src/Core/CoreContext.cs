/*
 * Exposes one shared instance describing the running application: the Guid attribute of the entry
 * assembly, and whether the process is a forms application rather than an ASP.NET domain.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace SYLAREL.Core
{
	/// <summary>
	/// アプリケーションの実行環境情報
	/// </summary>
	public class CoreContext
	{
		#region フィールド
		/// <summary>
		/// 実行中のアプリケーション
		/// </summary>
		private static CoreContext application_ = new CoreContext();
		#endregion

		#region プロパティ
		/// <summary>
		/// 実行中のアプリケーション
		/// </summary>
		public static CoreContext Application
		{
			get { return application_; }
		}

		/// <summary>
		/// アプリケーションのGUID（エントリアセンブリのGuid属性）
		/// </summary>
		public String ApplicationGuid
		{
			get
			{
				Assembly asm = Assembly.GetEntryAssembly();
				// GetEntryAssembly returns null when no managed entry point exists, as under an
				// ASP.NET host, so the GUID is then empty.
				if ( asm == null )
				{
					return String.Empty;
				}
				object[] attributes = asm.GetCustomAttributes( typeof( GuidAttribute ), false );
				return attributes.Length == 0 ? String.Empty : ( (GuidAttribute)attributes[ 0 ] ).Value;
			}
		}

		/// <summary>
		/// フォームアプリケーションかどうか（ASP.NETのアプリケーションドメインではfalse）
		/// System.Webのクラスに触れると構成ファイルの読み方が変わるので、ドメインのデータで判断する
		/// </summary>
		public bool IsFormApplication
		{
			// ASP.NET sets .appVPath on its application domains, so its absence is read as a forms
			// application.
			get { return AppDomain.CurrentDomain.GetData( ".appVPath" ) == null; }
		}
		#endregion
	}
}
