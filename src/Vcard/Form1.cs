using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Vcard
{
    /// <summary>
    /// The main window. The last one built is kept in mainobj, so code outside the form (IMAGE)
    /// can report through Message_Box_Log.
    /// </summary>
    public partial class Form1 : Form
    {
        #region Variable_Declaration
        public static Form1 mainobj;
        #endregion

        public Form1()
        {
            InitializeComponent();
            mainobj = this;
            // Main has already added " (Demo)" to the name when the program runs as a demo.
            Text = Program.Applicaion_Name;
            label_Application_Name.Text = Program.Applicaion_Name;
            linkLabel_Buy_Now.Visible = Program.YES_ITS_DEMO;
        }

        #region Message_Log
        /// <summary>
        /// Appends the message as one line to the log box. It is the form's one channel for
        /// messages, so nothing modal stops a conversion; a call from another thread is passed to
        /// the form's own thread.
        /// </summary>
        public void Message_Box_Log(string message)
        {
            if (textBox_Log.InvokeRequired)
            {
                textBox_Log.Invoke(new Action<string>(Message_Box_Log), message);
                return;
            }
            textBox_Log.AppendText(message + Environment.NewLine);
        }
        #endregion

        #region Buy_Now
        private void linkLabel_Buy_Now_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(Program.BuyNOW_Internal_Page);
            }
            catch (Exception ex)
            {
                Message_Box_Log(ex.Message);
            }
        }
        #endregion
    }
}
