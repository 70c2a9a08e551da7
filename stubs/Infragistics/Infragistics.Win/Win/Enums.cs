// Stand-in for the Infragistics control library: shared enumerations.
namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }

    public enum HAlign { Default, Left, Center, Right }

    public enum VAlign { Default, Top, Middle, Bottom }

    public enum Alpha { Default, Opaque, Transparent }

    /// <summary>
    /// Infragistics' GradientStyle also has BackwardDiagonal and more.
    /// </summary>
    public enum GradientStyle { Default, None, Vertical, Horizontal, ForwardDiagonal }

    public enum AutoCompleteMode { Default, None, Append }
}
