// Stand-in for the Infragistics control library: the editors namespace, which the forms import but take no type from.
namespace Infragistics.Win.UltraWinEditors
{
    internal static class EditorsNamespace
    {
    }
}
