// Stand-in for the Infragistics control library: grid enumerations.
namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>How far a cell may be entered: edited, activated only, read-only text or not at all.</summary>
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }

    /// <summary>
    /// The library's AllowAddNew has more members than these three, such as TemplateOnBottom and
    /// FixedAddRowOnTop.
    /// </summary>
    public enum AllowAddNew { Default, No, Yes }

    public enum AllowRowSummaries { Default, False, True }

    public enum AutoFitStyle { None, ResizeAllColumns }

    public enum ButtonDisplayStyle { Default, Always, OnCellActivate, OnMouseEnter }

    public enum CellDisplayStyle { Default, FormattedText, PlainText }

    public enum ColumnAutoSizeMode { Default, None, VisibleRows, AllRowsInBand }

    public enum ColumnStyle { Default, Edit, EditButton, Button, CheckBox, DropDown, DropDownList }

    public enum FixedHeaderIndicator { Default, Button, None }

    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti }

    public enum RowConnectorStyle { Default, None, Solid, Dotted }

    public enum RowFilterAction { Default, HideFilteredOutRows, AppearancesOnly }

    public enum RowFilterMode { Default, AllRowsInBand, SiblingRowsOnly }

    public enum RowSizing { Default, Fixed, Free, AutoFixed, AutoFree }

    public enum ScrollStyle { Default, Deferred, Immediate }

    public enum Scrollbars { Default, None, Horizontal, Vertical, Both, Automatic }

    public enum SortIndicator { None, Ascending, Descending, Disabled }

    public enum UltraComboStyle { DropDown, DropDownList }

    /// <summary>
    /// The library's UltraGridAction lists many more actions than these three.
    /// </summary>
    public enum UltraGridAction { ExitEditMode, EnterEditMode, DeleteRows }

    public enum UpdateMode { OnRowChangeOrLostFocus, OnCellChange, OnUpdate }
}
