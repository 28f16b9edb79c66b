using System;
using System.Windows.Forms;

namespace Vcard.Activ
{
    /// <summary>
    /// The manual activation window: stores the key that the user types. It does not judge the
    /// key; Program.Manual_Activation_Function does that at the next start.
    /// </summary>
    public partial class Activation : Form
    {
        public Activation()
        {
            InitializeComponent();
            Text = Program.Applicaion_Name;
        }

        #region Activate
        private void button_Activate_Click(object sender, EventArgs e)
        {
            string key = textBox_Key.Text.Trim();
            if (key.Length == 0)
            {
                MessageBox.Show("Please enter the activation key.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ModifyRegistry.Write("Key", key);
            MessageBox.Show("The key is saved. Please start the program again.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }
        #endregion
    }
}
