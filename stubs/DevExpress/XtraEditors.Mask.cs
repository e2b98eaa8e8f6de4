// Stand-in for the DevExpress WinForms controls (not available here): the input mask of a
// text edit. Only a RegEx mask has an effect (see TextEdit).

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        RegEx
    }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }

        public string EditMask { get; set; }
    }
}
