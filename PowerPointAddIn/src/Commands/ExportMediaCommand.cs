/*
 * Gathers media objects from the add-in's tree nodes and passes them to the base class's
 * ExportMultipleMediaObjects. Execute exports the invoked node's own media object when it is an
 * exportable media node. Otherwise it exports the media under the invoked node, or, for the
 * presentation node, the media under all internal media nodes. The custom UI path always uses the
 * internal media nodes. Results are lazy queries, so each Any call and the export itself re-run
 * the tree walk.
 */
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.PPAdapters;
using PowerPointAddIn.Properties;
using System;
using System.Collections.Generic;
using System.Linq;


namespace PowerPointAddIn.Commands
{
  internal class ExportMediaCommand : ExportMediaBaseCommand
  {
    public override string DefaultCaption
    {
      get { return Resources.CommandCaptionExportMedia; }
    }

    public override bool NeedsCleanPresentation
    {
      get { return true; }
    }

    public override SvgImage Icon
    {
      get { return SvgImages.Collection["ContextPublicFolder"]; }
    }


    public ExportMediaCommand(Func<TreeListNode, bool> fn = null) : base(fn)
    {
    }


    public override void Execute(ICommandContext context)
    {
      TreeListNode invokedNode = context.InvokedNode;
      IEnumerable<MediaObject> mediaObjs = Enumerable.Empty<MediaObject>();

      if (context.IsExportableMediaNode(invokedNode, true))
      {
        mediaObjs = new[] { (invokedNode.Tag as NodeTag).MediaObject };
      }
      else
      {
        IEnumerable<TreeListNode> nodes = context.IsPresentationNode(invokedNode) ? context.InternalMediaNodes : new[] { invokedNode };
        mediaObjs = GetMediaObjectsRecursively(nodes);
      }

      if (mediaObjs.Any())
      {
        ExportMultipleMediaObjects(context, mediaObjs);
      }
    }

    public override void ExecuteCustomUI(ICommandContext context)
    {
      var mediaObjs = GetMediaObjectsRecursively(context.InternalMediaNodes);
      if (mediaObjs.Any())
      {
        ExportMultipleMediaObjects(context, mediaObjs);
      }
    }

    public override bool GetCustomUICommandAvailable(ICommandContext context)
    {
      return GetMediaObjectsRecursively(context.InternalMediaNodes).Any();
    }


    private IEnumerable<MediaObject> GetMediaObjectsRecursively(IEnumerable<TreeListNode> nodes)
    {
      IEnumerable<MediaObject> mediaObjs = Enumerable.Empty<MediaObject>();

      foreach (var node in nodes)
      {
        if (!(node is null))
        {
          // Duplicates are removed by Id within each root node, keeping the first one found. For
          // children A (Id 5) and B, where B has children C (Id 5) and D (Id 7), the result is A
          // and D. Duplicates across different root nodes are kept.
          mediaObjs = mediaObjs.Concat(GetMediaObjectsRecursively(node).GroupBy(x => x.Id).Select(x => x.First()));
        }
      }

      return mediaObjs;
    }

    private IEnumerable<MediaObject> GetMediaObjectsRecursively(TreeListNode node)
    {
      // Direct children that carry a media object are taken first; then each child that has
      // children of its own is searched the same way.
      IEnumerable<MediaObject> mediaObjs = node.Nodes.Where(x => (x.Tag is NodeTag nt) && !(nt.MediaObject is null)).Select(x => ((NodeTag)x.Tag).MediaObject);

      foreach (TreeListNode childNode in node.Nodes)
      {
        if (childNode.Nodes.Any())
        {
          mediaObjs = mediaObjs.Concat(GetMediaObjectsRecursively(childNode));
        }
      }

      return mediaObjs;
    }
  }
}
