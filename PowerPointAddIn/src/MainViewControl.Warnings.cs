/*
 * Builds status messages (warnings, info notes and Ok states) for the nodes of this control's tree
 * lists, and shows them with other cell tooltips when the mouse hovers over a cell. GetNodeWarning
 * reads the node's Tag and builds a NodeWarning with a title, a description and a status type. The
 * Tag can be a NodeTag wrapping a media item or reference, a colour container, a section, a string
 * key starting with "!", or a ColourUsages value. When nodeWarnings exists and no column is
 * passed, GetNodeWarning only reads stored results. When a column is passed, it computes the
 * result and stores any non-null one. The GetActiveObjectInfo handler picks a tooltip source for
 * each tree list and column, and falls back to GetNodeWarning for the remaining cells.
 */
using Valmeria.SharedAddIn;
using Valmeria.SlidewiseCore;
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.ViewInfo;

namespace PowerPointAddIn
{
    internal partial class MainViewControl : BaseUserControl, PowerPointAddIn.Commands.ICommandContext
    {
        /// <summary>
        /// Returns the status message for one node, or null when the node needs none. With no
        /// column and with nodeWarnings present, the answer comes only from nodeWarnings, so a node
        /// never stored there yields null even if its tag would call for a message. In every other
        /// case the message is rebuilt from the node's Tag and its neighbouring nodes.
        /// specificWarningColumn is used only in null checks, where it switches between lookup mode
        /// and compute-and-store mode.
        /// </summary>
        private NodeWarning GetNodeWarning(TreeListNode node, TreeListColumn specificWarningColumn = null)
        {
            if (nodeWarnings != null && specificWarningColumn == null)
            {
                // In lookup mode TryGetValue leaves priorWarning null when the node is absent, and
                // that null is returned as "no message".
                NodeWarning priorWarning;
                nodeWarnings.TryGetValue(node, out priorWarning);
                return priorWarning;
            }
            else
            {
                // Stays null unless exactly one of the branches below assigns it, so null means
                // the node shows no status.
                NodeWarning nodeWarning = null;
                
                // NodeTag-wrapped items are tested in a fixed order: font, linked media, external
                // link, image, colour, then the default-shape references. The first match decides
                // the branch, so only one branch ever applies.
                var nodeTag = node.Tag as NodeTag;
                if (nodeTag != null)
                {
                    // These locals are the out targets for the IsMedia overloads; the variable's
                    // type selects which overload, and so which media kind, is tested.
                    Font font;
                    LinkedMediaObject linkedMedia;
                    ExternalLink externalLink;
                    Image image;
                    Colour colour;

                    if (nodeTag.IsMedia(out font))
                    {
                        // A substituted font gets a Warning; a font that is not substituted gets
                        // no message at all.
                        if (font.Substituted)
                            nodeWarning = new NodeWarning(Properties.Resources.WarningTitleFontSubstituted, Properties.Resources.WarningTipFontSubstituted, NodeStatusType.Warning);
                    }
                    else if (nodeTag.IsMedia(out linkedMedia))
                    {
                        // missingLinkSources decides for both linked media and external links; a
                        // source it does not report as missing gives no message.
                        if (missingLinkSources.SourceIsMissing(linkedMedia))
                            nodeWarning = new NodeWarning(Properties.Resources.WarningTitleLinkSourceMissing, Properties.Resources.WarningTipLinkSourceMissing, NodeStatusType.Warning);
                    }
                    else if (nodeTag.IsMedia(out externalLink))
                    {
                        if (missingLinkSources.SourceIsMissing(externalLink))
                            nodeWarning = new NodeWarning(Properties.Resources.WarningTitleBrokenLink, Properties.Resources.WarningTipBrokenLink, NodeStatusType.Warning);
                    }
                    else if (nodeTag.IsMedia(out image))
                    {
                        // The broken check runs first, so a broken image gets the Warning even if
                        // it also cannot be replaced.
                        if (image.IsBroken)
                        {
                            nodeWarning = new NodeWarning(Properties.Resources.WarningTitleImageBroken, Properties.Resources.WarningTipImageBroken, NodeStatusType.Warning);
                        }
                        else if (!CanReplaceImage(image))
                        {
                            // An intact image that CanReplaceImage rejects gets only an Info, a
                            // lower status than a broken image.
                            nodeWarning = new NodeWarning(Properties.Resources.WarningTitleCannotReplaceImage, Properties.Resources.WarningTipCannotReplaceImage, NodeStatusType.Info);
                        }
                    }
                    else if(nodeTag.IsMedia(out colour))
                    {
                        // A colour is considered only when its great-grandparent node carries a
                        // ColourContainerNodeTag. The null-conditional chain yields null, and so
                        // no message, for colour nodes fewer than three levels below the root.
                        var colourContainerNodeTag = node.ParentNode?.ParentNode?.ParentNode?.Tag as ColourContainerNodeTag;
                        if (colourContainerNodeTag != null)
                        {
                            // The direct parent's tag tells which kind of usage lists this colour;
                            // only ColourUsages values other than the chart theme override go on.
                            var containerNodeTag = node.ParentNode?.Tag;

                            // Ignore Chart Override colours; they're expected to stay put
                            if (containerNodeTag is ColourUsages colourUsages && ColourUsages.ChartThemeOverride != colourUsages)
                            {
                                // Looks for theme colours whose value equals this colour exactly;
                                // with no match the colour gets no message.
                                var themeColours = colourContainerNodeTag.ThemeColours.GetMatchingThemeColours(colour.Value);
                                if (themeColours.Any())
                                {
                                    // Picks the plural or singular resource by match count and
                                    // fills it with the names joined by commas. For example, two
                                    // matches named Accent 1 and Text 2 give the plural text
                                    // containing "Accent 1, Text 2".
                                    var exactMatchThemeColourMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, themeColours.Count() > 1
                                        ? Properties.Resources.WarningTipExactMatchThemeColourMultiple : Properties.Resources.WarningTipExactMatchThemeColour, string.Join(", ", themeColours.Select(x => x.Name)));
                                    // The short match message is embedded in the extended tip
                                    // template, and the result becomes the description of an Info
                                    // message.
                                    var exactMatchToolTip = string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.WarningTipExactMatchThemeColourExtended, exactMatchThemeColourMessage);
                                    nodeWarning = new NodeWarning(Properties.Resources.WarningTitleExactMatchThemeColour, exactMatchToolTip, NodeStatusType.Info);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Nodes that match none of the five media kinds may be default-shape or
                        // default-text-box references. These get an Info only when listed directly
                        // under a font node, and the text names the master reached through the
                        // reference's Parent.
                        if (nodeTag.IsRef<DefaultShapeRef>(out DefaultShapeRef defaultShapeRef))
                        {
                            var parentNodeTag = node.ParentNode.Tag as NodeTag;
                            if (parentNodeTag != null && parentNodeTag.IsMedia<Font>())
                            {
                                var master = defaultShapeRef.Parent as MasterRef;
                                // GetDisplayName is called with null and its result is inserted
                                // into the default-shape tip.
                                nodeWarning = new NodeWarning(Properties.Resources.WarningTitleDefaultFonts, String.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.WarningTipDefaultShape, master.GetDisplayName(null)), NodeStatusType.Info);
                            }
                        }
                        // Tried only when the default-shape check produced nothing, so a node
                        // matching both keeps the default-shape text.
                        if (nodeWarning == null && nodeTag.IsRef<DefaultTextBoxRef>(out DefaultTextBoxRef defaultTextBoxRef))
                        {
                            var parentNodeTag = node.ParentNode.Tag as NodeTag;
                            if (parentNodeTag != null && parentNodeTag.IsMedia<Font>())
                            {
                                var master = defaultTextBoxRef.Parent as MasterRef;
                                nodeWarning = new NodeWarning(Properties.Resources.WarningTitleDefaultFonts, String.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.WarningTipDefaultTextBox, master.GetDisplayName(null)), NodeStatusType.Info);
                            }
                        }
                    }
                }
                else
                {
                    // Nodes without a NodeTag are checked in this order: colour container, then
                    // section, then string key, then ColourUsages value.
                    var colourContainerTag = node.Tag as ColourContainerNodeTag;
                    // A container with non-theme colour references gets an Info whose tip carries
                    // the count, e.g. 4 references give the tip filled with 4. A count of zero
                    // gives no message.
                    if ((colourContainerTag != null) && (colourContainerTag.NonThemeColourRefCount > 0))
                    {
                        nodeWarning = new NodeWarning(Properties.Resources.ColoursCategoryNonThemeColours, string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.WarningTipNonThemeColours, colourContainerTag.NonThemeColourRefCount), NodeStatusType.Info);
                    }
                    else
                    {
                        var sectionTag = node.Tag as SectionNodeTag;
                        // Only empty sections are flagged. A non-empty section is not a string and
                        // not a ColourUsages value, so it ends with no message.
                        if ((sectionTag != null) && sectionTag.IsEmpty)
                        {
                            nodeWarning = new NodeWarning(Properties.Resources.WarningTitleEmptySection, Properties.Resources.WarningTipEmptySection, NodeStatusType.Warning);
                        }
                        else
                        {
                            // String tags are fixed keys starting with "!". Each key maps to one
                            // category message, and a key not tested below gives null.
                            var stringTag = node.Tag as string;
                            if (stringTag != null)
                            {
                                // Builds an Info whose title is the presentation's name. Its tip
                                // lists the file path, the slide size in inches and centimetres,
                                // and the nearest simple aspect ratio.
                                if (("!presentation" == stringTag))
                                {
                                    // PageSetup reports slide width and height in points.
                                    var pageWidth = Presentation.PageSetup.SlideWidth;
                                    var pageHeight = Presentation.PageSetup.SlideHeight;

                                    int aspectNumerator = 0;
                                    int aspectDenominator = 0;

                                    // Searches every fraction with numerator and denominator from
                                    // 1 to 99 for the one nearest to width divided by height.
                                    // Because the comparison is strict, ties keep the earliest
                                    // fraction found, which has the smallest numerator, so an
                                    // exact ratio comes out reduced. For example, 960 by 540
                                    // points gives 1.777..., which 16/9 matches first; the equal
                                    // 32/18 found later does not replace it.
                                    var aspectRatio = pageWidth / pageHeight;
                                    double bestFraction = 0;
                                    // bestFraction starts at 0, so the first fraction checked (1/1)
                                    // always replaces it unless the ratio is exactly 0. After that
                                    // only a strictly closer fraction replaces the current one.
                                    for (int numerator = 1; numerator < 100; numerator++)
                                    {
                                        for (int denominator = 1; denominator < 100; denominator++)
                                        {
                                            var fraction = (double)numerator / denominator;
                                            if (Math.Abs(fraction - aspectRatio) < Math.Abs(bestFraction - aspectRatio))
                                            {
                                                aspectNumerator = numerator;
                                                aspectDenominator = denominator;
                                                bestFraction = fraction;
                                            }
                                        }
                                    }

                                    // Shown as numerator colon denominator, e.g. "16:9".
                                    var aspect = $"{aspectNumerator}:{aspectDenominator}";
                                    // Points are converted to inches at 72 per inch, and to
                                    // centimetres by a further factor of 2.54. Each value is
                                    // rounded to three decimals and formatted for the current
                                    // culture, so 960 by 540 points gives 13.333 by 7.5 inches and
                                    // 33.867 by 19.05 centimetres.
                                    var widthInches = Math.Round(pageWidth / 72, 3).ToString(System.Globalization.CultureInfo.CurrentCulture);
                                    var heightInches = Math.Round(pageHeight / 72, 3).ToString(System.Globalization.CultureInfo.CurrentCulture);
                                    var widthCm = Math.Round(pageWidth / 72 * 2.54, 3).ToString(System.Globalization.CultureInfo.CurrentCulture);
                                    var heightCm = Math.Round(pageHeight / 72 * 2.54, 3).ToString(System.Globalization.CultureInfo.CurrentCulture);

                                    // The format arguments fill the tip in order: path, width and
                                    // height in inches, width and height in centimetres, then the
                                    // aspect text.
                                    nodeWarning = new NodeWarning(Presentation.Name, string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.WarningTipPresentation, Presentation.Path, widthInches, heightInches, widthCm, heightCm, aspect), NodeStatusType.Info);
                                }
                                // This is a separate if, not an else-if of the presentation test,
                                // so the rest of the chain still runs for "!presentation". None of
                                // its keys equals that string or starts with "!linked", so the
                                // presentation message is kept.
                                if (("!chartData" == stringTag))
                                {
                                    nodeWarning = new NodeWarning(Properties.Resources.WarningTitleEmbeddedChartData, Properties.Resources.WarningTipEmbeddedChartData, NodeStatusType.Info);
                                }
                                else
                                {
                                    // Custom XML data is flagged only while HasExcessiveCustomXml
                                    // is true. Otherwise the key passes through the rest of the
                                    // chain and ends with no message.
                                    if (("!customXmlData" == stringTag) && HasExcessiveCustomXml)
                                    {
                                        nodeWarning = new NodeWarning(Properties.Resources.WarningTitleExcessiveCustomXmlData, Properties.Resources.WarningTipExcessiveCustomXmlData, NodeStatusType.Warning);
                                    }
                                    else
                                    {
                                        // Unused masters always get a Warning, while unused
                                        // layouts further down get at most an Info.
                                        if (("!unusedMasters" == stringTag))
                                        {
                                            nodeWarning = new NodeWarning(Properties.Resources.TitleUnusedMasters, Properties.Resources.WarningTipUnusedMasters, NodeStatusType.Warning);
                                        }
                                        else
                                        {
                                            // Unidentified items, tags, ink and embedded objects
                                            // each get a fixed Info with no counts or format
                                            // arguments.
                                            if (("!unidentified" == stringTag))
                                            {
                                                nodeWarning = new NodeWarning(Properties.Resources.WarningTitleUnidentified, Properties.Resources.WarningTipUnidentified, NodeStatusType.Info);
                                            }
                                            else
                                            {
                                                if (("!tags" == stringTag))
                                                {
                                                    nodeWarning = new NodeWarning(Properties.Resources.WarningTitleTags, Properties.Resources.WarningTipTags, NodeStatusType.Info);
                                                }
                                                else
                                                {
                                                    if (("!ink" == stringTag))
                                                    {
                                                        nodeWarning = new NodeWarning(Properties.Resources.WarningTitleInk, Properties.Resources.WarningTipInk, NodeStatusType.Info);
                                                    }
                                                    else
                                                    {
                                                        if (("!embeddedObjects" == stringTag))
                                                        {
                                                            nodeWarning = new NodeWarning(Properties.Resources.WarningTitleEmbeddedObjects, Properties.Resources.WarningTipEmbeddedObjects, NodeStatusType.Info);
                                                        }
                                                        else
                                                        {
                                                            if (("!fonts" == stringTag))
                                                            {
                                                                // Counts substituted fonts across doc.Fonts. This
                                                                // one count both extends the tooltip and decides the
                                                                // status.
                                                                var substitutedCount = doc.Fonts.Count(font => font.Substituted);

                                                                string fontCategoryName;
                                                                string fontCategoryToolTip;

                                                                // The title and tip depend on embedding, with three
                                                                // outcomes: fonts not embedded, embedded in full, or
                                                                // embedded as subsets.
                                                                if (doc.FontsEmbedded)
                                                                {
                                                                    if (doc.FontsSubsetted)
                                                                    {
                                                                        fontCategoryName = Properties.Resources.WarningTitleFontsSubsetted;
                                                                        fontCategoryToolTip = Properties.Resources.WarningTipFontsSubsetted;
                                                                    }
                                                                    else
                                                                    {
                                                                        fontCategoryName = Properties.Resources.WarningTitleFontsEmbedded;
                                                                        fontCategoryToolTip = Properties.Resources.WarningTipFontsEmbedded;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    fontCategoryName = Properties.Resources.WarningTitleFontsNotEmbedded;
                                                                    fontCategoryToolTip = Properties.Resources.WarningTipFontsNotEmbedded;
                                                                }

                                                                // When any font is substituted, a sentence carrying
                                                                // the count is appended to the chosen tip. For
                                                                // example, 3 substituted fonts append the
                                                                // substituted-fonts text filled with 3.
                                                                if (substitutedCount > 0)
                                                                {
                                                                    fontCategoryToolTip += string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.WarningTipFontsSubstituted, substitutedCount);
                                                                }

                                                                // The chosen title resource is itself a format
                                                                // string, filled with the two FormatLabel suffix
                                                                // values. The status is Ok when no font is
                                                                // substituted and Warning otherwise, so this
                                                                // category can report an Ok state.
                                                                nodeWarning = new NodeWarning(String.Format(System.Globalization.CultureInfo.CurrentCulture, fontCategoryName, FormatLabel.SuffixBeforeHtml(), FormatLabel.SuffixAfterHtml), fontCategoryToolTip, substitutedCount == 0 ? NodeStatusType.Ok : NodeStatusType.Warning);
                                                            }
                                                            else
                                                            {
                                                                if (("!externalLinks" == stringTag))
                                                                {
                                                                    // Counts direct children whose NodeTag holds an
                                                                    // external link with a missing source. Deeper
                                                                    // descendants are not counted, and children with
                                                                    // other tags count as not broken.
                                                                    var brokenCount = node.Nodes.Count(linkNode =>
                                                                    {
                                                                        var linkNodeTag = linkNode.Tag as NodeTag;
                                                                        return linkNodeTag != null && linkNodeTag.IsMedia<ExternalLink>(out ExternalLink link) && missingLinkSources.SourceIsMissing(link);
                                                                    });
                                                                    // Either way the category gets a message: a Warning
                                                                    // carrying the count, or an Ok saying that no links
                                                                    // are broken.
                                                                    if (brokenCount > 0)
                                                                    {
                                                                        nodeWarning = new NodeWarning(Properties.Resources.WarningTitleBrokenLink, String.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.WarningTipBrokenLinks, brokenCount), NodeStatusType.Warning);
                                                                    }
                                                                    else
                                                                    {
                                                                        nodeWarning = new NodeWarning(Properties.Resources.WarningTitleBrokenLink, String.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.WarningTipNoBrokenLinks), NodeStatusType.Ok);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // Any key starting with "!linked" is treated as a
                                                                    // linked-media category, compared with invariant
                                                                    // culture. Its direct children are counted for
                                                                    // missing sources in the same way as external links.
                                                                    if (stringTag.StartsWith("!linked", StringComparison.InvariantCulture))
                                                                    {
                                                                        var missingCount = node.Nodes.Count(lmNode =>
                                                                        {
                                                                            var lmNodeTag = lmNode.Tag as NodeTag;
                                                                            return lmNodeTag != null && lmNodeTag.IsMedia<LinkedMediaObject>(out LinkedMediaObject linkedMedia) && missingLinkSources.SourceIsMissing(linkedMedia);
                                                                        });
                                                                        // Missing media gives a Warning with the count;
                                                                        // otherwise the category still gets a general Info.
                                                                        if (missingCount > 0)
                                                                        {
                                                                            nodeWarning = new NodeWarning(Properties.Resources.WarningTitleLinkedMediaMissing, String.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.WarningTipLinkedMediaMissing, missingCount), NodeStatusType.Warning);
                                                                        }
                                                                        else
                                                                        {
                                                                            nodeWarning = new NodeWarning(Properties.Resources.WarningTitleLinkedMedia, Properties.Resources.WarningTipLinkedMedia, NodeStatusType.Info);
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // Unused layouts get an Info unless
                                                                        // IsUnusedMasterNode accepts their parent node. In
                                                                        // that case the key passes through the rest of the
                                                                        // chain and ends with no message.
                                                                        if (("!unusedLayouts" == stringTag) && !IsUnusedMasterNode(node.ParentNode))
                                                                        {
                                                                            nodeWarning = new NodeWarning(Properties.Resources.TitleUnusedLayouts, Properties.Resources.WarningTipUnusedLayouts, NodeStatusType.Info);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (("!recentColours" == stringTag))
                                                                            {
                                                                                nodeWarning = new NodeWarning(Properties.Resources.ColoursCategoryRecentColours, Properties.Resources.WarningTipRecentColours, NodeStatusType.Info);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (("!activeMasters" == stringTag))
                                                                                {
                                                                                    nodeWarning = new NodeWarning(Properties.Resources.TitleActiveMasters, Properties.Resources.WarningTipActiveMasters, NodeStatusType.Info);
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (("!highlights" == stringTag))
                                                                                    {
                                                                                        nodeWarning = new NodeWarning(Properties.Resources.ColoursCategoryTextHighlights, Properties.Resources.WarningTipTextHighlights, NodeStatusType.Info);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // Videos, removed chart data, autofit text boxes,
                                                                                        // the preview picture and hidden list styles below
                                                                                        // also get fixed Info messages. Only languages and
                                                                                        // sections add computed values.
                                                                                        if (("!videos" == stringTag))
                                                                                        {
                                                                                            nodeWarning = new NodeWarning(Valmeria.SharedAddIn.Properties.Resources.CategoryNameVideo, Properties.Resources.WarningTipVideo, NodeStatusType.Info);
                                                                                        }
                                                                                        else if (("!chartDataRemoved" == stringTag))
                                                                                        {
                                                                                            nodeWarning = new NodeWarning(Properties.Resources.CategoryNameChartDataRemoved, Properties.Resources.WarningTipChartDataRemoved, NodeStatusType.Info);
                                                                                        }
                                                                                        else if (("!languages" == stringTag))
                                                                                        {
                                                                                            // The presentation's default language ID is cast to
                                                                                            // int and turned into a display name by
                                                                                            // CultureUtils, which is then inserted into the
                                                                                            // languages tip.
                                                                                            var defaultLanguage = CultureUtils.GetCultureDisplayName((int)Presentation.DefaultLanguageID);

                                                                                            nodeWarning = new NodeWarning(Valmeria.SharedAddIn.Properties.Resources.CategoryNameLanguages, String.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.WarningTipLanguages, defaultLanguage), NodeStatusType.Info);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (("!fileReviewAutofitNode" == stringTag))
                                                                                            {
                                                                                                nodeWarning = new NodeWarning(Properties.Resources.FileReviewCategoryAutofitTextBoxes, Properties.Resources.WarningTipAutofitTextBoxes, NodeStatusType.Info);
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if (("!sections" == stringTag))
                                                                                                {
                                                                                                    // Counts direct children that are empty sections.
                                                                                                    // The sections node is flagged only when at least
                                                                                                    // one exists, and gets no message otherwise.
                                                                                                    var emptyCount = node.Nodes.Count(n =>
                                                                                                    {
                                                                                                        var snTag = n.Tag as SectionNodeTag;
                                                                                                        return snTag != null && snTag.IsEmpty;
                                                                                                    });

                                                                                                    if (emptyCount > 0)
                                                                                                    {
                                                                                                        nodeWarning = new NodeWarning(Properties.Resources.WarningTitleEmptySections, String.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.WarningTipEmptySections, emptyCount), NodeStatusType.Warning);
                                                                                                    }
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if (("!thumbnail" == stringTag))
                                                                                                    {
                                                                                                        // States that the preview picture is absent. The
                                                                                                        // tooltip handler below uses this text only when
                                                                                                        // doc.ThumbnailSize is zero, and shows the picture
                                                                                                        // itself otherwise.
                                                                                                        nodeWarning = new NodeWarning(Properties.Resources.WarningTitlePreviewPicture, Properties.Resources.WarningTipPreviewPictureAbsent, NodeStatusType.Info);
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        if ("!hiddenListStyles" == stringTag)
                                                                                                        {
                                                                                                            nodeWarning = new NodeWarning(Properties.Resources.FileReviewCategoryNameHiddenListStyles, Properties.Resources.WarningTipHiddenListStyles, NodeStatusType.Info);
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // N.B. Handled above: UnusedLayouts, UnusedMasters, Sections
                            }
                            else
                            {
                                // A non-string tag that is a ColourUsages value gets an Info only
                                // for the chart theme override; other usages get no message.
                                var containerNodeTag = node.Tag;
                                if (containerNodeTag is ColourUsages colourUsages)
                                {
                                    if (ColourUsages.ChartThemeOverride == colourUsages)
                                    {
                                        nodeWarning = new NodeWarning(Properties.Resources.ColourUsageChartOverride, Properties.Resources.WarningTipChartThemeOverride, NodeStatusType.Info);
                                    }
                                }
                            }
                        }
                    }
                }

                // In compute mode with a column given, a non-null result is added to nodeWarnings
                // under its node, and later no-column lookups read it from there. Null results are
                // never stored.
                if (specificWarningColumn != null && nodeWarning != null)
                {
                    nodeWarnings.Add(node, nodeWarning);
                }

                return nodeWarning;
            }
        }

        /// <summary>
        /// Sets ToolTipIndent to 6 on every tooltip this controller is about to show.
        /// </summary>
        private void warningToolTipController_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
        {
            e.ToolTipIndent = 6;
        }

        /// <summary>
        /// Chooses the tooltip, if any, for the cell under the mouse. The sources are tried in
        /// order: the hidden-shape note in treeList1's object column, the NodeInfo of the image
        /// audit list, then inspectorNodeInfos or font-use lists for the inspector. Any cell still
        /// without a tooltip and outside the Action column then gets the thumbnail preview or the
        /// node's warning.
        /// </summary>
        private void warningToolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            var treeList = e.SelectedControl as TreeList;
            if (treeList != null)
            {
                ToolTipControlInfo toolTipInfo = null;

                // Only cell hits get a tooltip; any other hit type leaves e.Info untouched.
                var hitInfo = treeList.CalcHitInfo(e.ControlMousePosition);
                if (HitInfoType.Cell == hitInfo.HitInfoType)
                {
                    // This one cell descriptor is the object passed to every ToolTipControlInfo
                    // built below.
                    var info = new TreeListCellToolTipInfo(hitInfo.Node, hitInfo.Column, null);

                    // Show a tooltip explaining if a shape is hidden
                    if ((treeList1 == treeList) && (objectColumn == hitInfo.Column))
                    {
                        var nodeTag = hitInfo.Node.Tag as NodeTag;
                        if (nodeTag != null)
                        {
                            // Only hidden shapes get this tip. Visible shapes leave toolTipInfo
                            // null and fall through to the warning tooltip further down.
                            if (nodeTag.IsRef(out ShapeRef shapeRef) && shapeRef.Hidden)
                            {
                                toolTipInfo = new ToolTipControlInfo(info, Properties.Resources.HiddenShapeTooltipTip, String.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.HiddenShapeTooltipTitle, shapeRef.GetDisplayName(null)));
                            }
                        }
                    }
                    else
                    {
                        NodeInfo nodeInfo;

                        if (imageAuditTreeList == treeList)
                        {
                            // Image audit nodes carry their own NodeInfo in Tag, which supplies
                            // the title and the tip directly.
                            nodeInfo = hitInfo.Node.Tag as NodeInfo;
                            if (nodeInfo != null)
                            {
                                toolTipInfo = new ToolTipControlInfo(info, nodeInfo.Tooltip, nodeInfo.Title);
                            }
                        }
                        // Node tips are available in Inspector
                        else if ((inspectorTreeList == treeList) && inspectorNodeInfos.TryGetValue(hitInfo.Node, out nodeInfo))
                        {
                            toolTipInfo = new ToolTipControlInfo(info, nodeInfo.Tooltip, nodeInfo.Title);
                        }
                        else if ((inspectorTreeList == treeList) && (inspectorNameColumn == hitInfo.Column))
                        {
                            // Also set up cell tooltips for media names

                            ShapeRef shapeRef;
                            // Font rows in the inspector's name column list which font roles the
                            // shape uses, one line for each flag that is set.
                            if (inspectorFontShapes.TryGetValue(hitInfo.Node, out shapeRef))
                            {
                                var fontUseTips = new List<string>();
                                if (shapeRef.HasLatinFont)
                                    fontUseTips.Add(Properties.Resources.FontTipLatinFont);
                                if (shapeRef.HasEastAsianFont)
                                    fontUseTips.Add(Properties.Resources.FontTipEastAsianFont);
                                if (shapeRef.HasComplexScriptFont)
                                    fontUseTips.Add(Properties.Resources.FontTipComplexScriptFont);
                                if (shapeRef.HasBulletFont)
                                    fontUseTips.Add(Properties.Resources.FontTipBulletFont);
                                if (shapeRef.HasSymbolFont)
                                    fontUseTips.Add(Properties.Resources.FontTipSymbolFont);

                                // The lines are joined with CRLF after a heading. For example, a
                                // shape with Latin and symbol fonts gives the heading followed by
                                // those two lines. The cell's displayed name becomes the title.
                                var fontTip = Properties.Resources.FontTipSpecifiedUses + "\r\n" + String.Join("\r\n", fontUseTips);
                                toolTipInfo = new ToolTipControlInfo(info, fontTip, hitInfo.Node.GetValue(inspectorNameColumn) as string);
                                toolTipInfo.AllowHtmlText = DefaultBoolean.True;
                            }
                        }
                    }

                    // Warning column's tooltips
                    if (null == toolTipInfo && "Action" != hitInfo.Column.FieldName)
                    {
                        // The thumbnail node gets a rich tooltip showing the image when
                        // doc.ThumbnailSize is non-zero; a zero size falls back to the
                        // absent-picture warning text.
                        var stringTag = hitInfo.Node.Tag as string;
                        if ((stringTag != null) && ("!thumbnail" == stringTag) && doc.ThumbnailSize != 0)
                        {
                            // e.Info is set here directly rather than through toolTipInfo, so the
                            // SuperTip built below is not replaced by MakeSuperToolTip later on.
                            e.Info = new ToolTipControlInfo(info, "");

                            var superTip = new SuperToolTip();
                            e.Info.SuperTip = superTip;

                            // The super tooltip holds a title plus one item that shows the stored
                            // thumbnailImage above the explanatory text.
                            superTip.Items.AddTitle(Properties.Resources.WarningTitlePreviewPicture);
                            var tipItem = new ToolTipItem();
                            tipItem.ImageOptions.Image = thumbnailImage;
                            tipItem.ImageOptions.Alignment = ToolTipImageAlignment.Above;
                            tipItem.Text = Properties.Resources.WarningTipPreviewPicture;
                            // Widens the tooltip by half the thumbnail's pixel width, giving the
                            // picture placed above the text more room.
                            superTip.MaxWidth += thumbnailImage.Width / 2;
                            superTip.Items.Add(tipItem);
                        }
                        else
                        {
                            // Called without a column, so this reads nodeWarnings when it exists,
                            // and otherwise computes the warning without storing it.
                            var warning = GetNodeWarning(hitInfo.Node);
                            if (warning != null)
                            {
                                toolTipInfo = new ToolTipControlInfo(info, warning.Description, warning.Title);
                            }
                            
                        }
                    }

                    // Every tooltip built above except the thumbnail one passes through here.
                    if (toolTipInfo != null)
                    {
                        e.Info = toolTipInfo;

                        // This will replace any existing Title and Icon properties set on the ToolTipControlInfo object
                        toolTipInfo.SuperTip = toolTipInfo.Title.MakeSuperToolTip(toolTipInfo.Text);
                    }

                    // This is used to keep tooltip visible when hovering on node; without it flickers
                    if (e.Info != null)
                    {
                        e.Info.ObjectBounds = hitInfo.Node.GetScreenRect();
                    }
                }
            }
        }
    }
}
