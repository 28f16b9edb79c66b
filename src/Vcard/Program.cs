/*
 * Starts a Windows Forms app whose edition settings live in static fields of Program. Main fills
 * those fields for one of two editions, then either runs the main form directly in demo mode or
 * checks activation first. Manual activation looks for any of eight activation strings inside a
 * stored key. Online activation decodes a registry value through a native library and looks for
 * this machine's ID in the result. IMAGE turns an image file into a base64 string of a small JPEG
 * for embedding.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Vcard.Activ;
using Vcard.Properties;
using Microsoft.Win32;
using System.Runtime.InteropServices;

using System.Drawing;
using System.IO;





namespace Vcard
{
    /// <summary>
    /// Main sets every static field here before any form starts, so forms that read these values
    /// see the settings of the chosen edition.
    /// </summary>
    static class Program
    {
        #region Variable_Declaration
        /// <summary>
        /// The eight accepted activation strings. A stored key passes manual activation if it
        /// contains any one of them, ignoring case.
        /// </summary>
        public static string Activation1 = "";
        public static string Activation2 = "";
        public static string Activation3 = "";
        public static string Activation4 = "";
        public static string Activation5 = "";
        public static string Activation6 = "";
        public static string Activation7 = "";
        public static string Activation8 = "";
        /// <summary>
        /// Registry subkey names for each edition, one for manual and one for online activation.
        /// </summary>
        public static string Act_REG_Name = "";
        public static string Online_Act_REG_Name = "";
        /// <summary>
        /// When true, activation is skipped and the application name gets a demo suffix.
        /// </summary>
        public static bool YES_ITS_DEMO = false;

        public static bool PHONEBOOK_VERSION = false;
        public static string Applicaion_Name = "";

        public static string BuyNOW_Internal_Page = "";
        public static string Data_Save_Folder_Name = "";

        #endregion

        #region Dll Import

        /// <summary>
        /// These functions are resolved from the native library on first call, so a missing DLL
        /// shows up as an exception at the call site rather than at startup.
        /// </summary>
        [DllImport("GetFLinfo.dll")]
        private static extern String Find_Machine_ID_Fun();

        [DllImport("GetFLinfo.dll")]
        private static extern String Encode_to_base_64_Fun(String value);

        [DllImport("GetFLinfo.dll")]
        private static extern String Decode_from_base_64_Fun(String value);

        #endregion

        [STAThread]
        static void Main()
        {
            // An exception during setup or from a running form is shown in a message box, and Main
            // then returns, which ends the process.
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // Set to true here, so the phonebook branch below supplies the settings.
                PHONEBOOK_VERSION = true;

                #region Normal_Version
                if (PHONEBOOK_VERSION == false)
                {
                    BuyNOW_Internal_Page = "https://www.converter-vendor.example/order-excel-vcard-converter.html";
                    Act_REG_Name = "SOFTWARE\\DRPUvcardconverter";
                    Online_Act_REG_Name = "SOFTWARE\\DRPUvcardconverterOL";
                    Applicaion_Name = "Excel to vCard Converter";
                    Activation1 = "<ACTIVATION_KEY_1>";
                    Activation2 = "<ACTIVATION_KEY_2>";
                    Activation3 = "<ACTIVATION_KEY_3>";
                    Activation4 = "<ACTIVATION_KEY_4>";
                    Activation5 = "<ACTIVATION_KEY_5>";
                    Activation6 = "<ACTIVATION_KEY_6>";
                    Activation7 = "<ACTIVATION_KEY_7>";
                    Activation8 = "<ACTIVATION_KEY_8>";
                    Data_Save_Folder_Name = "vCard Converter Files";

                }
                #endregion

                #region Phonebook_Version
                else
                {
                    BuyNOW_Internal_Page = "https://www.converter-vendor.example/order-excel-phonebook-converter.html";
                    Act_REG_Name = "SOFTWARE\\ELTETIXPhbookconverter";
                    Online_Act_REG_Name = "SOFTWARE\\ELTETIXPhbookconverterOL";
                    Applicaion_Name = "Excel to Phonebook Converter";
                    Activation1 = "<PHONEBOOK_ACTIVATION_KEY_1>";
                    Activation2 = "<PHONEBOOK_ACTIVATION_KEY_2>";
                    Activation3 = "<PHONEBOOK_ACTIVATION_KEY_3>";
                    Activation4 = "<PHONEBOOK_ACTIVATION_KEY_4>";
                    Activation5 = "<PHONEBOOK_ACTIVATION_KEY_5>";
                    Activation6 = "<PHONEBOOK_ACTIVATION_KEY_6>";
                    Activation7 = "<PHONEBOOK_ACTIVATION_KEY_7>";
                    Activation8 = "<PHONEBOOK_ACTIVATION_KEY_8>";
                    Data_Save_Folder_Name = "Phonebook Converter Files";
                }
                #endregion

                // Set before the check below, so the main form starts without going through
                // activation.
                YES_ITS_DEMO = true;

                if (YES_ITS_DEMO)
                {
                    Applicaion_Name += " (Demo)";
                    Application.Run(new Form1());
                }
                else
                {
                    // Activation decides which single form runs. Application.Run blocks until that
                    // form closes.
                    Manual_Activation_Function();           //Manual Activation
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Information); ;

            }
          
        }

        #region Manual Activation
        static void Manual_Activation_Function()
        {
            try
            {
                // A null result means no stored key, and that case goes straight to the activation
                // form.
                string activ_key = ModifyRegistry.Read("Key");
                if (activ_key != null)
                {
                    // A substring test rather than equality, so the stored key may hold extra text
                    // around an accepted string. For example, "xx" plus Activation3 plus "yy"
                    // passes.
                    if (activ_key.IndexOf(Program.Activation1, StringComparison.OrdinalIgnoreCase) != -1 ||
                        activ_key.IndexOf(Program.Activation2, StringComparison.OrdinalIgnoreCase) != -1 ||
                        activ_key.IndexOf(Program.Activation3, StringComparison.OrdinalIgnoreCase) != -1 ||
                        activ_key.IndexOf(Program.Activation4, StringComparison.OrdinalIgnoreCase) != -1 ||
                        activ_key.IndexOf(Program.Activation5, StringComparison.OrdinalIgnoreCase) != -1 ||
                        activ_key.IndexOf(Program.Activation6, StringComparison.OrdinalIgnoreCase) != -1 ||
                        activ_key.IndexOf(Program.Activation7, StringComparison.OrdinalIgnoreCase) != -1 ||
                        activ_key.IndexOf(Program.Activation8, StringComparison.OrdinalIgnoreCase) != -1)
                    {
                        Application.Run(new Form1());
                    }
                    else
                    {
                        Application.Run(new Activation());
                    }
                }
                else
                {
                    Application.Run(new Activation());
                }
            }
            catch{ }
        }
        #endregion

        #region Online Activation
        static void Online_Activation_Function()
        {
            try
            {
                string db_path = "SOFTWARE\\DRPUvcardconverterOL";
                string column_name = "ActID";
                try
                {
                    RegistryKey RK = Registry.CurrentUser.OpenSubKey(db_path);
                    // A missing subkey means the app was never activated online, so the online
                    // activation form is shown.
                    if (RK != null)
                    {
                        string machine_id = Find_Machine_ID_Fun();
                        string act_id = (String)RK.GetValue(column_name);
                        // Null or blank values become "". For example, "  abc " becomes "abc".
                        act_id = (act_id == null || (act_id = act_id.Trim()).Length == 0) ? "" : act_id;
                        string decoded_id = Decode_from_base_64_Fun(act_id);

                        // The decoded value only has to contain the machine ID as a substring,
                        // compared with the current culture's rules.
                        if (decoded_id.IndexOf(machine_id) >= 0)
                        {
                            Application.Run(new Form1());
                        }
                        else
                        {
                            Application.Run(new Online_Activation.Activation_Form());
                        }
                    }
                    else
                    {
                        Application.Run(new Online_Activation.Activation_Form());
                    }
                }
                catch (Exception ex) { MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Information); ; }
            }
            catch { }
        }
        #endregion
    }
}

// IMAGE CONVERTER 

namespace Vcard
{
    class IMAGE
    {
        /// <summary>
        /// Returns "" for a blank path and also when loading or encoding fails. A null path throws
        /// on Trim, and that exception is caught, logged and returns "".
        /// </summary>
        public static string EncodeWithString(string ImagePath)
        {
            try
            {
                String result = string.Empty;
                if (ImagePath.Trim().Length > 0)
                {
                    // Scales to 50x50 regardless of the source aspect ratio, which keeps the
                    // embedded photos small. The source image is released once it is scaled.
                    Image source = Image.FromFile(ImagePath);
                    Bitmap bmp = new Bitmap(source, new Size(50, 50));
                    source.Dispose();
                    Byte[] bArr = ConvertBitMapToByteArray(bmp);
                    bmp.Dispose();
                    try
                    {
                        // bArr is null when ConvertBitMapToByteArray failed. That case returns
                        // this message text in place of base64 data.
                        result = Convert.ToBase64String(bArr, 0, bArr.Length);
                    }
                    catch (ArgumentNullException)
                    {
                        return ("Binary data array is null.");
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // Failures are reported through the main form's log, so that form must already
                // exist.
                Form1.mainobj.Message_Box_Log(ex.Message);
                return string.Empty;
            }
        }

        public static Byte[] ConvertBitMapToByteArray(Bitmap bmp)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                // Saved as JPEG, so the output is lossy and loses any transparency.
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                Byte[] b = ms.ToArray();
                // Disposes the caller's bitmap, so the caller must not use it after this call.
                bmp.Dispose();
                ms.Close();
                return b;
            }
            catch (Exception ex)
            {
                Form1.mainobj.Message_Box_Log(ex.Message);
                // Null here makes EncodeWithString take its ArgumentNullException path.
                return null;
            }
        }
    }
}
