using System;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using P14 = DocumentFormat.OpenXml.Office2010.PowerPoint;

namespace PowerPointAddIn.Tests
{
    /// <summary>Deck parts for the slide, layout and text jobs: sections, animations, transitions, placeholders, autofit, list styles, highlights.</summary>
    public partial class TestDeck
    {
        const string PNs = "http://schemas.openxmlformats.org/presentationml/2006/main";

        /// <summary>The text boxes of a slide (1-based) in order.</summary>
        static P.Shape TextBoxOf(PresentationDocument doc, int slide, int box) =>
            SlidePartOf(doc, slide).Slide.CommonSlideData.ShapeTree.Elements<P.Shape>().Where(s => s.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties.PlaceholderShape == null).ElementAt(box - 1);

        /// <summary>Sections by name with their number of slides, taken in slide order.</summary>
        public TestDeck Sections(params (string Name, int Slides)[] sections) => Then(doc =>
        {
            var ids = doc.PresentationPart.Presentation.SlideIdList.Elements<P.SlideId>().Select(i => i.Id.Value).ToList();
            var list = new P14.SectionList();
            int next = 0;
            foreach (var (name, count) in sections)
            {
                list.Append(new P14.Section(new P14.SectionSlideIdList(ids.Skip(next).Take(count).Select(id => new P14.SectionSlideIdListEntry { Id = id })))
                { Name = name, Id = "{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}" });
                next += count;
            }
            doc.PresentationPart.Presentation.Append(new P.PresentationExtensionList(new P.PresentationExtension(list) { Uri = "{521415D9-36F7-43E2-AB2F-B90AF26B5E84}" }));
        });

        static SlideMasterPart MasterPartOf(PresentationDocument doc, int master) =>
            (SlideMasterPart)doc.PresentationPart.GetPartById(doc.PresentationPart.Presentation.SlideMasterIdList.Elements<P.SlideMasterId>().ElementAt(master - 1).RelationshipId);

        /// <summary>An entrance effect on shape 2 of a slide (1-based).</summary>
        public TestDeck Animate(int slide) => Then(doc => Animate(SlidePartOf(doc, slide).RootElement));

        /// <summary>An entrance effect on shape 2 of a layout (1-based) of a master, or of the master itself when the layout is 0.</summary>
        public TestDeck AnimateDesign(int master, int layout) => Then(doc =>
            Animate(layout == 0 ? MasterPartOf(doc, master).RootElement : MasterPartOf(doc, master).GetPartById(MasterPartOf(doc, master).SlideMaster.SlideLayoutIdList.Elements<P.SlideLayoutId>().ElementAt(layout - 1).RelationshipId).RootElement));

        static void Animate(OpenXmlPartRootElement root)
        {
            var timing = new P.Timing("<p:timing xmlns:p=\"" + PNs + "\"><p:tnLst><p:par><p:cTn id=\"1\" dur=\"indefinite\" restart=\"never\" nodeType=\"tmRoot\"><p:childTnLst>"
                + "<p:seq concurrent=\"1\" nextAc=\"seek\"><p:cTn id=\"2\" dur=\"indefinite\" nodeType=\"mainSeq\"><p:childTnLst><p:par><p:cTn id=\"3\" fill=\"hold\"><p:stCondLst><p:cond delay=\"indefinite\"/></p:stCondLst><p:childTnLst>"
                + "<p:par><p:cTn id=\"4\" fill=\"hold\"><p:stCondLst><p:cond delay=\"0\"/></p:stCondLst><p:childTnLst>"
                + "<p:par><p:cTn id=\"5\" presetID=\"1\" presetClass=\"entr\" presetSubtype=\"0\" fill=\"hold\" nodeType=\"clickEffect\"><p:stCondLst><p:cond delay=\"0\"/></p:stCondLst><p:childTnLst>"
                + "<p:set><p:cBhvr><p:cTn id=\"6\" dur=\"1\" fill=\"hold\"><p:stCondLst><p:cond delay=\"0\"/></p:stCondLst></p:cTn><p:tgtEl><p:spTgt spid=\"2\"/></p:tgtEl><p:attrNameLst><p:attrName>style.visibility</p:attrName></p:attrNameLst></p:cBhvr><p:to><p:strVal val=\"visible\"/></p:to></p:set>"
                + "</p:childTnLst></p:cTn></p:par></p:childTnLst></p:cTn></p:par></p:childTnLst></p:cTn></p:par></p:childTnLst></p:cTn></p:seq>"
                + "</p:childTnLst></p:cTn></p:par></p:tnLst><p:bldLst><p:bldP spid=\"2\" grpId=\"0\"/></p:bldLst></p:timing>");
            root.ChildElements.Last(c => c is P.CommonSlideData || c is P.ColorMap || c is P.ColorMapOverride || c is P.SlideLayoutIdList || c is P.Transition).InsertAfterSelf(timing);
        }

        /// <summary>A fade transition on a slide (1-based).</summary>
        public TestDeck Fade(int slide) => Then(doc =>
            SlidePartOf(doc, slide).Slide.ColorMapOverride.InsertAfterSelf(new P.Transition(new P.FadeTransition()) { Speed = P.TransitionSpeedValues.Medium }));

        /// <summary>Sets the autofit of a text box (1-based): a:noAutofit, a:normAutofit or a:spAutoFit.</summary>
        public TestDeck Autofit(int slide, int box, Func<OpenXmlElement> fit) => Then(doc =>
            TextBoxOf(doc, slide, box).TextBody.BodyProperties.Append(fit()));

        /// <summary>Gives a text box (1-based) a list style of its own, which PowerPoint hides.</summary>
        public TestDeck ListStyle(int slide, int box) => Then(doc =>
            TextBoxOf(doc, slide, box).TextBody.ListStyle.Append(new A.Level1ParagraphProperties { LeftMargin = 0 }));

        /// <summary>Highlights the text of a text box (1-based) in a colour (hex RRGGBB).</summary>
        public TestDeck Highlight(int slide, int box, string colour) => Then(doc =>
        {
            var rpr = TextBoxOf(doc, slide, box).TextBody.Descendants<A.RunProperties>().First();
            rpr.InsertBefore(new A.Highlight(new A.RgbColorModelHex { Val = colour }), rpr.GetFirstChild<A.LatinFont>());
        });

        /// <summary>An empty placeholder (type body, ctrTitle, ...) on a slide (1-based).</summary>
        public TestDeck EmptyPlaceholder(int slide, string type, uint index = 0) => Then(doc =>
        {
            var tree = SlidePartOf(doc, slide).Slide.CommonSlideData.ShapeTree;
            uint id = tree.Descendants<P.NonVisualDrawingProperties>().Max(p => p.Id.Value) + 1;
            var ph = new P.PlaceholderShape { Type = new EnumValue<P.PlaceholderValues> { InnerText = type } };
            if (index != 0)
                ph.Index = index;
            tree.Append(Placeholder(id, "Placeholder " + (id - 1), ph));
        });

        static P.Shape Placeholder(uint id, string name, P.PlaceholderShape ph, params OpenXmlElement[] runs) => new P.Shape(
            new P.NonVisualShapeProperties(new P.NonVisualDrawingProperties { Id = id, Name = name }, new P.NonVisualShapeDrawingProperties(), new P.ApplicationNonVisualDrawingProperties(ph)),
            new P.ShapeProperties(), new P.TextBody(new A.BodyProperties(), new A.ListStyle(), new A.Paragraph(runs)));

        /// <summary>A notes page for a slide (1-based) with a slide image and a body placeholder holding the text, or empty.</summary>
        public TestDeck Notes(int slide, string text = null) => Then(doc =>
        {
            var pp = doc.PresentationPart;
            var master = pp.NotesMasterPart;
            if (master == null)
            {
                master = pp.AddNewPart<NotesMasterPart>();
                master.AddNewPart<ThemePart>().Theme = Theme("Office Theme");
                master.NotesMaster = new P.NotesMaster(new P.CommonSlideData(ShapeTree()), ColorMap());
                pp.Presentation.NotesMasterIdList = new P.NotesMasterIdList(new P.NotesMasterId { Id = pp.GetIdOfPart(master) });
            }
            var sp = SlidePartOf(doc, slide);
            var notes = sp.AddNewPart<NotesSlidePart>();
            notes.AddPart(sp);
            notes.AddPart(master);
            var tree = ShapeTree();
            tree.Append(Placeholder(2, "Slide Image Placeholder 1", new P.PlaceholderShape { Type = P.PlaceholderValues.SlideImage }),
                Placeholder(3, "Notes Placeholder 2", new P.PlaceholderShape { Type = P.PlaceholderValues.Body, Index = 1 }, text == null ? new OpenXmlElement[0] : new[] { new A.Run(new A.Text(text)) }));
            notes.NotesSlide = new P.NotesSlide(new P.CommonSlideData(tree), new P.ColorMapOverride(new A.MasterColorMapping()));
        });

        /// <summary>Marks a master (1-based) preserved, so PowerPoint keeps it when unused.</summary>
        public TestDeck Preserve(int master) => Then(doc => MasterPartOf(doc, master).SlideMaster.Preserve = true);
    }
}
