/*
 * Shows a read-only summary after masters are consolidated. The label gets one of two messages,
 * depending on whether any slide numbers came back unmatched. The text box lists unmatched slides
 * first, then a comment-status line and the reassigned slides. The copy button puts that same text
 * on the clipboard.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using PowerPointAddIn.Properties;
using System.Globalization;
using Valmeria.SharedAddIn;

namespace PowerPointAddIn
{
	public partial class ConsolidateMastersSummaryForm : XtraForm
	{
		public ConsolidateMastersSummaryForm(IEnumerable<int> reassignedSlideNumbers, IEnumerable<int> unmatchedSlideNumbers, bool addCommentsRequested, bool addCommentsFailed)
		{
			StartPosition = FormStartPosition.CenterParent;
			Icon = Properties.Resources.SlidewiseIcon;

			InitializeComponent();

			summaryText.BackColor = GlobalStyles.PaintHighColour;
			summaryText.ForeColor = GlobalStyles.BrushHighColour;

			if (unmatchedSlideNumbers.Any())
			{
				mainTextLabel.Text = Properties.Resources.ConsolidateMastersUnmatchedLayoutsMessage;
			}
			else
			{
				mainTextLabel.Text = Properties.Resources.ConsolidateMastersCompletedMessage;
			}

			var message = new StringBuilder();
			if (unmatchedSlideNumbers.Any())
			{
				message.AppendLine(Properties.Resources.ConsolidateMastersSummaryNotReassigned);
				// Numbers are joined with commas in current-culture form, so unmatched slides 3
				// and 7 give the line "3, 7".
				message.AppendLine(string.Join(", ", unmatchedSlideNumbers.Select(n => n.ToString(CultureInfo.CurrentCulture))));
				message.AppendLine();
			}

			if (reassignedSlideNumbers.Any())
			{
				// A failure warning appears whenever addCommentsFailed is true, even if comments
				// were not requested; with neither flag set, no status line is written.
				if (addCommentsRequested && !addCommentsFailed)
				{
					message.AppendLine(Properties.Resources.ConsolidateMastersSummaryCommentsAdded);
				}
				else if (addCommentsFailed)
				{
					message.AppendLine(Properties.Resources.ConsolidateMastersSummaryWarningBody);
				}
				// This blank line is appended even when no status line was written above it.
				message.AppendLine();
				message.AppendLine(Properties.Resources.ConsolidateMastersSummaryReassigned);
				message.AppendLine(string.Join(", ", reassignedSlideNumbers.Select(n => n.ToString(CultureInfo.CurrentCulture))));
			}

			summaryText.Text = message.ToString();
			// Collapses the selection to the start so the text is not shown highlighted.
			summaryText.Select(0, 0);

			DpiScalingUtils.ScaleLayoutForDpi(this, layoutControl1);

			copyButton.Select();
		}

		private void copyButton_Click(object sender, EventArgs e)
		{
			Clipboard.SetText(summaryText.Text);
		}
	}
}
