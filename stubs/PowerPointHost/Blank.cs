// Stand-in for PowerPoint's new blank presentation (Presentations.Add): writes a minimal .pptx package.
using System.IO;
using System.Text;
using DocumentFormat.OpenXml.Packaging;

namespace PowerPointHost
{
    public static class Blank
    {
        public const string Ns = "xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\" xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\"";

        const string Tree = "<p:nvGrpSpPr><p:cNvPr id=\"1\" name=\"\"/><p:cNvGrpSpPr/><p:nvPr/></p:nvGrpSpPr><p:grpSpPr/>";

        public static void Feed(OpenXmlPart part, string xml)
        {
            using (var s = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
                part.FeedData(s);
        }

        public static string Placeholder(int id, string name, string type, int idx, long x, long y, long cx, long cy) =>
            $"<p:sp><p:nvSpPr><p:cNvPr id=\"{id}\" name=\"{name}\"/><p:cNvSpPr><a:spLocks noGrp=\"1\"/></p:cNvSpPr><p:nvPr><p:ph type=\"{type}\"" + (idx > 0 ? $" idx=\"{idx}\"" : "") + "/></p:nvPr></p:nvSpPr>" +
            $"<p:spPr><a:xfrm><a:off x=\"{x}\" y=\"{y}\"/><a:ext cx=\"{cx}\" cy=\"{cy}\"/></a:xfrm><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom></p:spPr><p:txBody><a:bodyPr/><a:lstStyle/><a:p><a:endParaRPr lang=\"en-US\"/></a:p></p:txBody></p:sp>";

        /// <summary>Writes a presentation with one master, one layout and its theme, and no slides.</summary>
        public static void Create(Stream stream)
        {
            using (var doc = PresentationDocument.Create(stream, DocumentFormat.OpenXml.PresentationDocumentType.Presentation))
            {
                // PowerPoint's own new presentation has eleven layouts and a master with date,
                // footer and slide number placeholders and text styles; here the single layout is
                // Title Slide, and the master has only title and body placeholders and no text
                // styles.
                var pres = doc.AddPresentationPart();
                var master = pres.AddNewPart<SlideMasterPart>("rId1");
                var layout = master.AddNewPart<SlideLayoutPart>("rId1");
                layout.AddPart(master, "rId1");
                var theme = master.AddNewPart<ThemePart>("rId2");
                pres.AddPart(theme, "rId2");
                Feed(pres, $"<p:presentation {Ns} saveSubsetFonts=\"1\"><p:sldMasterIdLst><p:sldMasterId id=\"2147483648\" r:id=\"rId1\"/></p:sldMasterIdLst>" +
                    "<p:sldSz cx=\"12192000\" cy=\"6858000\"/><p:notesSz cx=\"6858000\" cy=\"9144000\"/>" +
                    "<p:defaultTextStyle><a:defPPr><a:defRPr lang=\"en-US\"/></a:defPPr></p:defaultTextStyle></p:presentation>");
                Feed(master, $"<p:sldMaster {Ns}><p:cSld><p:bg><p:bgRef idx=\"1001\"><a:schemeClr val=\"bg1\"/></p:bgRef></p:bg><p:spTree>{Tree}" +
                    Placeholder(2, "Title Placeholder 1", "title", 0, 838200, 365125, 10515600, 1325563) +
                    Placeholder(3, "Text Placeholder 2", "body", 1, 838200, 1825625, 10515600, 4351338) +
                    "</p:spTree></p:cSld><p:clrMap bg1=\"lt1\" tx1=\"dk1\" bg2=\"lt2\" tx2=\"dk2\" accent1=\"accent1\" accent2=\"accent2\" accent3=\"accent3\" accent4=\"accent4\" accent5=\"accent5\" accent6=\"accent6\" hlink=\"hlink\" folHlink=\"folHlink\"/>" +
                    "<p:sldLayoutIdLst><p:sldLayoutId id=\"2147483649\" r:id=\"rId1\"/></p:sldLayoutIdLst></p:sldMaster>");
                Feed(layout, $"<p:sldLayout {Ns} type=\"title\" preserve=\"1\"><p:cSld name=\"Title Slide\"><p:spTree>{Tree}" +
                    Placeholder(2, "Title 1", "ctrTitle", 0, 1524000, 1122363, 9144000, 2387600) +
                    Placeholder(3, "Subtitle 2", "subTitle", 1, 1524000, 3602038, 9144000, 1655762) +
                    "</p:spTree></p:cSld><p:clrMapOvr><a:masterClrMapping/></p:clrMapOvr></p:sldLayout>");
                var clr = new StringBuilder();
                string[] names = { "dk2", "lt2", "accent1", "accent2", "accent3", "accent4", "accent5", "accent6", "hlink", "folHlink" };
                string[] values = { "44546A", "E7E6E6", "4472C4", "ED7D31", "A5A5A5", "FFC000", "5B9BD5", "70AD47", "0563C1", "954F72" };
                for (int i = 0; i < names.Length; i++)
                    clr.Append($"<a:{names[i]}><a:srgbClr val=\"{values[i]}\"/></a:{names[i]}>");
                string three(string s) => s + s + s;
                // The theme here is named Blank, and its format scheme repeats one plain fill,
                // line and empty effect three times, where PowerPoint's Office Theme has distinct
                // fill, line and effect styles.
                Feed(theme, $"<a:theme {Ns} name=\"Blank\"><a:themeElements><a:clrScheme name=\"Blank\"><a:dk1><a:sysClr val=\"windowText\" lastClr=\"000000\"/></a:dk1><a:lt1><a:sysClr val=\"window\" lastClr=\"FFFFFF\"/></a:lt1>{clr}</a:clrScheme>" +
                    "<a:fontScheme name=\"Blank\"><a:majorFont><a:latin typeface=\"Calibri Light\"/><a:ea typeface=\"\"/><a:cs typeface=\"\"/></a:majorFont><a:minorFont><a:latin typeface=\"Calibri\"/><a:ea typeface=\"\"/><a:cs typeface=\"\"/></a:minorFont></a:fontScheme>" +
                    "<a:fmtScheme name=\"Blank\"><a:fillStyleLst>" + three("<a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill>") + "</a:fillStyleLst><a:lnStyleLst>" +
                    three("<a:ln w=\"6350\"><a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill></a:ln>") + "</a:lnStyleLst><a:effectStyleLst>" + three("<a:effectStyle><a:effectLst/></a:effectStyle>") +
                    "</a:effectStyleLst><a:bgFillStyleLst>" + three("<a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill>") + "</a:bgFillStyleLst></a:fmtScheme></a:themeElements></a:theme>");
            }
        }
    }
}
