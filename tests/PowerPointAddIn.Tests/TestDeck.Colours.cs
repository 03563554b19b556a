/*
 * Builds coloured test content into a PresentationDocument: rectangles with fill, outline, text
 * and effect colours, one-cell tables, groups, theme custom colours and the recent-colours list.
 * Each public method returns the deck from Then with a lambda that edits the document. The shape
 * builders go through SlideTree to reach a slide's shape tree. Each gives its new element the next
 * free drawing id. Group only finds shapes by the names that earlier ColouredShape calls gave
 * them, so it must run after those calls.
 */
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace PowerPointAddIn.Tests
{
    /// <summary>Deck parts for the colour jobs: rectangles in set colours, groups, custom and recent colours.</summary>
    public partial class TestDeck
    {
        /// <summary>Adds a rectangle to a slide (1-based) with a solid fill, and an outline, text, shadow and glow colour, a text outline and
        /// shadow and a bullet colour where given (hex RRGGBB).</summary>
        public TestDeck ColouredShape(int slide, string name, string fill, string line = null, string textColour = null, string shadow = null, string glow = null,
            string textLine = null, string textShadow = null, string bullet = null) => Then(doc =>
        {
            var tree = SlideTree(doc, slide);
            // Descendants also reaches the tree's own group properties and shapes nested in
            // groups, so the id is unique across the slide; with ids 1 and 2 present the new shape
            // gets 3.
            uint id = tree.Descendants<P.NonVisualDrawingProperties>().Max(p => p.Id.Value) + 1;
            // 914400 EMU is one inch, so this is a one-inch square at the slide's top-left corner.
            var props = new P.ShapeProperties(new A.Transform2D(new A.Offset { X = 0, Y = 0 }, new A.Extents { Cx = 914400, Cy = 914400 }),
                new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle }, new A.SolidFill(new A.RgbColorModelHex { Val = fill }));
            if (line != null)
                props.Append(new A.Outline(new A.SolidFill(new A.RgbColorModelHex { Val = line })));
            // Only effects that were passed appear, because Where drops the nulls. The array puts
            // glow before outer shadow, the order the effect list schema expects; the glow radius
            // is 63500 EMU (5 pt), the shadow blur 50800 (4 pt) and distance 38100 (3 pt).
            if (shadow != null || glow != null)
                props.Append(new A.EffectList(new OpenXmlElement[] { glow == null ? null : new A.Glow(new A.RgbColorModelHex { Val = glow }) { Radius = 63500 },
                    shadow == null ? null : new A.OuterShadow(new A.RgbColorModelHex { Val = shadow }) { BlurRadius = 50800, Distance = 38100 } }.Where(e => e != null)));
            // Children are appended outline, then fill, then effects, which is the order run
            // properties require; swapping them would give a run PowerPoint may reject.
            var run = new A.RunProperties { Language = "en-GB" };
            if (textLine != null)
                run.Append(new A.Outline(new A.SolidFill(new A.RgbColorModelHex { Val = textLine })));
            if (textColour != null)
                run.Append(new A.SolidFill(new A.RgbColorModelHex { Val = textColour }));
            if (textShadow != null)
                run.Append(new A.EffectList(new A.OuterShadow(new A.RgbColorModelHex { Val = textShadow }) { BlurRadius = 38100, Distance = 38100 }));
            var paragraph = new A.Paragraph(new A.Run(run, new A.Text(name)));
            // Paragraph properties must come before the run, so they are prepended rather than
            // appended; the bullet character is a letter o.
            if (bullet != null)
                paragraph.PrependChild(new A.ParagraphProperties(new A.BulletColor(new A.RgbColorModelHex { Val = bullet }), new A.CharacterBullet { Char = "o" }));
            // Appending puts the shape last in the tree, so it is drawn on top of existing shapes.
            tree.Append(new P.Shape(
                new P.NonVisualShapeProperties(new P.NonVisualDrawingProperties { Id = id, Name = name }, new P.NonVisualShapeDrawingProperties(), new P.ApplicationNonVisualDrawingProperties()),
                props, new P.TextBody(new A.BodyProperties(), new A.ListStyle(), paragraph)));
        });

        /// <summary>Adds a one-cell table to a slide (1-based), the cell filled in the colour (hex RRGGBB).</summary>
        public TestDeck Table(int slide, string name, string cellFill) => Then(doc =>
        {
            var tree = SlideTree(doc, slide);
            uint id = tree.Descendants<P.NonVisualDrawingProperties>().Max(p => p.Id.Value) + 1;
            // The row height of 370840 EMU matches the frame's Cy below, so the single cell fills
            // the frame.
            var table = new A.Table(new A.TableProperties(), new A.TableGrid(new A.GridColumn { Width = 914400 }),
                new A.TableRow(new A.TableCell(new A.TextBody(new A.BodyProperties(), new A.ListStyle(), new A.Paragraph(new A.Run(new A.RunProperties { Language = "en-GB" }, new A.Text(name)))),
                    new A.TableCellProperties(new A.SolidFill(new A.RgbColorModelHex { Val = cellFill })))) { Height = 370840 });
            // The frame sits at Y = 914400, directly under the square that ColouredShape places at
            // the origin.
            tree.Append(new P.GraphicFrame(
                new P.NonVisualGraphicFrameProperties(new P.NonVisualDrawingProperties { Id = id, Name = name }, new P.NonVisualGraphicFrameDrawingProperties(), new P.ApplicationNonVisualDrawingProperties()),
                new P.Transform(new A.Offset { X = 0, Y = 914400 }, new A.Extents { Cx = 914400, Cy = 370840 }),
                new A.Graphic(new A.GraphicData(table) { Uri = "http://schemas.openxmlformats.org/drawingml/2006/table" })));
        });

        /// <summary>Moves the named shapes of a slide (1-based) into a new group.</summary>
        public TestDeck Group(int slide, string name, params string[] members) => Then(doc =>
        {
            var tree = SlideTree(doc, slide);
            uint id = tree.Descendants<P.NonVisualDrawingProperties>().Max(p => p.Id.Value) + 1;
            // Child offset and extents equal the group's own, so members keep their coordinates
            // when they move into the group.
            var group = new P.GroupShape(
                new P.NonVisualGroupShapeProperties(new P.NonVisualDrawingProperties { Id = id, Name = name }, new P.NonVisualGroupShapeDrawingProperties(), new P.ApplicationNonVisualDrawingProperties()),
                new P.GroupShapeProperties(new A.TransformGroup(new A.Offset { X = 0, Y = 0 }, new A.Extents { Cx = 914400, Cy = 914400 }, new A.ChildOffset { X = 0, Y = 0 }, new A.ChildExtents { Cx = 914400, Cy = 914400 })));
            // Only direct P.Shape children are matched, so tables and shapes already inside groups
            // stay put; ToList takes a snapshot because removing nodes while enumerating Elements
            // would break the loop.
            foreach (var shape in tree.Elements<P.Shape>().Where(x => members.Contains(x.NonVisualShapeProperties.NonVisualDrawingProperties.Name.Value)).ToList())
            {
                // A node with a parent cannot be appended elsewhere, so it is detached first;
                // members keep their original ids.
                shape.Remove();
                group.Append(shape);
            }
            // The group is computed an id before members move, and is added last so it is drawn on
            // top.
            tree.Append(group);
        });

        static P.ShapeTree SlideTree(PresentationDocument doc, int slide) => SlidePartOf(doc, slide).Slide.CommonSlideData.ShapeTree;

        /// <summary>Adds a custom colour list (hex RRGGBB) to the theme of the first master, and sets its accent 6 if given.</summary>
        public TestDeck CustomColours(string accent6, params string[] hex) => Then(doc =>
        {
            // Only the first master's theme is changed.
            var theme = doc.PresentationPart.SlideMasterParts.First().ThemePart.Theme;
            if (accent6 != null)
                theme.ThemeElements.ColorScheme.Accent6Color.RgbColorModelHex.Val = accent6;
            // Each colour is named from its hex, so "FF0000" becomes "Custom FF0000"; the list is
            // appended at the end of the theme element.
            theme.Append(new A.CustomColorList(hex.Select(h => new A.CustomColor(new A.RgbColorModelHex { Val = h }) { Name = "Custom " + h })));
        });

        /// <summary>Sets the presentation's recent colours (hex RRGGBB), as PowerPoint keeps them in presProps.</summary>
        public TestDeck RecentColours(params string[] hex) => Then(doc =>
        {
            // An existing properties part is reused, but its whole content is replaced, so any
            // other presentation properties in it are lost.
            var part = doc.PresentationPart.PresentationPropertiesPart ?? doc.PresentationPart.AddNewPart<PresentationPropertiesPart>();
            part.PresentationProperties = new P.PresentationProperties(new P.ColorMostRecentlyUsed(hex.Select(h => new A.RgbColorModelHex { Val = h })));
        });
    }
}
