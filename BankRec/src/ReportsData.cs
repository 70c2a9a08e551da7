namespace BankRec
{
    /// <summary>
    /// Report data holder kept by the forms that list reports.
    /// </summary>
    public class ReportsData
    {
    }
}
