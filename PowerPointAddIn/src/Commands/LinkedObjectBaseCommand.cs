using System;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.PPAdapters;

namespace PowerPointAddIn.Commands
{
  abstract class LinkedObjectBaseCommand : CommandBase
  {
    #region Constructor
    public LinkedObjectBaseCommand(Func<TreeListNode, bool> fn) : base(fn)
    {}
    #endregion


    #region Protected methods
    /// <summary>
    /// Gets the <see cref="LinkedMediaObject"/> that belongs to the given node
    /// through the node tag and refreshes this node to display the type of
    /// linked file (OLE, image, or video).
    /// Then it checks whether the source file for this object is available.
    /// In this case the linked object is returned and the user should proceed
    /// with working with this object.
    /// If not, the tree node is refreshed again to show the (possibly) new
    /// file type. The user is notified that the source file is missing.
    /// If the referenced shape in the slide does not allow the link to
    /// be broken when the source is missing (see property
    /// <see cref="PowerPointAddIn.PPAdapters.ShapeLike.IsBreakableLinkWhenSourceMissing"/>),
    /// additional warning dialogs are displayed.
    /// </summary>
    /// <param name="node"></param>
    /// <param name="breakingLink"></param>
    /// <returns></returns>
    public static LinkedMediaObject CheckSource(ICommandContext context,
      TreeListNode node, bool breakingLink=false)
    {
      // The result is null when the node has no NodeTag or its media object is not linked, and
      // then nothing is refreshed or reported.
      var result = (node.Tag as NodeTag)?.MediaObject as LinkedMediaObject;
      if (result!=null)
      {
        var sourceIsMissing = context.MissingLinkSources
          .SourceIsMissing(result, true);
        // The node is refreshed after the check so that it shows the file type just determined.
        node.TreeList.RefreshNode(node);
        if (sourceIsMissing)
        {
          var reportMissing = true;
          // When a link is being broken, the error is shown only if at least one reference's shape
          // cannot have its link broken while the source is missing (references that are not
          // shapes, such as backgrounds, are skipped). Otherwise the object is still returned so
          // that breaking can go ahead.
          if (breakingLink) reportMissing = result.References.Where(
            obj => Adapter.GetAdapter(context.Presentation, obj)?.IsBreakableLinkWhenSourceMissing == false).Any();
          if (reportMissing)
          {
            // After the error the result is cleared, so callers must treat null as "do not
            // proceed".
            context.OwnerWindow.ShowError(Properties.Resources.FileNotFoundMessage);
            result = null;
          }
        }
      }
      return result;
    }
    #endregion
  }
}
