/*
 * Builds the Inspector tab's tree for one PowerPoint shape and decides what the inspector panel
 * shows. InspectShape takes the content-tree nodes that refer to the shape and lifts each to its
 * media-object ancestor. It groups those media objects into category rows under a root row that
 * names the shape type. It attaches info or warning notes through AddInspectorNodeInfo and
 * AddInspectorNodeWarning, which record a NodeInfo per node in inspectorNodeInfos. Images with
 * properties get extra rows from PopulateImageProperties, whose display size and scale come from
 * CalculateImageProperties. SetInspectorEmpty then stores the empty state, and
 * UpdateInspectorVisibility switches between the tree and the empty label.
 */
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using Office = Microsoft.Office.Core;
using Windows = System.Windows;
using Valmeria.SharedAddIn;
using Valmeria.SlidewiseCore;
using Slidewise = Valmeria.SlidewiseCore;
using ColourGroup = System.Collections.Generic.List<Valmeria.SlidewiseCore.Colour>;
using Valmeria.SharedCore;
using Image = Valmeria.SlidewiseCore.Image;
using SystemColors = System.Drawing.SystemColors;
using PpShape = Microsoft.Office.Interop.PowerPoint.Shape;

namespace PowerPointAddIn {
  partial class MainViewControl : BaseUserControl, PowerPointAddIn.Commands.ICommandContext {
    #region Inspector

    // Methods for the Inspector tab.

    private void InspectShape(PpShape ppShape) {
      // Both lookups are recreated on every call, so font shape refs and notes from the previously
      // inspected shape cannot be found against the new tree's nodes.
      inspectorFontShapes = new Dictionary<TreeListNode, ShapeRef>();
      inspectorNodeInfos = new Dictionary<TreeListNode, NodeInfo>();
      // The content nodes are gathered once and reused twice below: for grouping by media object
      // and for finding each font's ShapeRef.
      IEnumerable<TreeListNode> contentNodes = FindNodesReferencingPpObject(ppShape);

      // Redraw stays suspended until the EndUpdate at the end of the method, which both the null
      // and non-null branches reach.
      inspectorTreeList.BeginUpdate();
      FocusHider.ShowFocus(inspectorTreeList);
      inspectorTreeList.Nodes.Clear();
      inspectorObjectName.Text = string.Empty;

      if (ppShape != null) {
        inspectorObjectName.Text = GetDisplayName(ppShape).ToUpper(CultureInfo.CurrentCulture);

        string shapeCroppedLabel = string.Empty;
        if (IsShapeCropped(ppShape)) {
          shapeCroppedLabel = PowerPointAddIn.Properties.Resources.InspectorCropped.Suffix();
        }

        string shapeAutofitLabel = string.Empty;
        // AutoSize is only read when the shape has a text frame; a value not matched by the switch
        // leaves the label empty.
        if (MsoTriState.msoTrue == ppShape.HasTextFrame) {
          switch (ppShape.TextFrame2.AutoSize) {
          case MsoAutoSize.msoAutoSizeNone: shapeAutofitLabel = PowerPointAddIn.Properties.Resources.FileReviewCategoryNoAutofit.Suffix(); break;
          case MsoAutoSize.msoAutoSizeShapeToFitText: shapeAutofitLabel = PowerPointAddIn.Properties.Resources.FileReviewCategoryResizeShape.Suffix(); break;
          case MsoAutoSize.msoAutoSizeTextToFitShape: shapeAutofitLabel = PowerPointAddIn.Properties.Resources.FileReviewCategoryShrinkText.Suffix(); break;
          }
        }

        string chartThemeOverrideLabel = string.Empty;
        bool chartThemeOverride = ShapeHasThemeOverride(ppShape);
        if (chartThemeOverride) {
          chartThemeOverrideLabel = PowerPointAddIn.Properties.Resources.InspectorThemeOverride.Suffix();
        }

        // The root row text is the shape type followed by the cropped, theme-override and autofit
        // labels, in that order, each empty when it does not apply.
        inspectorRootNode = inspectorTreeList.Nodes.Add(new object[] { FormatShapeType(ppShape).Suffix(false) + shapeCroppedLabel + chartThemeOverrideLabel + shapeAutofitLabel });
        if (chartThemeOverride) {
          AddInspectorNodeInfo(inspectorRootNode, PowerPointAddIn.Properties.Resources.ColourUsageChartOverride, PowerPointAddIn.Properties.Resources.WarningTipChartThemeOverride);
        }

        // When hiddenListStylesNode is null, the null-conditional skips the whole chain and
        // specialNode is null, so no hidden-list-styles row is added.
        TreeListNode specialNode = hiddenListStylesNode?.FindNodes(node => NodeReferencesPpObject(node, ppShape)).FirstOrDefault();
        if (specialNode != null) {
          TreeListNode rootNode = inspectorRootNode.Nodes.Add(new object[] { PowerPointAddIn.Properties.Resources.FileReviewCategoryNameHiddenListStyles });
          rootNode.Tag = specialNode;
          AddInspectorNodeInfo(rootNode, PowerPointAddIn.Properties.Resources.FileReviewCategoryNameHiddenListStyles, PowerPointAddIn.Properties.Resources.WarningTipHiddenListStyles);
        }

        Dictionary<string, TreeListNode> categoryRootNodes = new Dictionary<string, TreeListNode>();
        Dictionary<string, List<MediaObject>> mediaObjectsForRoots = new Dictionary<string, List<MediaObject>>();
        // Each content node is replaced by its media-object ancestor, and the loop below reads
        // that ancestor's Tag as a NodeTag.
        IEnumerable<TreeListNode> ancestorNodes = contentNodes.Select(node => FindMediaObjectAncestor(node));
        List<TreeListNode> nonPngImageNodes = new List<TreeListNode>();
        List<TreeListNode> pngImageNodes = new List<TreeListNode>();
        // PNG images are split from everything else so that, when the lists are concatenated
        // below, PNG rows come after all other rows.
        foreach (TreeListNode node in ancestorNodes) {
          Image image = (node.Tag as NodeTag).MediaObject as Image;
          if (image != null && ContentType.Png == ContentType.FromMimeType(image.ContentType)) {
            pngImageNodes.Add(node);
          } else {
            nonPngImageNodes.Add(node);
          }
        }

        ContentType autogeneratedFrom = null;
        IEnumerable<NodeTag> nonPngImageNodeTags = nonPngImageNodes.Select(node => node.Tag as NodeTag).Where(tag => tag.IsMedia<Image>());
        if (!IsSmartArt(ppShape) && 1 == pngImageNodes.Count && 1 == nonPngImageNodeTags.Count()) { // Work out whether to display a note that a PNG was created from an SVG (etc).
          autogeneratedFrom = ContentType.FromMimeType(nonPngImageNodeTags.First().MediaObject.ContentType);
        }

        Dictionary<string, TreeListNode> headerRows = new Dictionary<string, TreeListNode>();
        foreach (TreeListNode node in nonPngImageNodes.Concat(pngImageNodes)) {
          ShapeRef fontShapeRef = null;
          MediaObject mediaObject = (node.Tag as NodeTag).MediaObject;
          // The first object of each category creates that category's row and media list, so
          // category rows appear in the order their first member is met.
          string key = CategoryNames.Get(mediaObject.GetType());

          if (!categoryRootNodes.TryGetValue(key, out TreeListNode categoryRootNode)) {
            categoryRootNode = inspectorRootNode.Nodes.Add(new object[] { key });
            if (mediaObject is Slidewise.Font) {
              AddInspectorNodeInfo(categoryRootNode, key, PowerPointAddIn.Properties.Resources.WarningTipInspectorFonts);
            }
            categoryRootNodes.Add(key, categoryRootNode);
            mediaObjectsForRoots.Add(key, new List<MediaObject>());
          }
          mediaObjectsForRoots[key].Add(mediaObject);

          string resultName = GetInspectorDisplayName(mediaObject);
          bool outputFormatting = mediaObject is Slidewise.Colour;

          Slidewise.Font mediaFont = mediaObject as Slidewise.Font;

          if (mediaFont != null) {
            // First look for a content node whose own tag is this font. Failing that, look for
            // nodes whose parent is the font, still taking the ShapeRef from the child's tag. If
            // neither is found, the font name is shown without script tags.
            fontShapeRef = contentNodes.Where(x => x.Tag is NodeTag tag && tag.IsMedia<Slidewise.Font>(out Slidewise.Font inner) && inner.Id == mediaFont.Id)
              .Select(x => x.Tag as NodeTag).Select(tag => tag.ObjectRef as ShapeRef).FirstOrDefault();
            if (fontShapeRef == null) {
              fontShapeRef = contentNodes.Where(x => x.ParentNode.Tag is NodeTag tag && tag.IsMedia<Slidewise.Font>(out Slidewise.Font inner) && inner.Id == mediaFont.Id)
                .Select(x => x.Tag as NodeTag).Select(tag => tag.ObjectRef as ShapeRef).FirstOrDefault();
            }

            if (fontShapeRef != null) {
              outputFormatting = true;
              // The name is escaped here and the script tags are appended after it;
              // outputFormatting is set so the row below does not escape the result a second time.
              // Example: a font used for Latin and East Asian text gets the "latin" and "ea"
              // suffixes.
              StringBuilder sb = new StringBuilder(Esc(resultName));
              List<string> list = new List<string>();
              if (fontShapeRef.HasLatinFont) {
                list.Add("latin");
              }
              if (fontShapeRef.HasEastAsianFont) {
                list.Add("ea");
              }
              if (fontShapeRef.HasComplexScriptFont) {
                list.Add("cs");
              }
              if (fontShapeRef.HasBulletFont) {
                list.Add("bu");
              }
              if (fontShapeRef.HasSymbolFont) {
                list.Add("sym");
              }
              if (list.Any()) {
                foreach (string item in list) {
                  sb.Append(item.Suffix() ?? "");
                }
              }

              resultName = sb.ToString();
            }
          }

          // Colours are placed under a header per usage inside their category. A parent tag of
          // "!highlights" marks text highlight colours; any other parent tag is cast to
          // ColourUsages to get the usage name.
          if (mediaObject is Slidewise.Colour) {
            string colourUsageName = node.ParentNode.Tag is string tag && tag == "!highlights"
              ? PowerPointAddIn.Properties.Resources.ColourUsageTextHighlight
              : ColourUtils.GetColourUsageName((ColourUsages)node.ParentNode.Tag);
            // headerRows is keyed by usage name, so two colours with the same usage share one
            // header row.
            if (!headerRows.TryGetValue(colourUsageName, out TreeListNode usageHeaderNode)) {
              usageHeaderNode = categoryRootNode.Nodes.Add(MakeInspectorNodeData(Esc(colourUsageName), 0, false));
              headerRows[colourUsageName] = usageHeaderNode;
            }

            usageHeaderNode.Nodes.Add(MakeInspectorNodeData(resultName, 0, false)).Tag = node;

          } else {
            // Font and linked-object rows carry no size value; every other row shows its formatted
            // size.
            bool includeSize = !(mediaObject is Slidewise.Font || mediaObject is LinkedMediaObject);
            TreeListNode childNode = categoryRootNode.Nodes.Add(MakeInspectorNodeData(outputFormatting ? resultName : Esc(resultName), mediaObject.Size, includeSize));
            childNode.Tag = node;
            if (mediaObject is Slidewise.Font font && font.Substituted) {
              AddInspectorNodeWarning(childNode, PowerPointAddIn.Properties.Resources.WarningTitleFontSubstituted, PowerPointAddIn.Properties.Resources.WarningTipFontSubstituted);
            }

            if (autogeneratedFrom != null) {
              if (ContentType.Svg == autogeneratedFrom || ContentType.Wdp == autogeneratedFrom) {
                if (mediaObject is Image && ContentType.Png == ContentType.FromMimeType(mediaObject.ContentType)) {
                  string tip = ContentType.Svg == autogeneratedFrom
                    ? PowerPointAddIn.Properties.Resources.AutogeneratedPngTipSvgInspector
                    : PowerPointAddIn.Properties.Resources.AutogeneratedPngTipWdpInspector;
                  AddInspectorNodeInfo(childNode, PowerPointAddIn.Properties.Resources.AutogeneratedPngTitle, tip);
                  childNode.SetValue(inspectorNameColumn, (string)childNode.GetValue(inspectorNameColumn) + PowerPointAddIn.Properties.Resources.AutogeneratedLabel.Suffix());
                }
              }
            }

            if (mediaObject is Image mediaImage) {
              ContentType mimeType = ContentType.FromMimeType(mediaObject.ContentType);
              if (ContentType.Svg == mimeType) {
                AddInspectorNodeInfo(childNode, PowerPointAddIn.Properties.Resources.WarningTitleSvg, PowerPointAddIn.Properties.Resources.WarningTipSvg);
              } else if (ContentType.Wdp == mimeType) {
                AddInspectorNodeInfo(childNode, PowerPointAddIn.Properties.Resources.WarningTitleWdp, PowerPointAddIn.Properties.Resources.WarningTipWdp);
              }

              // Example: an image referenced three times that can be replaced gets the count
              // formatted into both its row label and its info title.
              int usageCount = mediaImage.References.Count;
              if (usageCount > 1 && CanReplaceImage(mediaImage)) {
                string label = string.Format(CultureInfo.CurrentCulture, PowerPointAddIn.Properties.Resources.MultipleInstancesLabelTemplate, usageCount);
                childNode.SetValue(inspectorNameColumn, (string)childNode.GetValue(inspectorNameColumn) + label.Suffix());
                AddInspectorNodeInfo(childNode, string.Format(CultureInfo.CurrentCulture, PowerPointAddIn.Properties.Resources.MultipleInstancesTitle, usageCount), PowerPointAddIn.Properties.Resources.MultipleInstancesTip);
              }

              if (mediaImage.HasProperties) {
                PopulateImageProperties(ppShape, mediaImage, childNode);
              }
            }

            if (fontShapeRef != null) {
              inspectorFontShapes.Add(childNode, fontShapeRef);
            }
          }
        }

        // A category total is shown only when more than one member has a nonzero size. Example:
        // images of 10 KB and 20 KB give the category row their sum, while a single image gets no
        // total because its own row already shows its size.
        foreach (KeyValuePair<string, List<MediaObject>> pair in mediaObjectsForRoots) {
          if (pair.Value.Where(obj => obj.Size != 0).Count() > 1) {
            categoryRootNodes[pair.Key].SetValue(inspectorValueColumn, FormatSize(pair.Value.Sum(obj => obj.Size)));
          }
        }
        inspectorTreeList.ExpandAll();
        new FocusHider(inspectorTreeList);
      } else {
        // With no shape, only the inspector title is shown and the tree stays empty.
        inspectorObjectName.Text = PowerPointAddIn.Properties.Resources.InspectorTitle.ToUpper(CultureInfo.CurrentCulture);
      }

      SetInspectorEmpty(null == ppShape);

      // The value column is hidden unless some row has non-empty value text. For example, a shape
      // with only fonts and colours has no sizes to show.
      inspectorValueColumn.Visible = inspectorTreeList.NodesIterator.All.Any(node => !string.IsNullOrEmpty(node.GetValue(inspectorValueColumn) as string));

      FitColumnWidth(inspectorValueColumn);
      inspectorTreeList.EndUpdate();
    }

    /// <summary>
    /// The status is stored as the enum's name in the info column, and the title and tip are kept
    /// per node. Dictionary.Add throws if the node already has an entry.
    /// </summary>
    private void AddInspectorNodeInfo(TreeListNode node, string title, string tip) {
      node.SetValue(inspectorInfoColumn, NodeStatusType.Info.ToString());
      inspectorNodeInfos.Add(node, new NodeInfo(title, tip));
    }

    private void AddInspectorNodeWarning(TreeListNode node, string title, string tip) {
      node.SetValue(inspectorInfoColumn, NodeStatusType.Warning.ToString());
      inspectorNodeInfos.Add(node, new NodeInfo(title, tip));
    }

    /// <summary>
    /// Returns false, with all outputs zero, when the shape's dimensions cannot be calculated;
    /// otherwise it returns the picture's on-screen pixel size and its scale relative to the
    /// image's own pixels.
    /// </summary>
    private bool CalculateImageProperties(PpShape ppShape, Image img, out double pictureWidthPixels, out double pictureHeightPixels, out double widthScalePercent, out double heightScalePercent) {

      pictureWidthPixels = pictureHeightPixels = widthScalePercent = heightScalePercent = 0;
      if (!CanCalculateImageDimensions(ppShape)) {
        return false;
      }

      // The displayed size is calculated against a common target display size (TargetDisplayWidth/Height).
      // The slide is fitted into that target size, keeping the slide's own aspect ratio, so only one of the
      // two target dimensions is used in full.
      double targetWidthPixels = this.AddIn.Settings.TargetDisplayWidth;
      double targetHeightPixels = this.AddIn.Settings.TargetDisplayHeight;
      double fittedWidthPixels = targetWidthPixels;
      double fittedHeightPixels = targetHeightPixels;
      double slideWidthPoints = this.Presentation.PageSetup.SlideWidth;
      double slideHeightPoints = this.Presentation.PageSetup.SlideHeight;
      double slideAspectRatio = slideWidthPoints / slideHeightPoints;
      double targetAspectRatio = targetWidthPixels / targetHeightPixels;

      // Example: a 1920×1080 target and a 720×540 pt slide give an aspect of 1.333, which is below
      // 1.778, so the fitted width is 1080×1.333 = 1440 px and the height stays 1080 px.
      if (slideAspectRatio > targetAspectRatio) {        // Slide is wider than the target aspect ratio
        fittedHeightPixels = targetWidthPixels / slideAspectRatio;
      } else {                                            // Slide is narrower than the target aspect ratio
        fittedWidthPixels = targetHeightPixels * slideAspectRatio;
      }

      Office.Crop crop = ppShape.PictureFormat.Crop;
      // Some shapes cause crop.PictureWidth to raise an (undocumented) exception.
      // In this case, we use the size of the shape itself.
      float actualWidth, actualHeight;
      try {
        actualWidth = crop.PictureWidth;
        actualHeight = crop.PictureHeight;
      } catch (ArgumentException) {
        actualWidth = ppShape.Width;
        actualHeight = ppShape.Height;
      }
      // Point sizes become fractions of the slide, then pixels of the fitted area. Example: on the
      // 720 pt slide above, a 360 pt picture is 0.5 × 1440 = 720 px wide, which is 50% for an
      // image 1440 px wide.
      double widthRatio = actualWidth / slideWidthPoints;
      double heightRatio = actualHeight / slideHeightPoints;
      pictureWidthPixels = widthRatio * fittedWidthPixels;
      pictureHeightPixels = heightRatio * fittedHeightPixels;
      widthScalePercent = (pictureWidthPixels / img.Width) * 100;
      heightScalePercent = (pictureHeightPixels / img.Height) * 100;

      return true;
    }

    private string GetInspectorDisplayName(MediaObject mediaObject) {
      // Removed chart-data sources are checked before the general linked case, so they get their
      // own label instead of a source path.
      if (mediaObject is LinkedChartData linkedData && linkedData.SourceIsNull) {
        return PowerPointAddIn.Properties.Resources.InspectorChartDataRemoved;
      }

      if (mediaObject is LinkedMediaObject linked) {
        return linked.SourcePath;
      }

      if (mediaObject is Slidewise.Colour colour) {
        return FormatRawColourName(GetDisplayName(colour));
      }

      return GetDisplayName(mediaObject);
    }

      private object[] MakeInspectorNodeData(string name, long size, bool includeSizes) {
      // When sizes are excluded, the row data holds only the name, so the value column stays blank
      // for that row.
      return includeSizes ? MakeInspectorNodeData(name, FormatSize(size)) : new object[] { name };
    }

    private static object[] MakeInspectorNodeData(string name, string value) {
      return new object[] { name, value };
    }

    private void PopulateImageProperties(PpShape ppShape, Image img, TreeListNode imageNode) {
      ShapeRef imageShape = GetCoreShapeRef(img, ppShape);
      // For tiled images, the displayed-size and scale rows are left out; image dimensions and
      // bits per pixel are still added.
      bool tiled = imageShape != null && imageShape.IsTiledImage;

      imageNode.Nodes.Add(MakeInspectorNodeData(PowerPointAddIn.Properties.Resources.PopulateImageImageDimensions, $"{img.Width}×{img.Height}"));

      if (!tiled && CalculateImageProperties(ppShape, img, out double pictureWidthPixels,
        out double pictureHeightPixels, out double widthScalePercent, out double heightScalePercent)) {

        // Scales below 10% keep one decimal and larger ones are whole numbers. For example, 7.25
        // shows as "7.3" and 87.6 as "88".
        string widthString = widthScalePercent.ToString(widthScalePercent < 10 ? "0.#" : "0", CultureInfo.CurrentCulture);
        string heightString = heightScalePercent.ToString(heightScalePercent < 10 ? "0.#" : "0", CultureInfo.CurrentCulture);
        int displayWidth = (int)Math.Round(pictureWidthPixels, 0);
        int displayHeight = (int)Math.Round(pictureHeightPixels, 0);

        imageNode.Nodes.Add(MakeInspectorNodeData(PowerPointAddIn.Properties.Resources.PopulateImageDisplayedDimensions, $"{displayWidth}×{displayHeight}"));
        // The formatted strings are compared, so scales that round to the same text, such as 50.2
        // and 49.8 (both "50"), show as a single scale factor.
        if (widthString == heightString) {
          imageNode.Nodes.Add(MakeInspectorNodeData(PowerPointAddIn.Properties.Resources.PopulateImageScaleFactor, $"{widthString}%"));
        } else {
          TreeListNode scaleNode = imageNode.Nodes.Add(MakeInspectorNodeData(PowerPointAddIn.Properties.Resources.PopulateImageScaleWidthHeight, $"{widthString}% / {heightString}%"));
          // The uneven-scaling warning fires when the larger scale is at least 1.1 times the
          // smaller, e.g. 110% against 100%. The scale row gets the image row's tag so both refer
          // to the same content node.
          if (Math.Max(widthScalePercent, heightScalePercent) / Math.Min(widthScalePercent, heightScalePercent) >= 1.1) {
            scaleNode.Tag = imageNode.Tag;
            AddInspectorNodeWarning(scaleNode, PowerPointAddIn.Properties.Resources.ImageAuditUnevenlyScaled, PowerPointAddIn.Properties.Resources.InspectorUnevenlyScaledTip);
          }
        }
      }

      imageNode.Nodes.Add(MakeInspectorNodeData(PowerPointAddIn.Properties.Resources.PopulateImageBitsPerPixel, $"{img.BitsPerPixel}"));
    }

    #endregion

    private void SetInspectorEmpty(bool empty) {
      // The flag is kept in a field because UpdateInspectorVisibility reads it rather than taking
      // it as an argument.
      inspectorEmpty = empty;
      UpdateInspectorVisibility();
    }

    private void UpdateInspectorVisibility() {
      // When the active tab has no inspector, all five layout items are hidden. Otherwise the tree
      // and the empty label are shown one at a time, based on inspectorEmpty.
      bool show = GetActiveTabPageProps().HasInspector;
      foreach (DevExpress.XtraLayout.LayoutControlItem item in new DevExpress.XtraLayout.LayoutControlItem[] { this.splitterItem1, inspectorTreeListLayoutItem, inspectorObjectNameLayoutItem,
                                                                       emptyInspectorLabelLayoutItem, emptySpaceBelowEmptyInspectorLabel })
        item.Visibility = show ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

      if (show) {
        inspectorTreeListLayoutItem.Visibility = !inspectorEmpty ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        emptyInspectorLabelLayoutItem.Visibility = emptySpaceBelowEmptyInspectorLabel.Visibility = inspectorEmpty ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      }
    }
  }
}
