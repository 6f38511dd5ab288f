// Stand-in for sign-in: the program holds no credential store and reaches no sign-in service, so
// Login checks no credentials. OK returns DialogResult.OK and Cancel returns DialogResult.Cancel.
using System.Windows.Forms;

namespace TELVILIO
{
    public partial class Login : Form
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        public Login()
        {
            InitializeComponent();
        }
    }
}
