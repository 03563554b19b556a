// Stand-in for PowerPoint's font embedding on save: the installed TrueType fonts the deck uses, as EOT parts, whole or with only the glyphs of its text.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace PowerPointHost
{
    static class FontEmbedding
    {
        static readonly string[] Styles = { "Regular", "Bold", "Italic", "Bold Italic" }, Patterns = { "", ":weight=bold", ":slant=italic", ":weight=bold:slant=italic" };

        /// <summary>Embeds each font in use that is installed here (fontconfig) and may be embedded; subsets when the deck says so. Null when none is.</summary>
        internal static P.EmbeddedFontList Embed(PresentationPart part)
        {
            var parts = new HashSet<OpenXmlPart>();
            void Walk(OpenXmlPartContainer c)
            {
                foreach (var p in c.Parts.Select(x => x.OpenXmlPart).Where(parts.Add).ToList())
                    Walk(p);
            }
            Walk(part);
            var roots = parts.Select(p => p.RootElement).Where(r => r != null).ToList();
            var text = string.Concat(roots.SelectMany(r => r.Descendants<A.Text>()).Select(t => t.Text)).Distinct().ToArray();
            bool subset = part.Presentation.SaveSubsetFonts?.Value == true;
            var list = new P.EmbeddedFontList();
            foreach (var name in roots.SelectMany(r => r.Descendants<A.TextFontType>()).Select(f => f.Typeface?.Value).Where(n => !string.IsNullOrEmpty(n) && n[0] != '+').Distinct())
            {
                var regular = Installed(name, Patterns[0]);
                var ids = new string[4];
                for (int i = 0; i < 4 && (i == 0 || ids[0] != null); i++)
                {
                    var file = i == 0 ? regular : Installed(name, Patterns[i]);
                    var eot = file == null || (i > 0 && file == regular) ? null : Eot(File.ReadAllBytes(file), subset ? new string(text) : null, name, Styles[i]);
                    if (eot == null)
                        continue;
                    var font = part.AddFontPart(FontPartType.FontData);
                    using (var s = new MemoryStream(eot))
                        font.FeedData(s);
                    ids[i] = part.GetIdOfPart(font);
                }
                if (ids[0] != null)
                    list.Append(new P.EmbeddedFont(new P.Font { Typeface = name },
                        new P.RegularFont { Id = ids[0] }, ids[1] == null ? null : new P.BoldFont { Id = ids[1] },
                        ids[2] == null ? null : new P.ItalicFont { Id = ids[2] }, ids[3] == null ? null : new P.BoldItalicFont { Id = ids[3] }));
            }
            return list.HasChildren ? list : null;
        }

        static readonly Dictionary<string, string> installed = new Dictionary<string, string>();

        /// <summary>The font file of the family in that style, or null when the family is not installed.</summary>
        static string Installed(string family, string pattern)
        {
            lock (installed)
                return installed.TryGetValue(family + pattern, out var file) ? file : installed[family + pattern] = Match(family, pattern);
        }

        static string Match(string family, string pattern)
        {
            try
            {
                // Fonts are located only through fontconfig's fc-match, which PowerPoint does not
                // need; where fc-match can't be started, the caught Win32Exception makes every
                // family count as not installed, so Embed finds nothing to embed.
                var info = new ProcessStartInfo("fc-match", "-f \"%{family}\\n%{file}\" \"" + family.Replace("\\", "\\\\").Replace("-", "\\-").Replace(":", "\\:").Replace("\"", "") + pattern + "\"")
                    { UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true };
                using (var p = Process.Start(info))
                {
                    var lines = p.StandardOutput.ReadToEnd().Split('\n');
                    p.WaitForExit();
                    return lines.Length == 2 && lines[0].Split(',').Contains(family, StringComparer.OrdinalIgnoreCase) ? lines[1] : null;
                }
            }
            catch (System.ComponentModel.Win32Exception)
            {
                return null;
            }
        }

        static int U16(byte[] f, int i) => f[i] << 8 | f[i + 1];
        static uint U32(byte[] f, int i) => (uint)U16(f, i) << 16 | (uint)U16(f, i + 2);
        static void Put32(byte[] f, int i, uint v) { f[i] = (byte)(v >> 24); f[i + 1] = (byte)(v >> 16); f[i + 2] = (byte)(v >> 8); f[i + 3] = (byte)v; }

        static Dictionary<string, (int Off, int Len)> Tables(byte[] f) => Enumerable.Range(0, U16(f, 4))
            .ToDictionary(i => Encoding.ASCII.GetString(f, 12 + 16 * i, 4), i => ((int)U32(f, 20 + 16 * i), (int)U32(f, 24 + 16 * i)));

        /// <summary>The font wrapped as Embedded OpenType; null for outlines other than TrueType and for fonts whose licence restricts embedding.</summary>
        static byte[] Eot(byte[] ttf, string chars, string family, string style)
        {
            if (U32(ttf, 0) != 0x00010000u)
                return null;
            var t = Tables(ttf);
            int os2 = t["OS/2"].Off, fsType = U16(ttf, os2 + 8);
            if ((fsType & 0xF) == 2)
                return null;
            var data = chars == null ? ttf : Subset(ttf, t, chars);
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms, Encoding.Unicode);
            w.Write(0u);
            w.Write(data.Length);
            w.Write(0x00020001u);
            w.Write(chars == null ? 0u : 1u); // TTEMBED_SUBSET
            w.Write(ttf, os2 + 32, 10); // PANOSE
            w.Write((byte)1);
            w.Write((byte)(U16(ttf, os2 + 62) & 1));
            w.Write((uint)U16(ttf, os2 + 4));
            w.Write((ushort)fsType);
            w.Write((ushort)0x504C);
            for (int i = 0; i < 4; i++)
                w.Write(U32(ttf, os2 + 42 + 4 * i));
            for (int i = 0; i < 2; i++)
                w.Write(U16(ttf, os2) > 0 ? U32(ttf, os2 + 78 + 4 * i) : 0u);
            w.Write(U32(ttf, t["head"].Off + 8));
            w.Write(new byte[16]);
            foreach (var name in new[] { family, style, "", family + " " + style })
            {
                w.Write((ushort)0);
                w.Write((ushort)(name.Length * 2));
                w.Write(Encoding.Unicode.GetBytes(name));
            }
            w.Write((ushort)0);
            w.Write((ushort)0);
            w.Write(data);
            var eot = ms.ToArray();
            BitConverter.GetBytes(eot.Length).CopyTo(eot, 0);
            return eot;
        }

        /// <summary>Keeps the outlines of the glyphs that the characters map to (and their components), empties the rest.</summary>
        static byte[] Subset(byte[] f, Dictionary<string, (int Off, int Len)> t, string chars)
        {
            int glyf = t["glyf"].Off, loca = t["loca"].Off, count = U16(f, t["maxp"].Off + 4);
            bool longLoca = U16(f, t["head"].Off + 50) == 1;
            int Loc(int g) => longLoca ? (int)U32(f, loca + 4 * g) : U16(f, loca + 2 * g) * 2;
            var keep = new HashSet<int>(chars.Select(c => Glyph(f, t["cmap"].Off, c)).Append(0));
            var todo = new Stack<int>(keep);
            while (todo.Count > 0)
            {
                int g = todo.Pop(), flags;
                if (g >= count || Loc(g + 1) <= Loc(g) || (short)U16(f, glyf + Loc(g)) >= 0)
                    continue;
                int p = glyf + Loc(g) + 10;
                do
                {
                    flags = U16(f, p);
                    if (keep.Add(U16(f, p + 2)))
                        todo.Push(U16(f, p + 2));
                    p += 4 + ((flags & 1) != 0 ? 4 : 2) + ((flags & 8) != 0 ? 2 : (flags & 0x40) != 0 ? 4 : (flags & 0x80) != 0 ? 8 : 0);
                }
                while ((flags & 0x20) != 0);
            }
            var glyphs = new MemoryStream();
            var newLoca = new byte[4 * (count + 1)];
            for (int g = 0; g < count; g++)
            {
                Put32(newLoca, 4 * g, (uint)glyphs.Length);
                if (keep.Contains(g))
                    glyphs.Write(f, glyf + Loc(g), Loc(g + 1) - Loc(g));
            }
            Put32(newLoca, 4 * count, (uint)glyphs.Length);
            var head = f.Skip(t["head"].Off).Take(t["head"].Len).ToArray();
            head[50] = 0;
            head[51] = 1;
            Put32(head, 8, 0);
            var replaced = new Dictionary<string, byte[]> { ["glyf"] = glyphs.ToArray(), ["loca"] = newLoca, ["head"] = head };
            var names = t.Keys.ToList();
            var font = new MemoryStream();
            font.Write(f, 0, 12 + 16 * names.Count);
            var dir = font.ToArray();
            foreach (var name in names)
            {
                var table = replaced.TryGetValue(name, out var r) ? r : f.Skip(t[name].Off).Take(t[name].Len).ToArray();
                int i = 12 + 16 * names.IndexOf(name);
                Put32(dir, i + 4, Sum(table));
                Put32(dir, i + 8, (uint)font.Length);
                Put32(dir, i + 12, (uint)table.Length);
                font.Write(table, 0, table.Length);
                font.Write(new byte[3], 0, (int)(-font.Length & 3));
            }
            font.Position = 0;
            font.Write(dir, 0, dir.Length);
            var result = font.ToArray();
            Put32(result, (int)U32(dir, 12 + 16 * names.IndexOf("head") + 8) + 8, 0xB1B0AFBAu - Sum(result));
            return result;
        }

        static uint Sum(byte[] b)
        {
            uint sum = 0;
            for (int i = 0; i < b.Length; i += 4)
                sum += (uint)(b[i] << 24 | (i + 1 < b.Length ? b[i + 1] << 16 : 0) | (i + 2 < b.Length ? b[i + 2] << 8 : 0) | (i + 3 < b.Length ? b[i + 3] : 0));
            return sum;
        }

        /// <summary>The glyph of a character by the font's first format 4 character map; 0 (the missing glyph) when unmapped.</summary>
        static int Glyph(byte[] f, int cmap, char c)
        {
            for (int i = 0; i < U16(f, cmap + 2); i++)
            {
                int sub = cmap + (int)U32(f, cmap + 8 + 8 * i);
                if (U16(f, sub) != 4)
                    continue;
                int seg2 = U16(f, sub + 6), ends = sub + 14, starts = ends + seg2 + 2, deltas = starts + seg2, ranges = deltas + seg2;
                for (int s = 0; s < seg2; s += 2)
                {
                    if (c > U16(f, ends + s))
                        continue;
                    if (c < U16(f, starts + s))
                        return 0;
                    int ro = U16(f, ranges + s), g = ro == 0 ? c : U16(f, ranges + s + ro + 2 * (c - U16(f, starts + s)));
                    return g == 0 ? 0 : (g + U16(f, deltas + s)) & 0xFFFF;
                }
            }
            return 0;
        }
    }
}
