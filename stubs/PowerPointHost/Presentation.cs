// Stand-in for the PowerPoint presentation object over a .pptx held in memory, with its page setup, sections, recent colours, tags and document properties.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.Office.Core;
using A = DocumentFormat.OpenXml.Drawing;
using Core = Microsoft.Office.Core;
using CP = DocumentFormat.OpenXml.CustomProperties;
using P = DocumentFormat.OpenXml.Presentation;
using P14 = DocumentFormat.OpenXml.Office2010.PowerPoint;
using PP = Microsoft.Office.Interop.PowerPoint;
using VT = DocumentFormat.OpenXml.VariantTypes;

namespace PowerPointHost
{
    public class Presentation : PP.Presentation
    {
        internal readonly Application app;
        readonly string name;
        readonly Dictionary<object, object> cache = new Dictionary<object, object>();
        string path;
        bool readOnly, saved = true;
        MemoryStream ms;
        PresentationDocument doc;
        internal DocumentWindow window;
        internal readonly Slides slides;
        internal readonly Designs designs;

        internal Presentation(Application app, byte[] bytes, string path, bool readOnly, string untitledName)
        {
            this.app = app;
            this.path = path;
            this.readOnly = readOnly;
            name = untitledName;
            ms = new MemoryStream();
            ms.Write(bytes, 0, bytes.Length);
            ms.Position = 0;
            try
            {
                doc = PresentationDocument.Open(ms, true, new OpenSettings { AutoSave = false });
                _ = doc.PresentationPart.Presentation;
                // PowerPoint keeps the core properties in docProps/core.xml. Lacking it, System.IO.Packaging would save them in a
                // part of its own (/package/services/metadata/core-properties/*.psmdcp): the deck is opened again with an empty one.
                if (doc.CoreFilePropertiesPart == null)
                {
                    using (var writer = new StreamWriter(doc.AddCoreFilePropertiesPart().GetStream()))
                        writer.Write("<cp:coreProperties xmlns:cp=\"http://schemas.openxmlformats.org/package/2006/metadata/core-properties\"/>");
                    doc.Save();
                    doc.Dispose();
                    doc = PresentationDocument.Open(ms, true, new OpenSettings { AutoSave = false });
                }
            }
            catch (Exception e)
            {
                throw Util.Com(Util.Fail, $"PowerPoint can't read {path ?? name}: {e.Message}");
            }
            slides = new Slides(this);
            designs = new Designs(this);
        }

        /// <summary>One wrapper per part or element, so the same part always comes back as the same object.</summary>
        internal T W<T>(object key, Func<T> make) where T : class
        {
            if (!cache.TryGetValue(key, out var o))
                cache[key] = o = make();
            return (T)o;
        }

        internal PresentationPart Part => doc?.PresentationPart ?? throw Util.Com(Util.Fail, "The presentation has been closed.");
        internal P.Presentation Root => Part.Presentation;
        internal void Dirty() => saved = false;

        internal Shape ShapeOf(SlideBase owner, OpenXmlElement e) => W(e, () => new Shape(owner, e));

        internal SlideBase LayoutOf(SlideLayoutPart p) => p == null ? null : W(p, () => new CustomLayout(this, p));

        public PP.Application Application => app;
        public PP.Slides Slides => slides;
        public PP.Designs Designs => designs;
        public PP.Master SlideMaster => designs.All.First().master;
        public PP.Master NotesMaster => W("notesMaster", () => new Master(this, null, () => Part.NotesMasterPart));
        public PP.Master HandoutMaster => W("handoutMaster", () => new Master(this, null, () => Part.HandoutMasterPart));
        public PP.PageSetup PageSetup => W("pageSetup", () => new PageSetup(this));
        public PP.SectionProperties SectionProperties => W("sections", () => new SectionProperties(this));
        public PP.ExtraColors ExtraColors => W("extraColors", () => new ExtraColors(this));
        /// <summary>
        /// At most one window is returned here, the one held in window, whereas PowerPoint can show
        /// a presentation in several windows at once through NewWindow.
        /// </summary>
        public PP.DocumentWindows Windows => W("windows", () => new DocumentWindows(() => window == null ? new List<DocumentWindow>() : new List<DocumentWindow> { window }));
        public PP.Tags Tags => W("tags", () => new Tags(this));
        public dynamic BuiltInDocumentProperties => W("builtIn", () => new DocumentProperties(this));
        public dynamic CustomDocumentProperties => W("custom", () => new CustomDocumentProperties(this));

        public MsoTriState ReadOnly => Util.Tri(readOnly);
        public string FullName => path ?? name;
        public string Name => path == null ? name : System.IO.Path.GetFileName(path);
        public string Path => path == null ? "" : System.IO.Path.GetDirectoryName(path);

        /// <summary>Set when opening with a password to modify, which PowerPoint offers to open read-only.</summary>
        public bool ReadOnlyRecommended => Root.ModificationVerifier != null;

        public MsoTriState Saved
        {
            get => Util.Tri(saved);
            set => saved = MsoTriState.msoFalse != value;
        }

        public bool Final
        {
            get => ((CustomDocumentProperties)CustomDocumentProperties).Find("_MarkAsFinal")?.Value is bool b && b;
            set
            {
                var props = (CustomDocumentProperties)CustomDocumentProperties;
                if (value)
                    props.Set("_MarkAsFinal", true);
                else
                    props.Find("_MarkAsFinal")?.Delete();
                Dirty();
            }
        }

        public MsoLanguageID DefaultLanguageID
        {
            get
            {
                var style = Root.DefaultTextStyle;
                var lang = style?.DefaultParagraphProperties?.GetFirstChild<A.DefaultRunProperties>()?.Language?.Value ?? style?.Level1ParagraphProperties?.GetFirstChild<A.DefaultRunProperties>()?.Language?.Value;
                try
                {
                    return (MsoLanguageID)CultureInfo.GetCultureInfo(lang ?? "en-US").LCID;
                }
                catch (CultureNotFoundException)
                {
                    return (MsoLanguageID)1033;
                }
            }
            set
            {
                var style = Root.DefaultTextStyle ?? (Root.DefaultTextStyle = new P.DefaultTextStyle());
                var ppr = style.DefaultParagraphProperties ?? (style.DefaultParagraphProperties = new A.DefaultParagraphProperties());
                var rpr = ppr.GetFirstChild<A.DefaultRunProperties>() ?? ppr.AppendChild(new A.DefaultRunProperties());
                rpr.Language = CultureInfo.GetCultureInfo((int)value).Name;
                Dirty();
            }
        }

        internal byte[] Snapshot()
        {
            // PowerPoint names itself as the program that saved the file (docProps/app.xml).
            var props = (doc.ExtendedFilePropertiesPart ?? doc.AddExtendedFilePropertiesPart()).Properties ?? (doc.ExtendedFilePropertiesPart.Properties = new DocumentFormat.OpenXml.ExtendedProperties.Properties());
            props.Application = new DocumentFormat.OpenXml.ExtendedProperties.Application("Microsoft Office PowerPoint");
            props.ApplicationVersion = new DocumentFormat.OpenXml.ExtendedProperties.ApplicationVersion("16.0000");
            // PowerPoint writes only the pictures still in use: one whose last use was replaced in the file is dropped.
            foreach (var part in doc.GetAllParts().Where(p => p.Parts.Any(r => r.OpenXmlPart is ImagePart) && p.RootElement != null).ToList())
                foreach (var id in part.Parts.Where(r => r.OpenXmlPart is ImagePart).Select(r => r.RelationshipId).Except(Util.RelIds(part.RootElement)).ToList())
                    part.DeletePart(id);
            doc.Save();
            return ms.ToArray();
        }

        public void Save()
        {
            if (path == null)
                throw Util.Com(Util.Fail, "The presentation has never been saved: use SaveAs.");
            if (readOnly)
                throw Util.Com(Util.Fail, $"{Name} is read-only and can't be saved under this name.");
            if (Root.EmbedTrueTypeFonts?.Value == true)
                EmbedFonts(Part, MsoTriState.msoTrue);
            File.WriteAllBytes(path, Snapshot());
            saved = true;
            app.RaiseSave(this);
        }

        public void SaveAs(string FileName, PP.PpSaveAsFileType FileFormat = PP.PpSaveAsFileType.ppSaveAsDefault, MsoTriState EmbedTrueTypeFonts = MsoTriState.msoTriStateMixed)
        {
            // Only the default and the Open XML presentation formats are accepted here, and any
            // other format throws, whereas PowerPoint's SaveAs also writes formats such as .ppt,
            // PDF and pictures.
            CheckFormat(FileFormat);
            if (EmbedFonts(Part, EmbedTrueTypeFonts))
                Dirty();
            var target = System.IO.Path.GetFullPath(FileName);
            File.WriteAllBytes(target, Snapshot());
            path = target;
            readOnly = false;
            saved = true;
            app.RaiseSave(this);
        }

        public void SaveCopyAs(string FileName, PP.PpSaveAsFileType FileFormat = PP.PpSaveAsFileType.ppSaveAsDefault, MsoTriState EmbedTrueTypeFonts = MsoTriState.msoTriStateMixed)
        {
            CheckFormat(FileFormat);
            var bytes = Snapshot();
            if (MsoTriState.msoTriStateMixed != EmbedTrueTypeFonts)
            {
                using (var copy = new MemoryStream())
                {
                    copy.Write(bytes, 0, bytes.Length);
                    using (var d = PresentationDocument.Open(copy, true))
                        EmbedFonts(d.PresentationPart, EmbedTrueTypeFonts);
                    bytes = copy.ToArray();
                }
            }
            File.WriteAllBytes(System.IO.Path.GetFullPath(FileName), bytes);
        }

        static void CheckFormat(PP.PpSaveAsFileType format)
        {
            if (PP.PpSaveAsFileType.ppSaveAsDefault != format && PP.PpSaveAsFileType.ppSaveAsOpenXMLPresentation != format)
                throw Util.Arg($"Saving as format {format} is not supported here.");
        }

        /// <summary>msoTrue embeds the fonts in use afresh (see FontEmbedding), msoFalse removes them; returns whether anything changed.</summary>
        static bool EmbedFonts(PresentationPart part, MsoTriState embed)
        {
            if (MsoTriState.msoTriStateMixed == embed)
                return false;
            var root = part.Presentation;
            root.EmbedTrueTypeFonts = MsoTriState.msoTrue == embed ? true : (BooleanValue)null;
            var list = root.EmbeddedFontList;
            if (list != null)
            {
                foreach (var id in Util.RelIds(list).Distinct().ToList())
                    part.DeletePart(id);
                list.Remove();
            }
            if (MsoTriState.msoTrue == embed)
                root.EmbeddedFontList = FontEmbedding.Embed(part);
            return true;
        }

        public void Close()
        {
            if (doc == null)
                return;
            app.RaiseClose(this);
            if (window != null)
                app.RemoveWindow(window);
            window = null;
            app.presentations.list.Remove(this);
            doc.Dispose();
            ms.Dispose();
            doc = null;
            cache.Clear();
        }

        public void ExportAsFixedFormat(string Path, PP.PpFixedFormatType FixedFormatType, PP.PpFixedFormatIntent Intent = PP.PpFixedFormatIntent.ppFixedFormatIntentScreen, MsoTriState FrameSlides = MsoTriState.msoFalse, PP.PpPrintHandoutOrder HandoutOrder = PP.PpPrintHandoutOrder.ppPrintHandoutVerticalFirst, PP.PpPrintOutputType OutputType = PP.PpPrintOutputType.ppPrintOutputSlides, MsoTriState PrintHiddenSlides = MsoTriState.msoFalse, PP.PrintRange PrintRange = null, PP.PpPrintRangeType RangeType = PP.PpPrintRangeType.ppPrintAll, string SlideShowName = "", bool IncludeDocProperties = false, bool KeepIRMSettings = true, bool DocStructureTags = true, bool BitmapMissingFonts = true, bool UseISO19005_1 = false, object ExternalExporter = null)
        {
            // XPS throws here, whereas PowerPoint's ExportAsFixedFormat writes both PDF and XPS.
            if (PP.PpFixedFormatType.ppFixedFormatTypePDF != FixedFormatType)
                throw Util.Arg($"Fixed format {FixedFormatType} is not supported here.");
            IEnumerable<Slide> pages;
            if (PP.PpPrintRangeType.ppPrintSelection == RangeType && window != null)
                pages = window.sel.Slides;
            else if (PP.PpPrintRangeType.ppPrintCurrent == RangeType && window != null)
                pages = new[] { window.view.CurrentSlide };
            else
                pages = slides.All.Where(s => MsoTriState.msoTrue == PrintHiddenSlides || MsoTriState.msoTrue != s.Transition.Hidden);
            var setup = (PageSetup)PageSetup;
            // Only the page count and the slide size reach the output here, so Intent,
            // FrameSlides, HandoutOrder, OutputType, PrintRange, SlideShowName and the remaining
            // flags have no effect, unlike in PowerPoint. A ppPrintSlideRange or
            // ppPrintNamedSlideShow range falls through to every slide that is not hidden.
            Render.WritePdf(System.IO.Path.GetFullPath(Path), pages.Count(s => s != null), setup.SlideWidth, setup.SlideHeight);
        }
    }

    /// <summary>
    /// Width, height and first slide number are read-only here, whereas PowerPoint lets SlideWidth,
    /// SlideHeight and FirstSlideNumber be set.
    /// </summary>
    public class PageSetup : PP.PageSetup
    {
        readonly Presentation pres;

        internal PageSetup(Presentation pres) => this.pres = pres;

        public float SlideWidth => (pres.Root.SlideSize?.Cx?.Value ?? 9144000) / 12700f;
        public float SlideHeight => (pres.Root.SlideSize?.Cy?.Value ?? 6858000) / 12700f;
        public int FirstSlideNumber => pres.Root.FirstSlideNum?.Value ?? 1;
    }

    /// <summary>
    /// Sections can only be read and deleted here, whereas PowerPoint's SectionProperties also
    /// adds, renames and moves sections.
    /// </summary>
    public class SectionProperties : PP.SectionProperties
    {
        readonly Presentation pres;

        internal SectionProperties(Presentation pres) => this.pres = pres;

        List<P14.Section> Sections => pres.Root.Descendants<P14.SectionList>().FirstOrDefault()?.Elements<P14.Section>().ToList() ?? new List<P14.Section>();

        P14.Section At(int i) => i >= 1 && i <= Sections.Count ? Sections[i - 1] : throw Util.Arg($"Section index {i} is out of range.");

        static List<P14.SectionSlideIdListEntry> Entries(P14.Section s) => s.SectionSlideIdList?.Elements<P14.SectionSlideIdListEntry>().ToList() ?? new List<P14.SectionSlideIdListEntry>();

        public int Count => Sections.Count;
        public string Name(int sectionIndex) => At(sectionIndex).Name;
        public string SectionID(int sectionIndex) => At(sectionIndex).Id;
        public int SlidesCount(int sectionIndex) => Entries(At(sectionIndex)).Count;

        public int FirstSlide(int sectionIndex)
        {
            var first = Entries(At(sectionIndex)).FirstOrDefault();
            return first == null ? -1 : pres.slides.All.FindIndex(s => s.SlideID == (int)first.Id.Value) + 1;
        }

        /// <summary>Removes the section; its slides are deleted too, or else join the section before (or after) it.</summary>
        public void Delete(int sectionIndex, bool deleteSlides)
        {
            var section = At(sectionIndex);
            var entries = Entries(section);
            if (deleteSlides)
            {
                foreach (var e in entries)
                    pres.slides.All.FirstOrDefault(s => s.SlideID == (int)e.Id.Value)?.Delete();
            }
            else if (entries.Count > 0)
            {
                var all = Sections;
                var into = sectionIndex > 1 ? all[sectionIndex - 2] : all.ElementAtOrDefault(1);
                if (into != null)
                {
                    var list = into.SectionSlideIdList ?? (into.SectionSlideIdList = new P14.SectionSlideIdList());
                    foreach (var e in entries)
                    {
                        e.Remove();
                        if (sectionIndex > 1)
                            list.Append(e);
                        else
                            list.InsertAt(e, entries.IndexOf(e));
                    }
                }
            }
            var sectionList = section.Parent;
            section.Remove();
            if (!sectionList.HasChildren)
                sectionList.Parent.Remove();
            pres.Dirty();
        }
    }

    public class ExtraColors : PP.ExtraColors
    {
        readonly Presentation pres;

        internal ExtraColors(Presentation pres) => this.pres = pres;

        P.ColorMostRecentlyUsed Mru => pres.Part.PresentationPropertiesPart?.PresentationProperties?.ColorMostRecentlyUsed;

        List<object> Values => Mru?.ChildElements.Select(c => (object)ThemeColor.Bgr(c)).ToList() ?? new List<object>();

        public int Count => Values.Count;

        public int this[int Index] => (int)Values[Index - 1];

        public IEnumerator GetEnumerator() => Values.GetEnumerator();

        public void Clear()
        {
            Mru?.Remove();
            pres.Dirty();
        }
    }

    /// <summary>
    /// Tags can only be added and deleted here, whereas PowerPoint's Tags also reads them back
    /// through Count, Name, Value and Item.
    /// </summary>
    public class Tags : PP.Tags
    {
        readonly Presentation pres;

        internal Tags(Presentation pres) => this.pres = pres;

        P.TagList List(bool create)
        {
            var list = pres.Part.GetPartsOfType<UserDefinedTagsPart>().Select(p => p.TagList).FirstOrDefault();
            if (list != null || !create)
                return list;
            if (MsoTriState.msoTrue == pres.ReadOnly)
                throw Util.Com(Util.Fail, "The presentation is read-only.");
            var part = pres.Part.AddNewPart<UserDefinedTagsPart>();
            part.TagList = list = new P.TagList();
            var data = pres.Root.CustomerDataList ?? (pres.Root.CustomerDataList = new P.CustomerDataList());
            data.Append(new P.CustomerDataTags { Id = pres.Part.GetIdOfPart(part) });
            return list;
        }

        public void Add(string Name, string Value)
        {
            if (MsoTriState.msoTrue == pres.ReadOnly)
                throw Util.Com(Util.Fail, "The presentation is read-only.");
            var list = List(true);
            var name = Name.ToUpperInvariant();
            list.Elements<P.Tag>().FirstOrDefault(t => t.Name == name)?.Remove();
            list.Append(new P.Tag { Name = name, Val = Value });
            pres.Dirty();
        }

        public void Delete(string Name)
        {
            var name = Name.ToUpperInvariant();
            List(false)?.Elements<P.Tag>().FirstOrDefault(t => t.Name == name)?.Remove();
            pres.Dirty();
        }
    }

    /// <summary>The built-in properties by PowerPoint's index, over docProps/core.xml and docProps/app.xml.</summary>
    public class DocumentProperties : Core.DocumentProperties
    {
        static readonly (int index, string name)[] names =
        {
            (1, "Title"), (2, "Subject"), (3, "Author"), (4, "Keywords"), (5, "Comments"), (7, "Last author"),
            (18, "Category"), (20, "Manager"), (21, "Company"), (29, "Hyperlink base"), (32, "Content status")
        };
        readonly Presentation pres;
        readonly Dictionary<int, DocumentProperty> items = new Dictionary<int, DocumentProperty>();

        internal DocumentProperties(Presentation pres) => this.pres = pres;

        /// <summary>
        /// Only the 11 properties in names exist here, and any other index throws. PowerPoint's
        /// built-in collection also holds others, such as the template, the creation date and the
        /// number of slides.
        /// </summary>
        public int Count => names.Length;

        public Core.DocumentProperty this[int Index]
        {
            get
            {
                var entry = names.FirstOrDefault(n => n.index == Index);
                if (entry.name == null)
                    throw Util.Arg($"No built-in document property {Index} here.");
                if (!items.TryGetValue(entry.index, out var prop))
                    items[entry.index] = prop = new DocumentProperty(pres, entry.name, () => Get(entry.index), v => Set(entry.index, v), null);
                return prop;
            }
        }

        public IEnumerator GetEnumerator() => names.Select(n => this[n.index]).ToList().GetEnumerator();

        DocumentFormat.OpenXml.ExtendedProperties.Properties App(bool create)
        {
            var part = pres.Part.OpenXmlPackage.GetPartsOfType<ExtendedFilePropertiesPart>().FirstOrDefault();
            if (part == null && create)
                part = ((PresentationDocument)pres.Part.OpenXmlPackage).AddExtendedFilePropertiesPart();
            if (part != null && part.Properties == null)
                part.Properties = new DocumentFormat.OpenXml.ExtendedProperties.Properties();
            return part?.Properties;
        }

        static OpenXmlLeafTextElement AppElement(int index) =>
            index == 20 ? new DocumentFormat.OpenXml.ExtendedProperties.Manager() : index == 21 ? new DocumentFormat.OpenXml.ExtendedProperties.Company() : (OpenXmlLeafTextElement)new DocumentFormat.OpenXml.ExtendedProperties.HyperlinkBase();

        object Get(int index)
        {
            var core = pres.Part.OpenXmlPackage.PackageProperties;
            switch (index)
            {
                case 1: return core.Title;
                case 2: return core.Subject;
                case 3: return core.Creator;
                case 4: return core.Keywords;
                case 5: return core.Description;
                case 7: return core.LastModifiedBy;
                case 18: return core.Category;
                case 32: return core.ContentStatus;
            }
            var type = AppElement(index).GetType();
            return App(false)?.ChildElements.FirstOrDefault(e => e.GetType() == type)?.InnerText ?? "";
        }

        void Set(int index, object value)
        {
            var core = pres.Part.OpenXmlPackage.PackageProperties;
            var text = value?.ToString();
            switch (index)
            {
                case 1: core.Title = text; break;
                case 2: core.Subject = text; break;
                case 3: core.Creator = text; break;
                case 4: core.Keywords = text; break;
                case 5: core.Description = text; break;
                case 7: core.LastModifiedBy = text; break;
                case 18: core.Category = text; break;
                case 32: core.ContentStatus = text; break;
                default:
                    var e = AppElement(index);
                    var app = App(true);
                    app.ChildElements.FirstOrDefault(c => c.GetType() == e.GetType())?.Remove();
                    if (!string.IsNullOrEmpty(text))
                    {
                        e.Text = text;
                        app.Append(e);
                    }
                    break;
            }
            pres.Dirty();
        }
    }

    /// <summary>The custom properties of docProps/custom.xml, enumerated as a snapshot so that items can be deleted while enumerating.</summary>
    public class CustomDocumentProperties : IEnumerable
    {
        readonly Presentation pres;

        internal CustomDocumentProperties(Presentation pres) => this.pres = pres;

        CP.Properties Root(bool create)
        {
            var part = pres.Part.OpenXmlPackage.GetPartsOfType<CustomFilePropertiesPart>().FirstOrDefault();
            if (part == null && create)
                part = ((PresentationDocument)pres.Part.OpenXmlPackage).AddCustomFilePropertiesPart();
            if (part != null && part.Properties == null)
                part.Properties = new CP.Properties();
            return part?.Properties;
        }

        List<DocumentProperty> Items => Root(false)?.Elements<CP.CustomDocumentProperty>().Select(Wrap).ToList() ?? new List<DocumentProperty>();

        DocumentProperty Wrap(CP.CustomDocumentProperty e) => pres.W(e, () => new DocumentProperty(pres, null, () => Value(e), v => SetValue(e, v), e));

        public int Count => Items.Count;

        public Core.DocumentProperty this[object Index] => Util.Pick(Items, Index, p => p.Name);

        public IEnumerator GetEnumerator() => Items.GetEnumerator();

        internal DocumentProperty Find(string name) => Items.FirstOrDefault(p => p.Name == name);

        internal void Set(string name, object value)
        {
            var prop = Find(name);
            if (prop == null)
            {
                var root = Root(true);
                var e = new CP.CustomDocumentProperty
                {
                    Name = name,
                    FormatId = "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}",
                    PropertyId = root.Elements<CP.CustomDocumentProperty>().Select(p => p.PropertyId?.Value ?? 1).DefaultIfEmpty(1).Max() + 1
                };
                root.Append(e);
                prop = Wrap(e);
            }
            prop.Value = value;
        }

        static object Value(CP.CustomDocumentProperty e)
        {
            var v = e.FirstChild;
            switch (v)
            {
                case VT.VTInt32 i: return int.Parse(i.Text, CultureInfo.InvariantCulture);
                case VT.VTBool b: return b.Text == "true" || b.Text == "1";
                case VT.VTDouble d: return double.Parse(d.Text, CultureInfo.InvariantCulture);
                case VT.VTFileTime t: return DateTime.Parse(t.Text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                case null: throw Util.Com(Util.Fail, "The property has no value.");
                default: return v.InnerText;
            }
        }

        void SetValue(CP.CustomDocumentProperty e, object value)
        {
            e.RemoveAllChildren();
            switch (value)
            {
                case int i: e.Append(new VT.VTInt32(i.ToString(CultureInfo.InvariantCulture))); break;
                case bool b: e.Append(new VT.VTBool(b ? "true" : "false")); break;
                case double d: e.Append(new VT.VTDouble(d.ToString("R", CultureInfo.InvariantCulture))); break;
                case DateTime t: e.Append(new VT.VTFileTime(t.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture))); break;
                default: e.Append(new VT.VTLPWSTR(value?.ToString() ?? "")); break;
            }
            pres.Dirty();
        }
    }

    public class DocumentProperty : Core.DocumentProperty
    {
        readonly Presentation pres;
        readonly string builtInName;
        readonly Func<object> get;
        readonly Action<object> set;
        readonly CP.CustomDocumentProperty element;

        internal DocumentProperty(Presentation pres, string builtInName, Func<object> get, Action<object> set, CP.CustomDocumentProperty element)
        {
            this.pres = pres;
            this.builtInName = builtInName;
            this.get = get;
            this.set = set;
            this.element = element;
        }

        public string Name
        {
            get => builtInName ?? element.Name;
            set
            {
                (element ?? throw Util.Com(Util.Fail, "A built-in property can't be renamed.")).Name = value;
                pres.Dirty();
            }
        }

        public object Value
        {
            get => get();
            set => set(value);
        }

        public void Delete()
        {
            (element ?? throw Util.Com(Util.Fail, "A built-in property can't be deleted.")).Remove();
            pres.Dirty();
        }
    }
}
