/*
 * Builds an HTML table document from a resource template that has footer and table divs. The
 * constructor fixes the column count from the headings and writes the col and header cells. AddRow
 * appends encoded data rows of exactly that width, and Save or ToString emit the finished markup.
 * SetExcelColumnWidth writes an mso-width-alt style onto the col elements that the constructor
 * created.
 */
using HtmlAgilityPack;
using System;
using System.IO;

namespace PowerPointAddIn
{
    class HtmlTableExporter
    {
        private readonly HtmlDocument doc;
        private readonly HtmlNode tableElement;
        /// <summary>
        /// This is the number of headings, and both AddRow and SetExcelColumnWidth check their
        /// input against it.
        /// </summary>
        private readonly int numColumns;

        public HtmlTableExporter(params string[] headings)
        {
            this.numColumns = headings.Length;

            doc = new HtmlDocument();
            doc.LoadHtml(Properties.Resources.ExportTemplate);

            var footer = doc.DocumentNode.SelectSingleNode("//div[@id='footer']");
            footer.InnerHtml = Properties.Resources.ExporterFooter;

            var tableContainer = doc.DocumentNode.SelectSingleNode("//div[@id='table']");
            tableElement = tableContainer.AppendChild(doc.CreateElement("table"));
            var headerRow = doc.CreateElement("tr");
            foreach (var heading in headings)
            {
                // One col per heading lets SetExcelColumnWidth find a column's col element by its
                // position.
                tableElement.AppendChild(doc.CreateElement("col"));
                headerRow.AppendChild(doc.CreateElement("th"))
                    .AppendChild(doc.CreateTextNode(HtmlDocument.HtmlEncode(heading)));
            }
            tableElement.AppendChild(headerRow);
        }

        public void AddRow(params string[] columns)
        {
            // A row whose number of values differs from the number of headings is rejected before
            // anything is appended.
            if (numColumns != columns.Length)
            {
                throw new ArgumentException($"Expecting {numColumns} values but received {columns.Length}", nameof(columns));
            }

            var row = tableElement.AppendChild(doc.CreateElement("tr"));
            foreach (var column in columns)
            {
                var columnElement = doc.CreateElement("td");

                if (column.Contains("\r"))
                {
                    //crude way of wrapping cell contents
                    foreach (var line in column.Split('\r'))
                    {
                        // Each line becomes an encoded text node followed by a br, so "a\rb" gives
                        // a, br, b, br before trimming.
                        columnElement.AppendChild(doc.CreateTextNode(HtmlDocument.HtmlEncode(line)));
                        columnElement.AppendChild(doc.CreateElement("br"));
                    }
                }
                else
                {
                    columnElement.AppendChild(doc.CreateTextNode(HtmlDocument.HtmlEncode(column)));
                }

                //remove trailing brs/empty text
                while (columnElement.LastChild != null && (
                    (columnElement.LastChild.NodeType == HtmlNodeType.Element && columnElement.LastChild.Name == "br")
                    || (columnElement.LastChild.NodeType == HtmlNodeType.Text && string.IsNullOrEmpty(columnElement.LastChild.InnerText))
                    ))
                {
                    // For example, "a\r" yields a, br, empty text, br, and this loop strips it
                    // back to just a.
                    columnElement.RemoveChild(columnElement.LastChild);
                }

                row.AppendChild(columnElement);
            }
        }

        public void Save(Stream stream)
        {
            doc.Save(stream);
        }

        public void SetExcelColumnWidth(int columnIndex, int width)
        {
            if (columnIndex >= numColumns)
            {
                throw new ArgumentException($"Parameter must be in the range 0-{numColumns - 1}", nameof(columnIndex));
            }

            // The col children come back in document order, which matches the order of the
            // headings.
            var cols = tableElement.SelectNodes("col");
            cols[columnIndex].SetAttributeValue("style", $"mso-width-alt:{width}");
        }

        public override string ToString()
        {
            // This returns the markup of the whole document, not just the table.
            return doc.DocumentNode.WriteTo();
        }
    }
}
