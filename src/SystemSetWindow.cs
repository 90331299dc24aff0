using System.Windows.Forms;
using WD_ZS10_FORM;

/// <summary>
/// Named view of one System Set dialog (`ja`). It keeps no state of its own: Form is the handle
/// slot at +264 and FocusTarget the slot at +276, the same slots the pointer-style handlers use,
/// so every view of one dialog sees the same form and the same remembered control.
/// </summary>
internal sealed unsafe class SystemSetWindow
{
    internal readonly ja* Dialog;

    internal SystemSetWindow(ja* dialog)
    {
        Dialog = dialog;
    }

    internal FormSystemSet Form
    {
        get { return Module1.cue((jh*)((byte*)Dialog + 264)); }
    }

    internal Control FocusTarget
    {
        get { return Module1.ctg((jc*)((byte*)Dialog + 276)); }
        set { Module1.a((jc*)((byte*)Dialog + 276), value); }
    }
}
