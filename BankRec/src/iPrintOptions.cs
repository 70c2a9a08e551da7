namespace BankRec
{
    /// <summary>
    /// A form whose grid frmPrint prints or exports.
    /// </summary>
    public interface iPrintOptions
    {
        Infragistics.Win.UltraWinGrid.UltraGrid PrintGrid { get; set; }
    }
}
