using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormSplash : Form
    {
    }
}
