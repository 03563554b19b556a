/*
 * Builds the DevExpress trees for the colours pane and the file review pane. It reads from the
 * analysed document model `doc` and from the live PowerPoint `Presentation`. For each colour
 * container, it adds a header node with optional theme palette swatches, then custom and non-theme
 * branches grouped by colour usage, then that container's theme colours. Highlight and recent
 * colours get their own top-level headings. The file review tree is cleared and rebuilt in a
 * single BeginUpdate/EndUpdate pass, with Settings, Content, Metadata and Animations headings.
 * Category nodes are tagged with strings starting with "!"; item nodes carry wrapper tags such as
 * NodeTag, ColourNodeTag or SectionNodeTag.
 */
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;
using Valmeria.SharedAddIn;
using Valmeria.SlidewiseCore;
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ZetaLongPaths;
using Valmeria.SharedCore;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraTreeList.StyleFormatConditions;
using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using HtmlAgilityPack;
using Newtonsoft.Json;

using Slide = Valmeria.SlidewiseCore.Slide;
using FontStyle = Valmeria.SlidewiseCore.FontStyle;
using Microsoft.Office.Tools;
using PowerPointAddIn.Commands;
using DevExpress.XtraLayout.Utils;
using Valmeria.CloudFiles;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTab;

namespace PowerPointAddIn
{
    internal partial class MainViewControl : BaseUserControl, ICommandContext
    {
        /// <summary>
        /// Adds one container's subtree under `nodes`. Every colour node and usage group is created
        /// lazily, so a branch or group exists only when at least one of its references belongs to
        /// this container. Count labels on usage groups and branches are written only after their
        /// children exist, because they are the children's totals.
        /// </summary>
        private void PopulateColoursTreeContainer(TreeListNodes nodes, String name, ColoursTreeContainer container, Boolean showPalette)
        {
            // The order of this list fixes the order of usage group nodes under each branch. A
            // colour whose references carry several of these flags gets one colour node under each
            // matching group. For example, a colour used as both Line and Fill appears twice.
            var colourSetsSequence = new List<ColourUsages>(new[]
            {
                        ColourUsages.IsTextColour, ColourUsages.TextOutline, ColourUsages.TextShadow, ColourUsages.TextGlow, ColourUsages.TextHighlight, ColourUsages.TextThreeDContour,
                        ColourUsages.TextThreeDDepth, ColourUsages.Bullet, ColourUsages.Line, ColourUsages.Fill, ColourUsages.Shadow, ColourUsages.Glow, ColourUsages.ShapeThreeDContour,
                        ColourUsages.ShapeThreeDDepth, ColourUsages.TableFill, ColourUsages.TableBorder, ColourUsages.Chart, ColourUsages.ChartOverride, ColourUsages.Other
                    });

            // Create a header node with the container name and a palette, if showPalette is true
            string name1 = "";
            // Swatches come from ThemeColours.DisplayColourIndices, which is a separate list from
            // the ColourIndices used for the theme branch below. BgrToRgb converts Office's
            // BGR-ordered integer before the swatch HTML is built.
            if (showPalette)
            {
                name1 = "";
                foreach (MsoThemeColorSchemeIndex idx in ThemeColours.DisplayColourIndices)
                {
                    name1 += ColourUtils.GetColourSwatchHtml(ColourUtils.BgrToRgb(container.ThemeColourScheme.Colors(idx).RGB));
                }
                // Two em-quad spaces separate the swatch run from the container name in the header
                // text.
                name1 += "\u2001\u2001";
            }
            name1 += Esc(name); // can't call FormatHeading yet, as we need the node creating to count the number of child nodes
            TreeListNode containerNode = nodes.Add(new object[] { name1 });

            // Tag it with a container, so it knows which shapes to process
            ColourContainerNodeTag tag = new ColourContainerNodeTag(name, container.CoreContainerRef, container.ThemeColourScheme);
            // The tag keeps the unescaped name, the container reference and the theme scheme. It
            // also accumulates the reference count added further down.
            containerNode.Tag = tag;

            // These two branch nodes are shared across all usage sets for this container and are
            // created at most once each. The two counters sum colour-node counts across usage
            // sets, so they can be written into the branch labels after the outer loop ends.
            TreeListNode theNonThemeColourNode = null, theCustomColourNode = null;
            var countOfNonThemeColours = 0;
            var countOfCustomColours = 0;
            foreach (var colourSet in colourSetsSequence)
            {
                // These are reset for each usage set, so each set gets its own group node under a
                // branch, created the first time a colour in that set matches.
                TreeListNode setNodeForCustomColours = null, setNodeForNonThemeColours = null;
                // SortColours is re-evaluated on every pass of the outer loop, so colours keep the
                // same hue/saturation/brightness order inside every usage group.
                foreach (Colour colour in SortColours(container.NonThemeColours))
                {
                    // Get this colour's references that match the containerRef
                    List<MediaRef> colourRefsMatchingContainerRef = new List<MediaRef>();
                    // Only references whose parent container matches this container, and whose
                    // usage flags include the current set, are kept. Every other reference is
                    // ignored for this pass.
                    foreach (MediaRef mediaRef in colour.References)
                    {
                        MediaRefContainerRef containerRef = mediaRef.Parent;
                        if (container.Matches(containerRef))
                        {
                            // Using colourSet instead of mediaRef.ColourUsages since it lets us identify text
                            //  and text stroke/underline independently
                            if (mediaRef.ColourUsages.HasFlag(colourSet))
                                colourRefsMatchingContainerRef.Add(mediaRef);
                        }
                    }

                    // A colour with no matching reference in this set adds nothing, which is why
                    // empty usage groups and empty branches never appear.
                    if (colourRefsMatchingContainerRef.Any())
                    {
                        // When using Theme Colour palettes, non theme colours can also be a "custom" colour
                        bool isCustomColour = container.CustomColours.Contains(colour.Value);
                        // A ref local is used so that assigning to setNode writes straight into
                        // setNodeForCustomColours or setNodeForNonThemeColours. The next colour in
                        // the same set then finds the group already created.
                        ref TreeListNode setNode = ref setNodeForNonThemeColours;
                        if (isCustomColour)
                        {
                            setNode = ref setNodeForCustomColours;
                        }
                        if (setNode == null)
                        {
                            // The same ref-local technique chooses which shared branch variable to
                            // read and, if it is still null, to fill.
                            ref TreeListNode theNode = ref theNonThemeColourNode;
                            if (isCustomColour)
                            {
                                theNode = ref theCustomColourNode;
                            }
                            // Because theNode already points at the custom branch when
                            // isCustomColour is true, this branch creates the custom heading and
                            // the else branch creates the non-theme heading. Each is created only
                            // once, on first use.
                            if (isCustomColour && theNode == null)
                            {
                                theNode = containerNode.Nodes.Add(new object[] { Properties.Resources.ColoursCategoryCustomColours });
                                theNode.Tag = "!customColours";
                            }
                            else if (theNode == null)
                            {
                                theNode = containerNode.Nodes.Add(new object[] { Properties.Resources.ColoursCategoryNonThemeColours });
                                theNode.Tag = "!nonThemeColours";
                            }
                            // The group label is written without a count here. It is replaced at
                            // the end of this usage set, once its colour nodes are known.
                            setNode = theNode.Nodes.Add(new object[] { ColourUtils.GetColourUsageName(colourSet) });
                            setNode.Tag = colourSet;

                        }

                        // The colour label carries the number of this colour's references that
                        // matched in this set, not its total across the document.
                        TreeListNode colourNode = setNode.Nodes.Add(new object[] { GetDisplayName(colour).WithCount(colourRefsMatchingContainerRef.Count, 1, true) });
                        colourNode.Tag = new NodeTag(colour);
                        foreach (MediaRef mediaRef in colourRefsMatchingContainerRef)
                        {
                            // slideNumberOffset is applied so the slide numbers shown match the
                            // numbering used elsewhere in this view.
                            String refName = mediaRef.GetFullDisplayName(slideNumberOffset);
                            TreeListNode refNode = colourNode.Nodes.Add(new object[] { Esc(refName) });
                            refNode.Tag = new NodeTag(mediaRef);
                            // Registers the reference-to-colour link with referenceTreeBuilder,
                            // once per reference node added.
                            referenceTreeBuilder.AssociateReference(mediaRef, colour);
                            // If a ref isn't explicitly set as an Custom Colour then it's a Theme Colour
                            if (!isCustomColour)
                            {
                                // In DevExpress, you can't ask how deep children are nested without iterating all their children
                                //  (https://supportcenter.devexpress.com/ticket/details/t191805/trying-to-determine-depth-of-nodes-in-a-large-treelist)
                                // so we just pre-count here instead - this saves us iterating multiple times as we do move the data across later on,
                                // but also doesn't rely on data we expose outside of the control
                                // Further reason for doing it this way is that the ShapeRef is from the Core, and TreeListNode from DevExpress
                                // If we ever swap to different third party libraries, we can change the Core interface, but we can't change the 
                                // UI library and hope the algorithm still works.
                                tag.AddNonThemeColourRef();
                            }
                        }
                    }
                }
                // After each usage set, both group nodes (where created) get their colour-node
                // counts. Those counts are added to the matching branch total. Example: two custom
                // colours under Fill and one under Line give the custom branch a total of 3.
                foreach (TreeListNode node in new TreeListNode[] { setNodeForCustomColours, setNodeForNonThemeColours })
                {
                    if (node != null)
                    {
                        // The cast relies on the ColourUsages tag assigned when the group node was
                        // created.
                        node.SetValue(coloursRawNameColumn, ColourUtils.GetColourUsageName((ColourUsages)node.Tag).WithCount(node.Nodes.Count));
                        if (setNodeForCustomColours == node)
                        {
                            countOfCustomColours += node.Nodes.Count;
                        }
                        else
                        {
                            countOfNonThemeColours += node.Nodes.Count;
                        }
                    }
                }
            }
            // Branch labels are written only now, after every usage set has added to the running
            // totals.
            if (theCustomColourNode != null)
            {
                theCustomColourNode.SetValue(coloursRawNameColumn, Properties.Resources.ColoursCategoryCustomColours.WithCount(countOfCustomColours));
            }
            if (theNonThemeColourNode != null)
            {
                theNonThemeColourNode.SetValue(coloursRawNameColumn, Properties.Resources.ColoursCategoryNonThemeColours.WithCount(countOfNonThemeColours));
            }
            // A null scheme name falls back to the unnamed label. Otherwise the name is formatted
            // into the resource string using the current culture.
            var colourSchemeName = container.ColourSchemeName;
            var themeColourNodeText = colourSchemeName != null
                ? string.Format(CultureInfo.CurrentCulture, Properties.Resources.ColoursCategoryThemeColoursNamed, colourSchemeName)
                : Properties.Resources.ColoursCategoryThemeColours;

            // Added after the custom and non-theme branches, so theme colours come last among this
            // container's children.
            TreeListNode themeNode = containerNode.Nodes.Add(new object[] { themeColourNodeText });
            themeNode.Tag = "!themeColours";
            foreach (MsoThemeColorSchemeIndex index in ThemeColours.ColourIndices)
            {
                // Each theme slot's value is read from the container's own scheme and converted
                // from BGR, so different containers can show different theme colours.
                int colour = ColourUtils.BgrToRgb(container.ThemeColourScheme.Colors(index).RGB);
                String colourName = ThemeColour.GetName(index);

                TreeListNode colourNode = themeNode.Nodes.Add(new object[] { GetColourDisplayName(colour, colourName) });
                // Theme colour nodes hold only the value and slot name, with no references beneath
                // them.
                colourNode.Tag = new ColourNodeTag(colour, colourName);
            }
        }

        // Populate Highlight Colour tree
        private void PopulateHighlightColours()
        {
            // Selects colours with at least one reference flagged TextHighlightColour, taken from
            // the whole document rather than a single container.
            IEnumerable<Colour> highlightColourSequence = doc.NonThemeColours.Where(colour => colour.References.Any(mediaRef => mediaRef.ColourUsages.HasFlag(ColourUsages.TextHighlightColour)));
            // The heading is only added when at least one highlight colour exists, so an unused
            // heading never appears.
            if (highlightColourSequence.Any())
            {
                TreeListNode parent = AddHeadingNode(coloursTreeList, Properties.Resources.ColoursCategoryTextHighlights);

                foreach (Colour colour in SortColours(highlightColourSequence))
                {
                    // highlightRefs is a lazy query and is enumerated twice, once by Count for the
                    // label and once by the loop. Both see the same references.
                    IEnumerable<MediaRef> highlightRefs = colour.References.Where(mediaRef => mediaRef.ColourUsages.HasFlag(ColourUsages.TextHighlightColour));
                    TreeListNode colourNode = parent.Nodes.Add(new object[] { GetDisplayName(colour).WithCount(highlightRefs.Count(), 1, true) });
                    colourNode.Tag = new NodeTag(colour);
                    foreach (MediaRef mediaRef in highlightRefs) {
                        String refName = mediaRef.GetFullDisplayName(slideNumberOffset);
                        TreeListNode refNode = colourNode.Nodes.Add(new object[] { Esc(refName) });
                        refNode.Tag = new NodeTag(mediaRef);
                        referenceTreeBuilder.AssociateReference(mediaRef, colour);
                    }
                }

                // The heading is relabelled with FormatHeading and the number of distinct
                // highlight colours, once all of them have been added.
                parent.SetValue(coloursRawNameColumn, FormatHeading(Properties.Resources.ColoursCategoryTextHighlights).WithCount(parent.Nodes.Count));
                parent.Tag = "!highlights";
                parent.Expand();
            }
        }

        // First 10 Recent Colours
        private void PopulateRecentColours()
        {
            // Nothing is added when the presentation holds no extra colours.
            if (Presentation.ExtraColors.Count > 0)
            {
                TreeListNode parent = AddHeadingNode(coloursTreeList,
                    Properties.Resources.ColoursCategoryRecentColours.WithCount(Presentation.ExtraColors.Count));
                parent.Tag = "!recentColours";

                foreach (object value in Presentation.ExtraColors)
                {
                    // Each item is unboxed as an int, in BGR order, and converted before display.
                    int colour = ColourUtils.BgrToRgb((int)value);

                    TreeListNode colourNode = parent.Nodes.Add(new object[] { GetColourDisplayName(colour, null) });
                    // Recent colours have no slot name, so both the label and the tag get null for
                    // it.
                    colourNode.Tag = new ColourNodeTag(colour, null);
                }
                parent.Expand();
            }
        }

        /// <summary>
        /// OrderBy is stable, so colours with equal hue, saturation and brightness keep their input
        /// order. The result is lazy and is re-sorted on each enumeration.
        /// </summary>
        private static IEnumerable<Colour> SortColours(IEnumerable<Colour> colours)
        {
            // Sort by Hue, then Saturation, then Brightness
            return colours
                .OrderBy(ColourSorter.GetHue)
                .ThenBy(ColourSorter.GetSaturation)
                .ThenBy(ColourSorter.GetBrightness);
        }

        private void PopulateFileReviewTree()
        {
            // BeginUpdate holds back redraws until the EndUpdate at the end. Clear removes every
            // previous node, so each call is a full rebuild.
            fileReviewTreeList.BeginUpdate();
            fileReviewTreeList.Nodes.Clear();

            // ------------
            // SETTINGS
            // ------------
            TreeListNode settingsNode = AddHeadingNode(fileReviewTreeList, Properties.Resources.FileReviewCategoryNameSettings);
            settingsNode.Tag = "!fileReviewSettingsNode";

            // AUTOFIT settings issues
            TreeListNode autofitNode = settingsNode.Nodes.Add(new object[] { Properties.Resources.FileReviewCategoryAutofitTextBoxes.WithCount(doc.ShapesWithNoAutofit.Count + doc.ShapesWithShrinkText.Count + doc.ShapesWithResizeToFit.Count, 0)});
            // The autofit node is always present, and its label holds the sum of all three list
            // sizes. Each sub-branch below is added only when its list is non-empty.
            autofitNode.Tag = "!fileReviewAutofitNode";

            // Shapes with autofit turned off are listed under their own sub-branch.
            if (doc.ShapesWithNoAutofit.Any())
            {
                TreeListNode noAutofitNode = autofitNode.Nodes.Add(new object[] { Properties.Resources.FileReviewCategoryNoAutofit.WithCount(doc.ShapesWithNoAutofit.Count) });
                noAutofitNode.Tag = "!fileReviewNoAutofit";
                foreach (ShapeRef shapeRef in doc.ShapesWithNoAutofit)
                {
                    TreeListNode childNode = noAutofitNode.Nodes.Add(new object[] { Esc(shapeRef.GetFullDisplayName(slideNumberOffset)) });
                    childNode.Tag = new NodeTag(shapeRef);
                }
            }
            // Shapes set to shrink text on overflow.
            if (doc.ShapesWithShrinkText.Any())
            {
                TreeListNode shrinkTextNode = autofitNode.Nodes.Add(new object[] { Properties.Resources.FileReviewCategoryShrinkText.WithCount(doc.ShapesWithShrinkText.Count) });
                shrinkTextNode.Tag = "!fileReviewShrinkTextNode";
                foreach (ShapeRef shapeRef in doc.ShapesWithShrinkText)
                {
                    TreeListNode childNode = shrinkTextNode.Nodes.Add(new object[] { Esc(shapeRef.GetFullDisplayName(slideNumberOffset)) });
                    childNode.Tag = new NodeTag(shapeRef);
                }
            }
            // Shapes set to resize to fit their text.
            if (doc.ShapesWithResizeToFit.Any())
            {
                TreeListNode resizeToFitNode = autofitNode.Nodes.Add(new object[] { Properties.Resources.FileReviewCategoryResizeShape.WithCount(doc.ShapesWithResizeToFit.Count) });
                resizeToFitNode.Tag = "!fileReviewResizeToFitNode";
                foreach (ShapeRef shapeRef in doc.ShapesWithResizeToFit)
                {
                    TreeListNode childNode = resizeToFitNode.Nodes.Add(new object[] { Esc(shapeRef.GetFullDisplayName(slideNumberOffset)) });
                    childNode.Tag = new NodeTag(shapeRef);
                }
            }

            // Stored in a field rather than a local, so other members of the class can reach this
            // node after the rebuild. It is added even when the list is empty, showing a zero
            // count.
            hiddenListStylesNode = settingsNode.Nodes.Add(new object[] { Properties.Resources.FileReviewCategoryNameHiddenListStyles.WithCount(doc.ShapesWithHiddenListStyles.Count, 0) });
            hiddenListStylesNode.Tag = "!hiddenListStyles";
            foreach (ShapeRef shapeRef in doc.ShapesWithHiddenListStyles)
            {
                TreeListNode shapeNode = hiddenListStylesNode.Nodes.Add(new object[] { Esc(shapeRef.GetFullDisplayName(slideNumberOffset)) });
                shapeNode.Tag = new NodeTag(shapeRef);
            }

            TreeListNode fontStylesNode = settingsNode.Nodes.Add(new object[] { Properties.Resources.FileReviewCategoryNameFontStyles });
            fontStylesNode.Tag = "!fontStyles";
            // The order of this array is the display order of the font style nodes.
            FontStyles[] fontStyles = new[] {
                FontStyles.Bold,
                FontStyles.Italic, 
                FontStyles.Underline,
                FontStyles.SngStrike,
                FontStyles.DblStrike,
                FontStyles.SmallCaps,
                FontStyles.AllCaps};
            // Totals references across every font style found. Styles for which doc returns null
            // are skipped and add nothing.
            int usageCount = 0;
            foreach (FontStyles fontStyleType in fontStyles)
            {
                FontStyle fontStyle = doc.GetFontStyle(fontStyleType);
                if (fontStyle != null)
                {
                    TreeListNode fontStyleNode = fontStylesNode.Nodes.Add(new object[] { fontStyle.GetDisplayName().WithCount(fontStyle.References.Count) });
                    fontStyleNode.Tag = new NodeTag(fontStyle);
                    foreach (MediaRef mediaRef in fontStyle.References)
                    {
                        fontStyleNode.Nodes.Add(new object[] { mediaRef.GetFullDisplayName(slideNumberOffset) }).Tag = new NodeTag(mediaRef);
                        usageCount++;
                    }
                }
            }
            // The parent label is written after the loop, since the total is only known once every
            // style's references are counted.
            fontStylesNode.SetValue(fileReviewNameColumn, Properties.Resources.FileReviewCategoryNameFontStyles.WithCount(usageCount, 0));

            // Languages
            var languages = doc.Languages;
            // Also kept in a field. The count is the number of distinct languages.
            languagesNode = settingsNode.Nodes.Add(new object[] { Valmeria.SharedAddIn.Properties.Resources.CategoryNameLanguages.WithCount(languages.Count, 0) });
            languagesNode.Tag = "!languages";
            // The languages are already ordered by display name here, and the NoSort variant keeps
            // that order.
            referenceTreeBuilder.AddObjectsToTreeNoSort(languages.OrderBy(x => GetDisplayName(x)), languagesNode, false);

            // ------------
            // CONTENT
            // ------------
            TreeListNode contentNode = AddHeadingNode(fileReviewTreeList, Properties.Resources.FileReviewCategoryNameContent);
            contentNode.Tag = "!fileReviewContentNode";

            // EMPTY placeholders
            var shapeRefs = doc.EmptyPlaceholders;
            // Each content category is added even when empty, labelled with a zero count.
            TreeListNode emptyPlaceholdersNode = contentNode.Nodes.Add(new object[] { Properties.Resources.FileReviewCategoryNameEmptyPlaceholders.WithCount(shapeRefs.Count, 0) });
            emptyPlaceholdersNode.Tag = "!emptyPlaceholders";
            foreach (ShapeRef shapeRef in shapeRefs)
            {
                TreeListNode shapeNode = emptyPlaceholdersNode.Nodes.Add(new object[] { Esc(shapeRef.GetFullDisplayName(slideNumberOffset))});
                shapeNode.Tag = new NodeTag(shapeRef);
            }

            // EMPTY placeholders on notes pages
            var emptyNotesPlaceholders = doc.EmptyNotesPlaceholders;
            // Empty placeholders on notes pages get their own node, separate from those on slides.
            TreeListNode emptyNotesPlaceholdersNode = contentNode.Nodes.Add(new object[] { Properties.Resources.FileReviewCategoryNameEmptyPlaceholdersNotesPages.WithCount(emptyNotesPlaceholders.Count, 0) });
            emptyNotesPlaceholdersNode.Tag = "!emptyNotesPlaceholders";
            foreach (ShapeRef shapeRef in emptyNotesPlaceholders)
            {
                TreeListNode shapeNode = emptyNotesPlaceholdersNode.Nodes.Add(new object[] { Esc(shapeRef.GetFullDisplayName(slideNumberOffset)) });
                shapeNode.Tag = new NodeTag(shapeRef);
            }

            // HIDDEN OBJECTS
            var hiddenShapes = doc.HiddenShapes;
            // Shapes marked hidden, with one child node per shape.
            TreeListNode hiddenShapesNode = contentNode.Nodes.Add(new object[] { Properties.Resources.FileReviewCategoryNameHiddenObjects.WithCount(hiddenShapes.Count, 0) });
            hiddenShapesNode.Tag = "!hiddenShapes";
            foreach (ShapeRef shapeRef in hiddenShapes)
            {
                TreeListNode shapeNode = hiddenShapesNode.Nodes.Add(new object[] { shapeRef.GetFullDisplayName(slideNumberOffset) });
                shapeNode.Tag = new NodeTag(shapeRef);
            }

            // HIDDEN SLIDES
            var hiddenSlides = doc.HiddenSlides;
            // Hidden slides are labelled by slide index, not by name.
            TreeListNode hiddenSlidesNode = contentNode.Nodes.Add(new object[] { Properties.Resources.FileReviewCategoryNameHiddenSlides.WithCount(hiddenSlides.Count, 0) });
            hiddenSlidesNode.Tag = "!hiddenSlides";
            foreach (Slide slide in hiddenSlides)
            {
                TreeListNode slideNode = hiddenSlidesNode.Nodes.Add(new object[] { FormatSlideName(slide.SlideIndex) });
                slideNode.Tag = new NodeTag(slide);
            }


            // SECTIONS
            SectionProperties sectionProperties = Presentation.SectionProperties;
            // Section indices on this COM object are 1-based, so the loop runs from 1 to Count
            // inclusive.
            int sectionCount = sectionProperties.Count;
            TreeListNode sectionsNode = contentNode.Nodes.Add(new object[] { Properties.Resources.FileReviewCategoryNameSections.WithCount(sectionCount, 0) });
            sectionsNode.Tag = "!sections";
            for (int i = 1; i <= sectionCount; i++)
            {
                int cnt = sectionProperties.SlidesCount(i);
                String name = sectionProperties.Name(i);
                // Whether a section has no slides is stored in its tag together with its
                // SectionID, so the node can be recognised as empty without asking PowerPoint
                // again.
                bool empty = cnt == 0;
                TreeListNode sectionNode = sectionsNode.Nodes.Add(new object[] { Esc(name).WithCount(cnt, 0) });
                sectionNode.Tag = new SectionNodeTag(sectionProperties.SectionID(i), empty);
            }

            // ------------
            // METADATADATADADAA
            // ------------
            TreeListNode meatadataNode = AddHeadingNode(fileReviewTreeList, Properties.Resources.FileReviewCategoryNameMetadata);
            // The heading's local variable is named meatadataNode, and its tag is
            // "!fileReviewMetadataNode".
            meatadataNode.Tag = "!fileReviewMetadataNode";

            // COMMENTS
            var commentSlides = doc.CommentSlides;
            // One node per slide that carries comments.
            TreeListNode commentsNode = meatadataNode.Nodes.Add(new object[] { Properties.Resources.FileReviewCategoryNameComments.WithCount(commentSlides.Count, 0) });
            commentsNode.Tag = "!comments";
            foreach (Slide slide in commentSlides)
            {
                TreeListNode slideNode = commentsNode.Nodes.Add(new object[] { FormatSlideName(slide.SlideIndex) });
                slideNode.Tag = new NodeTag(slide);
            }

            // DOCUMENT PROPERTIES
            PopulateFileReviewDocumentProperties(meatadataNode);

            // SPEAKER NOTES
            var notesSlides = doc.NotesSlides;
            // Speaker notes come after the document and custom property nodes added just above.
            // Each notes page is labelled by its slide index.
            TreeListNode notesNode = meatadataNode.Nodes.Add(new object[] { Properties.Resources.FileReviewCategoryNameSpeakerNotes.WithCount(notesSlides.Count, 0) });
            notesNode.Tag = "!speakerNotes";
            foreach (NotesSlideRef notesSlide in notesSlides)
            {
                TreeListNode slideNode = notesNode.Nodes.Add(new object[] { FormatSlideName(notesSlide.SlideIndex) });
                slideNode.Tag = new NodeTag(notesSlide);
            }

            // ------------
            // TRANSITIONS AND SLIDE BUILDS
            // ------------
            TreeListNode transitionsNode = AddHeadingNode(fileReviewTreeList, Properties.Resources.FileReviewCategoryNameAnimations);
            transitionsNode.Tag = "!fileReviewAnimationsNode";

            // The children are container references labelled through their own display names, with
            // the slide number offset applied.
            var animations = doc.AnimatedSlides;
            TreeListNode animationsNode = transitionsNode.Nodes.Add(new object[] { Properties.Resources.FileReviewCategoryNameAnimations.WithCount(animations.Count, 0) });
            animationsNode.Tag = "!animations";
            foreach (MediaRefContainerRef containerRef in animations)
            {
                TreeListNode slideNode = animationsNode.Nodes.Add(new object[] { containerRef.GetDisplayName(slideNumberOffset) });
                slideNode.Tag = new NodeTag(containerRef);
            }

            // Transitions are read directly from the live presentation rather than from doc.
            // ToList takes a single snapshot, so the label count and the child nodes agree.
            var transitionSlides = Presentation.Slides.OfType<Microsoft.Office.Interop.PowerPoint.Slide>()
                .Where(s => s.SlideShowTransition.EntryEffect != PpEntryEffect.ppEffectNone)
                .ToList();
            TreeListNode transitionsSubNode = transitionsNode.Nodes.Add(new object[] { Properties.Resources.FileReviewCategoryNameTransitions.WithCount(transitionSlides.Count, 0) });
            transitionsSubNode.Tag = "!transitions";
            foreach (Microsoft.Office.Interop.PowerPoint.Slide transitionSlide in transitionSlides)
            {
                // The effect enum is turned into readable text and appended to the slide label.
                String transitionName = OfficeEnums.EnumToString(transitionSlide.SlideShowTransition.EntryEffect, true);
                TreeListNode slideNode = transitionsSubNode.Nodes.Add(new object[] { FormatSlideName(transitionSlide.SlideIndex) + ": " + transitionName });
                // SlideIndex is 1-based and doc.Slides is indexed from 0, so slide 3 maps to
                // doc.Slides[2]. This relies on doc.Slides following presentation order.
                slideNode.Tag = new NodeTag(doc.Slides[transitionSlide.SlideIndex - 1]);
            }

            // Expand these groups by default
            settingsNode.Expand();
            // Expanding the four headings before EndUpdate means the tree repaints once, with
            // these groups already open.
            contentNode.Expand();
            meatadataNode.Expand();
            transitionsNode.Expand();
            // Matches the BeginUpdate at the start. Every node must be added before this call.
            fileReviewTreeList.EndUpdate();

            new FocusHider(fileReviewTreeList);
        }

        /// <summary>
        /// Adds the built-in and custom property nodes under the metadata heading. Unlike other
        /// nodes in this tree, each property child is tagged with the property's name string.
        /// </summary>
        private void PopulateFileReviewDocumentProperties(TreeListNode rootNode)
        {
            // The property sequence is enumerated twice, first by Count for the label and then by
            // the loop.
            var builtInProperties = DocumentProperties.GetEditableBuiltInProperties(Presentation);
            TreeListNode builtInNode = rootNode.Nodes.Add(new object[] { Properties.Resources.FileReviewCategoryNameDocumentProperties.WithCount(builtInProperties.Count(), 0) });
            builtInNode.Tag = "!documentProperties";

            foreach (DocumentProperties.Property property in builtInProperties)
            {
                // The label joins name and value with ": ". The tag is the bare property name,
                // which has no "!" prefix.
                builtInNode.Nodes.Add(new object[] { Esc(property.Name + ": " + property.Value) }).Tag = property.Name;
            }

            // Custom properties get their own node beside the built-in one, with a count that may
            // be zero.
            var customProperties = DocumentProperties.GetCustomProperties(Presentation);
            TreeListNode customNode = rootNode.Nodes.Add(new object[] { Properties.Resources.FileReviewCategoryNameCustomProperties.WithCount(customProperties.Count(), 0) });
            customNode.Tag = "!customProperties";

            foreach (DocumentProperties.Property property in customProperties)
            {
                customNode.Nodes.Add(new object[] { Esc(property.Name + ": " + property.Value) }).Tag = property.Name;
            }
        }

    }
}
