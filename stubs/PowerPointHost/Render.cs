// Stand-in for PowerPoint's renderer: writes blank (white) slide images as PNG and blank pages as PDF.
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace PowerPointHost
{
    static class Render
    {
        static uint[] crcTable;

        static uint Crc(byte[] data, int start, int length)
        {
            if (crcTable == null)
            {
                crcTable = new uint[256];
                for (uint n = 0; n < 256; n++)
                {
                    uint c = n;
                    for (int k = 0; k < 8; k++)
                        c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                    crcTable[n] = c;
                }
            }
            uint crc = 0xFFFFFFFF;
            for (int i = start; i < start + length; i++)
                crc = crcTable[(crc ^ data[i]) & 0xFF] ^ (crc >> 8);
            return crc ^ 0xFFFFFFFF;
        }

        static void BigEndian(Stream s, uint v)
        {
            s.WriteByte((byte)(v >> 24));
            s.WriteByte((byte)(v >> 16));
            s.WriteByte((byte)(v >> 8));
            s.WriteByte((byte)v);
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            var body = Encoding.ASCII.GetBytes(type);
            Array.Resize(ref body, 4 + data.Length);
            Array.Copy(data, 0, body, 4, data.Length);
            BigEndian(s, (uint)data.Length);
            s.Write(body, 0, body.Length);
            BigEndian(s, Crc(body, 0, body.Length));
        }

        /// <summary>A white RGB image of exactly width x height pixels.</summary>
        public static void WritePng(string path, int width, int height)
        {
            if (width <= 0 || height <= 0)
                throw new ArgumentException("The image size must be positive.");
            var header = new MemoryStream();
            BigEndian(header, (uint)width);
            BigEndian(header, (uint)height);
            header.Write(new byte[] { 8, 2, 0, 0, 0 }, 0, 5);
            var row = new byte[1 + 3 * width];
            for (int i = 1; i < row.Length; i++)
                row[i] = 0xFF;
            uint adlerA = 1, adlerB = 0;
            for (int y = 0; y < height; y++)
                foreach (var v in row)
                {
                    adlerA = (adlerA + v) % 65521;
                    adlerB = (adlerB + adlerA) % 65521;
                }
            var idat = new MemoryStream();
            idat.WriteByte(0x78);
            idat.WriteByte(0x9C);
            using (var z = new DeflateStream(idat, CompressionLevel.Optimal, true))
                for (int y = 0; y < height; y++)
                    z.Write(row, 0, row.Length);
            BigEndian(idat, (adlerB << 16) | adlerA);
            using (var f = File.Create(path))
            {
                f.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);
                Chunk(f, "IHDR", header.ToArray());
                Chunk(f, "IDAT", idat.ToArray());
                Chunk(f, "IEND", new byte[0]);
            }
        }

        /// <summary>A PDF of blank pages of the slide size in points.</summary>
        public static void WritePdf(string path, int pages, float width, float height)
        {
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new int[pages + 2];
            string kids = string.Join(" ", Enumerable.Range(3, pages).Select(i => i + " 0 R"));
            void Obj(int n, string body)
            {
                offsets[n - 1] = pdf.Length;
                pdf.Append(n).Append(" 0 obj\n").Append(body).Append("\nendobj\n");
            }
            Obj(1, "<< /Type /Catalog /Pages 2 0 R >>");
            Obj(2, $"<< /Type /Pages /Kids [{kids}] /Count {pages} >>");
            string box = string.Format(CultureInfo.InvariantCulture, "[0 0 {0:0.##} {1:0.##}]", width, height);
            for (int i = 0; i < pages; i++)
                Obj(3 + i, $"<< /Type /Page /Parent 2 0 R /MediaBox {box} /Resources << >> >>");
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(pages + 3).Append("\n0000000000 65535 f\r\n");
            foreach (var o in offsets)
                pdf.Append(o.ToString("D10", CultureInfo.InvariantCulture)).Append(" 00000 n\r\n");
            pdf.Append($"trailer\n<< /Size {pages + 3} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            File.WriteAllBytes(path, Encoding.ASCII.GetBytes(pdf.ToString()));
        }
    }
}
