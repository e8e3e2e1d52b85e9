/*
 * Orders an unordered node list parent-first: roots are found, then each node is appended and
 * followed recursively by its children, siblings sorted by SortIndex, with Depth set to the
 * nesting level.
 */
using System.Collections.Generic;

namespace SYLAREL.Data
{
	/// <summary>
	/// 树数据
	/// 按树的顺序（父节点在子节点前）排列节点
	/// </summary>
	public class TreeData : TreeDataNodeCollection
	{
		#region Public Methods
		/// <summary>
		/// 从节点列表建立树
		/// 父节点不在列表中的节点为根节点，同层节点按SortIndex排列
		/// </summary>
		/// <param name="nodeList">节点列表</param>
		public void AddChildFromList(List<TreeDataNode> nodeList)
		{
			List<TreeDataNode> roots = nodeList.FindAll(delegate(TreeDataNode node)
			{
				// A node listing itself as parent still counts as a root.
				return !nodeList.Exists(delegate(TreeDataNode parent) { return parent.ID == node.ParentID && parent != node; });
			});
			this.addChildren(roots, nodeList, 0);
		}

		/// <summary>
		/// 按顺序追加节点和它的子节点
		/// </summary>
		private void addChildren(List<TreeDataNode> children, List<TreeDataNode> nodeList, int depth)
		{
			List<TreeDataNode> sorted = new List<TreeDataNode>(children);
			// 稳定排序
			sorted.Sort(delegate(TreeDataNode x, TreeDataNode y)
			{
				int result = x.SortIndex.CompareTo(y.SortIndex);
				// Ties keep input order: siblings with equal SortIndex at positions 0 and 2 stay
				// in that order.
				return result != 0 ? result : children.IndexOf(x).CompareTo(children.IndexOf(y));
			});
			foreach (TreeDataNode node in sorted)
			{
				// Already-added nodes are skipped so none appears twice.
				if (this.Contains(node))
				{
					continue;
				}
				node.Depth = depth;
				this.Add(node);
				this.addChildren(nodeList.FindAll(delegate(TreeDataNode child) { return child.ParentID == node.ID && child != node; }), nodeList, depth + 1);
			}
		}
		#endregion
	}
}
