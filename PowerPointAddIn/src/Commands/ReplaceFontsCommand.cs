/*
 * Replaces one or more fonts across a presentation by rewriting the saved file rather than working
 * through the live object model. Execute builds a dialog from the presentation's fonts and the
 * installed fonts, and passes CheckForThemeBulletFonts as the dialog's callback. It then saves and
 * closes the presentation, rewrites the fonts in the local file, and reopens it with its view
 * restored. For a non-theme target, a 1-by-1 text box on the first slide master carries the font
 * through the save. After reopening, that box is found again by the Id that CreateDummyTextBox
 * returned and deleted.
 */
using DevExpress.XtraTreeList.Nodes;
using Valmeria.SharedAddIn;
using Valmeria.SlidewiseCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PowerPointAddIn.Commands
{
    using PowerPoint = Microsoft.Office.Interop.PowerPoint;

    internal class ReplaceFontsCommand : CommandBase
    {
        public override string DefaultCaption => Properties.Resources.CommandCaptionReplaceFont;
        public override bool NeedsCleanPresentation => true;
        public override bool NeedsWriteablePresentation => true;
        public override Visibility Visibility => Visibility.Index;
        public override DevExpress.Utils.Svg.SvgImage Icon => SvgImages.Collection["ContextReplaceFonts_Font"];

        public ReplaceFontsCommand(Func<TreeListNode, bool> fn) : base(fn)
        {
        }

        public override void Execute(ICommandContext context)
        {
            var installedFonts = context.GetInstalledFontNames();
            var node = context.InvokedNode;
            var doc = context.PresentationFile;

            // Null when the invoked node's tag is not a NodeTag or its media object is not a Font.
            string fontName = ((node.Tag as NodeTag)?.MediaObject as Font)?.Name;

            // Non-substituted fonts come before substituted ones, because false sorts first, and
            // each group is sorted by name; the query is deferred and runs again on each
            // enumeration.
            var fonts = from f in doc.Fonts
                        orderby f.Substituted, f.Name
                        select (f.Name, f.Substituted);

            var fontsUsedInPresentationLookup = fonts.Select(f => f.Name).ToHashSet();

            // Union keeps first occurrences, so the presentation's fonts appear first in the order
            // above, followed by the installed fonts not already listed, alphabetically; e.g.
            // fonts Calibri and Arial with installed Arial, Verdana and Tahoma give Arial,
            // Calibri, Tahoma, Verdana.
            var fontsToUse = fonts.Select(f => f.Name).Union(
                                    from n in installedFonts
                                    orderby fontsUsedInPresentationLookup.Contains(n) descending, n
                                    select n);

            using (var dlg = new ReplaceFontForm(fontName, fonts, fontsToUse,
                replaceFontsDlg => CheckForThemeBulletFonts(context, replaceFontsDlg)))
            {
                var dlgDialogResult = dlg.ShowDialog(context.Window);
                // ConfirmReopen is only asked after the dialog returns OK.
                if (DialogResult.OK == dlgDialogResult && context.ConfirmReopen())
                {
                    var pres = context.Presentation;
                    var app = pres.Application;                    
                    var path = pres.FullName;

                    // The file edit works on the local path, while the original path is kept for
                    // reopening in PowerPoint.
                    string localPath = context.CloudFileMapper.GetLocalPath(path);

                    // View state must be captured before closing; it may be null, hence the
                    // conditional restore below.
                    var viewState = PresentationViewState.Capture(pres);

                    context.AddIn.AddInServices.RunWithWaitAnimation(() =>
                    {
                        int? shapeId = null;
                        // Targets starting with "+" are handled as theme fonts, which the dummy
                        // box is not created for.
                        if (!dlg.TargetFontName.StartsWith("+", StringComparison.Ordinal))
                        {
                            shapeId = CreateDummyTextBox(pres, dlg.TargetFontName);
                        }

                        // Saving before closing writes the dummy box into the file and releases it
                        // for the file-level edit.
                        pres.Save();
                        pres.Close();

                        try
                        {
                            PresentationFile.ReplaceFonts(localPath, new FileOpener(), dlg.SourceFontNames, dlg.TargetFontName, shapeId);
                        }
                        catch (Exception)
                        {
                            // A failure is reported, but the flow still goes on to reopen the
                            // file.
                            context.OwnerWindow.ShowError(Properties.Resources.FontReplacementErrorMessage);
                        }

                        context.SaveState();

                        // Called before Open so that the add-in's own open handling skips this
                        // reopen.
                        context.AddIn.IgnoreNextOpenEvent();
                        // Reopens read-write and not as untitled, with a window.
                        var p = app.Presentations.Open(path,
                            Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse,
                            Microsoft.Office.Core.MsoTriState.msoTrue);

                        viewState?.Restore(p);

                        if (shapeId.HasValue)
                        {
                            DeleteDummyTextBox(p, shapeId.Value);
                        }

                        // The reopened presentation is flagged as modified before saving, so the
                        // deletion of the dummy box is stored in the file.
                        p.Saved = Microsoft.Office.Core.MsoTriState.msoFalse;
                        p.Save();
                        context.AddIn.ShowTaskPane(PaneInitialMode.Files);
                    });
                }
            }
        }

        /// <summary>
        /// Adds the box at 0,0 with size 1 on the first design's master, which is 1-based, and
        /// returns its Id for DeleteDummyTextBox.
        /// </summary>
        private static int CreateDummyTextBox(PowerPoint.Presentation pres, string fontName)
        {
            // Create a dummy textbox in pres to avoid PowerPoint "cleaning" the presentation.
            //
            // This global shape creation on the master prevents PowerPoint from
            // "cleaning" the file of fonts if there are no shapes referencing the
            // replacement font.
            var shape = pres.Designs[1].SlideMaster.Shapes.AddTextbox(
                    Microsoft.Office.Core.MsoTextOrientation.msoTextOrientationHorizontal,
                    0, 0, 1, 1);

            shape.TextFrame.TextRange.Font.Name = fontName;

            return shape.Id;
        }

        /// <summary>
        /// Deletes the shape on the first design's master whose Id matches; if none matches,
        /// nothing changes.
        /// </summary>
        private static void DeleteDummyTextBox(PowerPoint.Presentation pres, int shapeId)
        {
            // Delete a dummy textbox in pres
            foreach (var item in pres.Designs[1].SlideMaster.Shapes)
            {
                if (item is PowerPoint.Shape shape && shape.Id == shapeId)
                    shape.Delete();
            }
        }

        /// <summary>
        /// Counts every reference of the listed fonts in totalCount, and the references that have a
        /// bullet font in bulletCount; duplicate names count once, e.g. three references with one
        /// bullet give 3 and 1.
        /// </summary>
        private static void CountBulletFontUsage(PresentationFile doc, IEnumerable<string> fontNames,
            out int totalCount, out int bulletCount)
        {
            totalCount = bulletCount = 0;

            var fontNamesAsSet = fontNames.ToHashSet();
            foreach (var font in doc.Fonts)
            {
                if (fontNamesAsSet.Contains(font.Name))
                {
                    foreach (var reference in font.References)
                    {
                        if (reference.HasBulletFont)
                            ++bulletCount;
                        ++totalCount;
                    }
                }
            }
        }

        /// <summary>
        /// Returns false to stop the replacement and true to let it go ahead; targets without the
        /// "+" prefix always return true.
        /// </summary>
        private static bool CheckForThemeBulletFonts(ICommandContext context, ReplaceFontForm dlg)
        {
            // Check if a theme font is in use and bullet fonts are not covered by the change.
            if (dlg.TargetFontName.StartsWith("+", StringComparison.Ordinal))
            {
                CountBulletFontUsage(context.PresentationFile, dlg.SourceFontNames, out int totalCount, out int bulletCount);

                // This also matches when the source fonts have no references at all, since 0
                // equals 0.
                if (totalCount == bulletCount)
                {
                    // all bullets are a placeholder font -- can't be handled
                    context.OwnerWindow.ShowInfo(Properties.Resources.ReplaceFontsThemeFontAllBulletsMessage);
                    return false;
                }

                // Some references, but not all, are bullets, so the user decides via OK or Cancel.
                if (bulletCount > 0)
                {
                    return (DialogResult.OK == context.OwnerWindow.ShowMessage(
                                Properties.Resources.ReplaceFontsThemeFontSomeBulletsMessage, MessageBoxIcon.None, MessageBoxButtons.OKCancel));
                }
            }
            return true;
        }
    }
}
