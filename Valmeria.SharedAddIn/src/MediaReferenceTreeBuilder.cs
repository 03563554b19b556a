/*
 * Builds DevExpress tree nodes for media objects and their references, and keeps a map from each
 * reference's unique name to the media objects that used it. The AddObjectsToTree variants and
 * AddCategorisedObjectsToTree add one node per object and then call CreateReferenceNodeTree to add
 * its references beneath it. Every reference placed in the tree goes through AssociateReference,
 * so GetMediaObjectsFor can answer only for references already added. Subclasses supply the node
 * tags through the three MakeTag overloads, and the injected labeller supplies the label text.
 */
using DevExpress.XtraTreeList.Nodes;
using Valmeria.SharedCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Valmeria.SharedAddIn {

    public abstract class MediaReferenceTreeBuilder<TMediaObject> where TMediaObject : class, IMediaObject {
        /// <summary>
        /// Keyed by IMediaRef.UniqueName, so distinct reference instances with the same name share
        /// one set. The set is filled only while nodes are built and is never cleared here.
        /// </summary>
        private readonly Dictionary<string, HashSet<TMediaObject>> refsToMediaObjects = new Dictionary<string, HashSet<TMediaObject>>();
        private readonly IMediaNodeLabeller<TMediaObject> labeller;

        protected MediaReferenceTreeBuilder(IMediaNodeLabeller<TMediaObject> labeller) {
            this.labeller = labeller ?? throw new ArgumentNullException(nameof(labeller));
        }

        protected abstract NodeTag MakeTag(TMediaObject mediaObject, IMediaRef mediaRef);
        protected abstract NodeTag MakeTag(IMediaRef mediaRef);
        protected abstract NodeTag MakeTag(TMediaObject mediaObject);

        public void AssociateReference(IMediaRef mediaRef, TMediaObject mediaObject) {
            // The set is created the first time a name is seen. Adding the same object again for
            // that name leaves the set unchanged.
            if (!refsToMediaObjects.TryGetValue(mediaRef.UniqueName, out HashSet<TMediaObject> mediaObjects))
                refsToMediaObjects[mediaRef.UniqueName] = mediaObjects = new HashSet<TMediaObject>();

            mediaObjects.Add(mediaObject);
        }

        public TreeListNode AddReferenceNode(TreeListNode parent, string label, NodeTag tag, IMediaRef mediaRef, TMediaObject mediaObject) {
            // Only reference labels pass through Esc here. The label fills the node's single
            // column.
            var node = parent.Nodes.Add(new[] { Esc(label) });
            node.Tag = tag;

            AssociateReference(mediaRef, mediaObject);

            return node;
        }

        public void CreateReferenceNodeTree(TreeListNode targetNode, TMediaObject mediaObject) {
            foreach (var reference in mediaObject.References) {
                // An object with exactly one reference that is flagged IsOftenSingleReference gets
                // no child node. Its own node's tag is replaced with a combined
                // object-and-reference tag, overwriting the MakeTag(m) tag its callers set just
                // before.
                if (1 == mediaObject.References.Count && mediaObject.IsOftenSingleReference) {
                    targetNode.Tag = MakeTag(mediaObject, reference);
                    AssociateReference(reference, mediaObject);
                }
                else {
                    AddReferenceNode(targetNode, labeller.GetReferenceLabel(reference), MakeTag(reference), reference, mediaObject);
                }
            }
        }

        public void CreateReferenceNodeTreeFlat(TreeListNode targetNode, TMediaObject mediaObject) {
            foreach (var reference in mediaObject.References) {
                AddReferenceNode(targetNode, labeller.GetReferenceFlatLabel(reference), MakeTag(mediaObject, reference), reference, mediaObject);
            }
        }

        public void AddObjectsToTree(IEnumerable<TMediaObject> mediaObjects, TreeListNode categoryNode, bool includeSizes = true, Func<TMediaObject, string> extraSuffix = null) {
            // Sorts with MediaObjectComparer, then hands off to the unsorted version.
            AddObjectsToTreeNoSort(mediaObjects.OrderBy(x => (IMediaObject)x, new MediaObjectComparer()), categoryNode, includeSizes, extraSuffix);
        }

        public void AddObjectsToTree(IEnumerable<TMediaObject> mediaObjects, TreeListNode categoryNode, Func<TMediaObject, string> nameFn) {
            foreach (var m in mediaObjects.OrderBy(x => (IMediaObject)x, new MediaObjectComparer())) {
                // Set to 2 for IsOftenSingleReference objects and 1 otherwise. It goes to
                // FormatLabel.WithCount together with the reference count.
                int requiredReferences = m.IsOftenSingleReference ? 2 : 1;

                // This overload always adds the size column and never adds an extra suffix.
                TreeListNode mediaNode = categoryNode.Nodes.Add(MakeNodeData(FormatLabel.WithCount(nameFn(m), m.References.Count, requiredReferences), m.Size));
                mediaNode.Tag = MakeTag(m);

                CreateReferenceNodeTree(mediaNode, m);
            }
        }

        public void AddObjectsToTreeNoSort(IEnumerable<TMediaObject> mediaObjects, TreeListNode categoryNode, bool includeSizes = true, Func<TMediaObject, string> extraSuffix = null) {
            foreach (var m in mediaObjects) {
                int requiredReferences = m.IsOftenSingleReference ? 2 : 1;

                string label = FormatLabel.WithCount(labeller.GetObjectLabel(m), m.References.Count, requiredReferences);
                label = AppendExtraSuffix(label, m, extraSuffix);

                TreeListNode mediaNode = categoryNode.Nodes.Add(MakeNodeData(label, m.Size, includeSizes));
                mediaNode.Tag = MakeTag(m);
                CreateReferenceNodeTree(mediaNode, m);
            }
        }

        private static string AppendExtraSuffix(string label, TMediaObject obj, Func<TMediaObject, string> extraSuffix) {
            var suffix = extraSuffix?.Invoke(obj);
            // A null extraSuffix, or one that returns null or "", leaves the label as it is.
            if (string.IsNullOrEmpty(suffix))
                return label;
            return label + FormatLabel.Suffix(suffix);
        }

        /// <summary>
        /// For ("a.png", 2048) the result is {"a.png", 2048}, or just {"a.png"} when includeSizes
        /// is false.
        /// </summary>
        public static object[] MakeNodeData(string name, long size, bool includeSizes = true) =>
            includeSizes ? new object[] { name, size } : new object[] { name };

        /// <summary>
        /// Group media objects under category nodes, with a child per unique object.
        /// objectLabelOverride controls the per-object leaf label (including any trailing suffix,
        /// e.g. size); when omitted the label is derived from the labeller.
        /// </summary>
        public void AddCategorisedObjectsToTree(IEnumerable<TMediaObject> mediaObjects, TreeListNode categoryNode, Func<TMediaObject, string> categoryFn, bool includeSizes = true, Func<TMediaObject, string> objectLabelOverride = null) {
            // Materialised because the objects are enumerated twice: once for the totals and once
            // to add the nodes.
            var all = mediaObjects.ToList();

            // Count and size accumulator per category
            var stats = new Dictionary<string, (int Count, long Size)>();
            // Example: objects of sizes 10, 20 and 30 that share category "X" give stats["X"] =
            // (3, 60).
            foreach (var m in all) {
                var cat = categoryFn(m);
                if (stats.TryGetValue(cat, out var s))
                    stats[cat] = (s.Count + 1, s.Size + m.Size);
                else
                    stats[cat] = (1, m.Size);
            }

            var categoryNodes = new Dictionary<string, TreeListNode>(stats.Count);
            // Category nodes are ordered by total size, largest first. Their Tag is the category
            // string, not a NodeTag.
            foreach (var kvp in stats.OrderByDescending(x => x.Value.Size)) {
                TreeListNode node = categoryNode.Nodes.Add(MakeNodeData(FormatLabel.WithCount(kvp.Key, kvp.Value.Count), kvp.Value.Size, includeSizes));
                node.Tag = kvp.Key;
                categoryNodes[kvp.Key] = node;
            }

            foreach (var m in all.OrderBy(x => (IMediaObject)x, new MediaObjectComparer())) {
                // A non-null override replaces the whole label, including the count part.
                var label = objectLabelOverride?.Invoke(m)
                    ?? FormatLabel.WithCount(labeller.GetObjectLabel(m), m.References.Count, m.IsOftenSingleReference ? 2 : 1);

                // categoryFn is called again here, so it must return the same key for an object on
                // both passes. Otherwise the lookup throws KeyNotFoundException.
                TreeListNode mediaNode = categoryNodes[categoryFn(m)].Nodes.Add(MakeNodeData(label, m.Size, includeSizes));
                mediaNode.Tag = MakeTag(m);

                CreateReferenceNodeTree(mediaNode, m);
            }
        }

        /// <summary>Group all media objects by their MIME type, using friendly type names as category headers.</summary>
        public void AddObjectsToTreeByContentType(IEnumerable<TMediaObject> mediaObjects, TreeListNode categoryNode, bool includeSizes = true, Func<TMediaObject, string> objectLabelOverride = null) {
            // MIME types that map to the same friendly name end up under one category.
            AddCategorisedObjectsToTree(mediaObjects, categoryNode, obj => ContentType.FromMimeType(obj.ContentType).Name, includeSizes, objectLabelOverride);
        }

        /// <summary>
        /// Returns the stored set itself, so references associated later also show up through it.
        /// An unknown name gives an empty array.
        /// </summary>
        public IReadOnlyCollection<TMediaObject> GetMediaObjectsFor(IMediaRef mediaRef) {
            if (refsToMediaObjects.TryGetValue(mediaRef.UniqueName, out HashSet<TMediaObject> mediaObjects))
                return mediaObjects;
            return Array.Empty<TMediaObject>();
        }

        /// <summary>
        /// Every '&lt;' is doubled, so "a&lt;b" becomes "a&lt;&lt;b".
        /// </summary>
        protected static string Esc(string s) => s.Replace("<", "<<");
    }
}
