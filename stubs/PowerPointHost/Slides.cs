// Stand-in for the PowerPoint slide types over the slide parts: slides, slide ranges, transitions, animation timelines, comments and hyperlinks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.Office.Core;
using A = DocumentFormat.OpenXml.Drawing;
using Core = Microsoft.Office.Core;
using P = DocumentFormat.OpenXml.Presentation;
using P14 = DocumentFormat.OpenXml.Office2010.PowerPoint;
using PP = Microsoft.Office.Interop.PowerPoint;

namespace PowerPointHost
{
    public class Slides : PP.Slides
    {
        readonly Presentation pres;

        internal Slides(Presentation pres) => this.pres = pres;

        internal IEnumerable<P.SlideId> Ids => pres.Root.SlideIdList?.Elements<P.SlideId>() ?? Enumerable.Empty<P.SlideId>();

        internal List<Slide> All => Ids.Select(i => Of((SlidePart)pres.Part.GetPartById(i.RelationshipId))).ToList();

        internal Slide Of(SlidePart part) => pres.W(part, () => new Slide(pres, part, null));

        public int Count => Ids.Count();

        public PP.Slide this[int Index] => Util.Pick(All, Index, null);

        public PP.SlideRange Range(int[] Index) => new SlideRange(pres, Index == null ? All : Util.PickMany(All, Index, null));

        public IEnumerator GetEnumerator() => All.GetEnumerator();
    }

    /// <summary>What slides, notes pages, layouts and masters share: the part, its shapes, timeline and colour scheme.</summary>
    public abstract class SlideBase
    {
        internal readonly Presentation pres;
        readonly Func<OpenXmlPart> partOf;
        Shapes shapes;
        TimeLine timeLine;
        Hyperlinks hyperlinks;

        internal SlideBase(Presentation pres, Func<OpenXmlPart> partOf)
        {
            this.pres = pres;
            this.partOf = partOf;
        }

        internal OpenXmlPart Part => partOf();
        internal OpenXmlPartRootElement RootEl => Part?.RootElement;
        internal P.CommonSlideData Csd => RootEl?.GetFirstChild<P.CommonSlideData>();

        /// <summary>Where placeholders inherit from: layout for a slide, master for a layout or notes page.</summary>
        internal abstract SlideBase Up { get; }

        internal virtual ThemePart ThemePart => Up?.ThemePart;

        public string Name => Csd?.Name?.Value ?? "";

        public PP.Shapes Shapes => shapes ?? (shapes = new Shapes(this));

        public PP.TimeLine TimeLine => timeLine ?? (timeLine = new TimeLine(this));

        public PP.Hyperlinks Hyperlinks => hyperlinks ?? (hyperlinks = new Hyperlinks(this));

        public Core.ThemeColorScheme ThemeColorScheme
        {
            get
            {
                var scheme = (Part?.GetPartsOfType<ThemeOverridePart>().FirstOrDefault()?.RootElement as A.ThemeOverride)?.ColorScheme
                             ?? ThemePart?.Theme?.ThemeElements?.ColorScheme;
                return scheme == null ? throw Util.Com(Util.Fail, "No colour scheme.") : pres.W(scheme, () => new ThemeColorScheme(scheme));
            }
        }
    }

    public class Slide : SlideBase, PP.Slide
    {
        internal readonly Slide owner;
        SlideShowTransition transition;
        Comments comments;

        internal Slide(Presentation pres, OpenXmlPart part, Slide owner) : base(pres, () => part) => this.owner = owner;

        SlidePart Sp => Part as SlidePart ?? throw Util.Com(Util.Fail, "This member is not available on a notes page.");

        P.SlideId Id => pres.slides.Ids.FirstOrDefault(i => pres.Part.GetPartById(i.RelationshipId) == Part) ?? throw Util.Com(Util.Fail, "The slide has been deleted.");

        internal bool Exists => owner?.Exists ?? pres.slides.Ids.Any(i => pres.Part.GetPartById(i.RelationshipId) == Part);

        internal override SlideBase Up => owner == null ? pres.LayoutOf(Sp.SlideLayoutPart) : (SlideBase)pres.NotesMaster;

        internal SlideShowTransition Transition => transition ?? (transition = new SlideShowTransition(this));

        public object Parent => (object)owner ?? pres;
        public PP.SlideShowTransition SlideShowTransition => owner == null ? Transition : throw Util.Com(Util.Fail, "A notes page has no transition.");
        public int SlideID => (int)Id.Id.Value;
        public int SlideIndex => owner?.SlideIndex ?? pres.slides.Ids.ToList().IndexOf(Id) + 1;
        public int SlideNumber => SlideIndex + ((PageSetup)pres.PageSetup).FirstSlideNumber - 1;
        public MsoTriState HasNotesPage => Util.Tri(owner == null && Sp.NotesSlidePart != null);
        public PP.Master Master => owner != null ? pres.NotesMaster : ((CustomLayout)CustomLayout).design.master;
        public PP.Comments Comments => comments ?? (comments = new Comments(this, null));

        public PP.SlideRange NotesPage
        {
            get
            {
                var notes = Sp.NotesSlidePart ?? throw Util.Com(Util.Fail, "The slide has no notes page.");
                return pres.W((notes, "range"), () => new SlideRange(pres, new[] { pres.W(notes, () => new Slide(pres, notes, this)) }));
            }
        }

        public PP.CustomLayout CustomLayout
        {
            get => (CustomLayout)pres.LayoutOf(Sp.SlideLayoutPart);
            set
            {
                var target = (SlideLayoutPart)((CustomLayout)value).Part;
                var old = Sp.SlideLayoutPart;
                if (old == target)
                    return;
                var id = Sp.GetIdOfPart(old);
                Sp.DeletePart(old);
                Sp.AddPart(target, id);
                pres.Dirty();
            }
        }

        public PP.Design Design
        {
            get => ((CustomLayout)CustomLayout).design;
            set
            {
                var layouts = ((Design)value).layouts.All;
                var type = (((CustomLayout)CustomLayout).RootEl as P.SlideLayout)?.Type?.InnerText;
                CustomLayout = layouts.FirstOrDefault(l => type != null && (l.RootEl as P.SlideLayout)?.Type?.InnerText == type) ?? layouts.First();
            }
        }

        public void Delete()
        {
            var id = Id;
            uint slideId = id.Id.Value;
            var rel = id.RelationshipId.Value;
            id.Remove();
            foreach (var e in pres.Root.Descendants<P14.SectionSlideIdListEntry>().Where(e => e.Id.Value == slideId).ToList())
                e.Remove();
            foreach (var e in pres.Root.Descendants<P.SlideListEntry>().Where(e => e.Id.Value == rel).ToList())
                e.Remove();
            pres.Part.DeletePart(rel);
            pres.Dirty();
        }

        /// <summary>Writes a blank PNG of the asked size (a missing size follows the slide's proportions at 96 dpi).</summary>
        public void Export(string FileName, string FilterName, int ScaleWidth = 0, int ScaleHeight = 0)
        {
            // Only the png filter is accepted here and the image is left blank; PowerPoint's
            // Slide.Export also takes other graphic filters such as jpg, gif or bmp, and it draws
            // the slide's content.
            if (!string.Equals(FilterName, "png", StringComparison.OrdinalIgnoreCase))
                throw Util.Arg($"Export filter {FilterName} is not supported here.");
            var setup = (PageSetup)pres.PageSetup;
            double w = setup.SlideWidth * 96 / 72, h = setup.SlideHeight * 96 / 72;
            int width = ScaleWidth > 0 ? ScaleWidth : ScaleHeight > 0 ? (int)Math.Round(ScaleHeight * w / h) : (int)Math.Round(w);
            int height = ScaleHeight > 0 ? ScaleHeight : (int)Math.Round(width * h / w);
            Render.WritePng(FileName, width, height);
        }
    }

    public class SlideRange : PP.SlideRange
    {
        readonly Presentation pres;
        readonly List<Slide> items;

        internal SlideRange(Presentation pres, IEnumerable<Slide> items)
        {
            this.pres = pres;
            this.items = items.ToList();
        }

        Slide Single => items.Count == 1 ? items[0] : throw Util.Com(Util.Fail, "This member can only be accessed for a single slide.");

        public int Count => items.Count;
        public PP.Slide this[object Index] => Util.Pick(items, Index, s => s.Name);
        public PP.Shapes Shapes => Single.Shapes;
        public PP.Hyperlinks Hyperlinks => Single.Hyperlinks;
        public Core.ThemeColorScheme ThemeColorScheme => Single.ThemeColorScheme;
        public int SlideIndex => Single.SlideIndex;

        public IEnumerator GetEnumerator() => items.GetEnumerator();

        public void Select() => (pres.window ?? throw Util.Com(Util.Fail, "The presentation has no window.")).sel.SelectSlides(items);
    }

    public class SlideShowTransition : PP.SlideShowTransition
    {
        const string P14Ns = "http://schemas.microsoft.com/office/powerpoint/2010/main";
        readonly Slide slide;

        internal SlideShowTransition(Slide slide) => this.slide = slide;

        P.Slide Sld => (P.Slide)slide.RootEl;

        /// <summary>p:transition elements and the mc:AlternateContent wrapping them; the first p:transition found is the one PowerPoint shows.</summary>
        List<OpenXmlElement> Elements => Sld.ChildElements.Where(e => e.LocalName == "transition" || e is AlternateContent && e.Descendants().Any(d => d.LocalName == "transition")).ToList();

        OpenXmlElement Effective => Elements.SelectMany(e => e.Descendants().Prepend(e)).FirstOrDefault(e => e.LocalName == "transition");

        public MsoTriState Hidden
        {
            get => Util.Tri(Sld.Show?.Value == false);
            set
            {
                Sld.Show = MsoTriState.msoTrue == value ? false : (BooleanValue)null;
                slide.pres.Dirty();
            }
        }

        public PP.PpEntryEffect EntryEffect
        {
            get
            {
                var effect = Effective?.ChildElements.FirstOrDefault(c => c.LocalName != "sndAc" && c.LocalName != "extLst");
                // Any effect other than cut or random reads back as ppEffectFade in this stub,
                // whereas PowerPoint reports the transition's own effect, such as a push or a
                // wipe.
                switch (effect?.LocalName)
                {
                    case null: return PP.PpEntryEffect.ppEffectNone;
                    case "cut": return PP.PpEntryEffect.ppEffectCut;
                    case "random": return PP.PpEntryEffect.ppEffectRandom;
                    default: return PP.PpEntryEffect.ppEffectFade;
                }
            }
            set
            {
                OpenXmlElement effect;
                switch (value)
                {
                    case PP.PpEntryEffect.ppEffectNone: effect = null; break;
                    case PP.PpEntryEffect.ppEffectCut: effect = new P.CutTransition(); break;
                    case PP.PpEntryEffect.ppEffectRandom: effect = new P.RandomTransition(); break;
                    case PP.PpEntryEffect.ppEffectFade: effect = new P.FadeTransition(); break;
                    // Only none, cut, random and fade can be set here; PowerPoint accepts its
                    // whole list of entry effects.
                    default: throw Util.Arg($"Entry effect {value} is not supported here.");
                }
                var old = Effective;
                string advTm = Util.Attr(old, "advTm"), advClick = Util.Attr(old, "advClick");
                foreach (var e in Elements)
                    e.Remove();
                if (effect != null || advTm != null || advClick != null)
                {
                    var t = new P.Transition();
                    if (advTm != null)
                        t.AdvanceAfterTime = advTm;
                    if (advClick != null)
                        t.AdvanceOnClick = advClick == "1" || advClick == "true";
                    if (effect != null)
                        t.Append(effect);
                    ((OpenXmlElement)Sld.GetFirstChild<P.ColorMapOverride>() ?? Sld.CommonSlideData).InsertAfterSelf(t);
                }
                slide.pres.Dirty();
            }
        }

        /// <summary>
        /// Duration, AdvanceOnTime and AdvanceTime can only be read in this stub; in PowerPoint all
        /// three can also be set.
        /// </summary>
        public float Duration
        {
            get
            {
                var t = Effective;
                if (t == null)
                    return 0;
                var dur = Util.Attr(t, "dur", P14Ns);
                if (dur != null)
                    return float.Parse(dur, CultureInfo.InvariantCulture) / 1000;
                var spd = Util.Attr(t, "spd");
                return spd == "slow" ? 1f : spd == "med" ? 0.75f : 0.5f;
            }
        }

        public MsoTriState AdvanceOnTime => Util.Tri(Util.Attr(Effective, "advTm") != null);

        public float AdvanceTime => float.Parse(Util.Attr(Effective, "advTm") ?? "0", CultureInfo.InvariantCulture) / 1000;
    }

    public class TimeLine : PP.TimeLine
    {
        internal readonly SlideBase owner;
        Sequence main;

        internal TimeLine(SlideBase owner) => this.owner = owner;

        internal P.Timing Timing => owner.RootEl?.GetFirstChild<P.Timing>();

        internal IEnumerable<P.SequenceTimeNode> Seqs(string type) =>
            Timing?.Descendants<P.SequenceTimeNode>().Where(s => s.CommonTimeNode?.NodeType?.InnerText == type) ?? Enumerable.Empty<P.SequenceTimeNode>();

        public PP.Sequence MainSequence => main ?? (main = new Sequence(this, () => Seqs("mainSeq").FirstOrDefault()));

        public PP.Sequences InteractiveSequences => new Sequences(Seqs("interactiveSeq").Select(s => owner.pres.W(s, () => new Sequence(this, () => s.Parent == null ? null : s))));

        /// <summary>Drops what an effect's removal leaves empty: grouping nodes, sequences, build entries and the timing itself.</summary>
        internal void Prune()
        {
            var timing = Timing;
            if (timing == null)
                return;
            for (bool changed = true; changed;)
            {
                var empty = timing.Descendants<P.CommonTimeNode>().FirstOrDefault(c => c.PresetClass == null && (c.Parent is P.ParallelTimeNode || c.Parent is P.SequenceTimeNode) && !(c.ChildTimeNodeList?.HasChildren ?? false));
                changed = empty != null;
                empty?.Parent.Remove();
            }
            if (!timing.Descendants<P.ParallelTimeNode>().Any())
            {
                timing.Remove();
                return;
            }
            var targets = new HashSet<string>(timing.Descendants<P.ShapeTarget>().Select(t => t.ShapeId?.Value));
            var builds = timing.BuildList;
            foreach (var b in builds?.ChildElements.Where(b => !targets.Contains(Util.Attr(b, "spid"))).ToList() ?? new List<OpenXmlElement>())
                b.Remove();
            if (builds != null && !builds.HasChildren)
                builds.Remove();
        }
    }

    public class Sequences : PP.Sequences
    {
        readonly List<Sequence> items;

        internal Sequences(IEnumerable<Sequence> items) => this.items = items.ToList();

        public int Count => items.Count;
        public PP.Sequence this[int Index] => Util.Pick(items, Index, null);
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class Sequence : PP.Sequence
    {
        readonly TimeLine timeLine;
        readonly Func<P.SequenceTimeNode> seq;

        internal Sequence(TimeLine timeLine, Func<P.SequenceTimeNode> seq)
        {
            this.timeLine = timeLine;
            this.seq = seq;
        }

        List<Effect> Effects => seq()?.Descendants<P.CommonTimeNode>().Where(c => c.PresetClass != null).Select(c => timeLine.owner.pres.W(c, () => new Effect(timeLine, c))).ToList() ?? new List<Effect>();

        public int Count => Effects.Count;
        public PP.Effect this[int Index] => Util.Pick(Effects, Index, null);
        public IEnumerator GetEnumerator() => Effects.GetEnumerator();
    }

    public class Effect : PP.Effect
    {
        readonly TimeLine timeLine;
        readonly P.CommonTimeNode node;

        internal Effect(TimeLine timeLine, P.CommonTimeNode node)
        {
            this.timeLine = timeLine;
            this.node = node;
        }

        public void Delete()
        {
            (node.Parent is P.ParallelTimeNode par ? par : (OpenXmlElement)node).Remove();
            timeLine.Prune();
            timeLine.owner.pres.Dirty();
        }
    }

    /// <summary>A slide's legacy (p:cm) and modern (p188:cm) comments, or the replies of a modern comment.</summary>
    public class Comments : PP.Comments
    {
        readonly Slide slide;
        readonly Comment parent;

        internal Comments(Slide slide, Comment parent)
        {
            this.slide = slide;
            this.parent = parent;
        }

        Presentation Pres => slide.pres;
        SlidePart Sp => (SlidePart)slide.Part;

        internal static IEnumerable<PowerPointCommentPart> ModernParts(SlidePart sp) => sp.GetPartsOfType<PowerPointCommentPart>();

        List<Comment> Items
        {
            get
            {
                if (parent != null && parent.modern)
                    return parent.element.Descendants().Where(e => e.LocalName == "reply").Select(e => Pres.W(e, () => new Comment(slide, e, parent.part, true))).ToList();
                var legacy = Sp.SlideCommentsPart;
                var items = legacy?.CommentList?.Elements<P.Comment>().Where(e => parent == null ? ParentCm(e) == null : IsReplyTo(e, parent.element))
                    .Select(e => Pres.W(e, () => new Comment(slide, e, legacy, false))) ?? Enumerable.Empty<Comment>();
                return parent != null ? items.ToList() : items.Concat(ModernParts(Sp).SelectMany(p => p.RootElement?.ChildElements.Where(e => e.LocalName == "cm").Select(e => Pres.W(e, () => new Comment(slide, e, p, true))) ?? Enumerable.Empty<Comment>())).ToList();
            }
        }

        /// <summary>A legacy reply's p15:parentCm, naming the author id and index of the comment it answers.</summary>
        static OpenXmlElement ParentCm(OpenXmlElement e) => e.Descendants().FirstOrDefault(d => d.LocalName == "parentCm");

        internal static bool IsReplyTo(OpenXmlElement e, OpenXmlElement comment) =>
            ParentCm(e) is OpenXmlElement cm && Util.Attr(cm, "authorId") == Util.Attr(comment, "authorId") && Util.Attr(cm, "idx") == Util.Attr(comment, "idx");

        public int Count => Items.Count;
        public PP.Comment this[int Index] => Util.Pick(Items, Index, null);
        public IEnumerator GetEnumerator() => Items.GetEnumerator();

        /// <summary>Adds a legacy comment; a deck that uses modern comments refuses it as PowerPoint does.</summary>
        public PP.Comment Add(float Left, float Top, string Author, string AuthorInitials, string Text)
        {
            var pp = Pres.Part;
            if (parent != null || pp.GetPartsOfType<PowerPointAuthorsPart>().Any() || Pres.slides.All.Any(s => ModernParts((SlidePart)s.Part).Any()))
                throw Util.Com(Util.Fail, "This presentation uses modern comments.");
            var authorsPart = pp.CommentAuthorsPart ?? pp.AddNewPart<CommentAuthorsPart>();
            var authors = authorsPart.CommentAuthorList ?? (authorsPart.CommentAuthorList = new P.CommentAuthorList());
            var author = authors.Elements<P.CommentAuthor>().FirstOrDefault(a => a.Name == Author && a.Initials == AuthorInitials);
            if (author == null)
            {
                uint id = authors.Elements<P.CommentAuthor>().Select(a => a.Id.Value + 1).DefaultIfEmpty(0u).Max();
                author = authors.AppendChild(new P.CommentAuthor { Id = id, Name = Author, Initials = AuthorInitials, LastIndex = 0, ColorIndex = id });
            }
            author.LastIndex = author.LastIndex.Value + 1;
            var part = Sp.SlideCommentsPart ?? Sp.AddNewPart<SlideCommentsPart>();
            var list = part.CommentList ?? (part.CommentList = new P.CommentList());
            var cm = list.AppendChild(new P.Comment(new P.Position { X = (long)(Left * 8), Y = (long)(Top * 8) }, new P.Text(Text))
            {
                AuthorId = author.Id.Value,
                DateTime = System.DateTime.Now,
                Index = author.LastIndex.Value
            });
            Pres.Dirty();
            return Pres.W(cm, () => new Comment(slide, cm, part, false));
        }
    }

    public class Comment : PP.Comment
    {
        readonly Slide slide;
        internal readonly OpenXmlElement element;
        internal readonly OpenXmlPart part;
        internal readonly bool modern;

        internal Comment(Slide slide, OpenXmlElement element, OpenXmlPart part, bool modern)
        {
            this.slide = slide;
            this.element = element;
            this.part = part;
            this.modern = modern;
        }

        public string Author
        {
            get
            {
                var id = Util.Attr(element, "authorId");
                var pp = slide.pres.Part;
                var authors = modern ? pp.GetPartsOfType<PowerPointAuthorsPart>().FirstOrDefault()?.RootElement : pp.CommentAuthorsPart?.CommentAuthorList;
                return Util.Attr(authors?.ChildElements.FirstOrDefault(a => Util.Attr(a, "id") == id), "name") ?? "";
            }
        }

        public string Text => modern
            ? string.Join("\r", element.ChildElements.FirstOrDefault(e => e.LocalName == "txBody")?.Elements<A.Paragraph>().Select(p => p.InnerText) ?? new string[0])
            : ((P.Comment)element).Text?.Text ?? "";

        /// <summary>A legacy comment's time as stored (local to where it was written); a modern comment's, stored in UTC, in local time.</summary>
        public System.DateTime DateTime
        {
            get
            {
                var dt = Util.Attr(element, modern ? "created" : "dt");
                return dt == null ? default : System.DateTime.Parse(dt, CultureInfo.InvariantCulture, modern ? DateTimeStyles.AssumeUniversal : DateTimeStyles.RoundtripKind);
            }
        }

        /// <summary>Minutes to add to a legacy comment's local time for UTC, from its p15:threadingInfo.</summary>
        public int TimeZoneBias => modern ? throw Util.Com(Util.NoSelection, "TimeZoneBias is not available for modern comments.")
            : int.TryParse(Util.Attr(element.Descendants().FirstOrDefault(d => d.LocalName == "threadingInfo"), "timeZoneBias"), out var bias) ? bias : 0;

        public PP.Comments Replies => slide.pres.W((element, "replies"), () => new Comments(slide, this));

        /// <summary>Deletes the comment with its replies.</summary>
        public void Delete()
        {
            foreach (var reply in element.Parent.ChildElements.Where(e => !modern && Comments.IsReplyTo(e, element)).ToList())
                reply.Remove();
            element.Remove();
            if (part.RootElement != null && !part.RootElement.ChildElements.Any(e => e.LocalName == "cm"))
                ((SlidePart)slide.Part).DeletePart(part);
            slide.pres.Dirty();
        }
    }

    public class Hyperlinks : PP.Hyperlinks
    {
        readonly SlideBase slide;

        internal Hyperlinks(SlideBase slide) => this.slide = slide;

        List<Hyperlink> Items => ((Shapes)slide.Shapes).Flat.SelectMany(s => s.Inner.Descendants()
                .Where(e => (e is A.HyperlinkOnClick || e is A.HyperlinkOnHover) && !string.IsNullOrEmpty(Util.Attr(e, "id", Util.RelNs))
                    && e.Ancestors().First(Shape.IsShape) == s.Inner)
                .Select(e => slide.pres.W(e, () => new Hyperlink(s, e)))).ToList();

        public int Count => Items.Count;
        public PP.Hyperlink this[int Index] => Util.Pick(Items, Index, null);
        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public class Hyperlink : PP.Hyperlink
    {
        readonly Shape shape;
        readonly OpenXmlElement element;

        internal Hyperlink(Shape shape, OpenXmlElement element)
        {
            this.shape = shape;
            this.element = element;
        }

        string Id => Util.Attr(element, "id", Util.RelNs);

        /// <summary>The target of the external relationship (a file's as its path); setting it rewrites the target (under a new id if another link shares it).</summary>
        public string Address
        {
            get
            {
                var rel = shape.owner.Part.HyperlinkRelationships.FirstOrDefault(r => r.Id == Id);
                return rel == null || !rel.IsExternal ? "" : rel.Uri.IsAbsoluteUri && rel.Uri.IsFile ? rel.Uri.LocalPath : rel.Uri.OriginalString;
            }
            set
            {
                var part = shape.owner.Part;
                var id = Id;
                var uri = new Uri(value, UriKind.RelativeOrAbsolute);
                if (Util.RelIds(part.RootElement).Count(i => i == id) > 1)
                    element.SetAttribute(new OpenXmlAttribute("r", "id", Util.RelNs, part.AddHyperlinkRelationship(uri, true).Id));
                else
                {
                    if (part.HyperlinkRelationships.Any(r => r.Id == id))
                        part.DeleteReferenceRelationship(id);
                    part.AddHyperlinkRelationship(uri, true, id);
                }
                shape.pres.Dirty();
            }
        }

        /// <summary>Text hyperlinks hang under the shape's text range, shape hyperlinks under the shape.</summary>
        public dynamic Parent => element.Ancestors<A.Paragraph>().Any() ? ((TextFrame)shape.TextFrame).TextRange : (object)shape;

        public void Delete()
        {
            var id = Id;
            var part = shape.owner.Part;
            element.Remove();
            if (!Util.RelIds(part.RootElement).Contains(id) && part.HyperlinkRelationships.Any(r => r.Id == id))
                part.DeleteReferenceRelationship(id);
            shape.pres.Dirty();
        }
    }
}
