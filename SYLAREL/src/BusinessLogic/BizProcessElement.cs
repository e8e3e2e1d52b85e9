using SYLAREL.Data;

namespace SYLAREL.BusinessLogic
{
	/// <summary>
	/// 业务处理参数基元类型定义
	/// </summary>
    public abstract class BizProcessElement : DataElement
	{
		#region Constructors
		/// <summary>
		/// 构造函数
		/// </summary>
		public BizProcessElement()
			: base()
		{
		}
		#endregion
	}
}
