/*
 * Adds titles, legacy and modern slide comments, multi-line speaker notes and built-in and custom
 * document properties to a test deck. Each public method hands a lambda to Then. Legacy comments
 * keep a per-author counter in the comment authors part, which numbers that author's comments
 * across all slides. Modern comments rebuild the authors part on every call. They write a new
 * comment part holding hand-built XML through Feed.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using Ap = DocumentFormat.OpenXml.ExtendedProperties;
using Cp = DocumentFormat.OpenXml.CustomProperties;
using P = DocumentFormat.OpenXml.Presentation;
using P15 = DocumentFormat.OpenXml.Office2013.PowerPoint;
using Vt = DocumentFormat.OpenXml.VariantTypes;

namespace PowerPointAddIn.Tests
{
    /// <summary>Titles, comments (legacy and modern with replies), speaker notes and document properties.</summary>
    public partial class TestDeck
    {
        /// <summary>A title placeholder on the slide (1-based).</summary>
        public TestDeck Title(int slide, string text) => Then(doc => SlidePartOf(doc, slide).Slide.CommonSlideData.ShapeTree.Append(new P.Shape(
            new P.NonVisualShapeProperties(new P.NonVisualDrawingProperties { Id = 100, Name = "Title 99" }, new P.NonVisualShapeDrawingProperties(),
                new P.ApplicationNonVisualDrawingProperties(new P.PlaceholderShape { Type = P.PlaceholderValues.Title })),
            new P.ShapeProperties(), new P.TextBody(new A.BodyProperties(), new A.ListStyle(), new A.Paragraph(new A.Run(new A.Text(text)))))));

        /// <summary>A legacy comment (p:cm) on the slide as PowerPoint 2013-2019 write it: local time, the time zone bias in minutes,
        /// and for a reply the comment it answers (1-based in the slide's list).</summary>
        public TestDeck Comment(int slide, string author, string text, DateTime when, int timeZoneBias = 0, int replyTo = 0) => Then(doc =>
        {
            var pp = doc.PresentationPart;
            // The authors part and its list are created on first use, so the first comment on any
            // slide sets them up.
            var authors = pp.CommentAuthorsPart ?? pp.AddNewPart<CommentAuthorsPart>();
            var list = authors.CommentAuthorList ?? (authors.CommentAuthorList = new P.CommentAuthorList());
            // An unknown author gets the current count as id (first author 0, second 1) and the
            // first letter of the name as initials, so the name must not be empty.
            var entry = list.Elements<P.CommentAuthor>().FirstOrDefault(a => a.Name == author)
                ?? list.AppendChild(new P.CommentAuthor { Id = (uint)list.Count(), Name = author, Initials = author.Substring(0, 1), LastIndex = 0, ColorIndex = 0 });
            // LastIndex counts the author's comments deck-wide and becomes the new comment's
            // Index; Ann's first comment anywhere gets 1, her next 2.
            entry.LastIndex = entry.LastIndex + 1;
            var part = SlidePartOf(doc, slide);
            var comments = part.SlideCommentsPart ?? part.AddNewPart<SlideCommentsPart>();
            var cms = comments.CommentList ?? (comments.CommentList = new P.CommentList());
            // Time zone bias is stored in minutes, alongside the local time passed as when.
            var threading = new P15.ThreadingInfo { TimeZoneBias = timeZoneBias };
            if (replyTo > 0)
            {
                // replyTo counts every comment in this slide's list in the order added, whatever
                // its author; replyTo 2 picks the second comment.
                var parent = cms.Elements<P.Comment>().ElementAt(replyTo - 1);
                // A parent is identified by its author id together with that author's comment
                // index, not by position.
                threading.ParentCommentIdentifier = new P15.ParentCommentIdentifier { AuthorId = parent.AuthorId, Index = parent.Index };
            }
            // The comment is pinned at 10,10 on the slide, with threading info carried in an
            // extension.
            cms.Append(new P.Comment(new P.Position { X = 10, Y = 10 }, new P.Text(text),
                new P.CommentExtensionList(new P.CommentExtension(threading) { Uri = "{C676402C-5697-4E1C-873F-D02D1690AC5C}" }))
                { AuthorId = entry.Id, DateTime = when, Index = entry.LastIndex });
        });

        /// <summary>A modern comment (p188:cm) with its replies, as Microsoft 365 writes it; times are UTC.</summary>
        public TestDeck ModernComment(int slide, string author, string text, DateTime when, params (string Author, string Text)[] replies) => Then(doc =>
        {
            const string ns = "http://schemas.microsoft.com/office/powerpoint/2018/8/main";
            var pp = doc.PresentationPart;
            var authorsPart = pp.GetPartsOfType<PowerPointAuthorsPart>().FirstOrDefault() ?? pp.AddNewPart<PowerPointAuthorsPart>();
            // Union drops duplicates and keeps first-seen order, so existing authors keep their
            // positions and thus their ids when new names are added.
            var names = (authorsPart.RootElement?.ChildElements.Select(e => e.GetAttribute("name", "").Value) ?? Enumerable.Empty<string>())
                .Union(new[] { author }.Concat(replies.Select(r => r.Author))).ToList();
            // An id is the 1-based position padded to twelve digits, so the second name gets
            // {00000000-0000-0000-0000-000000000002}.
            string Id(string name) => "{00000000-0000-0000-0000-" + (names.IndexOf(name) + 1).ToString("D12") + "}";
            // The text is XML-escaped, so characters such as < and & survive in the comment body.
            string Body(string t) => $"<p188:txBody><a:bodyPr/><a:lstStyle/><a:p><a:r><a:t>{System.Security.SecurityElement.Escape(t)}</a:t></a:r></a:p></p188:txBody>";
            // The full author list is rewritten on each call, replacing the part's previous
            // content.
            Feed(authorsPart, $"<p188:authorLst xmlns:p188=\"{ns}\">"
                + string.Concat(names.Select(n => $"<p188:author id=\"{Id(n)}\" name=\"{n}\" initials=\"{n[0]}\" userId=\"{n}\" providerId=\"None\"/>")) + "</p188:authorLst>");
            // Milliseconds are kept and no zone suffix is added; replies reuse the same timestamp.
            var created = when.ToString("yyyy-MM-ddTHH:mm:ss.fff");
            // The a prefix is declared here because Body emits DrawingML elements; every comment
            // and reply gets a fresh GUID id.
            var xml = new StringBuilder($"<p188:cmLst xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:p188=\"{ns}\">")
                .Append($"<p188:cm id=\"{{{Guid.NewGuid()}}}\" authorId=\"{Id(author)}\" created=\"{created}\"><p188:replyLst>")
                .Append(string.Concat(replies.Select(r => $"<p188:reply id=\"{{{Guid.NewGuid()}}}\" authorId=\"{Id(r.Author)}\" created=\"{created}\">{Body(r.Text)}</p188:reply>")))
                .Append($"</p188:replyLst>{Body(text)}</p188:cm></p188:cmLst>");
            // A new comment part is added on every call, so two calls on one slide give that slide
            // two comment parts.
            Feed(SlidePartOf(doc, slide).AddNewPart<PowerPointCommentPart>(), xml.ToString());
        });

        /// <summary>
        /// FeedData replaces the part's content with the string as UTF-8 bytes.
        /// </summary>
        static void Feed(OpenXmlPart part, string xml)
        {
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
                part.FeedData(stream);
        }

        /// <summary>Speaker notes of several paragraphs, a line each, in the notes page that <see cref="Notes"/> makes.</summary>
        public TestDeck NotesLines(int slide, params string[] lines) => Notes(slide, lines[0]).Then(doc =>
            SlidePartOf(doc, slide).NotesSlidePart.NotesSlide.Descendants<P.TextBody>().Last()
                .Append(lines.Skip(1).Select(line => new A.Paragraph(new A.Run(new A.Text(line))))));

        /// <summary>Built-in properties: title and author in docProps/core.xml, company in docProps/app.xml.</summary>
        public TestDeck Properties(string title, string author, string company) => Then(doc =>
        {
            // A new core properties part is written as raw XML with only title and creator.
            using (var writer = new StreamWriter(doc.AddCoreFilePropertiesPart().GetStream()))
                writer.Write("<cp:coreProperties xmlns:cp=\"http://schemas.openxmlformats.org/package/2006/metadata/core-properties\" xmlns:dc=\"http://purl.org/dc/elements/1.1/\">"
                    + $"<dc:title>{title}</dc:title><dc:creator>{author}</dc:creator></cp:coreProperties>");
            // Company is appended to the extended properties part the deck already has, not to a
            // new part.
            doc.ExtendedFilePropertiesPart.Properties.Append(new Ap.Company(company));
        });

        /// <summary>Custom properties of text in docProps/custom.xml.</summary>
        public TestDeck Custom(params (string Name, string Value)[] properties) => Then(doc =>
            doc.AddCustomFilePropertiesPart().Properties = new Cp.Properties(properties.Select((p, i) =>
                new Cp.CustomDocumentProperty(new Vt.VTLPWSTR(p.Value)) { FormatId = "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}", PropertyId = i + 2, Name = p.Name })));
    }
}
