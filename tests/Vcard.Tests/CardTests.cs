/*
 * Exercises the vCard builders in vCard_Versions through reflection, and also IsUnicode and
 * IMAGE.EncodeWithString. The Card helper passes "" for every string parameter of a VCARD_VERSION_
 * method and overwrites only the named ones. Each test therefore states just the fields it cares
 * about, and the rest show how empty input is written. The REV line holds the time the card was
 * built, so tests mask it or match it against a pattern. One test changes the static
 * Program.PHONEBOOK_VERSION and restores it, which depends on the assembly-wide setting that turns
 * off parallel test runs.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Vcard.Tests
{
    public class CardTests
    {
        /// <summary>
        /// Calls VCARD_VERSION_{version} with "" for every field but the (name, value) pairs given.
        /// </summary>
        static string[] Card(string version, bool skip_empty, bool name_mapped, params string[] fields)
        {
            // The version string is appended to the method name, so "2_1" finds VCARD_VERSION_2_1;
            // Invoke is later given a null target, so the method must be static.
            MethodInfo builder = typeof(vCard_Versions).GetMethod("VCARD_VERSION_" + version);
            ParameterInfo[] parameters = builder.GetParameters();
            // Every parameter starts as the empty string; Invoke throws if any parameter other
            // than the two flags cannot take a string.
            object[] args = parameters.Select(p => (object)"").ToArray();
            // The first two parameters are the skip-empty and name-mapped flags, so they replace
            // their "" placeholders.
            args[0] = skip_empty;
            args[1] = name_mapped;
            // fields is read in pairs, a parameter name followed by its value; an odd count throws
            // at fields[i + 1].
            for (int i = 0; i < fields.Length; i += 2)
            {
                // Single throws when no parameter has that name, so a misspelled field fails the
                // test instead of being silently ignored.
                args[parameters.Single(p => p.Name == fields[i]).Position] = fields[i + 1];
            }
            // The card ends with a CRLF, so the split leaves a final "" element, which the
            // expected arrays include.
            return builder.Invoke(null, args).ToString().Split(new[] { "\r\n" }, StringSplitOptions.None);
        }

        /// <summary>
        /// Every value is distinct, so the position of each value in the expected lines shows which
        /// property and slot it landed in.
        /// </summary>
        static readonly string[] Core_Fields = {
            "_firstName", "Ann", "_middleName", "B", "_lastName", "Lee", "_namePrefix", "Dr", "_nameSuffix", "Jr",
            "_organization", "Acme", "_title", "Engineer", "Mobile", "222", "_busness_no", "111", "_Home_no", "333",
            "_other_no", "444", "_Fax_no", "555", "HomeFax", "666", "_street_B", "1 Main St", "_city_B", "Springfield",
            "_postalCode_B", "12345", "_street_H", "2 Oak Rd", "_city_H", "Shelbyville", "_email1", "ann@acme.example" };

        [Fact]
        public void Card_2_1_With_Core_Fields_Matches_Line_By_Line()
        {
            string[] card = Card("2_1", true, false, Core_Fields);
            // N is ordered last;first;middle;prefix;suffix, and each ADR line keeps empty slots
            // around street, city and postal code.
            Assert.Equal(new[] {
                "BEGIN:VCARD", "VERSION:2.1", "N:Lee;Ann;B;Dr;Jr", "FN:Ann B Lee", "ORG:Acme", "TITLE:Engineer",
                "TEL;CELL;VOICE:222", "TEL;WORK;VOICE:111", "TEL;HOME;VOICE:333", "TEL;VOICE:444", "TEL;WORK;FAX:555", "TEL;HOME;FAX:666",
                "ADR;WORK:;;1 Main St;Springfield;;12345;", "ADR;HOME:;;2 Oak Rd;Shelbyville;;;", "EMAIL;PREF;INTERNET:ann@acme.example",
                "REV", "END:VCARD", "" }, card.Select(l => l.StartsWith("REV:") ? "REV" : l));
            // In 2.1, REV uses the basic form yyyyMMddTHHmmssZ, with no dashes or colons.
            Assert.Matches(@"^REV:\d{8}T\d{6}Z$", card.Single(l => l.StartsWith("REV:")));
        }

        [Fact]
        public void Optional_Lines_Follow_Their_Gates()
        {
            // Skip-empty flag: true leaves an empty property out, false writes it empty.
            Assert.DoesNotContain("ORG", Card("2_1", true, false, "_firstName", "Ann").Select(l => l.Split(':')[0]));
            // Called with skip-empty false, the same input keeps ORG as an empty property.
            Assert.Contains("ORG:", Card("2_1", false, false, "_firstName", "Ann"));

            // One number brings the whole TEL group.
            Assert.Equal(new[] { "TEL;CELL;VOICE:", "TEL;WORK;VOICE:", "TEL;HOME;VOICE:", "TEL;VOICE:", "TEL;WORK;FAX:", "TEL;HOME;FAX:666" },
                         Card("2_1", true, false, "HomeFax", "666").Where(l => l.StartsWith("TEL")));

            // The Name lines need Include_Name and a Name with text.
            Assert.Equal(new[] { "N:Lee;Ann;;;", "FN:Ann  Lee", "N:Ann Lee", "FN:Ann Lee" },
                         Card("2_1", true, true, "_firstName", "Ann", "_lastName", "Lee", "Name", "Ann Lee").Where(l => l.StartsWith("N") || l.StartsWith("FN")));
            // When name_mapped is false, Name alone adds no second FN; the earlier case shows that
            // mapped names give two N and FN pairs, and that an empty middle name leaves a double
            // space.
            Assert.Single(Card("2_1", true, false, "Name", "Ann Lee").Where(l => l.StartsWith("FN")));
            // When name_mapped is true but Name is empty, only the FN built from the name parts is
            // written.
            Assert.Single(Card("2_1", true, true, "_firstName", "Ann").Where(l => l.StartsWith("FN")));

            // NICKNAME only while PHONEBOOK_VERSION is true.
            bool phonebook = Program.PHONEBOOK_VERSION;
            // The flag is static and shared, so finally restores it even when an assertion fails.
            try
            {
                Program.PHONEBOOK_VERSION = true;
                Assert.Contains("NICKNAME:Annie", Card("2_1", true, false, "nick_name", "Annie"));
                Program.PHONEBOOK_VERSION = false;
                Assert.DoesNotContain("NICKNAME:Annie", Card("2_1", true, false, "nick_name", "Annie"));
            }
            finally
            {
                Program.PHONEBOOK_VERSION = phonebook;
            }
        }

        [Fact]
        public void Charset_Markers_And_Versions()
        {
            // 2.1 and 4.0 mark a line only when its value is not ASCII.
            foreach (string version in new[] { "2_1", "4_0" })
            {
                // José and Café are non-ASCII and Acme is ASCII, so only the ORG line stays
                // unmarked.
                string[] card = Card(version, true, false, "_firstName", "José", "_organization", "Acme", "_note", "Café");
                Assert.Contains("N;CHARSET=utf-8:;José;;;", card);
                // The two trailing spaces come from separators kept for the empty middle and last
                // names.
                Assert.Contains("FN;CHARSET=utf-8:José  ", card);
                Assert.Contains("ORG:Acme", card);
                Assert.Contains("NOTE;CHARSET=utf-8:Café", card);
            }

            // 3.0 always marks N, FN, ORG, TITLE, ADR, EMAIL, IM and NOTE, never URL and ROLE.
            string[] card_3_0 = Card("3_0", true, false, "_firstName", "Ann", "_lastName", "Lee", "_organization", "Acme",
                "_title", "Engineer", "_street_B", "1 Main St", "_street_H", "2 Oak Rd", "_email1", "ann@acme.example",
                "_im_name", "ann.im", "_note", "Hi", "_website", "www.acme.example", "_role", "Lead");
            // Skip(2) drops BEGIN and VERSION, and Take(11) fixes both the content and the order
            // of the next eleven 3.0 lines.
            Assert.Equal(new[] { "N;CHARSET=utf-8:Lee;Ann;;;", "FN;CHARSET=utf-8:Ann  Lee", "ORG;CHARSET=utf-8:Acme",
                "TITLE;CHARSET=utf-8:Engineer", "ADR;TYPE=WORK;CHARSET=utf-8:;;1 Main St;;;;", "ADR;TYPE=HOME;CHARSET=utf-8:;;2 Oak Rd;;;;",
                "EMAIL;TYPE=PREF,INTERNET;CHARSET=utf-8:ann@acme.example", "URL;WORK:www.acme.example",
                "X-MS-IMADDRESS;CHARSET=utf-8:ann.im", "ROLE:Lead", "NOTE;CHARSET=utf-8:Hi" }, card_3_0.Skip(2).Take(11));
            // REV in 3.0 uses the extended ISO form with dashes and colons.
            Assert.Matches(@"^REV:\d{4}-\d{2}-\d{2}T\d{2}:\d{2}:\d{2}Z$", card_3_0.Single(l => l.StartsWith("REV:")));

            // 4.0 is the 2.1 card but for its VERSION line, with every field written.
            string[] all_fields = typeof(vCard_Versions).GetMethod("VCARD_VERSION_2_1").GetParameters().Skip(2)
                .SelectMany(p => new[] { p.Name, "é" + p.Name }).ToArray();
            // Every field gets a distinct non-ASCII value ("é" plus its name), with skip-empty off
            // and names mapped, so every property is written. REV and the VERSION number are
            // masked, so any other difference between the versions fails.
            Func<string, string[]> masked = version => Card(version, false, true, all_fields)
                .Select(l => l.StartsWith("REV:") ? "REV" : l.Replace("VERSION:4.0", "VERSION:2.1")).ToArray();
            Assert.Equal(masked("2_1"), masked("4_0"));
            // With no fields given, the card still carries its VERSION line.
            Assert.Contains("VERSION:4.0", Card("4_0", true, false));
        }

        [Fact]
        public void A_Note_On_Several_Lines_Stays_One_Property()
        {
            // 2.1 writes it quoted-printable, from its UTF-8 bytes; 3.0 and 4.0 escape each line break as \n.
            Assert.Contains("NOTE;ENCODING=QUOTED-PRINTABLE:Call=20at=205=0D=0Aside=3Ddoor", Card("2_1", true, false, "_note", "Call at 5\r\nside=door"));
            // The line above shows quoted-printable writing a space as =20, CRLF as =0D=0A and "="
            // as =3D; here é becomes its UTF-8 bytes =C3=A9, and the non-ASCII note also gets
            // CHARSET.
            Assert.Contains("NOTE;CHARSET=utf-8;ENCODING=QUOTED-PRINTABLE:Caf=C3=A9=0Aok", Card("2_1", true, false, "_note", "Café\nok"));
            // Both CRLF and a lone LF become a literal \n, and 3.0 marks NOTE with CHARSET even
            // for ASCII text.
            Assert.Contains("NOTE;CHARSET=utf-8:Call at 5\\nside\\nok", Card("3_0", true, false, "_note", "Call at 5\r\nside\nok"));
            Assert.Contains("NOTE:Call at 5\\nside", Card("4_0", true, false, "_note", "Call at 5\nside"));
        }

        [Fact]
        public void IsUnicode_Finds_Non_Ascii_Text()
        {
            Assert.False(vCard_Versions.IsUnicode("Lee"));
            Assert.True(vCard_Versions.IsUnicode("José"));
            // An empty string and a lone "?" both count as ASCII.
            Assert.False(vCard_Versions.IsUnicode(""));
            Assert.False(vCard_Versions.IsUnicode("?"));
        }

        [Fact]
        public void EncodeWithString_Gives_A_50x50_Jpeg()
        {
            // A random file name keeps parallel or repeated runs from colliding.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            // An 80x40 source that is not square shows the output is forced to 50x50 whatever its
            // aspect ratio.
            using (Bitmap source = new Bitmap(80, 40))
            {
                source.Save(path, ImageFormat.Png);
            }
            string encoded = IMAGE.EncodeWithString(path);
            // The file is deleted at once, so the call inside the form block below reads a path
            // that no longer exists.
            File.Delete(path);
            using (Image image = Image.FromStream(new MemoryStream(Convert.FromBase64String(encoded))))
            {
                Assert.Equal(new Size(50, 50), image.Size);
                Assert.Equal(ImageFormat.Jpeg, image.RawFormat);
            }
            Assert.Equal("", IMAGE.EncodeWithString("  "));

            using (Form1 form = new Form1())
            {
                // A file that can't be read yields "", and the error goes into the open form's
                // textBox_Log.
                Assert.Equal("", IMAGE.EncodeWithString(path));
                Assert.NotEmpty(form.Controls.Find("textBox_Log", true).Single().Text);
            }
        }
    }
}
