using System.Collections.Generic;

namespace SYLAREL.Data
{
	/// <summary>
	/// 树节点
	/// 节点的附加数据用键值保存
	/// </summary>
	public class TreeDataNode : Dictionary<string, object>
	{
		#region Properties
		/// <summary>
		/// 节点ID
		/// </summary>
		public int ID { get; set; }

		/// <summary>
		/// 父节点ID
		/// </summary>
		public int ParentID { get; set; }

		/// <summary>
		/// 显示值
		/// </summary>
		public string Value { get; set; }

		/// <summary>
		/// 排序索引
		/// </summary>
		public int SortIndex { get; set; }

		/// <summary>
		/// 深度（根节点为0）
		/// </summary>
		public int Depth { get; set; }
		#endregion
	}
}
