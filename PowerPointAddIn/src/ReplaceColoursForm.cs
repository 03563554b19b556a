/*
 * Shows a dialog where each non-theme colour, grouped by where it is used, can be given a
 * replacement colour, and returns the chosen pairs to the caller. The constructor fills a
 * two-level tree. Usage rows carry a ColourUsages tag. Colour rows carry a
 * ReplaceColoursFormNodeTag that holds the source value and, once chosen, the target. A target is
 * picked from popups of swatches or a colour picker, and each pick goes through
 * SetNodeTargetColour, which updates the cell text, the tag and the OK button together. When OK is
 * pressed, every colour row that has a target is turned into a ColourReplacement and stored in
 * Replacements.
 */
using DevExpress.XtraEditors;
using Valmeria.SharedAddIn;
using Valmeria.SlidewiseCore;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Font = System.Drawing.Font;
using FontStyle = System.Drawing.FontStyle;
using System.Linq;
using System.Windows.Forms;
namespace PowerPointAddIn {

   class ReplaceColoursForm : DevExpress.XtraEditors.XtraForm {
      /// <summary>
      /// Supplies the settings read here (hex display, last picker model), saved after a custom
      /// pick, and the web link service used by the help link.
      /// </summary>
      private readonly ThisAddIn addin;
      /// <summary>
      /// Null until a target popup first opens. TargetColourPopup_Popup sets it and ClosePopup
      /// closes it, so ClosePopup depends on a popup having opened first.
      /// </summary>
      private DevExpress.XtraEditors.PopupContainerEdit openTargetColourEdit;

      /// <summary>
      /// Assigned only in okButton_Click. If the dialog is cancelled or closed another way it keeps
      /// its default value.
      /// </summary>
      public IEnumerable<ColourReplacement> Replacements { get; private set; }
      /// <summary>
      /// Used for three things: the theme swatches, the per-colour match count that drives the info
      /// icon and auto-match, and the tooltip text.
      /// </summary>
      private readonly ThemeColours themeColours;
      /// <summary>
      /// Held for the whole dialog. Every rebuild of the popups lists the same recent swatches,
      /// unlike recentlyPickedColours, which grows as colours are picked.
      /// </summary>
      private readonly IEnumerable<int> recentColours;
      /// <summary>
      /// Receives each colour chosen in the picker. Its RgbValues form the last swatch row of every
      /// popup rebuild.
      /// </summary>
      private readonly RecentlyPickedColours recentlyPickedColours;

      /// <summary>
      /// Each sourceColours entry becomes one usage row, and each of its children becomes one
      /// colour row beneath it. The fields are assigned before the popups are generated further
      /// down, because GenerateColourSelectionPopup reads themeColours and recentColours.
      /// </summary>
      public ReplaceColoursForm( 
         IEnumerable<(ColourUsages usage, IEnumerable<(Colour colour, bool selected)> children)> sourceColours, 
         ThemeColours themeColours, 
         IEnumerable<int> recentColours, 
         RecentlyPickedColours recentlyPickedColours, 
         ThisAddIn addin) {

         this.themeColours = themeColours;
         this.recentColours = recentColours;
         this.recentlyPickedColours = recentlyPickedColours;
         this.addin = addin;
         StartPosition = FormStartPosition.CenterParent;
         Icon = Properties.Resources.SlidewiseIcon;

         InitializeComponent();
         // Runs after InitializeComponent, since layoutControl1 is created there.
         this.ScaleLayoutForDpi(layoutControl1);
         #region Colours
         treeList.Appearance.FocusedRow.BackColor = GlobalStyles.AccentPaintLighterColour;
         treeList.Appearance.HotTrackedRow.BackColor = GlobalStyles.AccentPaintLighterColour;
         treeList.Appearance.SelectedRow.BackColor = GlobalStyles.AccentPaintLighterColour;
         GlobalStyles.ApplyCustomSkin5(treeList.LookAndFeel);
         #endregion
         #region Populate Tree List 
         // BeginUpdate and EndUpdate wrap all node additions so the tree redraws once rather than
         // once per node.
         treeList.BeginUpdate();
         // Set to true when at least one colour has exactly one matching theme colour. It decides
         // whether the auto-match button is enabled.
         bool autoMatchAvailable = false;
         foreach(var usage in sourceColours) {
            // The usage row shows a readable name, and its Tag holds the ColourUsages value that
            // okButton_Click casts back.
            var usageNode = treeList.Nodes.Add(new string[] { ColourUtils.GetColourUsageName(usage.usage) });
            usageNode.Tag = usage.usage;
            foreach(var colourItem in usage.children) {
               // Each colour node's tag keeps the source value and, later, the chosen target.
               // okButton_Click and the OK-state check read targets from these tags.
               var colourNode = usageNode.Nodes.Add(new string[] { ColourUtils.GetColourHtml(colourItem.colour.Value, addin.Settings.ShowHexColours) });
               colourNode.Tag = new ReplaceColoursFormNodeTag(colourItem.colour.Value);
               // The match list is computed once here to drive both the icon and the auto-match
               // flag. The tooltip handler and autoMatchButton_Click compute it again from the
               // tag's SourceValue.
               var matchingThemeColours = themeColours.GetMatchingThemeColours(colourItem.colour.Value);
               if(matchingThemeColours.Any()) {
                  // The icon column holds the enum name as a string, which its image combo box
                  // editor shows as an icon. Rows with no matching theme colour leave the cell
                  // empty.
                  colourNode.SetValue(iconColumn, NodeStatusType.Info.ToString());
               }
               // Auto-match is offered only when exactly one theme colour matches. With several
               // matches the choice would be ambiguous. The info icon above is still shown for any
               // match.
               if(1 == matchingThemeColours.Count()) {
                  autoMatchAvailable = true;
               }

               // The preselected colour is focused and its usage group scrolled into view. If
               // several are marked selected, the last one wins.
               if(colourItem.selected) {
                  treeList.FocusedNode = colourNode;
                  treeList.MakeNodeVisible(usageNode);
               }
            }
         }

         // Usage rows are all expanded, so every colour row is on screen for editing.
         treeList.ExpandAll();
         treeList.EndUpdate();
         #endregion

         // Both popups are filled now that the containers exist and the theme and recent colour
         // fields are set.
         GenerateColourSelectionPopup(addTargetColourPopupContainer);
         GenerateColourSelectionPopup(editTargetColourPopupContainer);

         // Hide the cell buttons while the mouse is over the vertical scrollbar
         DevExpress.XtraEditors.VScrollBar verticalScrollBar = treeList.Controls.OfType<DevExpress.XtraEditors.VScrollBar>().FirstOrDefault();
         if(verticalScrollBar != null) {
            // Entering the scrollbar is treated as leaving the tree, so the cell buttons are
            // hidden there.
            verticalScrollBar.MouseEnter += treeList_MouseLeave;
         }

         #region Make replace colour popups Wide
         // Buttons[0] is the single button defined for this editor in InitializeComponent.
         var addButton = repositoryItemAddTargetColourPopup.Buttons[0];
         // The spaces widen the button caption, which makes the add popup editor wider.
         addButton.Caption = "   " + addButton.Caption + "   ";
         #endregion

         #region Auto match button
         autoMatchButton.Enabled = autoMatchAvailable;
         autoMatchButton.ConvertToSuperTip();
         #endregion

         // No colour row has a target yet at this point, so this starts the OK button disabled.
         UpdateOkButtonState();
      }

      /// <summary>
      /// Draws a bold heading at (x, y), advances y by its height and takes the next tab index.
      /// </summary>
      private LabelControl AddPopupHeading(PopupContainerControl popup, string heading, ref int x, ref int y, ref int tabIndex) {
         var headingControl = new DevExpress.XtraEditors.LabelControl();
         headingControl.Text = heading;
         // The heading uses the form's font in bold. Its Height is read before it is added so that
         // y can move down.
         headingControl.Font = new Font(this.Font, FontStyle.Bold);
         headingControl.Location = new System.Drawing.Point(x, y);
         headingControl.TabIndex = tabIndex++;
         y = y + headingControl.Height;
         popup.Controls.Add(headingControl);
         return headingControl;
      }

      /// <summary>
      /// Adds a separator at (x, y) with a 1-by-1 placeholder size and advances y. The real width
      /// is set at the end of GenerateColourSelectionPopup, once the bounds of all controls are
      /// known.
      /// </summary>
      private SeparatorControl AddPopupSeparator(PopupContainerControl popup, ref int x, ref int y) {
         var separator = new DevExpress.XtraEditors.SeparatorControl();
         separator.Location = new Point(x, y);
         separator.Size = new Size(1, 1);
         separator.LineThickness = 1;
         separator.Padding = new Padding();
         popup.Controls.Add(separator);
         y = y + separator.Height;
         return separator;
      }

      /// <summary>
      /// Adds a 24x24 swatch at (x, y) and advances x by its width. Callers add the 4-pixel gap.
      /// </summary>
      private SimpleButton AddPopupSwatch(PopupContainerControl popup, int colourValue, ref int x, ref int y, ref int tabIndex) {
         var swatch = new DevExpress.XtraEditors.SimpleButton();
         swatch.Location = new System.Drawing.Point(x, y);
         swatch.Size = new System.Drawing.Size(24, 24);
         swatch.TabIndex = tabIndex++;
         // Colour values here are plain RGB ints with no alpha byte, so Color.FromArgb(int) alone
         // would make them fully transparent. The outer call forces alpha to 255 so the swatch is
         // visible.
         swatch.Appearance.BackColor = Color.FromArgb(255, Color.FromArgb(colourValue));
         swatch.Appearance.Options.UseBackColor = true;
         x = x + 24;
         popup.Controls.Add(swatch);
         return swatch;
      }

      /// <summary>
      /// Rebuilds the popup from scratch in unscaled units, then scales every control for DPI. It
      /// is called again after each custom pick, so it clears the old controls first.
      /// </summary>
      private void GenerateColourSelectionPopup(PopupContainerControl popup) {
         popup.Controls.Clear();
         // Controls are placed in unscaled units first. This factor is applied to each control and
         // to the popup size afterwards.
         var dpi = popup.GetScaleFactor();

         // A 7-pixel margin from the popup's top-left corner. The bounds rectangle below starts at
         // the same point.
         var x = 7;
         var y = 7;
         int tabIndex = 0;
         AddPopupHeading(popup, Properties.Resources.ReplaceColoursPopupThemeColours, ref x, ref y, ref tabIndex);
         y += 7;
         SimpleButton firstThemeSwatch = null;
         foreach(var themeColour in themeColours) {
            var swatch = AddPopupSwatch(popup, themeColour.Value, ref x, ref y, ref tabIndex);
            if(null == firstThemeSwatch) {
               firstThemeSwatch = swatch;
            }
            swatch.ToolTip = themeColour.Name;
            swatch.Tag = themeColour;
            swatch.Click += ThemeColour_Click;
            // Swatches are 24 wide with a 4-pixel gap between them. Starting at x = 7, the second
            // swatch sits at 35 and the third at 63.
            x = x + 4;
         }
         // x is reset to the left edge of the swatch row, and y moves below the swatches with an
         // 11-pixel gap before the separator.
         x = firstThemeSwatch.Left;
         y = firstThemeSwatch.Bottom + 11;
         var themeColoursSeparator = AddPopupSeparator(popup, ref x, ref y);
         y += 7;

         // recent colours
         SeparatorControl recentColoursSeparator = null;
         // The recent section and its separator are added only when there are recent colours.
         // recentColoursSeparator stays null otherwise and is checked before resizing.
         if(recentColours.Any()) {
            AddPopupHeading(popup, Properties.Resources.ReplaceColoursPopupRecentColours, ref x, ref y, ref tabIndex);
            y += 7;
            SimpleButton firstRecentSwatch = null;
            foreach(var recentColour in recentColours) {
               var swatch = AddPopupSwatch(popup, recentColour, ref x, ref y, ref tabIndex);
               if(null == firstRecentSwatch) {
                  firstRecentSwatch = swatch;
               }
               // Recent colours are plain ints, so the tooltip is the colour text in the format
               // chosen by the hex setting. The Tag holds the int that RecentColour_Click casts
               // back.
               swatch.ToolTip = recentColour.ColourString(addin.Settings.ShowHexColours);
               swatch.Tag = recentColour;
               swatch.Click += RecentColour_Click;
               x = x + 4;
            }
            x = firstRecentSwatch.Left;
            y = firstRecentSwatch.Bottom + 11;
            recentColoursSeparator = AddPopupSeparator(popup, ref x, ref y);
            y += 7;
         }

         // more colours button
         var moreButton = new DevExpress.XtraEditors.SimpleButton();
         // AutoSize lets the button fit its localized caption. Its Height is read after it is
         // added to move y below it.
         moreButton.AutoSize = true;
         moreButton.Text = Properties.Resources.ReplaceColoursPopupMoreColours;
         moreButton.Location = new System.Drawing.Point(x, y);
         moreButton.TabIndex = tabIndex++;
         popup.Controls.Add(moreButton);
         moreButton.Click += MoreColoursButton_Click;
         y += moreButton.Height + 7;

         // Recently picked colours continue from the current x and y, so they sit in one row
         // beside the More Colours button's left edge, below it.
         foreach(var rgb in recentlyPickedColours.RgbValues) {
            var swatch = AddPopupSwatch(popup, rgb, ref x, ref y, ref tabIndex);
            swatch.ToolTip = rgb.ColourString(addin.Settings.ShowHexColours);
            swatch.Tag = rgb;
            swatch.Click += RecentColour_Click;
            x = x + 4;
         }

         // Scale for DPI
         // Get bounding rectangle for everything inside the area.
         Rectangle bounds = new Rectangle(7, 7, 0, 0);
         // Bounds are gathered from each control's unscaled position before that control is
         // scaled, so the union stays in design units. The scaling is applied once, to the popup
         // size below. Starting at (7, 7) anchors the union at the top-left margin.
         foreach(Control c in popup.Controls) {
            bounds = Rectangle.Union(bounds, c.Bounds);
            c.Location = DpiScalingUtils.Scale(c.Location, dpi);
            c.Size = DpiScalingUtils.Scale(c.Size, dpi);
         }
         // resize the separators
         themeColoursSeparator.Size = DpiScalingUtils.Scale(new Size(bounds.Width, 1), dpi);
         if(null != recentColoursSeparator) {
            recentColoursSeparator.Size = DpiScalingUtils.Scale(new Size(bounds.Width, 1), dpi);
         }
         //  resize the popup border
         popup.Size = DpiScalingUtils.Scale(new Size(bounds.Width + 14, bounds.Height + 14), dpi);
      }

      /// <summary>
      /// Opens the full colour picker for the focused row. On OK it sets a custom target, closes
      /// the popup, records the pick and rebuilds both popups.
      /// </summary>
      private void MoreColoursButton_Click(object sender, EventArgs e) {
         DevExpress.XtraTreeList.Nodes.TreeListNode node = treeList.FocusedNode;
         // Assumes the focused node is a colour node. This handler is only reached from a popup
         // opened in a colour row's target cell.
         var tag = (ReplaceColoursFormNodeTag)node.Tag;
         using(var colourPickerForm = new ColourPickerForm()) {
            colourPickerForm.StartPosition = FormStartPosition.CenterParent;
            // The picker opens on the current custom target if one is set, otherwise on the source
            // colour.
            if(tag.IsTargetNonThemeColour) {
               colourPickerForm.SelectedColor = Color.FromArgb(255, Color.FromArgb(tag.TargetNonThemeColour));
            } else {
               colourPickerForm.SelectedColor = Color.FromArgb(255, Color.FromArgb(tag.SourceValue));
            }
            // The source colour is disallowed so the custom pick cannot be the colour being
            // replaced.
            colourPickerForm.DisallowedColor = Color.FromArgb(255, Color.FromArgb(tag.SourceValue));
            // Restores the colour model used last time. If the saved setting does not parse, the
            // picker keeps its own default model.
            if(Enum.TryParse<ColourModel>(addin.Settings.ColourPickerLastModel, out ColourModel oldColourModel)) {
               colourPickerForm.ColourModel = oldColourModel;
            }
            // If the picker is cancelled, nothing changes: the row, the popup, the recent list and
            // the settings are all left as they were.
            if(DialogResult.OK == colourPickerForm.ShowDialog(this)) {
               // The picker returns an ARGB value, and the mask keeps only the RGB bits that the
               // rest of the dialog stores. For example, 0xFF336699 becomes 0x336699, so the value
               // matches how source and recent colours are held.
               int newColour = colourPickerForm.SelectedColor.ToArgb() & 0xffffff;
               SetNodeTargetColour(node, newColour);

               // ClosePopup comes after the target is set, so the forced refresh in it repaints
               // the cell with the new value.
               ClosePopup(node);

               // The new colour is recorded and both popups are rebuilt so the next popup lists it
               // among the recent swatches.
               recentlyPickedColours.Add(newColour);
               GenerateColourSelectionPopup(addTargetColourPopupContainer);
               GenerateColourSelectionPopup(editTargetColourPopupContainer);

               // The chosen model is saved only when the picker returns OK.
               addin.Settings.ColourPickerLastModel = colourPickerForm.ColourModel.ToString();
               addin.Settings.Save();
            }
         }
      }

      /// <summary>
      /// Which editor is used depends on the node's state: add when no target is set, edit (with
      /// its clear button) once one is. Usage nodes carry a ColourUsages tag, so they fail the
      /// pattern and keep the default editor.
      /// </summary>
      private void treeList_CustomNodeCellEdit(object sender, DevExpress.XtraTreeList.GetCustomNodeCellEditEventArgs e) {
         if((e.Node.Tag is ReplaceColoursFormNodeTag tag) && targetColumn == e.Column) {
            if(!tag.HasTargetColour) {
               e.RepositoryItem = repositoryItemAddTargetColourPopup;
            } else {
               e.RepositoryItem = repositoryItemEditTargetColourPopup;
            }
         }
      }

      /// <summary>
      /// Closes the popup that opened most recently, then forces a repaint of the given row's cell.
      /// </summary>
      private void ClosePopup( DevExpress.XtraTreeList.Nodes.TreeListNode node) {
         // close popup containers
         openTargetColourEdit.ClosePopup();
         // ... and force refresh of selected cell when returning from custom colour dialog
         ForceRefreshTree(node);
      }

      /// <summary>
      /// Sets a custom RGB target. Both the cell text and the tag change, and the OK state is then
      /// recomputed because the target set may have grown.
      /// </summary>
      private void SetNodeTargetColour(DevExpress.XtraTreeList.Nodes.TreeListNode node, int rgb) {
         var tag = (ReplaceColoursFormNodeTag)node.Tag;
         node.SetValue(targetColumn, ColourUtils.GetColourHtml(rgb, addin.Settings.ShowHexColours));
         tag.SetTargetNonThemeColour(rgb);
         UpdateOkButtonState();
      }
      /// <summary>
      /// Sets a theme colour target, or clears the target when given null. Either way the OK button
      /// state is recomputed.
      /// </summary>
      private void SetNodeTargetColour(DevExpress.XtraTreeList.Nodes.TreeListNode node, ThemeColour themeColour) {
         var tag = (ReplaceColoursFormNodeTag)node.Tag;
         // A null theme colour clears the target cell and the node's choice. The edit popup's
         // button uses this path.
         if(null == themeColour) {
            node.SetValue(targetColumn, null);
            tag.ClearTargetColour();
         } else {
            node.SetValue(targetColumn, ColourUtils.GetThemeColourHtml(themeColour.Value, themeColour.Name));
            tag.SetTargetThemeColour(themeColour);
         }
         UpdateOkButtonState();
      }


      /// <summary>
      /// Handles clicks on theme swatches. The row is taken from the focus, which the mouse-move
      /// handler keeps on the hovered row and which is the row whose cell opened the popup.
      /// </summary>
      private void ThemeColour_Click(object sender, EventArgs e) {
         DevExpress.XtraTreeList.Nodes.TreeListNode node = treeList.FocusedNode;
         var themeColour = (ThemeColour)((DevExpress.XtraEditors.SimpleButton)sender).Tag;
         SetNodeTargetColour(node, themeColour);
         ClosePopup(node);
      }

      private void RecentColour_Click(object sender, EventArgs e) {
         DevExpress.XtraTreeList.Nodes.TreeListNode node = treeList.FocusedNode;
         // Recent and recently picked swatches both store a plain int in Tag, so this one handler
         // serves both rows.
         var rgb = (int)((DevExpress.XtraEditors.SimpleButton)sender).Tag;
         SetNodeTargetColour(node, rgb);
         ClosePopup(node);
      }

      private void TargetColourPopup_Popup(object sender, EventArgs e) {
         // The popup editor is created by the tree per cell, so the instance that opened is
         // remembered here. ClosePopup can then close it after a swatch or the picker sets a
         // colour.
         openTargetColourEdit = (DevExpress.XtraEditors.PopupContainerEdit)sender;
      }

      /// <summary>
      /// The edit editor defines a single button, the cross, so any press of it clears the row's
      /// target. The row then switches back to the add editor through treeList_CustomNodeCellEdit.
      /// </summary>
      private void repositoryItemEditTargetColourPopup_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
         // reset / Clear the current choice
         SetNodeTargetColour(treeList.FocusedNode, (ThemeColour)null);
         ForceRefreshTree(treeList.FocusedNode);
      }

      private void treeList_MouseEnter(object sender, EventArgs e) {
         // Buttons are shown only on the focused row, which treeList_MouseMove keeps in step with
         // the hovered row.
         treeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowForFocusedRow;
      }

      private void treeList_MouseLeave(object sender, EventArgs e) {
         // Also runs when the mouse enters the vertical scrollbar, as hooked up in the
         // constructor.
         treeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowOnlyInEditor;
      }

      private void treeList_MouseMove(object sender, MouseEventArgs e) {

         // Button display is left alone while a popup is open, so hovering other rows does not
         // move focus away from the row being edited.
         if(!addTargetColourPopupContainer.Visible && !editTargetColourPopupContainer.Visible) {
            var bounds = treeList.ViewInfo.RowsInfo.Rows[0].Bounds;
            // This finds the bottom of the rows that fit in the view, measured from the first
            // visible row's height. The mouse below it is over empty space, not a row.
            int numRows = treeList.ViewInfo.ViewRects.TotalRows.Height / bounds.Height;
            int bottom = bounds.Top + (bounds.Height * numRows);

            // only want buttons displayed when there is a row to the left and if the mouse is over a row
            if(MouseButtons.None == e.Button && e.Y < bottom) {
               var hitInfo = treeList.CalcHitInfo(e.Location);
               if(null != hitInfo.Node) {
                  // Focus follows the mouse so the popup button appears on the hovered row.
                  treeList.FocusedNode = hitInfo.Node;
                  treeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowForFocusedRow;
               } else {
                  treeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowOnlyInEditor;
               }
            }
         }
      }

      private void okButton_Click(object sender, EventArgs e) {
         // Rows are read from the tree, not from the constructor input, so the result reflects the
         // tags as they stand when OK is pressed.
         var replacements = new List<ColourReplacement>();
         foreach(DevExpress.XtraTreeList.Nodes.TreeListNode usageNode in treeList.Nodes) {
            // Top-level nodes are always usage rows with a ColourUsages tag, and their children
            // are always colour rows, as the constructor built them.
            var usage = (ColourUsages)usageNode.Tag;
            foreach(DevExpress.XtraTreeList.Nodes.TreeListNode colourNode in usageNode.Nodes) {
               var tag = (ReplaceColoursFormNodeTag)colourNode.Tag;
               // A theme target is returned as the core theme colour, and a custom target as a hex
               // string. Nodes with no target are left out of Replacements.
               if(tag.IsTargetThemeColour) {
                  replacements.Add(new ColourReplacement(usage, ColourUtils.HexString(tag.SourceValue), tag.TargetThemeColour.CoreThemeColour));
               } else if(tag.IsTargetNonThemeColour) {
                  replacements.Add(new ColourReplacement(usage, ColourUtils.HexString(tag.SourceValue), ColourUtils.HexString(tag.TargetNonThemeColour)));
               }
            }
         }
         Replacements = replacements;
         // Setting DialogResult on a modal form closes it and passes OK back to the caller.
         DialogResult = DialogResult.OK;
      }

      private void UpdateOkButtonState() {
         // OK is enabled only while at least one colour node has a target, so an empty replacement
         // list cannot be confirmed.
         okButton.Enabled = treeList.Nodes.Any(usageNode => usageNode.Nodes.Any(colourNode => ((ReplaceColoursFormNodeTag)colourNode.Tag).HasTargetColour));
      }
      /// <summary>
      /// Refocusing the same node does not repaint its cell. Focus is moved to the first node and
      /// then back to force the redraw. The top visible index is saved and restored so the list
      /// does not scroll during this.
      /// </summary>
      private void ForceRefreshTree(DevExpress.XtraTreeList.Nodes.TreeListNode focusedNode) {
         treeList.BeginUpdate();
         int topVisibleNodeIndex = treeList.TopVisibleNodeIndex;
         // Nodes[0] is the first usage row. It is only a temporary focus target so that focus
         // really changes before it moves back.
         treeList.FocusedNode = treeList.Nodes[0];
         treeList.FocusedNode = focusedNode;
         treeList.TopVisibleNodeIndex = topVisibleNodeIndex;
         treeList.EndUpdate();
      }

      /// <summary>
      /// Builds the tooltip for a colour row whose source colour matches one or more theme colours.
      /// It names those matches, using a singular or plural message.
      /// </summary>
      private void toolTipController_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e) {
         var hitInfo = treeList.CalcHitInfo(e.ControlMousePosition);
         if(DevExpress.XtraTreeList.HitInfoType.Cell == hitInfo.HitInfoType) {
            // Only colour nodes have this tag type, so usage rows get no tooltip. The tip explains
            // the exact theme match behind the info icon.
            var tag = hitInfo.Node.Tag as ReplaceColoursFormNodeTag;
            if(null != tag) {
               var exactMatches = themeColours.GetMatchingThemeColours(tag.SourceValue);
               if(exactMatches.Any()) {
                  string text = string.Format(
                     System.Globalization.CultureInfo.CurrentCulture, 
                     exactMatches.Count() > 1 ? Properties.Resources.WarningTipExactMatchThemeColourMultiple : Properties.Resources.WarningTipExactMatchThemeColour,
                     string.Join(", ", exactMatches.Select(x => x.Name)));
                  // Ties the tip to this cell, so the controller treats moving to another cell as
                  // a new object.
                  var tipInfo = new DevExpress.XtraTreeList.ViewInfo.TreeListCellToolTipInfo(hitInfo.Node, hitInfo.Column, null);
                  e.Info = new DevExpress.Utils.ToolTipControlInfo(
                     tipInfo,
                     text,
                     Properties.Resources.WarningTitleExactMatchThemeColour);
                  e.Info.SuperTip = SuperTipUtils.MakeSuperToolTip(e.Info.Title, e.Info.Text);
                  // The controller anchors tips to the object, so the tip is placed against the
                  // whole row on screen.
                  e.Info.ObjectBounds = hitInfo.Node.GetScreenRect();
               }
            }
         }
      }

      /// <summary>
      /// Gives each colour row that matches exactly one theme colour that theme colour as its
      /// target. Each call to SetNodeTargetColour also updates the OK state.
      /// </summary>
      private void autoMatchButton_Click(object sender, EventArgs e) {
         foreach(DevExpress.XtraTreeList.Nodes.TreeListNode usageNode in treeList.Nodes) {
            foreach(DevExpress.XtraTreeList.Nodes.TreeListNode colourNode in usageNode.Nodes) {
               var tag = (ReplaceColoursFormNodeTag)colourNode.Tag;
               var matches = themeColours.GetMatchingThemeColours(tag.SourceValue);
               // Same rule as in the constructor: colours matching several theme colours are left
               // for the user to choose. Colours that already have a target are overwritten when
               // they have a single match.
               if(1==matches.Count()) {
                  SetNodeTargetColour(colourNode, matches.First());
               }
            }
         }
         // One refresh after the loop repaints the focused row, whose cell may have changed.
         ForceRefreshTree(treeList.FocusedNode);
      }

      private void helpLink_Click(object sender, EventArgs e) {
         // Opens the help page for this dialog through the add-in's web link service.
         addin.AddInServices.WebLinkService.OpenWebLink(WebLink.WicHelpReplaceColours);
      }

      /// <summary>
      /// Disposes the components container, which owns the image collections and the tooltip
      /// controller created with it in InitializeComponent.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if(disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Builds the form and its controls. OK is the AcceptButton, and Cancel closes with
      /// DialogResult.Cancel without touching Replacements. Both target popup editors share
      /// TargetColourPopup_Popup. The tooltip controller shows HTML super tips, anchored to the
      /// object and to its left, and its GetActiveObjectInfo event supplies the content.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReplaceColoursForm));
         DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
         DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
         DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
         DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
         DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
         DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
         DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
         DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
         DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
         DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
         this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
         this.helpLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
         this.autoMatchButton = new DevExpress.XtraEditors.SimpleButton();
         this.iconSvgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
         this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
         this.addTargetColourPopupContainer = new DevExpress.XtraEditors.PopupContainerControl();
         this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
         this.okButton = new DevExpress.XtraEditors.SimpleButton();
         this.treeList = new DevExpress.XtraTreeList.TreeList();
         this.sourceColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
         this.repositoryItemNonEditableHypertextLabel = new DevExpress.XtraEditors.Repository.RepositoryItemHypertextLabel();
         this.colourSwatchImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
         this.iconColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
         this.repositoryItemInfoIcon = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
         this.targetColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
         this.repositoryItemAddTargetColourPopup = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
         this.repositoryItemEditTargetColourPopup = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
         this.editTargetColourPopupContainer = new DevExpress.XtraEditors.PopupContainerControl();
         this.instructionsLabel = new DevExpress.XtraEditors.LabelControl();
         this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
         this.marginTop = new DevExpress.XtraLayout.EmptySpaceItem();
         this.marginBottom = new DevExpress.XtraLayout.EmptySpaceItem();
         this.treeListLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
         this.marginRight = new DevExpress.XtraLayout.EmptySpaceItem();
         this.marginLeft = new DevExpress.XtraLayout.EmptySpaceItem();
         this.instructionsLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
         this.spaceBelowInstructions = new DevExpress.XtraLayout.EmptySpaceItem();
         this.okButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
         this.cancelButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
         this.spaceLeftOfButtons = new DevExpress.XtraLayout.EmptySpaceItem();
         this.spaceBetweenButtons = new DevExpress.XtraLayout.EmptySpaceItem();
         this.spaceAboveButtons = new DevExpress.XtraLayout.EmptySpaceItem();
         this.autoMatchButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
         this.spaceBelowAutoMatchButton = new DevExpress.XtraLayout.EmptySpaceItem();
         this.spaceRightOfAutoMatchButton = new DevExpress.XtraLayout.EmptySpaceItem();
         this.helpLinkLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
         this.spaceAboveHelpLink = new DevExpress.XtraLayout.EmptySpaceItem();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
         this.layoutControl1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.iconSvgImageCollection)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.addTargetColourPopupContainer)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.repositoryItemNonEditableHypertextLabel)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.colourSwatchImageCollection)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInfoIcon)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.repositoryItemAddTargetColourPopup)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.repositoryItemEditTargetColourPopup)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.editTargetColourPopupContainer)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.marginTop)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.marginBottom)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.treeListLayoutItem)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.marginRight)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.marginLeft)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.instructionsLabelLayoutItem)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.spaceBelowInstructions)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutItem)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutItem)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.spaceLeftOfButtons)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.spaceBetweenButtons)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.spaceAboveButtons)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.autoMatchButtonLayoutItem)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.spaceBelowAutoMatchButton)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.spaceRightOfAutoMatchButton)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.helpLinkLayoutItem)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.spaceAboveHelpLink)).BeginInit();
         this.SuspendLayout();
         // 
         // layoutControl1
         // 
         this.layoutControl1.AllowCustomization = false;
         this.layoutControl1.Controls.Add(this.helpLink);
         this.layoutControl1.Controls.Add(this.autoMatchButton);
         this.layoutControl1.Controls.Add(this.addTargetColourPopupContainer);
         this.layoutControl1.Controls.Add(this.cancelButton);
         this.layoutControl1.Controls.Add(this.okButton);
         this.layoutControl1.Controls.Add(this.treeList);
         this.layoutControl1.Controls.Add(this.instructionsLabel);
         resources.ApplyResources(this.layoutControl1, "layoutControl1");
         this.layoutControl1.Name = "layoutControl1";
         this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(416, 369, 650, 400);
         this.layoutControl1.Root = this.Root;
         // 
         // helpLink
         // 
         resources.ApplyResources(this.helpLink, "helpLink");
         this.helpLink.Name = "helpLink";
         this.helpLink.StyleController = this.layoutControl1;
         this.helpLink.Click += new System.EventHandler(this.helpLink_Click);
         // 
         // autoMatchButton
         // 
         this.autoMatchButton.AutoWidthInLayoutControl = true;
         this.autoMatchButton.ImageOptions.ImageIndex = ((int)(resources.GetObject("autoMatchButton.ImageOptions.ImageIndex")));
         this.autoMatchButton.ImageOptions.ImageList = this.iconSvgImageCollection;
         this.autoMatchButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
         this.autoMatchButton.ImageOptions.ImageToTextIndent = 5;
         resources.ApplyResources(this.autoMatchButton, "autoMatchButton");
         this.autoMatchButton.Name = "autoMatchButton";
         this.autoMatchButton.StyleController = this.layoutControl1;
         this.autoMatchButton.ToolTipController = this.toolTipController;
         this.autoMatchButton.Click += new System.EventHandler(this.autoMatchButton_Click);
         // 
         // iconSvgImageCollection
         // 
         this.iconSvgImageCollection.Add("YellowInfoCircles", "YellowInfoCircles", typeof(PowerPointAddIn.Properties.Resources));
         this.iconSvgImageCollection.Add("AutoMatchStars", "AutoMatchStars", typeof(PowerPointAddIn.Properties.Resources));
         // 
         // toolTipController
         // 
         this.toolTipController.AllowHtmlText = true;
         this.toolTipController.AutoPopDelay = 1;
         this.toolTipController.CloseOnClick = DevExpress.Utils.DefaultBoolean.True;
         this.toolTipController.InitialDelay = 100;
         this.toolTipController.KeepWhileHovered = true;
         this.toolTipController.ToolTipAnchor = DevExpress.Utils.ToolTipAnchor.Object;
         this.toolTipController.ToolTipLocation = DevExpress.Utils.ToolTipLocation.LeftCenter;
         this.toolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
         this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
         // 
         // addTargetColourPopupContainer
         // 
         resources.ApplyResources(this.addTargetColourPopupContainer, "addTargetColourPopupContainer");
         this.addTargetColourPopupContainer.Name = "addTargetColourPopupContainer";
         // 
         // cancelButton
         // 
         this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         resources.ApplyResources(this.cancelButton, "cancelButton");
         this.cancelButton.Name = "cancelButton";
         this.cancelButton.StyleController = this.layoutControl1;
         // 
         // okButton
         // 
         resources.ApplyResources(this.okButton, "okButton");
         this.okButton.Name = "okButton";
         this.okButton.StyleController = this.layoutControl1;
         this.okButton.Click += new System.EventHandler(this.okButton_Click);
         // 
         // treeList
         // 
         this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.sourceColumn,
            this.iconColumn,
            this.targetColumn});
         resources.ApplyResources(this.treeList, "treeList");
         this.treeList.Name = "treeList";
         this.treeList.OptionsCustomization.AllowColumnMoving = false;
         this.treeList.OptionsCustomization.AllowColumnResizing = false;
         this.treeList.OptionsCustomization.AllowFilter = false;
         this.treeList.OptionsCustomization.AllowQuickHideColumns = false;
         this.treeList.OptionsCustomization.AllowSort = false;
         this.treeList.OptionsFind.AllowFindPanel = false;
         this.treeList.OptionsMenu.EnableColumnMenu = false;
         this.treeList.OptionsMenu.EnableNodeMenu = false;
         this.treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
         this.treeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
         this.treeList.OptionsView.ShowHorzLines = false;
         this.treeList.OptionsView.ShowIndicator = false;
         this.treeList.OptionsView.ShowRoot = false;
         this.treeList.OptionsView.ShowVertLines = false;
         this.treeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemNonEditableHypertextLabel,
            this.repositoryItemAddTargetColourPopup,
            this.repositoryItemEditTargetColourPopup,
            this.repositoryItemInfoIcon});
         this.treeList.ToolTipController = this.toolTipController;
         this.treeList.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treeList_CustomNodeCellEdit);
         this.treeList.MouseEnter += new System.EventHandler(this.treeList_MouseEnter);
         this.treeList.MouseLeave += new System.EventHandler(this.treeList_MouseLeave);
         this.treeList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseMove);
         // 
         // sourceColumn
         // 
         this.sourceColumn.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("sourceColumn.AppearanceHeader.FontStyleDelta")));
         this.sourceColumn.AppearanceHeader.Options.UseFont = true;
         resources.ApplyResources(this.sourceColumn, "sourceColumn");
         this.sourceColumn.ColumnEdit = this.repositoryItemNonEditableHypertextLabel;
         this.sourceColumn.FieldName = "Non-theme colors";
         this.sourceColumn.Name = "sourceColumn";
         this.sourceColumn.OptionsColumn.FixedWidth = true;
         this.sourceColumn.UnboundDataType = typeof(string);
         // 
         // repositoryItemNonEditableHypertextLabel
         // 
         this.repositoryItemNonEditableHypertextLabel.HtmlImages = this.colourSwatchImageCollection;
         this.repositoryItemNonEditableHypertextLabel.Name = "repositoryItemNonEditableHypertextLabel";
         // 
         // colourSwatchImageCollection
         // 
         this.colourSwatchImageCollection.Add("ColourSwatch", "ColourSwatch", typeof(PowerPointAddIn.Properties.Resources));
         // 
         // iconColumn
         // 
         resources.ApplyResources(this.iconColumn, "iconColumn");
         this.iconColumn.ColumnEdit = this.repositoryItemInfoIcon;
         this.iconColumn.FieldName = "iconColumn";
         this.iconColumn.Name = "iconColumn";
         this.iconColumn.OptionsColumn.AllowEdit = false;
         this.iconColumn.OptionsColumn.FixedWidth = true;
         this.iconColumn.OptionsColumn.ReadOnly = true;
         // 
         // repositoryItemInfoIcon
         // 
         resources.ApplyResources(this.repositoryItemInfoIcon, "repositoryItemInfoIcon");
         this.repositoryItemInfoIcon.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemInfoIcon.Buttons"))))});
         this.repositoryItemInfoIcon.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemInfoIcon.Items"), resources.GetString("repositoryItemInfoIcon.Items1"), ((int)(resources.GetObject("repositoryItemInfoIcon.Items2"))))});
         this.repositoryItemInfoIcon.Name = "repositoryItemInfoIcon";
         this.repositoryItemInfoIcon.SmallImages = this.iconSvgImageCollection;
         // 
         // targetColumn
         // 
         this.targetColumn.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("targetColumn.AppearanceHeader.FontStyleDelta")));
         this.targetColumn.AppearanceHeader.Options.UseFont = true;
         resources.ApplyResources(this.targetColumn, "targetColumn");
         this.targetColumn.ColumnEdit = this.repositoryItemNonEditableHypertextLabel;
         this.targetColumn.FieldName = "REPLACE WITH";
         this.targetColumn.Name = "targetColumn";
         // 
         // repositoryItemAddTargetColourPopup
         // 
         this.repositoryItemAddTargetColourPopup.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
         resources.ApplyResources(this.repositoryItemAddTargetColourPopup, "repositoryItemAddTargetColourPopup");
         this.repositoryItemAddTargetColourPopup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemAddTargetColourPopup.Buttons"))), resources.GetString("repositoryItemAddTargetColourPopup.Buttons1"), ((int)(resources.GetObject("repositoryItemAddTargetColourPopup.Buttons2"))), ((bool)(resources.GetObject("repositoryItemAddTargetColourPopup.Buttons3"))), ((bool)(resources.GetObject("repositoryItemAddTargetColourPopup.Buttons4"))), ((bool)(resources.GetObject("repositoryItemAddTargetColourPopup.Buttons5"))), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("repositoryItemAddTargetColourPopup.Buttons6"), resources.GetObject("repositoryItemAddTargetColourPopup.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repositoryItemAddTargetColourPopup.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("repositoryItemAddTargetColourPopup.Buttons9"))))});
         this.repositoryItemAddTargetColourPopup.HtmlImages = this.colourSwatchImageCollection;
         this.repositoryItemAddTargetColourPopup.Name = "repositoryItemAddTargetColourPopup";
         this.repositoryItemAddTargetColourPopup.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
         this.repositoryItemAddTargetColourPopup.PopupControl = this.addTargetColourPopupContainer;
         this.repositoryItemAddTargetColourPopup.PopupSizeable = false;
         this.repositoryItemAddTargetColourPopup.ShowPopupCloseButton = false;
         this.repositoryItemAddTargetColourPopup.Popup += new System.EventHandler(this.TargetColourPopup_Popup);
         // 
         // repositoryItemEditTargetColourPopup
         // 
         this.repositoryItemEditTargetColourPopup.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
         resources.ApplyResources(this.repositoryItemEditTargetColourPopup, "repositoryItemEditTargetColourPopup");
         editorButtonImageOptions2.SvgImage = PowerPointAddIn.Properties.Resources.Cross;
         editorButtonImageOptions2.SvgImageSize = new System.Drawing.Size(24, 16);
         this.repositoryItemEditTargetColourPopup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemEditTargetColourPopup.Buttons"))), resources.GetString("repositoryItemEditTargetColourPopup.Buttons1"), ((int)(resources.GetObject("repositoryItemEditTargetColourPopup.Buttons2"))), ((bool)(resources.GetObject("repositoryItemEditTargetColourPopup.Buttons3"))), ((bool)(resources.GetObject("repositoryItemEditTargetColourPopup.Buttons4"))), ((bool)(resources.GetObject("repositoryItemEditTargetColourPopup.Buttons5"))), editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, resources.GetString("repositoryItemEditTargetColourPopup.Buttons6"), resources.GetObject("repositoryItemEditTargetColourPopup.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repositoryItemEditTargetColourPopup.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("repositoryItemEditTargetColourPopup.Buttons9"))))});
         this.repositoryItemEditTargetColourPopup.HtmlImages = this.colourSwatchImageCollection;
         this.repositoryItemEditTargetColourPopup.Name = "repositoryItemEditTargetColourPopup";
         this.repositoryItemEditTargetColourPopup.PopupControl = this.editTargetColourPopupContainer;
         this.repositoryItemEditTargetColourPopup.PopupSizeable = false;
         this.repositoryItemEditTargetColourPopup.ShowPopupCloseButton = false;
         this.repositoryItemEditTargetColourPopup.Popup += new System.EventHandler(this.TargetColourPopup_Popup);
         this.repositoryItemEditTargetColourPopup.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemEditTargetColourPopup_ButtonPressed);
         // 
         // editTargetColourPopupContainer
         // 
         resources.ApplyResources(this.editTargetColourPopupContainer, "editTargetColourPopupContainer");
         this.editTargetColourPopupContainer.Name = "editTargetColourPopupContainer";
         // 
         // instructionsLabel
         // 
         this.instructionsLabel.Appearance.Options.UseTextOptions = true;
         this.instructionsLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
         this.instructionsLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
         resources.ApplyResources(this.instructionsLabel, "instructionsLabel");
         this.instructionsLabel.Name = "instructionsLabel";
         this.instructionsLabel.StyleController = this.layoutControl1;
         // 
         // Root
         // 
         this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
         this.Root.GroupBordersVisible = false;
         this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.marginTop,
            this.marginBottom,
            this.treeListLayoutItem,
            this.marginRight,
            this.marginLeft,
            this.instructionsLabelLayoutItem,
            this.spaceBelowInstructions,
            this.okButtonLayoutItem,
            this.cancelButtonLayoutItem,
            this.spaceLeftOfButtons,
            this.spaceBetweenButtons,
            this.spaceAboveButtons,
            this.autoMatchButtonLayoutItem,
            this.spaceBelowAutoMatchButton,
            this.spaceRightOfAutoMatchButton,
            this.helpLinkLayoutItem,
            this.spaceAboveHelpLink});
         this.Root.Name = "Root";
         this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         this.Root.Size = new System.Drawing.Size(402, 655);
         this.Root.TextVisible = false;
         // 
         // marginTop
         // 
         this.marginTop.AllowHotTrack = false;
         this.marginTop.Location = new System.Drawing.Point(11, 0);
         this.marginTop.MaxSize = new System.Drawing.Size(0, 11);
         this.marginTop.MinSize = new System.Drawing.Size(1, 11);
         this.marginTop.Name = "marginTop";
         this.marginTop.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         this.marginTop.Size = new System.Drawing.Size(391, 11);
         this.marginTop.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.marginTop.TextSize = new System.Drawing.Size(0, 0);
         // 
         // marginBottom
         // 
         this.marginBottom.AllowHotTrack = false;
         this.marginBottom.Location = new System.Drawing.Point(0, 644);
         this.marginBottom.MaxSize = new System.Drawing.Size(1, 11);
         this.marginBottom.MinSize = new System.Drawing.Size(1, 11);
         this.marginBottom.Name = "marginBottom";
         this.marginBottom.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         this.marginBottom.Size = new System.Drawing.Size(402, 11);
         this.marginBottom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.marginBottom.TextSize = new System.Drawing.Size(0, 0);
         // 
         // treeListLayoutItem
         // 
         this.treeListLayoutItem.Control = this.treeList;
         this.treeListLayoutItem.Location = new System.Drawing.Point(11, 87);
         this.treeListLayoutItem.MaxSize = new System.Drawing.Size(380, 497);
         this.treeListLayoutItem.MinSize = new System.Drawing.Size(380, 497);
         this.treeListLayoutItem.Name = "treeListLayoutItem";
         this.treeListLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         this.treeListLayoutItem.Size = new System.Drawing.Size(380, 497);
         this.treeListLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.treeListLayoutItem.TextSize = new System.Drawing.Size(0, 0);
         this.treeListLayoutItem.TextVisible = false;
         // 
         // marginRight
         // 
         this.marginRight.AllowHotTrack = false;
         this.marginRight.Location = new System.Drawing.Point(391, 11);
         this.marginRight.MaxSize = new System.Drawing.Size(11, 0);
         this.marginRight.MinSize = new System.Drawing.Size(11, 1);
         this.marginRight.Name = "marginRight";
         this.marginRight.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         this.marginRight.Size = new System.Drawing.Size(11, 633);
         this.marginRight.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.marginRight.TextSize = new System.Drawing.Size(0, 0);
         // 
         // marginLeft
         // 
         this.marginLeft.AllowHotTrack = false;
         this.marginLeft.Location = new System.Drawing.Point(0, 0);
         this.marginLeft.MaxSize = new System.Drawing.Size(11, 0);
         this.marginLeft.MinSize = new System.Drawing.Size(11, 1);
         this.marginLeft.Name = "marginLeft";
         this.marginLeft.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         this.marginLeft.Size = new System.Drawing.Size(11, 644);
         this.marginLeft.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.marginLeft.TextSize = new System.Drawing.Size(0, 0);
         // 
         // instructionsLabelLayoutItem
         // 
         this.instructionsLabelLayoutItem.Control = this.instructionsLabel;
         this.instructionsLabelLayoutItem.Location = new System.Drawing.Point(11, 11);
         this.instructionsLabelLayoutItem.Name = "instructionsLabelLayoutItem";
         this.instructionsLabelLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         this.instructionsLabelLayoutItem.Size = new System.Drawing.Size(380, 30);
         this.instructionsLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
         this.instructionsLabelLayoutItem.TextVisible = false;
         // 
         // spaceBelowInstructions
         // 
         this.spaceBelowInstructions.AllowHotTrack = false;
         this.spaceBelowInstructions.Location = new System.Drawing.Point(11, 41);
         this.spaceBelowInstructions.MaxSize = new System.Drawing.Size(0, 7);
         this.spaceBelowInstructions.MinSize = new System.Drawing.Size(1, 7);
         this.spaceBelowInstructions.Name = "spaceBelowInstructions";
         this.spaceBelowInstructions.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         this.spaceBelowInstructions.Size = new System.Drawing.Size(380, 7);
         this.spaceBelowInstructions.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.spaceBelowInstructions.TextSize = new System.Drawing.Size(0, 0);
         // 
         // okButtonLayoutItem
         // 
         this.okButtonLayoutItem.Control = this.okButton;
         this.okButtonLayoutItem.Location = new System.Drawing.Point(169, 621);
         this.okButtonLayoutItem.MaxSize = new System.Drawing.Size(140, 23);
         this.okButtonLayoutItem.MinSize = new System.Drawing.Size(140, 23);
         this.okButtonLayoutItem.Name = "okButtonLayoutItem";
         this.okButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         this.okButtonLayoutItem.Size = new System.Drawing.Size(140, 23);
         this.okButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.okButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
         this.okButtonLayoutItem.TextVisible = false;
         // 
         // cancelButtonLayoutItem
         // 
         this.cancelButtonLayoutItem.Control = this.cancelButton;
         this.cancelButtonLayoutItem.Location = new System.Drawing.Point(316, 621);
         this.cancelButtonLayoutItem.MaxSize = new System.Drawing.Size(75, 23);
         this.cancelButtonLayoutItem.MinSize = new System.Drawing.Size(75, 23);
         this.cancelButtonLayoutItem.Name = "cancelButtonLayoutItem";
         this.cancelButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         this.cancelButtonLayoutItem.Size = new System.Drawing.Size(75, 23);
         this.cancelButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.cancelButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
         this.cancelButtonLayoutItem.TextVisible = false;
         // 
         // spaceLeftOfButtons
         // 
         this.spaceLeftOfButtons.AllowHotTrack = false;
         this.spaceLeftOfButtons.Location = new System.Drawing.Point(11, 621);
         this.spaceLeftOfButtons.Name = "spaceLeftOfButtons";
         this.spaceLeftOfButtons.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         this.spaceLeftOfButtons.Size = new System.Drawing.Size(158, 23);
         this.spaceLeftOfButtons.TextSize = new System.Drawing.Size(0, 0);
         // 
         // spaceBetweenButtons
         // 
         this.spaceBetweenButtons.AllowHotTrack = false;
         this.spaceBetweenButtons.Location = new System.Drawing.Point(309, 621);
         this.spaceBetweenButtons.MaxSize = new System.Drawing.Size(7, 1);
         this.spaceBetweenButtons.MinSize = new System.Drawing.Size(7, 1);
         this.spaceBetweenButtons.Name = "spaceBetweenButtons";
         this.spaceBetweenButtons.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         this.spaceBetweenButtons.Size = new System.Drawing.Size(7, 23);
         this.spaceBetweenButtons.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.spaceBetweenButtons.TextSize = new System.Drawing.Size(0, 0);
         // 
         // spaceAboveButtons
         // 
         this.spaceAboveButtons.AllowHotTrack = false;
         this.spaceAboveButtons.Location = new System.Drawing.Point(11, 610);
         this.spaceAboveButtons.MaxSize = new System.Drawing.Size(1, 11);
         this.spaceAboveButtons.MinSize = new System.Drawing.Size(1, 11);
         this.spaceAboveButtons.Name = "spaceAboveButtons";
         this.spaceAboveButtons.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         this.spaceAboveButtons.Size = new System.Drawing.Size(380, 11);
         this.spaceAboveButtons.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.spaceAboveButtons.TextSize = new System.Drawing.Size(0, 0);
         // 
         // autoMatchButtonLayoutItem
         // 
         this.autoMatchButtonLayoutItem.Control = this.autoMatchButton;
         this.autoMatchButtonLayoutItem.Location = new System.Drawing.Point(11, 48);
         this.autoMatchButtonLayoutItem.Name = "autoMatchButtonLayoutItem";
         this.autoMatchButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         this.autoMatchButtonLayoutItem.Size = new System.Drawing.Size(107, 32);
         this.autoMatchButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
         this.autoMatchButtonLayoutItem.TextVisible = false;
         // 
         // spaceBelowAutoMatchButton
         // 
         this.spaceBelowAutoMatchButton.AllowHotTrack = false;
         this.spaceBelowAutoMatchButton.Location = new System.Drawing.Point(11, 80);
         this.spaceBelowAutoMatchButton.MaxSize = new System.Drawing.Size(0, 7);
         this.spaceBelowAutoMatchButton.MinSize = new System.Drawing.Size(1, 7);
         this.spaceBelowAutoMatchButton.Name = "spaceBelowAutoMatchButton";
         this.spaceBelowAutoMatchButton.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         this.spaceBelowAutoMatchButton.Size = new System.Drawing.Size(380, 7);
         this.spaceBelowAutoMatchButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.spaceBelowAutoMatchButton.TextSize = new System.Drawing.Size(0, 0);
         // 
         // spaceRightOfAutoMatchButton
         // 
         this.spaceRightOfAutoMatchButton.AllowHotTrack = false;
         this.spaceRightOfAutoMatchButton.Location = new System.Drawing.Point(120, 48);
         this.spaceRightOfAutoMatchButton.Name = "spaceRightOfAutoMatchButton";
         this.spaceRightOfAutoMatchButton.Size = new System.Drawing.Size(271, 32);
         this.spaceRightOfAutoMatchButton.TextSize = new System.Drawing.Size(0, 0);
         // 
         // helpLinkLayoutItem
         // 
         this.helpLinkLayoutItem.Control = this.helpLink;
         this.helpLinkLayoutItem.Location = new System.Drawing.Point(11, 595);
         this.helpLinkLayoutItem.Name = "helpLinkLayoutItem";
         this.helpLinkLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         this.helpLinkLayoutItem.Size = new System.Drawing.Size(380, 15);
         this.helpLinkLayoutItem.TextSize = new System.Drawing.Size(0, 0);
         this.helpLinkLayoutItem.TextVisible = false;
         // 
         // spaceAboveHelpLink
         // 
         this.spaceAboveHelpLink.AllowHotTrack = false;
         this.spaceAboveHelpLink.Location = new System.Drawing.Point(11, 584);
         this.spaceAboveHelpLink.MaxSize = new System.Drawing.Size(0, 11);
         this.spaceAboveHelpLink.MinSize = new System.Drawing.Size(1, 11);
         this.spaceAboveHelpLink.Name = "spaceAboveHelpLink";
         this.spaceAboveHelpLink.Size = new System.Drawing.Size(380, 11);
         this.spaceAboveHelpLink.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.spaceAboveHelpLink.TextSize = new System.Drawing.Size(0, 0);
         // 
         // ReplaceColoursForm
         // 
         this.AcceptButton = this.okButton;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.cancelButton;
         this.Controls.Add(this.editTargetColourPopupContainer);
         this.Controls.Add(this.layoutControl1);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "ReplaceColoursForm";
         ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
         this.layoutControl1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.iconSvgImageCollection)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.addTargetColourPopupContainer)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.repositoryItemNonEditableHypertextLabel)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.colourSwatchImageCollection)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInfoIcon)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.repositoryItemAddTargetColourPopup)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.repositoryItemEditTargetColourPopup)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.editTargetColourPopupContainer)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.marginTop)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.marginBottom)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.treeListLayoutItem)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.marginRight)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.marginLeft)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.instructionsLabelLayoutItem)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.spaceBelowInstructions)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutItem)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutItem)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.spaceLeftOfButtons)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.spaceBetweenButtons)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.spaceAboveButtons)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.autoMatchButtonLayoutItem)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.spaceBelowAutoMatchButton)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.spaceRightOfAutoMatchButton)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.helpLinkLayoutItem)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.spaceAboveHelpLink)).EndInit();
         this.ResumeLayout(false);
      }

      #endregion

      /// <summary>
      /// Owns the components created with it (the two SVG image collections and the tooltip
      /// controller), which Dispose releases.
      /// </summary>
      private System.ComponentModel.IContainer components;
      private DevExpress.XtraLayout.LayoutControl layoutControl1;
      private DevExpress.XtraLayout.LayoutControlGroup Root;
      private DevExpress.XtraEditors.LabelControl instructionsLabel;
      private DevExpress.XtraLayout.EmptySpaceItem marginTop;
      private DevExpress.XtraLayout.EmptySpaceItem marginBottom;
      private DevExpress.XtraLayout.EmptySpaceItem marginLeft;
      private DevExpress.XtraLayout.LayoutControlItem instructionsLabelLayoutItem;
      private DevExpress.XtraTreeList.TreeList treeList;
      private DevExpress.XtraLayout.LayoutControlItem treeListLayoutItem;
      private DevExpress.XtraLayout.EmptySpaceItem marginRight;
      private DevExpress.XtraTreeList.Columns.TreeListColumn sourceColumn;
      private DevExpress.XtraTreeList.Columns.TreeListColumn iconColumn;
      /// <summary>
      /// Compared in treeList_CustomNodeCellEdit. Its default label editor is replaced for colour
      /// rows by the add or edit popup editor.
      /// </summary>
      private DevExpress.XtraTreeList.Columns.TreeListColumn targetColumn;
      private DevExpress.XtraLayout.EmptySpaceItem spaceBelowInstructions;
      private DevExpress.XtraEditors.SimpleButton okButton;
      private DevExpress.XtraLayout.LayoutControlItem okButtonLayoutItem;
      private DevExpress.XtraEditors.SimpleButton cancelButton;
      private DevExpress.XtraLayout.LayoutControlItem cancelButtonLayoutItem;
      private DevExpress.XtraLayout.EmptySpaceItem spaceLeftOfButtons;
      private DevExpress.XtraLayout.EmptySpaceItem spaceBetweenButtons;
      private DevExpress.XtraLayout.EmptySpaceItem spaceAboveButtons;
      /// <summary>
      /// Display-only editor for the source and target columns. It draws the HTML colour text with
      /// images from colourSwatchImageCollection.
      /// </summary>
      private DevExpress.XtraEditors.Repository.RepositoryItemHypertextLabel repositoryItemNonEditableHypertextLabel;
      private DevExpress.Utils.SvgImageCollection colourSwatchImageCollection;
      /// <summary>
      /// Editor for a colour row with no target yet. Its popup control is
      /// addTargetColourPopupContainer, and its caption is padded with spaces in the constructor.
      /// </summary>
      private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemAddTargetColourPopup;
      /// <summary>
      /// Filled and sized by GenerateColourSelectionPopup. Its Visible flag pauses the row tracking
      /// in treeList_MouseMove.
      /// </summary>
      private DevExpress.XtraEditors.PopupContainerControl addTargetColourPopupContainer;
      /// <summary>
      /// Editor for a colour row that already has a target. Its cross button clears the target
      /// through the ButtonPressed handler.
      /// </summary>
      private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemEditTargetColourPopup;
      /// <summary>
      /// Filled with the same swatch layout as the add popup and rebuilt alongside it after each
      /// custom pick.
      /// </summary>
      private DevExpress.XtraEditors.PopupContainerControl editTargetColourPopupContainer;
      /// <summary>
      /// Shows the info icon in the icon column. Its images come from iconSvgImageCollection.
      /// </summary>
      private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemInfoIcon;
      /// <summary>
      /// Shared by the tree and the auto-match button. Tree tips are supplied on demand by
      /// toolTipController_GetActiveObjectInfo.
      /// </summary>
      private DevExpress.Utils.ToolTipController toolTipController;
      private DevExpress.XtraEditors.SimpleButton autoMatchButton;
      private DevExpress.XtraLayout.LayoutControlItem autoMatchButtonLayoutItem;
      private DevExpress.XtraLayout.EmptySpaceItem spaceBelowAutoMatchButton;
      private DevExpress.XtraLayout.EmptySpaceItem spaceRightOfAutoMatchButton;
      private DevExpress.XtraEditors.HyperlinkLabelControl helpLink;
      private DevExpress.XtraLayout.LayoutControlItem helpLinkLayoutItem;
      private DevExpress.XtraLayout.EmptySpaceItem spaceAboveHelpLink;
      /// <summary>
      /// Holds the info and auto-match images, used by the icon column editor and the auto-match
      /// button.
      /// </summary>
      private DevExpress.Utils.SvgImageCollection iconSvgImageCollection;
   }
}
