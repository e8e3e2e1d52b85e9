using SYLAREL.Data;

namespace SYLAREL.BusinessLogic
{
	/// <summary>
	/// 业务处理结果基元类型定义
	/// </summary>
	public abstract class BizResultElement : DataElement
	{
	}
}
