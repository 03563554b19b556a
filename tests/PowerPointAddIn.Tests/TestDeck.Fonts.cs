using System;
using System.Linq;
using A = DocumentFormat.OpenXml.Drawing;

namespace PowerPointAddIn.Tests
{
    /// <summary>Fonts area: run properties (styles, languages), bullet fonts and the embedding flags.</summary>
    public partial class TestDeck
    {
        /// <summary>Edits the properties of every slide run with this text.</summary>
        public TestDeck Run(string text, Action<A.RunProperties> set) => Then(doc =>
        {
            foreach (var run in doc.PresentationPart.SlideParts.SelectMany(s => s.Slide.Descendants<A.Run>()).Where(r => r.Text.Text == text))
                set(run.RunProperties);
        });

        /// <summary>Gives the paragraph of the run with this text a bullet in the font.</summary>
        public TestDeck Bullet(string text, string font) => Then(doc =>
        {
            foreach (var run in doc.PresentationPart.SlideParts.SelectMany(s => s.Slide.Descendants<A.Run>()).Where(r => r.Text.Text == text))
                run.Parent.InsertAt(new A.ParagraphProperties(new A.BulletFont { Typeface = font }, new A.CharacterBullet { Char = "o" }), 0);
        });

        /// <summary>Sets PowerPoint's "embed fonts" option, with "characters used only" when subset.</summary>
        public TestDeck Embedded(bool subset) => Then(doc =>
        {
            doc.PresentationPart.Presentation.EmbedTrueTypeFonts = true;
            if (subset)
                doc.PresentationPart.Presentation.SaveSubsetFonts = true;
        });
    }
}
