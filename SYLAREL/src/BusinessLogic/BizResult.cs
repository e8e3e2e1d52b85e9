namespace SYLAREL.BusinessLogic
{
	/// <summary>
	/// 业务处理结果信息
	/// 所有业务功能结果的基类
	/// </summary>
	public class BizResult
	{
		#region Properties
		/// <summary>
		/// 处理是否成功
		/// </summary>
		public bool Result { get; set; }

		/// <summary>
		/// 处理结果数据
		/// </summary>
		public object ResultData { get; set; }
		#endregion
	}
}
