/*
 * Drives the add-in's font jobs end to end through a Session built over a generated deck. Each
 * test shows the task pane, queues answers for the dialogs and messages a command will raise, runs
 * the command on a tree node, waits for the re-analysis and then reads the saved file with
 * TestDeck. Runs flattens every slide run to "text:value" strings, so each assertion covers the
 * whole deck in slide order. IndexedFonts, EmbeddingActions and State read the pane's fonts node
 * after the rerun, tying the file result to what the index shows. The clicking field is shared
 * between ReplaceWith answers, so only one posted Replace click is pending at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using PowerPointAddIn.Commands;
using Valmeria.SlidewiseCore;
using Xunit;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace PowerPointAddIn.Tests
{
    /// <summary>Jobs C1-C6: replace fonts, embed (full, subset), unembed, remove font styles, change the proofing language.</summary>
    public class FontsTests
    {
        /// <summary>
        /// Font names written into the test decks; Missing is a face whose runs stay as they are in
        /// the replace test and which is left out of the embedded list.
        /// </summary>
        const string Sans = "DejaVu Sans", Serif = "DejaVu Serif", Mono = "DejaVu Sans Mono", Missing = "Missing Sans";

        /// <summary>Each slide run of the saved deck as "text:what show gives for its properties".</summary>
        static string[] Runs(string path, Func<A.RunProperties, string> show)
        {
            // Runs are taken slide by slide in document order, so the expected arrays list the
            // texts in the order the deck builder added them.
            using (var doc = TestDeck.Read(path))
                return doc.PresentationPart.SlideParts.SelectMany(s => s.Slide.Descendants<A.Run>()).Select(r => r.Text.Text + ":" + show(r.RunProperties)).ToArray();
        }

        /// <summary>
        /// Reads only the latin typeface, giving null when the run has no latin font element or no
        /// typeface value.
        /// </summary>
        static string Latin(A.RunProperties r) => r.GetFirstChild<A.LatinFont>()?.Typeface?.Value;

        /// <summary>The fonts listed under the index's fonts node.</summary>
        static string[] IndexedFonts(Session s) =>
            Session.Get<TreeListNode>(s.Main, "fontsCategoryNode").Nodes.Cast<TreeListNode>().Select(n => Session.Text(n).Split(new[] { "   " }, StringSplitOptions.None)[0]).ToArray();

        static bool Click(Control form, string text)
        {
            // Looks at the form's own controls and one level of their children only; First throws
            // when no button has exactly that text.
            var button = form.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).OfType<Button>().First(b => b.Text == text);
            button.PerformClick();
            // Returns true so it can end an answer expression, where true marks the form as
            // handled, as ReplaceWith's answer does.
            return true;
        }

        /// <summary>
        /// Set while a posted Replace click is pending and cleared once it has run, so a later
        /// ReplaceWith answer declines the form until then.
        /// </summary>
        bool clicking;

        /// <summary>Answers the replace-fonts form: ticks the sources, picks the target and clicks Replace once this answer
        /// is done, so that the messages it raises get the next answers; waits while an earlier click is still running.</summary>
        void ReplaceWith(Session s, string target, params string[] sources) => s.Answer(f =>
        {
            // Returning false leaves the form for another answer; this happens for any other form
            // and while a click is still pending.
            if (!(f is ReplaceFontForm form) || clicking)
                return false;
            var list = Session.Get<NxCheckedListBoxControl>(form, "sourceFontsList");
            // Starts at index 1, so the first item keeps whatever check state it had; each other
            // item is checked exactly when its value is among the sources.
            for (int i = 1; i < list.Items.Count; i++)
                list.SetItemCheckState(i, sources.Contains(list.Items[i].Value) ? CheckState.Checked : CheckState.Unchecked);
            var dropdown = Session.Get<DevExpress.XtraEditors.ComboBoxEdit>(form, "targetFontDropdown");
            // IndexOf gives -1 when the target is not among the dropdown items, which leaves no
            // item selected.
            dropdown.SelectedIndex = dropdown.Properties.Items.IndexOf(target);
            clicking = true;
            // The click is posted instead of made here, so this answer returns first and the
            // messages that Replace raises are matched against the answers queued after it.
            form.BeginInvoke(new Action(() =>
            {
                Session.Get<Button>(form, "okButton").PerformClick();
                clicking = false;
            }));
            return true;
        });

        [Fact]
        public void ReplaceFontsRewritesTheRunsAndReopens()
        {
            // Slide one holds a Serif run, a Missing run and a picture, slide two one more Serif
            // run, so two runs on two slides must change.
            using (var s = new Session(d => { d.Slide().Text("One", Serif).Text("Two", Missing).Picture(); d.Slide().Text("Three", Serif); }))
            {
                s.ShowPane();
                // Finds a category node of the main tree by its string tag.
                TreeListNode Category(string tag) => s.Node("treeList1", n => n.Tag as string == tag);
                // Expanding images first lets the end of the test show that the reopened pane
                // collapses it and expands fonts instead.
                Category("!images").Expanded = true;
                ReplaceWith(s, Sans, Serif);
                s.AnswerMessage("Continue");
                // The answers are queued before the run: the form answer picks Serif to Sans, and
                // Continue answers the message the click raises.
                s.Run<ReplaceFontsCommand>(s.Node("treeList1", Serif));
                s.WaitForAnalysis();

                // Only Serif runs change; Two keeps Missing because Missing was not ticked as a
                // source.
                Assert.Equal(new[] { "One:" + Sans, "Two:" + Missing, "Three:" + Sans }, Runs(s.Path, Latin));
                using (var doc = TestDeck.Read(s.Path))
                    Assert.Empty(doc.PresentationPart.SlideMasterParts.Single().SlideMaster.Descendants<P.Shape>());
                // Serif is gone from the index, and the order Sans then Missing is part of the
                // assertion.
                Assert.Equal(new[] { Sans, Missing }, IndexedFonts(s));
                // A count of one shows the reopen left a single presentation open in the host.
                Assert.Equal(1, ((PowerPointHost.Presentations)s.Host.Application.Presentations).Count);
                // The reopened pane shows the fonts.
                Assert.True(Category("!fonts").Expanded);
                Assert.Same(Category("!fonts"), s.Tree("treeList1").FocusedNode);
                Assert.False(Category("!images").Expanded);
            }
        }

        [Fact]
        public void ReplacingWithAThemeFontChecksTheBulletFonts()
        {
            using (var s = new Session(d =>
            {
                d.Slide().Text("Plain", Sans).Text("Dotted", Sans).Text("Code", Mono).Text("Listed", Sans);
                // Dotted and Listed get bullet fonts Serif and Mono, and Plain gains East Asian
                // and complex-script Sans fonts, so the theme replacement meets both bullet cases
                // and all three font slots.
                d.Bullet("Dotted", Serif).Bullet("Listed", Mono).Run("Plain", r => r.Append(new A.EastAsianFont { Typeface = Sans }, new A.ComplexScriptFont { Typeface = Sans }));
            }))
            {
                s.ShowPane();
                var headings = Properties.Resources.ThemeFontHeadings;
                // Three form answers are queued, each followed by the answer for the message it
                // raises: the Serif attempt gets OK on the all-bullets message, the Mono attempt
                // gets Cancel on the some-bullets message, and only the Sans attempt is continued.
                ReplaceWith(s, headings, Serif);
                s.AnswerMessage("OK");
                ReplaceWith(s, headings, Mono);
                // Declines any ReplaceFontForm and clicks Cancel on the next other form; Click
                // returns true, so that form counts as handled.
                s.Answer(f => !(f is ReplaceFontForm) && Click(f, "Cancel"));
                ReplaceWith(s, headings, Sans);
                s.AnswerMessage("Continue");
                s.Run<ReplaceFontsCommand>(s.Node("treeList1", Sans));
                s.WaitForAnalysis();

                // The form is shown again after each refused attempt, giving three form captions
                // interleaved with the two bullet messages and the closing message.
                Assert.Equal(new[] { "Replace Fonts", "Slidewise: " + Properties.Resources.ReplaceFontsThemeFontAllBulletsMessage, "Replace Fonts",
                    "Slidewise: " + Properties.Resources.ReplaceFontsThemeFontSomeBulletsMessage, "Replace Fonts", "Slidewise" }, s.Shown);
                // Every typeface of a run is joined with spaces, so Plain shows its latin, East
                // Asian and complex-script slots all set to heading theme fonts, while Code keeps
                // Mono because the Mono attempt was cancelled.
                Assert.Equal(new[] { "Plain:+mj-lt +mj-ea +mj-cs", "Dotted:+mj-lt", "Code:" + Mono, "Listed:+mj-lt" },
                    Runs(s.Path, r => string.Join(" ", r.Elements<A.TextFontType>().Select(f => f.Typeface.Value))));
                // The bullet fonts Mono and Serif stay in the index, while the replaced Sans is
                // gone.
                Assert.Equal(new[] { Mono, Serif }, IndexedFonts(s));
            }
        }

        /// <summary>The embedded fonts of the saved deck: name, whether its EOT says subset, its size; and the flags.</summary>
        static (string Font, bool Subset, long Size)[] Embedded(string path, out bool embed, out bool subset)
        {
            using (var doc = TestDeck.Read(path))
            {
                var pp = doc.PresentationPart;
                // A missing attribute counts as false, the same as an explicit false.
                embed = pp.Presentation.EmbedTrueTypeFonts?.Value == true;
                subset = pp.Presentation.SaveSubsetFonts?.Value == true;
                // The number of embedded-font ids in the list must equal the number of font parts,
                // so the list and the parts agree.
                Assert.Equal(pp.Presentation.EmbeddedFontList?.Descendants<P.EmbeddedFontDataIdType>().Count() ?? 0, pp.FontParts.Count());
                // A deck without an embedded font list yields an empty array instead of failing.
                return (pp.Presentation.EmbeddedFontList?.Elements<P.EmbeddedFont>() ?? Enumerable.Empty<P.EmbeddedFont>()).Select(f =>
                {
                    // Only the regular face's part is read; bold and italic entries are not
                    // inspected.
                    using (var stream = pp.GetPartById(f.RegularFont.Id).GetStream())
                    using (var data = new MemoryStream())
                    {
                        stream.CopyTo(data);
                        // Reads the 32-bit word at byte offset 12 of the font data and keeps its
                        // lowest bit as the subset flag; the size is the length of the whole
                        // copied stream.
                        return (f.Font.Typeface.Value, (BitConverter.ToUInt32(data.ToArray(), 12) & 1) != 0, data.Length);
                    }
                }).ToArray();
            }
        }

        /// <summary>
        /// Keeps only the three embedding commands the fonts node offers, by type name and sorted,
        /// so the assertions can compare a fixed pair.
        /// </summary>
        static string[] EmbeddingActions(Session s) => s.Actions(Session.Get<TreeListNode>(s.Main, "fontsCategoryNode"))
            .Where(c => c is EmbedFontsFullCommand || c is EmbedFontsSubsetCommand || c is UnembedFontsCommand).Select(c => c.GetType().Name).OrderBy(n => n).ToArray();

        /// <summary>
        /// The caption of the fonts node, which carries the embedding state text the tests look
        /// for.
        /// </summary>
        static string State(Session s) => Session.Text(Session.Get<TreeListNode>(s.Main, "fontsCategoryNode"));

        [Fact]
        public void EmbedFontsFullThenUnembed()
        {
            using (var s = new Session(d => { d.Slide().Text("Hello", Missing); d.Slide().Text("World", Serif); }))
            {
                s.ShowPane();
                // Before any embedding only the two embed commands are offered.
                Assert.Equal(new[] { "EmbedFontsFullCommand", "EmbedFontsSubsetCommand" }, EmbeddingActions(s));

                s.Run<EmbedFontsFullCommand>(Session.Get<TreeListNode>(s.Main, "fontsCategoryNode"));
                s.WaitForAnalysis();
                var fonts = Embedded(s.Path, out var embed, out var subset);
                Assert.True(embed && !subset);
                // Only Serif is embedded, with the subset bit clear; Missing has no entry.
                Assert.Equal(new[] { (Serif, false) }, fonts.Select(f => (f.Font, f.Subset)));
                Assert.Contains(Properties.Resources.FontEmbeddingStateFull, State(s));
                // Once full embedding is on, full is no longer offered and unembed is.
                Assert.Equal(new[] { "EmbedFontsSubsetCommand", "UnembedFontsCommand" }, EmbeddingActions(s));

                s.Run<UnembedFontsCommand>(Session.Get<TreeListNode>(s.Main, "fontsCategoryNode"));
                s.WaitForAnalysis();
                // Unembedding leaves neither font parts nor the embed flag.
                Assert.Empty(Embedded(s.Path, out embed, out subset));
                Assert.False(embed);
                Assert.Contains(Properties.Resources.FontEmbeddingStateNone, State(s));
                // Neither full embedding nor unembedding may raise a message.
                Assert.Empty(s.Shown);
            }
        }

        [Fact]
        public void EmbedFontsSubsetThenFull()
        {
            using (var s = new Session(d => d.Slide().Text("Hello world", Serif)))
            {
                s.ShowPane();
                // Subset embedding raises a message, so Continue is queued before the run.
                s.AnswerMessage("Continue");
                s.Run<EmbedFontsSubsetCommand>(Session.Get<TreeListNode>(s.Main, "fontsCategoryNode"));
                s.WaitForAnalysis();
                var subsetFonts = Embedded(s.Path, out var embed, out var subset);
                Assert.True(embed && subset);
                Assert.Equal(new[] { (Serif, true) }, subsetFonts.Select(f => (f.Font, f.Subset)));
                Assert.Contains(Properties.Resources.FontEmbeddingStateSubset, State(s));
                Assert.Equal(new[] { "EmbedFontsFullCommand", "UnembedFontsCommand" }, EmbeddingActions(s));

                s.AnswerMessage("Continue");
                s.Run<EmbedFontsFullCommand>(Session.Get<TreeListNode>(s.Main, "fontsCategoryNode"));
                s.WaitForAnalysis();
                var fullFonts = Embedded(s.Path, out embed, out subset);
                Assert.True(embed && !subset);
                Assert.Equal(new[] { (Serif, false) }, fullFonts.Select(f => (f.Font, f.Subset)));
                // The full embed must exceed three times the size of the subset of the same face;
                // for example a 10 KB subset requires a full file above 30 KB.
                Assert.True(fullFonts[0].Size > 3 * subsetFonts[0].Size);
                Assert.Contains(Properties.Resources.FontEmbeddingStateFull, State(s));
                // Each of the two switches raised one message.
                Assert.Equal(new[] { "Slidewise", "Slidewise" }, s.Shown);
            }
        }

        /// <summary>
        /// Bold and italic add b and i only when true, underline adds u whenever it is present, and
        /// strike and caps add their attribute text, for example dblStrike for a double strike and
        /// small for small caps.
        /// </summary>
        static string Styles(A.RunProperties r) => (r.Bold?.Value == true ? "b" : "") + (r.Italic?.Value == true ? "i" : "") + (r.Underline != null ? "u" : "") + r.Strike?.InnerText + r.Capital?.InnerText;

        [Fact]
        public void RemoveFontStylesClearsOneStyleOrAll()
        {
            using (var s = new Session(d =>
            {
                // Each style sits on its own run, with Both carrying bold and italic, so removing
                // one style can be checked against all the others.
                d.Slide().Text("Strong", Sans).Text("Slanted", Sans).Text("Both", Sans);
                d.Slide().Text("Lined", Sans).Text("Struck", Sans).Text("Twice", Sans).Text("Small", Sans).Text("Loud", Sans);
                d.Run("Strong", r => r.Bold = true).Run("Slanted", r => r.Italic = true).Run("Both", r => { r.Bold = true; r.Italic = true; }).Run("Lined", r => r.Underline = A.TextUnderlineValues.Single)
                 .Run("Struck", r => r.Strike = A.TextStrikeValues.SingleStrike).Run("Twice", r => r.Strike = A.TextStrikeValues.DoubleStrike)
                 .Run("Small", r => r.Capital = A.TextCapsValues.Small).Run("Loud", r => r.Capital = A.TextCapsValues.All);
            }))
            {
                s.ShowPane();
                // Finds the style node whose tag holds a FontStyle media item with exactly that
                // style.
                TreeListNode Styled(FontStyles style) => s.Node("fileReviewTreeList", n => n.Tag is NodeTag t && t.IsMedia<FontStyle>(out var f) && f.FontStyles == style);
                // The font styles category lists one node per style found, in this order.
                Assert.Equal(new[] { "Bold", "Italic", "Underline", "Strikethrough", "Double strikethrough", "Small caps", "All caps" }, s.Node("fileReviewTreeList",
                    n => "!fontStyles" == n.Tag as string).Nodes.Cast<TreeListNode>().Select(n => Session.Text(n).Split(new[] { "   " }, StringSplitOptions.None)[0]));

                // Answering Cancel must leave the file untouched, so there is nothing to wait for
                // before the check.
                s.AnswerMessage("Cancel");
                s.Run<RemoveFontStylesCommand>(Styled(FontStyles.Bold));
                Assert.Equal(new[] { "Strong:b", "Slanted:i", "Both:bi", "Lined:u", "Struck:sngStrike", "Twice:dblStrike", "Small:small", "Loud:all" }, Runs(s.Path, Styles));

                s.AnswerMessage("Continue");
                s.Run<RemoveFontStylesCommand>(Styled(FontStyles.Bold));
                s.WaitForAnalysis();
                s.AnswerMessage("Continue");
                s.Run<RemoveFontStylesCommand>(Styled(FontStyles.DblStrike));
                s.WaitForAnalysis();
                // Removing bold also strips it from Both, which keeps its italic, and removing
                // double strike leaves the single strike alone.
                Assert.Equal(new[] { "Strong:", "Slanted:i", "Both:i", "Lined:u", "Struck:sngStrike", "Twice:", "Small:small", "Loud:all" }, Runs(s.Path, Styles));

                s.AnswerMessage("Continue");
                // Running on the category node removes every remaining style at once.
                s.Run<RemoveFontStylesCommand>(s.Node("fileReviewTreeList", n => "!fontStyles" == n.Tag as string));
                s.WaitForAnalysis();
                Assert.Equal(new[] { "Strong:", "Slanted:", "Both:", "Lined:", "Struck:", "Twice:", "Small:", "Loud:" }, Runs(s.Path, Styles));
                // With no styles left, the category no longer offers the command.
                Assert.DoesNotContain(s.Actions(s.Node("fileReviewTreeList", n => "!fontStyles" == n.Tag as string)), c => c is RemoveFontStylesCommand);
            }
        }

        [Fact]
        public void ChangeLanguageSetsOneLanguageOnAllText()
        {
            using (var s = new Session(d =>
            {
                d.Slide().Text("Hello", Sans).Text("Bonjour", Sans);
                d.Slide().Text("Hallo", Sans);
                // Bonjour also carries an alternative language and a spelling-error flag, which
                // the change must clear along with the language.
                d.Run("Bonjour", r => { r.Language = "fr-FR"; r.AlternativeLanguage = "en-US"; r.SpellingError = true; }).Run("Hallo", r => r.Language = "de-DE");
            }))
            {
                s.ShowPane();
                // Collects the list items seen inside the form answer, since the assertions run
                // after the dialog is gone.
                var items = new System.Collections.Generic.List<(int Lcid, string Name)>();
                bool okOnSeparator = true;
                s.Answer<ChangeLanguageForm>(f =>
                {
                    var list = Session.Get<DevExpress.XtraEditors.ListBoxControl>(f, "languageList");
                    var ok = Session.Get<Button>(f, "okButton");
                    items.AddRange(list.Items.Cast<(int Lcid, string Name)>());
                    // Index 3 is the fourth item, whose empty name is checked later; OK must be
                    // disabled while it is selected.
                    list.SelectedIndex = 3;
                    okOnSeparator = ok.Enabled;
                    // Picks the item with Lcid 1040, which the final assertion expects to be
                    // written as it-IT; FindIndex gives -1 if no item has it.
                    list.SelectedIndex = items.FindIndex(i => i.Lcid == 1040);
                    ok.PerformClick();
                });
                s.AnswerMessage("Continue");
                s.Run<ChangeLanguageCommand>(s.Node("fileReviewTreeList", n => "!languages" == n.Tag as string));
                s.WaitForAnalysis();

                // The first four entries are three named languages followed by the empty
                // separator.
                Assert.Equal(new[] { "English (United Kingdom)", "French (France)", "German (Germany)", "" }, items.Take(4).Select(i => i.Name));
                // Each language appears only once in the list.
                Assert.Equal(items.Count, items.Select(i => i.Lcid).Distinct().Count());
                Assert.False(okOnSeparator);
                // Concatenating Language, AlternativeLanguage and SpellingError means nulls add
                // nothing, so it-IT alone shows the alternative language and the spelling flag
                // were removed.
                Assert.Equal(new[] { "Hello:it-IT", "Bonjour:it-IT", "Hallo:it-IT" }, Runs(s.Path, r => r.Language + r.AlternativeLanguage + r.SpellingError));
                Assert.Equal(new[] { "Change Language", "Slidewise" }, s.Shown);
            }
        }
    }
}
