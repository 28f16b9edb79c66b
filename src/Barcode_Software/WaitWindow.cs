#region Using Directives

using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

#endregion

namespace Barcode_Software
{
    /// <summary>
    /// A small modal window that shows a message while a worker method runs on a background
    /// thread, and closes itself when the worker returns.
    /// </summary>
    public partial class WaitWindow : Form
    {
        #region Fields

        EventHandler<WaitWindowEventArgs> _WorkerMethod;
        WaitWindowEventArgs _EventArgs;
        Exception _Error;

        #endregion

        #region Properties

        /// <summary>
        /// The text shown in the window; a worker may change it from its own thread.
        /// </summary>
        public string Message
        {
            get { return label_Message.Text; }
            set
            {
                if (label_Message.InvokeRequired)
                {
                    label_Message.Invoke(new Action(() => label_Message.Text = value));
                }
                else
                {
                    label_Message.Text = value;
                }
            }
        }

        #endregion

        #region Constructor

        private WaitWindow()
        {
            InitializeComponent();
        }

        #endregion

        #region Show

        /// <summary>
        /// Shows the window with the message, runs the worker with the arguments and returns the
        /// Result that the worker set. An exception from the worker is thrown again here.
        /// </summary>
        /// <param name="workerMethod">The method to run on the background thread.</param>
        /// <param name="message">The text shown while it runs.</param>
        /// <param name="args">The arguments handed to the worker in WaitWindowEventArgs.Arguments.</param>
        public static object Show(EventHandler<WaitWindowEventArgs> workerMethod, string message, params object[] args)
        {
            using (WaitWindow window = new WaitWindow())
            {
                window._WorkerMethod = workerMethod;
                window._EventArgs = new WaitWindowEventArgs(window, new List<object>(args));
                window.Message = message;
                window.ShowDialog();
                if (window._Error != null)
                {
                    throw window._Error;
                }
                return window._EventArgs.Result;
            }
        }

        private void WaitWindow_Shown(object sender, EventArgs e)
        {
            Thread worker = new Thread(Run_Worker);
            worker.IsBackground = true;
            worker.Start();
        }

        private void Run_Worker()
        {
            try
            {
                _WorkerMethod(this, _EventArgs);
            }
            catch (Exception ex)
            {
                _Error = ex;
            }
            BeginInvoke(new Action(Close));
        }

        #endregion
    }
}
