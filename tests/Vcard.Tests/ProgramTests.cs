/*
 * Starts the program's private static Main on an STA thread, as WinForms requires, and waits until
 * Form1.mainobj has a window handle. It then reads the form's title and controls and closes the
 * form on its own thread through Invoke. The assembly attribute turns off parallel runs across all
 * tests, because they share static state.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Vcard.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Main, as the program starts it, opens Form1 in demo mode with its title and banner.
        /// </summary>
        [Fact]
        public void Main_Opens_Form1_In_Demo_Mode()
        {
            // Clearing the field first makes the wait below see only the form that this Main
            // creates.
            Form1.mainobj = null;
            MethodInfo main = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            Thread ui = new Thread(() => main.Invoke(null, null));
            ui.SetApartmentState(ApartmentState.STA);
            // A background thread cannot keep the test process alive if the form never closes.
            ui.IsBackground = true;
            ui.Start();
            SpinWait.SpinUntil(() => Form1.mainobj != null && Form1.mainobj.IsHandleCreated, 20000);
            Form1 form = Form1.mainobj;
            Assert.NotNull(form);
            string title = null;
            bool has_banner = false;
            form.Invoke(new Action(() =>
            {
                title = form.Text;
                has_banner = form.Controls.OfType<Banner_Grd_Clr_Panel>().Any();
                form.Close();
            }));
            // Closing the main form ends Main's message loop, so the thread should exit within the
            // timeout.
            Assert.True(ui.Join(20000));
            Assert.Equal("Excel to Phonebook Converter (Demo)", title);
            Assert.True(has_banner);
        }
    }
}
