namespace SYLAREL.UI
{
	/// <summary>
	/// SYLARELのコントロールを示すインターフェースです。
	/// </summary>
	public interface ISylarelControl
	{
	}
}
