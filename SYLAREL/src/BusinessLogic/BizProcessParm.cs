using SYLAREL.Data;

namespace SYLAREL.BusinessLogic
{
	/// <summary>
	/// 业务处理参数信息
	/// 所有业务功能参数的抽象基类
	/// </summary>
	public abstract class BizProcessParm : ListData<BizProcessElement>
	{
		#region Fields

		/// <summary>
		/// 数据操作开始点(索引)
		/// </summary>
		private int pageIndex_ = 1;
		/// <summary>
		/// 一页最大的数据容量
		/// </summary>
		private int onePageMaxItemsCount_ = 0;

		#endregion

		#region Constructors
		/// <summary>
		/// 构造函数
		/// </summary>
		public BizProcessParm()
		{
		}
		#endregion

		#region Properties
		/// <summary>
		/// 数据操作开始点(索引)
		/// </summary>
		public int PageIndex
		{
			get
			{
				return pageIndex_;
			}
			set
			{
				// Zero or negative values become 1, for example -3 becomes 1, so PageIndex always
				// stays 1-based.
				pageIndex_ = (value <= 0 ? 1 : value);
			}
		}

		/// <summary>
		/// 一页最大的数据容量
		/// </summary>
		public int OnePageMaxItemsCount
		{
			get
			{
				return onePageMaxItemsCount_;
			}
			set
			{
				// The value is stored as given without any check. The default is 0.
				onePageMaxItemsCount_ = value;
			}
		}
		#endregion
	}
}
