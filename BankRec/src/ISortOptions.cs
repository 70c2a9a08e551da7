namespace BankRec
{
    /// <summary>
    /// The grid options that the SortOptions dialog reads from and writes back to its parent form.
    /// </summary>
    public interface ISortOptions
    {
        int SortOption { get; set; }
        int DiffAmnt { get; set; }
        bool ElimLessThan5 { get; set; }
        string SearchOptionCaption { set; }
    }
}
