using System.Collections;

namespace Ixritra.PM.Collections
{
	/// <summary>
	/// A node of a <see cref="Tree"/>: the data it carries and its children.
	/// </summary>
	public class TreeNode
	{
		private object _data;
		internal readonly ArrayList Children = new ArrayList();

		internal TreeNode(object data)
		{
			_data = data;
		}

		public object Data
		{
			get { return _data; }
		}
	}
}
