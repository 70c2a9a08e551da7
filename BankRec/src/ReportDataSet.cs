using System.Data;

namespace BankRec
{
    /// <summary>
    /// The data set the report windows are set up with. It holds no tables.
    /// </summary>
    public class ReportDataSet : DataSet
    {
        public ReportDataSet()
        {
            DataSetName = "ReportDataSet";
        }
    }
}
