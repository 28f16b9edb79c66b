#region Using Directives

using System;
using System.Collections.Generic;

#endregion

namespace Barcode_Software
{
    /// <summary>
    /// Event args passed to the WaitWindow's worker method
    /// </summary>
    public class WaitWindowEventArgs : EventArgs
    {
        #region Fields

        /// <summary>
        /// Window and Arguments are fixed by the constructor. Result is the only writable member,
        /// so a handler passes data back through it.
        /// </summary>
        WaitWindow _Window;

        List<object> _Arguments;
        object _Result;

        #endregion

        #region Properties

        /// <summary>
        /// Returns the requested WaitWindow instance.
        /// </summary>
        public WaitWindow Window
        {
            get { return _Window; }
        }

        /// <summary>
        /// Returns arguments that were sent when creating the original WaitWindow.
        /// </summary>
        public List<object> Arguments
        {
            get { return _Arguments; }
        }

        /// <summary>
        /// Returns the initial result that is sent to the WaitWindow. This data
        /// is created when you handle the WaitWindowEvent and set the Result.
        /// </summary>
        public object Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// This is the only constructor that is needed. 
        /// </summary>
        /// <param name="GUI">The WaitWindow instance.</param>
        /// <param name="args">The arguments sent to the WaitWindow.</param>
        public WaitWindowEventArgs(WaitWindow GUI, List<object> args)
        {
            _Window = GUI;
            // The list is stored by reference, so a handler that changes it changes the caller's
            // list too.
            _Arguments = args;
        }

        #endregion
    }
}
