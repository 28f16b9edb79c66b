/*
 * Turns the rows of an Excel sheet into vCard text saved as one .vcf file. Load_Excel_File reads
 * every sheet into excel_Workbook, and the sheet combo picks one whose column names become the
 * choices of the mapping grid. button_Convert_Click reads the grid into an array indexed like
 * Contact_Fields and hands it, with the sheet and options, to Convert_Worker through
 * WaitWindow.Show. The worker runs off the form's thread, so it takes every input from that
 * argument list, and the form learns the count or the error only after the wait window closes.
 * Every message, success or failure, goes to the log box.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Barcode_Software;
using ExcelDataReader;

namespace Vcard
{
    /// <summary>
    /// The main window: opens an Excel workbook, maps its columns to the contact fields and
    /// converts the rows of a sheet into one .vcf file. The last window built is kept in mainobj,
    /// so code outside the form (IMAGE) can report through Message_Box_Log.
    /// </summary>
    public partial class Form1 : Form
    {
        #region Variable_Declaration
        public static Form1 mainobj;

        /// <summary>
        /// The contact fields of the mapping grid, in the order of the card builders' parameters;
        /// _formattedName, Company, Title and Custom are never read by the builders and have no row.
        /// </summary>
        static readonly string[] Contact_Fields = {
            "First Name", "Middle Name", "Last Name", "Name Prefix", "Name Suffix", "Job Title", "Role", "Organization",
            "E-mail 1", "E-mail 2", "E-mail 3", "Website", "IM Address", "Business Phone", "Home Phone", "Other Phone",
            "Work Street", "Work City", "Work State", "Work Postal Code", "Work Country",
            "Home Street", "Home City", "Home State", "Home Postal Code", "Home Country", "Note", "Photo", "Business Fax",
            "Name", "Phonetic Family Name", "Phonetic Middle Name", "Phonetic Given Name", "Mobile", "Home Fax",
            "Internet Call", "Birthday", "Anniversary", "Assistant", "Brother", "Father", "Mother", "Child", "Friend",
            "Manager", "Domestic Partner", "Parent", "Partner", "Referred By", "Relative", "Sister", "Spouse", "Custom 1",
            "QQ", "AIM", "Windows Live", "Yahoo", "Skype", "Hangouts", "ICQ", "Jabber", "Google Talk", "Custom 2", "Nickname" };

        /// <summary>
        /// Index of "Photo" in Contact_Fields; it must move with that entry if the array is
        /// reordered.
        /// </summary>
        const int Photo_Field = 27;
        /// <summary>
        /// Index of "Name" in Contact_Fields; the same rule applies.
        /// </summary>
        const int Name_Field = 29;

        /// <summary>
        /// The signature the three card builders of vCard_Versions share.
        /// </summary>
        delegate StringBuilder Card_Builder(bool Include_Unchkd_Filed, bool Include_Name, string _formattedName, string _firstName, string _middleName,
                                            string _lastName, string _namePrefix, string _nameSuffix, string _title, string _role, string _organization,
                                            string _email1, string _email2, string _email3, string _website, string _im_name, string _busness_no,
                                            string _Home_no, string _other_no, string _street_B, string _city_B, string _state_B, string _postalCode_B,
                                            string _country_B, string _street_H, string _city_H, string _state_H, string _postalCode_H, string _country_H,
                                            string _note, string _EncodeImageString, string _Fax_no,
                                            string Name, string Company, string Title, string PhoneticFamilyName, string PhoneticMiddleName, string PhoneticGivenName,
                                            string Mobile, string HomeFax, string InterNetCall, string BirthDay, string Anniversary, string Custom, string Assistent,
                                            string Brother, string Father, string Mother, string Child, string Friend, string Manager, string DomesticPatner,
                                            string Parent, string Partner, string ReferredBy, string Relative,
                                            string Sister, string Spouse, string Custom1, string QQ, string AIM, string WindowLiv, string Yahoo,
                                            string Skypee, string HangOut, string ICQ, string Jabber, string Google, string Custom2, string nick_name);

        /// <summary>
        /// Null until a workbook loads. Its tables are in the same order as the sheet combo's
        /// items, so a combo index is also a table index.
        /// </summary>
        DataSet excel_Workbook;
        #endregion

        public Form1()
        {
            InitializeComponent();
            mainobj = this;
            // Main has already added " (Demo)" to the name when the program runs as a demo.
            Text = Program.Applicaion_Name;
            label_Application_Name.Text = Program.Applicaion_Name;
            linkLabel_Buy_Now.Visible = Program.YES_ITS_DEMO;
            // One row per field, in Contact_Fields order; users can't add or delete rows, so grid
            // row i always stands for field i. The starting value "" is the designer's only combo
            // item, so the cell is valid.
            foreach (string field in Contact_Fields)
            {
                dataGridView_Mapping.Rows.Add(field, "");
            }
            // Picks the first listed version, "2.1".
            comboBox_Version.SelectedIndex = 0;
            // The default output folder sits under the user's Documents; Convert_Worker creates it
            // if it is missing.
            textBox_Save_Folder.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), Program.Data_Save_Folder_Name);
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
                // Invoke waits for the form's thread, which keeps pumping messages while the wait
                // window's ShowDialog runs. The call re-enters this method there and takes the
                // AppendText branch.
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
                // A failed launch is only logged; the form stays usable.
                Message_Box_Log(ex.Message);
            }
        }
        #endregion

        #region Open_Excel
        private void button_Browse_Excel_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Excel files (*.xls;*.xlsx)|*.xls;*.xlsx";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Load_Excel_File(dialog.FileName);
                }
            }
        }

        /// <summary>
        /// Reads every sheet of the workbook into a DataTable, whose first row gives the column
        /// names, and lists the sheets. A file that can't be read leaves the form as it was.
        /// </summary>
        public void Load_Excel_File(string path)
        {
            DataSet workbook = new DataSet();
            try
            {
                using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read))
                using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
                {
                    // The loop body runs at least once, so even an empty workbook yields one table
                    // and the sheet combo is never left empty.
                    do
                    {
                        DataTable sheet = new DataTable(reader.Name);
                        while (reader.Read())
                        {
                            // The first row read becomes the header. An empty header cell gets a
                            // made-up name, e.g. the third column becomes "Column 3". A repeated
                            // name makes Columns.Add throw, and the catch below logs it. The
                            // continue keeps the header out of the data rows.
                            if (sheet.Columns.Count == 0)
                            {
                                for (int i = 0; i < reader.FieldCount; i++)
                                {
                                    string header = Cell_Text(reader.GetValue(i));
                                    // Columns are typed object, so cells keep the reader's types,
                                    // such as DateTime, for Cell_Text to format later.
                                    sheet.Columns.Add(header.Length > 0 ? header : "Column " + (i + 1), typeof(object));
                                }
                                continue;
                            }
                            DataRow row = sheet.NewRow();
                            // Only as many cells as there are header columns are copied; cells
                            // beyond them are dropped.
                            for (int i = 0; i < sheet.Columns.Count; i++)
                            {
                                row[i] = reader.GetValue(i) ?? DBNull.Value;
                            }
                            sheet.Rows.Add(row);
                        }
                        workbook.Tables.Add(sheet);
                    } while (reader.NextResult());
                }
            }
            catch (Exception ex)
            {
                Message_Box_Log(ex.Message);
                return;
            }
            // The new workbook replaces the old one only here, after the whole read has succeeded.
            excel_Workbook = workbook;
            textBox_Excel_File.Text = path;
            comboBox_Sheet.Items.Clear();
            foreach (DataTable sheet in workbook.Tables)
            {
                comboBox_Sheet.Items.Add(sheet.TableName);
            }
            // Items.Clear has reset the index to -1, so setting 0 always raises
            // SelectedIndexChanged and refreshes the preview and mapping choices.
            comboBox_Sheet.SelectedIndex = (comboBox_Sheet.Items.Count > 0) ? 0 : -1;
        }

        /// <summary>
        /// Shows the chosen sheet in the preview and offers its columns in the mapping grid.
        /// </summary>
        private void comboBox_Sheet_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable sheet = Selected_Sheet();
            dataGridView_Preview.DataSource = sheet;
            foreach (DataGridViewRow row in dataGridView_Mapping.Rows)
            {
                // Every mapping is cleared before the item list changes, so no cell keeps a column
                // name the new sheet lacks. "" is re-added right after.
                row.Cells[column_Excel_Column.Index].Value = "";
            }
            column_Excel_Column.Items.Clear();
            column_Excel_Column.Items.Add("");
            if (sheet != null)
            {
                foreach (DataColumn column in sheet.Columns)
                {
                    column_Excel_Column.Items.Add(column.ColumnName);
                }
            }
        }

        private DataTable Selected_Sheet()
        {
            if (excel_Workbook == null || comboBox_Sheet.SelectedIndex < 0)
            {
                return null;
            }
            return excel_Workbook.Tables[comboBox_Sheet.SelectedIndex];
        }
        #endregion

        #region Save_Folder
        private void button_Browse_Folder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = textBox_Save_Folder.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    textBox_Save_Folder.Text = dialog.SelectedPath;
                }
            }
        }
        #endregion

        #region Convert
        private void button_Convert_Click(object sender, EventArgs e)
        {
            DataTable sheet = Selected_Sheet();
            if (sheet == null)
            {
                Message_Box_Log("Please open an Excel file first.");
                return;
            }
            string[] mapping = new string[Contact_Fields.Length];
            bool any_mapped = false;
            for (int i = 0; i < Contact_Fields.Length; i++)
            {
                // Convert.ToString turns a null cell into "", so an unmapped field is always ""
                // and never null.
                mapping[i] = Convert.ToString(dataGridView_Mapping.Rows[i].Cells[column_Excel_Column.Index].Value);
                any_mapped |= mapping[i].Length > 0;
            }
            if (!any_mapped)
            {
                Message_Box_Log("Please map at least one field.");
                return;
            }
            // The output takes the workbook's base name, e.g. "clients.xlsx" becomes "clients.vcf"
            // in the save folder. An existing file of that name is overwritten.
            string file_path = Path.Combine(textBox_Save_Folder.Text, Path.GetFileNameWithoutExtension(textBox_Excel_File.Text) + ".vcf");
            try
            {
                // The control values are read here on the form's thread. Their order must match
                // the indices 0 to 4 that Convert_Worker reads. Show returns the worker's
                // e.Result, a boxed int, or rethrows the worker's exception into the catch below.
                object count = WaitWindow.Show(Convert_Worker, "Converting contacts, please wait...",
                    sheet, mapping, comboBox_Version.Text, checkBox_Skip_Empty.Checked, file_path);
                Message_Box_Log(count + " contacts saved to " + file_path);
            }
            catch (Exception ex)
            {
                Message_Box_Log(ex.Message);
            }
        }

        /// <summary>
        /// Runs on the wait window's thread: builds a card for each row that has a mapped cell with
        /// text, writes all of them into one UTF-8 file and sets e.Result to the number of cards.
        /// </summary>
        private static void Convert_Worker(object sender, WaitWindowEventArgs e)
        {
            DataTable sheet = (DataTable)e.Arguments[0];
            string[] mapping = (string[])e.Arguments[1];
            string version = (string)e.Arguments[2];
            bool skip_empty = (bool)e.Arguments[3];
            string file_path = (string)e.Arguments[4];
            // "3.0" and "4.0" choose their builders, and any other text falls back to 2.1. The
            // cast gives the conditional a delegate type, because two method groups alone have
            // none.
            Card_Builder builder = (version == "3.0") ? vCard_Versions.VCARD_VERSION_3_0
                                 : (version == "4.0") ? (Card_Builder)vCard_Versions.VCARD_VERSION_4_0
                                 : vCard_Versions.VCARD_VERSION_2_1;
            // Decided once per file from the mapping, not per row, and passed as Include_Name.
            bool name_mapped = mapping[Name_Field].Length > 0;
            StringBuilder cards = new StringBuilder();
            int count = 0;
            foreach (DataRow row in sheet.Rows)
            {
                string[] v = new string[mapping.Length];
                bool any_text = false;
                for (int i = 0; i < mapping.Length; i++)
                {
                    // Cells are looked up by column name, the same name the mapping combo offered
                    // for this sheet.
                    v[i] = (mapping[i].Length > 0) ? Cell_Text(row[mapping[i]]) : "";
                    any_text |= v[i].Length > 0;
                }
                // A row whose mapped cells are all empty yields no card and isn't counted. For
                // example, with only First Name and E-mail 1 mapped, a row blank in both is
                // skipped.
                if (!any_text)
                {
                    continue;
                }
                // The photo cell's text is replaced by what IMAGE.EncodeWithString returns for it,
                // before the builder sees it.
                v[Photo_Field] = IMAGE.EncodeWithString(v[Photo_Field]);
                // The arguments follow Card_Builder's order. "" fills _formattedName, Company,
                // Title and Custom, and v[29] (Name) lands on the Name parameter. skip_empty goes
                // to Include_Unchkd_Filed.
                cards.Append(builder(skip_empty, name_mapped, "", v[0], v[1], v[2], v[3], v[4], v[5], v[6], v[7],
                    v[8], v[9], v[10], v[11], v[12], v[13], v[14], v[15], v[16], v[17], v[18], v[19], v[20],
                    v[21], v[22], v[23], v[24], v[25], v[26], v[27], v[28], v[29], "", "", v[30], v[31], v[32],
                    v[33], v[34], v[35], v[36], v[37], "", v[38], v[39], v[40], v[41], v[42], v[43], v[44], v[45],
                    v[46], v[47], v[48], v[49], v[50], v[51], v[52], v[53], v[54], v[55], v[56], v[57], v[58],
                    v[59], v[60], v[61], v[62], v[63]));
                count++;
            }
            // The folder is created only if it is missing. Nothing is written until every row is
            // built, so an exception midway leaves no partial file.
            Directory.CreateDirectory(Path.GetDirectoryName(file_path));
            // UTF-8 without a byte-order mark.
            File.WriteAllText(file_path, cards.ToString(), new UTF8Encoding(false));
            e.Result = count;
        }

        /// <summary>
        /// The text of a cell: a date as yyyy-MM-dd, any other value in the invariant culture and
        /// trimmed, and "" for an empty cell.
        /// </summary>
        private static string Cell_Text(object value)
        {
            if (value is DateTime)
            {
                // A date cell becomes, e.g., "1990-03-05", whatever the machine's locale.
                return ((DateTime)value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
            // The invariant culture keeps numbers stable, e.g. 12.5 stays "12.5" even where the
            // decimal mark is a comma. Headers and data cells both pass through here, so both are
            // trimmed the same way.
            return (value == null || value is DBNull) ? "" : Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
        }
        #endregion
    }
}
