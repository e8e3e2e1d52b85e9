namespace SYLAREL.DataAccess
{
	/// <summary>
	/// データベース処理インターフェース
	/// </summary>
	interface IDataAccessProvider
	{
		/// <summary>
		/// フェッチに指定されたSQL文を実行し影響を受けた行数 を返します。
		/// </summary>
		/// <param name="fetch">フェッチ(SQL)</param>
		/// <param name="parameters">SQLの ? に順に渡す値</param>
		/// <returns>影響を受けた行数</returns>
		int  ExecuteNonQuery( string fetch, object[] parameters);

		/// <summary>
		/// フェッチに指定されたSQL文を実行し最初の行の最初の列 を返します。
		/// </summary>
		/// <param name="fetch">フェッチ(SQL)</param>
		/// <param name="parameters">SQLの ? に順に渡す値</param>
		/// <returns>最初の行の最初の列</returns>
		object ExecuteScalar( string fetch, object[] parameters);

		/// <summary>
		/// フェッチに指定されたSQL文を実行しテーブルデータ を返します。
		/// </summary>
		/// <param name="fetch">フェッチ(SQL)</param>
		/// <param name="parameters">SQLの ? に順に渡す値</param>
		/// <returns>テーブルデータ</returns>
		DalDataContainer GetDataContainer( string fetch, object[] parameters);

		/// <summary>
		/// トランザクション管理配下に入ります。
		/// </summary>	
		/// <param name="transaction">外部トランザクション</param>
		void JoinTransaction( SylarelTransaction transaction);
	}
}
