/*
 * Builds a read-only text report of a master consolidation. Slide-to-layout mappings are grouped
 * by the original layout's unique name into matched and unmatched sets, and slide numbers are
 * shifted by an offset. Each set is then written under its own heading, sorted by master and
 * layout number, with a master header line each time the master changes. The copy button puts the
 * whole report on the clipboard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Valmeria.SharedAddIn;
using PowerPointAddIn.Commands;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn
{
    internal partial class ConsolidateMastersReportForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// InitializeComponent must run before the styling and text assignments below, because it
        /// creates summaryText, layoutControl2 and the buttons.
        /// </summary>
        public ConsolidateMastersReportForm(string matchedHeading, string unmatchedHeading, ConsolidateMastersCommand.LayoutMappings layoutMappings, Dictionary<string, string> addedNames, Valmeria.SlidewiseCore.SlideMaster targetMaster, int slideNumberOffset, bool addCommentsRequested, bool addCommentsFailed)
        {
            // Set the position of the dialog's window
            StartPosition = FormStartPosition.CenterParent;

            // Set the icon used in the Window's frame
            Icon = Resources.SlidewiseIcon;

            // This call is required by the Windows Forms Designer.
            InitializeComponent();

            // Setting the colours fo the text Page
            summaryText.BackColor = GlobalStyles.PaintHighColour;
            summaryText.ForeColor = GlobalStyles.BrushHighColour;

            // Setting the background colour of the layoutControlGroup1 control
            layoutControl2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            // The default look and feel is turned off so that the colours set on this control take
            // effect instead of the application-wide skin settings.
            layoutControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            layoutControl2.OptionsView.ShareLookAndFeelWithChildren = false;
            layoutControl2.OptionsView.DrawItemBorders = false;
            layoutControl2.OptionsView.ItemBorderColor = GlobalStyles.BrushLightColour;
            layoutControlGroup1.AppearanceGroup.BackColor = GlobalStyles.PaintHighColour;
            layoutControl2.BackColor = GlobalStyles.PaintHighColour;

            // The consolidation may have run on a subset of slides, so the slide numbers are offset
            // to the real slide numbers, and the layouts are grouped by their unique names.

            Dictionary<string, ConsolidateMastersCommand.LayoutMapping> mappingsFromNames = new Dictionary<string, ConsolidateMastersCommand.LayoutMapping>();
            Dictionary<string, List<int>> matched = new Dictionary<string, List<int>>();
            Dictionary<string, List<int>> unmatched = new Dictionary<string, List<int>>();
            foreach (var entry in layoutMappings)
            {
                // entry.Key is relative to the slides that were processed; for example, key 2 with
                // an offset of 10 is reported as slide 12.
                int slideNumber = entry.Key + slideNumberOffset;
                ConsolidateMastersCommand.LayoutMapping mapping = entry.Value;

                string localName = mapping.OriginalLayout.UniqueName;

                // The first mapping seen for a unique name is kept as that layout's
                // representative, and later slides using the same layout only add their numbers to
                // a list.
                if (!mappingsFromNames.ContainsKey(localName))
                    mappingsFromNames[localName] = mapping;

                if (mapping.IsMatched)
                {
                    // Slide numbers are appended in the order layoutMappings enumerates them, and
                    // they are printed in that same order.
                    GetOrCreateList(matched, localName).Add(slideNumber);

                }
                else
                {
                    GetOrCreateList(unmatched, localName).Add(slideNumber);
                }
            }

            StringBuilder summary = new StringBuilder();

            // add warning messages in the case of issues
            if (addCommentsFailed)
            {
                // The warning goes first, followed by a blank line, so it sits above both lists.
                summary.AppendLine(Resources.ConsolidateMastersReportWarning);
                summary.AppendLine();
            }

            if (matched.Any())
            {
                // Matched layouts show the name of the existing layout in the target master that
                // they were mapped to.
                summary.Append(FormatMappings(matchedHeading, matched, mappingsFromNames, targetMaster.Name,
                    layoutMapping => layoutMapping.NewLayout.Name));
                summary.AppendLine();
                summary.AppendLine();
            }

            if (unmatched.Any())
            {
                // If addedNames is null, unmatched layouts are listed without an arrow. Otherwise
                // every unmatched unique name must be a key in addedNames, or the indexer throws.
                Func<ConsolidateMastersCommand.LayoutMapping, string> newNameFn = null;
                if (addedNames != null)
                    newNameFn = layoutMapping => addedNames[layoutMapping.OriginalLayout.UniqueName];

                summary.Append(FormatMappings(unmatchedHeading, unmatched, mappingsFromNames, targetMaster.Name, newNameFn));
            }

            summaryText.Text = summary.ToString();
            summaryText.Select(0, 0); // select nothing to avoid default selection highlight all of summaryText

            // Fix DPI issues
            DpiScalingUtils.ScaleLayoutForDpi(this, layoutControl1);
            copyButton.Select();
        }

        /// <summary>
        /// For master "A", target "T" and layout "Title" on slides 1 and 3 renamed "New", the
        /// output is the heading, a blank line, "  A → T", then "    Title → New (1, 3)".
        /// </summary>
        private string FormatMappings(string heading, Dictionary<string, List<int>> layoutSlides, Dictionary<string, ConsolidateMastersCommand.LayoutMapping> mappingsFromNames, string targetMasterName, Func<ConsolidateMastersCommand.LayoutMapping, string> newNameFn = null)
        {
            StringBuilder summary = new StringBuilder();

            summary.AppendLine(heading);
            summary.AppendLine();
            string currentMaster = null;
            // The sort looks up each key in mappingsFromNames, which works because the constructor
            // fills both dictionaries in the same loop.
            foreach (var layoutSlide in layoutSlides.OrderBy(pair => mappingsFromNames[pair.Key].OriginalLayout.SlideMaster.MasterNumber).ThenBy(pair => mappingsFromNames[pair.Key].OriginalLayout.SlideLayoutNumber))
            {
                var layoutMapping = mappingsFromNames[layoutSlide.Key];
                string slides = string.Join(", ", layoutSlide.Value);
                string thisMaster = layoutMapping.OriginalLayout.SlideMaster.Name;
                // Grouping relies on the sort placing all layouts of one master next to each
                // other. A blank line separates masters, but not before the first one.
                if (thisMaster != currentMaster)
                {
                    if (currentMaster != null)
                        summary.AppendLine();

                    summary.AppendLine("  " + thisMaster + " → " + targetMasterName);
                    currentMaster = thisMaster;
                }
                if (newNameFn != null)
                {
                    summary.AppendLine("    " + layoutMapping.OriginalLayout.Name + " → " + newNameFn(layoutMapping) + " (" + slides + ")");
                }
                else
                {
                    summary.AppendLine("    " + layoutMapping.OriginalLayout.Name + " (" + slides + ")");
                }
            }
            return summary.ToString();
        }

        /// <summary>
        /// Returns the list stored under the key, creating and storing an empty one on first use,
        /// so callers can Add to it directly.
        /// </summary>
        private List<int> GetOrCreateList(Dictionary<string, List<int>> dict, string key)
        {
            if (!dict.TryGetValue(key, out var list))
            {
                list = new List<int>();
                dict[key] = list;
            }
            return list;
        }

        private void copyButton_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(summaryText.Text);
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only when called through Dispose(), not from the
            // finalizer.
            if( disposing )
            {
                if (components != null) 
				{
					components.Dispose();
				}
            }
            base.Dispose( disposing );
        }


        #endregion
    }
}
