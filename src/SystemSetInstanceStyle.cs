using System.Windows.Forms;
using WD_ZS10_FORM;

/// <summary>
/// State of the instance-style System Set handlers (SystemSetFunctionButtonHandlers.cs,
/// SystemSetChangeHandlers.cs). An instance is bound to one `ja` dialog and reads and writes that
/// dialog's handle slots, so it shares the form, the remembered control and the edited cell with
/// the pointer-style and SystemSetWindow handlers.
/// </summary>
internal partial class Module1
{
    internal unsafe ja* SystemSetDialog;

    internal static unsafe Module1 ForSystemSetDialog(ja* dialog)
    {
        Module1 view = new Module1();
        view.SystemSetDialog = dialog;
        return view;
    }

    // Form slot at +264.
    internal unsafe FormSystemSet m_form
    {
        get { return cue((jh*)((byte*)SystemSetDialog + 264)); }
    }

    // Same slot as m_form.
    internal FormSystemSet m_FormObj
    {
        get { return m_form; }
    }

    // Remembered focus control, slot +276 (FocusTarget of SystemSetWindow).
    internal unsafe Control m_control
    {
        get { return ctg((jc*)((byte*)SystemSetDialog + 276)); }
        set { a((jc*)((byte*)SystemSetDialog + 276), value); }
    }

    // Same slot as m_control.
    internal Control m_ActiveCtrl
    {
        get { return m_control; }
        set { m_control = value; }
    }

    // Label of the function-button cell being edited, slot +268.
    internal unsafe Label m_label
    {
        get { return GetEditedCellLabel((SystemSetCellLabelRoot*)((byte*)SystemSetDialog + 268)); }
        set { SetEditedCellLabel((SystemSetCellLabelRoot*)((byte*)SystemSetDialog + 268), value); }
    }

    // Text box of that cell, slot +272.
    internal unsafe TextBox m_textBox
    {
        get { return GetEditedCellTextBox((SystemSetCellTextBoxRoot*)((byte*)SystemSetDialog + 272)); }
        set { SetEditedCellTextBox((SystemSetCellTextBoxRoot*)((byte*)SystemSetDialog + 272), value); }
    }
}
