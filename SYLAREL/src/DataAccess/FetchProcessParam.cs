namespace SYLAREL.DataAccess
{
	/// <summary>
	/// Fetch処理用パラメータの基底クラスです。
	/// </summary>
	public abstract class FetchProcessParam
	{
	}
}
