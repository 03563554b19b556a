/*
 * Base class for commands that delete slide layouts no slide uses. It requires a clean, writeable
 * presentation. Its helper finds a master's unused layouts in the add-in's model and deletes the
 * matching PowerPoint custom layouts, looking up the design by MasterNumber and each layout by
 * SlideLayoutNumber.
 */
using System;
using System.Linq;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Interop.PowerPoint;
using Valmeria.SlidewiseCore;

namespace PowerPointAddIn.Commands
{
  /// <summary>
  /// Base class for commands to delete unused slide layouts.
  /// </summary>
  abstract class DeleteUnusedLayoutsBaseCommand : CommandBase
  {
    public override bool NeedsCleanPresentation => true;
    public override bool NeedsWriteablePresentation => true;

    #region Constructor
    public DeleteUnusedLayoutsBaseCommand(Func<TreeListNode, bool> fn) : base(fn)
    {}
    #endregion

    #region Protected methods
    /// <summary>
    /// Deletes unused slide layouts.
    /// </summary>
    /// <param name="pres"></param>
    /// <param name="slideMaster"></param>
    protected void DeleteUnusedLayouts(Presentation pres, SlideMaster slideMaster)
    {
      // This query is deferred, and OrderByDescending reads all of it into a buffer before the
      // first Delete, so the deletions cannot change which numbers were picked.
      var indexesToDelete =
        from layout in slideMaster.Layouts
        where layout.Slides.Count==0
        select layout.SlideLayoutNumber;
      var ppSlideMaster = pres.Designs[slideMaster.MasterNumber].SlideMaster;
      // Deleting from the highest number down keeps the lower numbers valid, because deleting a
      // layout shifts later ones down. With layouts 2 and 5 unused, deleting 5 and then 2 is
      // correct. Deleting 2 first would move the old 5 to 4.
      foreach (var index in indexesToDelete.OrderByDescending(x => x))
        ppSlideMaster.CustomLayouts[index].Delete();
    }
    #endregion
  }
}
