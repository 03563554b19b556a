/*
 * An immutable pair of a node's title and tooltip text.
 */
namespace PowerPointAddIn
{
	class NodeInfo
	{
		public string Title { get; }
		public string Tooltip { get; }

		public NodeInfo(string title, string tooltip)
		{
			this.Title = title;
			this.Tooltip = tooltip;
		}
	}
}
