using System.Windows.Forms;
using WD_ZS10_FORM;

internal sealed class SystemSetWindow
{
}
