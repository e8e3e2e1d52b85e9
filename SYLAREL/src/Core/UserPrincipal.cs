using System;

namespace SYLAREL.Core
{
	/// <summary>
	/// サインインしているユーザーの情報
	/// </summary>
	[Serializable]
	public class UserPrincipal
	{
		#region プロパティ
		/// <summary>サインイン済みかどうか</summary>
		public bool IsLogined { get; set; }

		/// <summary>ユーザー名</summary>
		public string UserName { get; set; }

		/// <summary>ユーザーグループ</summary>
		public string UserGroup { get; set; }

		/// <summary>ユーザートークン</summary>
		public string UserToken { get; set; }

		/// <summary>表示名</summary>
		public string FriendlyName { get; set; }

		/// <summary>ユーザーレベル</summary>
		public int UserLevel { get; set; }
		#endregion
	}
}
