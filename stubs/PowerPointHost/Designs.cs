// Stand-in for the PowerPoint design types over the master, layout and theme parts: designs, masters, custom layouts and theme colours.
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
using PP = Microsoft.Office.Interop.PowerPoint;

namespace PowerPointHost
{
    public class Designs : PP.Designs
    {
        readonly Presentation pres;

        internal Designs(Presentation pres) => this.pres = pres;

        internal IEnumerable<P.SlideMasterId> Ids => pres.Root.SlideMasterIdList?.Elements<P.SlideMasterId>() ?? Enumerable.Empty<P.SlideMasterId>();

        internal List<Design> All => Ids.Select(i => Of((SlideMasterPart)pres.Part.GetPartById(i.RelationshipId))).ToList();

        internal Design Of(SlideMasterPart part) => pres.W(part, () => new Design(pres, part));

        public int Count => Ids.Count();

        public PP.Design this[object Index] => Util.Pick(All, Index, d => d.Name);

        public IEnumerator GetEnumerator() => All.GetEnumerator();
    }

    public class Design : PP.Design
    {
        readonly Presentation pres;
        internal readonly SlideMasterPart part;
        internal readonly Master master;
        internal readonly CustomLayouts layouts;

        internal Design(Presentation pres, SlideMasterPart part)
        {
            this.pres = pres;
            this.part = part;
            master = new Master(pres, this, () => part);
            layouts = new CustomLayouts(pres, this);
        }

        P.SlideMasterId Id => pres.designs.Ids.FirstOrDefault(i => pres.Part.GetPartById(i.RelationshipId) == part) ?? throw Util.Com(Util.Fail, "The design has been deleted.");

        public int Index => pres.designs.Ids.ToList().IndexOf(Id) + 1;

        /// <summary>The theme's name (what the add-in's file model calls the master's name); setting it renames the master too.</summary>
        public string Name
        {
            get => part.ThemePart?.Theme?.Name?.Value ?? master.Name;
            set
            {
                if (part.ThemePart?.Theme != null)
                    part.ThemePart.Theme.Name = value;
                if (master.Csd != null)
                    master.Csd.Name = value;
                pres.Dirty();
            }
        }

        public MsoTriState Preserved => Util.Tri(part.SlideMaster.Preserve?.Value == true);

        public PP.Master SlideMaster => master;

        /// <summary>Removes the master with its layouts and theme; a design still used by slides, or the last one, is refused.</summary>
        public void Delete()
        {
            var id = Id;
            if (pres.designs.Count == 1)
                throw Util.Com(Util.Fail, "The last design can't be deleted.");
            if (pres.slides.All.Any(s => ((CustomLayout)s.CustomLayout).design == this))
                throw Util.Com(Util.Fail, "The design is used by slides.");
            var theme = part.ThemePart;
            id.Remove();
            if (theme != null && pres.Part.ThemePart == theme)
            {
                var rel = pres.Part.GetIdOfPart(theme);
                pres.Part.DeletePart(theme);
                pres.Part.AddPart(pres.designs.All.First().part.ThemePart, rel);
            }
            pres.Part.DeletePart(part);
            pres.Dirty();
        }
    }

    public class Master : SlideBase, PP.Master
    {
        readonly Design design;

        internal Master(Presentation pres, Design design, Func<OpenXmlPart> part) : base(pres, part) => this.design = design;

        internal override SlideBase Up => null;

        /// <summary>A missing notes or handout master shows the first design's theme, as PowerPoint would create it.</summary>
        internal override ThemePart ThemePart =>
            (Part as SlideMasterPart)?.ThemePart ?? (Part as NotesMasterPart)?.ThemePart ?? (Part as HandoutMasterPart)?.ThemePart ?? pres.designs.All.FirstOrDefault()?.part.ThemePart;

        public PP.CustomLayouts CustomLayouts => design?.layouts ?? throw Util.Com(Util.Fail, "Only a slide master has custom layouts.");

        public PP.Design Design => design;

        public Core.OfficeTheme Theme => pres.W((this, "theme"), () => new OfficeTheme(this));
    }

    public class CustomLayouts : PP.CustomLayouts
    {
        readonly Presentation pres;
        readonly Design design;

        internal CustomLayouts(Presentation pres, Design design)
        {
            this.pres = pres;
            this.design = design;
        }

        P.SlideLayoutIdList IdList => design.part.SlideMaster.SlideLayoutIdList;

        internal IEnumerable<P.SlideLayoutId> Ids => IdList?.Elements<P.SlideLayoutId>() ?? Enumerable.Empty<P.SlideLayoutId>();

        internal List<CustomLayout> All => Ids.Select(i => (CustomLayout)pres.LayoutOf((SlideLayoutPart)design.part.GetPartById(i.RelationshipId))).ToList();

        public int Count => Ids.Count();

        public PP.CustomLayout this[int Index] => Util.Pick(All, Index, null);

        public IEnumerator GetEnumerator() => All.GetEnumerator();

        /// <summary>Copies the layout last Copy()'d into this master, sharing (or, across files, copying) its related parts, under a name made unique as PowerPoint does ("1_Title Slide").</summary>
        public PP.CustomLayout Paste()
        {
            // Takes no Index: the pasted layout always goes last in the master's list, whereas
            // PowerPoint's Paste accepts a position.
            var source = pres.app.copiedLayout ?? throw Util.Com(Util.Fail, "Nothing has been copied.");
            var from = source.Part ?? throw Util.Com(Util.Fail, "The copied layout is gone.");
            var part = design.part.AddNewPart<SlideLayoutPart>();
            Blank.Feed(part, from.RootElement.OuterXml);
            foreach (var rel in from.Parts)
            {
                if (rel.OpenXmlPart is SlideMasterPart)
                    part.AddPart(design.part, rel.RelationshipId);
                else
                    part.AddPart(rel.OpenXmlPart, rel.RelationshipId);
            }
            foreach (var rel in from.ExternalRelationships)
                part.AddExternalRelationship(rel.RelationshipType, rel.Uri, rel.Id);
            foreach (var rel in from.HyperlinkRelationships)
                part.AddHyperlinkRelationship(rel.Uri, rel.IsExternal, rel.Id);
            var layout = (CustomLayout)pres.LayoutOf(part);
            var names = new HashSet<string>(All.Where(l => l != layout).Select(l => l.Name));
            var name = layout.Name;
            for (int n = 1; names.Contains(name); n++)
                name = n + "_" + layout.Name;
            layout.Csd.Name = name;
            uint id = pres.designs.All.SelectMany(d => d.layouts.Ids.Select(i => i.Id.Value)).Concat(pres.designs.Ids.Select(i => i.Id.Value)).Max() + 1;
            var list = IdList ?? (design.part.SlideMaster.SlideLayoutIdList = new P.SlideLayoutIdList());
            var entry = new P.SlideLayoutId { Id = id, RelationshipId = design.part.GetIdOfPart(part) };
            list.Append(entry);
            pres.Dirty();
            return layout;
        }
    }

    public class CustomLayout : SlideBase, PP.CustomLayout
    {
        internal CustomLayout(Presentation pres, SlideLayoutPart part) : base(pres, () => part)
        {
        }

        internal Design design => pres.designs.Of(((SlideLayoutPart)Part).SlideMasterPart);

        internal override SlideBase Up => design.master;

        public int Index => design.layouts.All.IndexOf(this) + 1;

        public new string Name
        {
            get => base.Name;
            set
            {
                Csd.Name = value;
                pres.Dirty();
            }
        }

        public PP.Design Design => design;

        /// <summary>
        /// Only remembers the layout on the application, where PowerPoint puts a copy on the
        /// clipboard; nothing is there for other programs to paste, and a later Paste takes the
        /// layout as it is by then, with any edits made after Copy.
        /// </summary>
        public void Copy() => pres.app.copiedLayout = this;

        public void Select() => (pres.window ?? throw Util.Com(Util.Fail, "The presentation has no window.")).sel.SelectMasterItem(this);

        /// <summary>Removes an unused layout from its master; one that slides use is refused.</summary>
        public void Delete()
        {
            if (pres.slides.All.Any(s => s.CustomLayout == this))
                throw Util.Com(Util.Fail, "The layout is used by slides.");
            var master = design.part;
            var rel = master.GetIdOfPart(Part);
            master.SlideMaster.SlideLayoutIdList.Elements<P.SlideLayoutId>().First(i => i.RelationshipId == rel).Remove();
            master.DeletePart(rel);
            pres.Dirty();
        }
    }

    public class OfficeTheme : Core.OfficeTheme
    {
        readonly SlideBase master;

        internal OfficeTheme(SlideBase master) => this.master = master;

        public Core.ThemeColorScheme ThemeColorScheme
        {
            get
            {
                var scheme = master.ThemePart?.Theme?.ThemeElements?.ColorScheme ?? throw Util.Com(Util.Fail, "No theme.");
                return master.pres.W(scheme, () => new ThemeColorScheme(scheme));
            }
        }
    }

    public class ThemeColorScheme : Core.ThemeColorScheme
    {
        readonly A.ColorScheme scheme;

        internal ThemeColorScheme(A.ColorScheme scheme) => this.scheme = scheme;

        /// <summary>dk1, lt1, dk2, lt2, accent1-6, hlink, folHlink, in the schema's order.</summary>
        public Core.ThemeColor Colors(MsoThemeColorSchemeIndex Index)
        {
            var slot = scheme.ChildElements.Where(c => !(c is A.ExtensionList)).ElementAtOrDefault((int)Index - 1) ?? throw Util.Arg($"No theme colour {Index}.");
            return new ThemeColor(ThemeColor.Bgr(slot.FirstChild));
        }
    }

    public class ThemeColor : Core.ThemeColor
    {
        internal ThemeColor(int rgb) => RGB = rgb;

        /// <summary>In BGR order, as Office's RGB values are.</summary>
        public int RGB { get; }

        /// <summary>An a:srgbClr's value or an a:sysClr's last colour, in BGR order.</summary>
        internal static int Bgr(OpenXmlElement color)
        {
            var hex = Util.Attr(color, color?.LocalName == "sysClr" ? "lastClr" : "val");
            // A slot in another colour form, such as a:scrgbClr or a:prstClr, or one with a
            // malformed value reads as 0 (black) here, where PowerPoint gives that colour.
            if (hex == null || hex.Length != 6 || !int.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var rgb))
                return 0;
            return ((rgb >> 16) & 0xFF) | (rgb & 0xFF00) | ((rgb & 0xFF) << 16);
        }
    }
}
