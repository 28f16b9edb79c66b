// Stand-in: online activation needs the vendor's activation server, which is not available here.
// This window only says so; it takes no key and writes nothing.
using System.Windows.Forms;

namespace Vcard.Online_Activation
{
    /// <summary>
    /// The online activation window, opened only by Program.Online_Activation_Function.
    /// </summary>
    public partial class Activation_Form : Form
    {
        public Activation_Form()
        {
            InitializeComponent();
        }
    }
}
