// Stand-in for the Infragistics control library: a spreadsheet workbook, as far as the grid's Excel exporter hands one back.
namespace Infragistics.Documents.Excel
{
    /// <summary>
    /// The result type of UltraGridExcelExporter.Export, which the forms ignore; the exporter writes the
    /// file itself, so the workbook holds nothing more.
    /// </summary>
    public class Workbook
    {
    }
}
