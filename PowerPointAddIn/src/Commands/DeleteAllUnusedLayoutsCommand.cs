/*
 * Removes every layout that has no slides from each active slide master that has any, then saves
 * the presentation. The masters come from the command context and are filtered here, and the
 * deletion itself is done by the base class's DeleteUnusedLayouts, once for each master that
 * qualifies.
 */
using System;
using System.Linq;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using Valmeria.SlidewiseCore;

namespace PowerPointAddIn.Commands
{
  /// <summary>
  /// "Delete All Unused Layouts" Command.
  /// </summary>
  class DeleteAllUnusedLayoutsCommand : DeleteUnusedLayoutsBaseCommand
  {
    #region Properties
    public override string DefaultCaption =>
      Properties.Resources.CommandCaptionDeleteAllUnusedLayouts;

    public override SvgImage Icon => SvgImages.Collection["ContextCancel"];
    #endregion

    #region Constructor
    public DeleteAllUnusedLayoutsCommand(Func<TreeListNode, bool> fn) : base(fn)
    {}
    #endregion

    public override void Execute(ICommandContext context)
    {
      // Delete unused layouts
      var activeMasters = context.GetActiveMasters();
      // Masters whose layouts all have slides are skipped, so DeleteUnusedLayouts only runs where
      // it has something to delete.
      foreach (var activeMaster in
        from master in activeMasters
        let hasUnusedLayout=master.Layouts.Any(layout => layout.Slides.Count == 0)
        where hasUnusedLayout
        select master)
      {
        DeleteUnusedLayouts(context.Presentation, activeMaster);
      }
      // The save runs even when no master had an unused layout.
      context.Presentation.Save();
    }
  }
}
