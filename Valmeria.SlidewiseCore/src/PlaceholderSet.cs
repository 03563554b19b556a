/*
 * Stores the placeholder keys found on one layout or notes master. Anonymous placeholders are a
 * single flag, not a count. Indices and unique types are kept in hash sets, so duplicates collapse
 * and each lookup is a set membership test.
 */
using System.Collections.Generic;
using DocumentFormat.OpenXml.Presentation;

namespace Valmeria.SlidewiseCore
{
	internal class PlaceholderSet
	{
		private HashSet<uint> indices = new HashSet<uint>();
		private HashSet<PlaceholderValues> uniqueTypes = new HashSet<PlaceholderValues>();

		public void AddAnonymous()
		{
			ContainsAnonymous = true;
		}

		public void AddIndex(uint index)
		{
			indices.Add(index);
		}

		public void AddUnique(PlaceholderValues type)
		{
			uniqueTypes.Add(type);
		}

		public bool ContainsAnonymous { get; private set; }

		public bool ContainsIndex(uint index)
		{
			return indices.Contains(index);
		}

		public bool ContainsUnique(PlaceholderValues type)
		{
			return uniqueTypes.Contains(type);
		}
	}
}
