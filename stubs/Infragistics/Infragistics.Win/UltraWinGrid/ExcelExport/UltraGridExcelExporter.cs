// Stand-in for the Infragistics control library: writes a grid's visible columns and rows to a spreadsheet file (SpreadsheetML, which Excel opens).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Infragistics.Documents.Excel;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    public class UltraGridExcelExporter : Component
    {
        public UltraGridExcelExporter() { }

        /// <summary>
        /// Writes the grid to the file, overwriting it: a header row of the visible columns' captions, then each row
        /// the grid shows (child rows follow their parent under their own header, one column further right).
        /// </summary>
        public Workbook Export(UltraGrid grid, string fileName)
        {
            grid.CommitEdit();
            // The file is always SpreadsheetML XML, whatever extension the name carries; the
            // library's exporter writes a binary or Open XML Excel workbook.
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            using (XmlWriter xml = XmlWriter.Create(fileName, settings))
            {
                const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
                xml.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                xml.WriteStartElement("", "Workbook", ss);
                xml.WriteAttributeString("xmlns", "ss", null, ss);

                // Only two styles exist, bold headers and short dates; the library's exporter also
                // carries over cell and header appearances, column formats and summaries.
                xml.WriteStartElement("", "Styles", ss);
                WriteStyle(xml, ss, "header", w => { w.WriteStartElement("", "Font", ss); w.WriteAttributeString("ss", "Bold", ss, "1"); w.WriteEndElement(); });
                WriteStyle(xml, ss, "date", w => { w.WriteStartElement("", "NumberFormat", ss); w.WriteAttributeString("ss", "Format", ss, "Short Date"); w.WriteEndElement(); });
                xml.WriteEndElement();

                UltraGridBand root = grid.DisplayLayout.Bands.Count > 0 ? grid.DisplayLayout.Bands[0] : null;
                xml.WriteStartElement("", "Worksheet", ss);
                xml.WriteAttributeString("ss", "Name", ss, SheetName(root == null ? null : root.Key));
                xml.WriteStartElement("", "Table", ss);
                if (root != null)
                {
                    foreach (UltraGridColumn column in root.DisplayColumns)
                    {
                        xml.WriteStartElement("", "Column", ss);
                        xml.WriteAttributeString("ss", "Width", ss, (Math.Max(column.Width, 20) * 0.75).ToString(CultureInfo.InvariantCulture));
                        xml.WriteEndElement();
                    }
                    UltraGridBand headerBand = null;
                    foreach (UltraGridRow row in grid.ShownRows(true))
                    {
                        List<UltraGridColumn> columns = row.Band.DisplayColumns;
                        int indent = Depth(row.Band);
                        if (row.Band != headerBand)
                        {
                            WriteRow(xml, ss, indent, columns.Select(c => (object)c.Header.Caption), "header");
                            headerBand = row.Band;
                        }
                        WriteRow(xml, ss, indent, columns.Select(c => CellValue(row.Cells[c.Key])), null);
                    }
                }
                xml.WriteEndElement();
                xml.WriteEndElement();
                xml.WriteEndElement();
            }
            // The library's Export returns the Workbook holding the exported sheet, which code may
            // edit and save again; this one's can't serve that.
            return new Workbook();
        }

        private static object CellValue(UltraGridCell cell)
        {
            object value = cell.Value;
            if (value == null || value is DBNull)
                return null;
            if (cell.Column.ValueSource != null || value is string)
                return cell.Text;
            return value;
        }

        private static void WriteStyle(XmlWriter xml, string ss, string id, Action<XmlWriter> body)
        {
            xml.WriteStartElement("", "Style", ss);
            xml.WriteAttributeString("ss", "ID", ss, id);
            body(xml);
            xml.WriteEndElement();
        }

        private static void WriteRow(XmlWriter xml, string ss, int indent, IEnumerable<object> values, string style)
        {
            xml.WriteStartElement("", "Row", ss);
            bool first = true;
            foreach (object value in values)
            {
                xml.WriteStartElement("", "Cell", ss);
                if (first && indent > 0)
                    xml.WriteAttributeString("ss", "Index", ss, (indent + 1).ToString(CultureInfo.InvariantCulture));
                first = false;
                string type = "String";
                string text = value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
                string cellStyle = style;
                if (value is DateTime)
                {
                    type = "DateTime";
                    text = ((DateTime)value).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
                    cellStyle = "date";
                }
                else if (value is bool)
                {
                    type = "Boolean";
                    text = (bool)value ? "1" : "0";
                }
                else if (value is decimal || value is double || value is float || value is int || value is long || value is short || value is byte)
                    type = "Number";
                if (cellStyle != null)
                    xml.WriteAttributeString("ss", "StyleID", ss, cellStyle);
                if (value != null)
                {
                    xml.WriteStartElement("", "Data", ss);
                    xml.WriteAttributeString("ss", "Type", ss, type);
                    xml.WriteString(text);
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }
            xml.WriteEndElement();
        }

        private static int Depth(UltraGridBand band)
        {
            int depth = 0;
            for (UltraGridBand b = band.ParentBand; b != null; b = b.ParentBand)
                depth++;
            return depth;
        }

        /// <summary>A worksheet name Excel accepts: at most 31 characters, none of : \ / ? * [ ].</summary>
        private static string SheetName(string key)
        {
            string name = new string((key ?? string.Empty).Where(c => ":\\/?*[]".IndexOf(c) < 0).ToArray()).Trim();
            if (name.Length == 0)
                name = "Sheet1";
            return name.Length > 31 ? name.Substring(0, 31) : name;
        }
    }
}
