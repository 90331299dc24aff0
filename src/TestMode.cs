using System.Windows.Forms;
using WD_ZS10_FORM;

internal sealed class TestMode
{
}

internal sealed class TestModeDialog
{
}

internal sealed class TestApplication
{
}
