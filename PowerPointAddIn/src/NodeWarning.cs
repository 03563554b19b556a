/*
 * An immutable title, description and status type for a node message, with the type defaulting to
 * Warning.
 */
using System;

namespace PowerPointAddIn
{
	class NodeWarning
	{
		public string Title { get; }
		public string Description { get; }
		public NodeStatusType Type { get; }

		public NodeWarning(string title, string description, NodeStatusType type = NodeStatusType.Warning)
		{
			this.Title = title;
			this.Description = description;
			this.Type = type;
		}
	}
}
