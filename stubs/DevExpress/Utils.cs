// Stand-in for the DevExpress WinForms controls (not available here): the shared utility types
// that the GenSurface dialogs set.

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        Default,
        True,
        False
    }
}
