using System.Collections.Generic;



using SYLAREL.Data;
using SYLAREL.Core;
using SYLAREL.Log;
using SYLAREL.Resource;

namespace SYLAREL.Data
{
	#region 抽象类型 树节点集合类
	/// <summary>
	/// 树节点集合类
	/// </summary>
	public class TreeDataNodeCollection : List<TreeDataNode>
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public TreeDataNodeCollection()
		{
		}
	}
	#endregion
}
