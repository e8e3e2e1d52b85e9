namespace SYLAREL.Data
{
	/// <summary>
	/// 数据基元类型定义
	/// </summary>
	public abstract class DataElement
	{
	}
}
