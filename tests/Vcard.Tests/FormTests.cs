/*
 * Drives Form1 the way a user would, reaching its controls by name and loading a workbook fixture
 * from the data folder. Find searches the whole control tree, and Map picks a source column for a
 * field in the mapping grid. One test runs a full conversion and reads back the .vcf file it
 * writes. The other steps through error cases and checks the log, and checks that no output folder
 * or file appears.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Vcard.Tests
{
    public class FormTests
    {
        /// <summary>
        /// The fixture path climbs four levels from the test output directory, so it depends on the
        /// repository layout.
        /// </summary>
        static readonly string Fixture = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../data/contacts.xlsx");

        /// <summary>
        /// Single throws if zero or several controls share the name.
        /// </summary>
        static T Find<T>(Form1 form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        static void Map(Form1 form, string field, string column)
        {
            // Column 0 holds the field label and column 1 the chosen source column; Single fails
            // on a misspelled label.
            DataGridViewRow row = Find<DataGridView>(form, "dataGridView_Mapping").Rows.Cast<DataGridViewRow>()
                .Single(r => (string)r.Cells[0].Value == field);
            row.Cells[1].Value = column;
        }

        /// <summary>
        /// The job: load the workbook, map columns, choose 3.0 and convert into a missing folder.
        /// </summary>
        [Fact]
        public void Convert_Writes_One_Card_Per_Contact_Row()
        {
            // The folder does not exist yet, so Convert has to create it.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            using (Form1 form = new Form1())
            {
                form.Show();
                form.Load_Excel_File(Fixture);
                Map(form, "First Name", "First");
                Map(form, "Last Name", "Last");
                Map(form, "Business Phone", "Phone");
                Map(form, "Birthday", "Birthday");
                Map(form, "Note", "Column 5");
                Find<ComboBox>(form, "comboBox_Version").SelectedItem = "3.0";
                Find<TextBox>(form, "textBox_Save_Folder").Text = folder;
                Find<Button>(form, "button_Convert").PerformClick();

                // The output file takes the workbook's name, with contacts.xlsx giving
                // contacts.vcf.
                string path = Path.Combine(folder, "contacts.vcf");
                byte[] bytes = File.ReadAllBytes(path);
                Directory.Delete(folder, true);
                // The first byte is the B of BEGIN, so the file is written without a UTF-8 byte
                // order mark.
                Assert.Equal((byte)'B', bytes[0]);
                string[] lines = System.Text.Encoding.UTF8.GetString(bytes).Split(new[] { "\r\n" }, StringSplitOptions.None);
                // Three VERSION lines mean three cards, one per contact row, in sheet order.
                Assert.Equal(3, lines.Count(l => l == "VERSION:3.0"));
                Assert.Equal(new[] { "N;CHARSET=utf-8:García;José;;;", "N;CHARSET=utf-8:Lee;Ann;;;", "N;CHARSET=utf-8:Smith;Bob;;;" },
                             lines.Where(l => l.StartsWith("N;")));
                Assert.Equal(new[] { "FN;CHARSET=utf-8:José  García", "FN;CHARSET=utf-8:Ann  Lee", "FN;CHARSET=utf-8:Bob  Smith" },
                             lines.Where(l => l.StartsWith("FN;")));
                Assert.Equal(new[] { "TEL;WORK;VOICE:5551234", "TEL;WORK;VOICE:5559876", "TEL;WORK;VOICE:5550000" },
                             lines.Where(l => l.StartsWith("TEL;WORK;VOICE")));
                // There are fewer BDAY and NOTE lines than cards, so those properties are left out
                // for some contacts.
                Assert.Equal(new[] { "BDAY:1980-05-17", "BDAY:1975-12-01" }, lines.Where(l => l.StartsWith("BDAY")));
                Assert.Equal(new[] { "NOTE;CHARSET=utf-8:first note" }, lines.Where(l => l.StartsWith("NOTE")));
                Assert.Contains("3 contacts saved to " + path, Find<TextBox>(form, "textBox_Log").Text);
            }
        }

        /// <summary>
        /// Convert with no file, a file that can't be read, Convert with nothing mapped, a save
        /// folder that can't be made: the log says so, the form keeps what it had and no file is
        /// written.
        /// </summary>
        [Fact]
        public void Mistakes_Are_Logged_And_Write_Nothing()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            using (Form1 form = new Form1())
            {
                form.Show();
                TextBox log = Find<TextBox>(form, "textBox_Log");
                Find<TextBox>(form, "textBox_Save_Folder").Text = folder;
                Button convert = Find<Button>(form, "button_Convert");
                // No workbook is loaded yet, so Convert stops before writing.
                convert.PerformClick();
                Assert.Contains("Please open an Excel file first.", log.Text);

                form.Load_Excel_File(Fixture);
                // A failed load after a good one names the missing file in the log, and the form
                // keeps the earlier path and its Contacts sheet.
                form.Load_Excel_File(Path.Combine(folder, "missing.xlsx"));
                Assert.Contains("missing.xlsx", log.Text);
                Assert.Equal(Path.GetFullPath(Fixture), Path.GetFullPath(Find<TextBox>(form, "textBox_Excel_File").Text));
                Assert.Equal("Contacts", Find<ComboBox>(form, "comboBox_Sheet").Text);

                convert.PerformClick();
                Assert.Contains("Please map at least one field.", log.Text);
                // None of the failed conversions created the save folder.
                Assert.False(Directory.Exists(folder));

                // GetTempFileName creates a real file, so a folder beneath it cannot be made and
                // Convert fails at that step.
                string file_in_the_way = Path.GetTempFileName();
                Find<TextBox>(form, "textBox_Save_Folder").Text = Path.Combine(file_in_the_way, "sub");
                Map(form, "First Name", "First");
                // The log is captured first, so NotEqual proves this click added a message.
                string before = log.Text;
                convert.PerformClick();
                File.Delete(file_in_the_way);
                Assert.NotEqual(before, log.Text);
                Assert.DoesNotContain("contacts saved", log.Text);
            }
        }
    }
}
