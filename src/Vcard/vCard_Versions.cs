/*
 * Builds vCard text in the 2.1, 3.0 or 4.0 layout from one contact that arrives as dozens of
 * separate strings. Each layout has its own static method, which appends CRLF-ended lines to a new
 * StringBuilder and returns it. All three methods take the same parameters and write lines in the
 * same order: header, names, organisation, photo, phones, addresses, e-mails, web and IM, note,
 * relation and messenger fields, phonetic names, dates, then a REV timestamp and END. IsUnicode
 * decides, line by line, whether CHARSET=utf-8 is added, and Note_Value_2_1 formats the 2.1 note.
 */
namespace Vcard
{
    using System;
    using System.Globalization;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Holds only static methods and no fields. Each builder returns a StringBuilder that belongs
    /// to the caller, and no state carries over between calls, so the methods can be called in any
    /// order and more than once.
    /// </summary>
    internal class vCard_Versions
    {


        /// <summary>
        /// Walks a fixed sequence of field blocks and appends each block's line or lines when its
        /// test passes; the order of the blocks is the order of the lines in the card. A null
        /// string for any field that a block tests throws NullReferenceException when that block is
        /// reached, so the call fails and no partial card comes back.
        /// </summary>
        public static StringBuilder VCARD_VERSION_2_1(bool Include_Unchkd_Filed, bool Include_Name, string _formattedName, string _firstName, string _middleName,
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
                                                string Skypee, string HangOut, string ICQ, string Jabber, string Google, string Custom2, string nick_name)
        {
            // A fresh builder per call, so two cards built one after the other never share text.
            StringBuilder _vCard = new StringBuilder();
            // Read once, before any line is written, so REV records when the build started; UTC
            // matches the Z suffix written on that line.
            DateTime _date = DateTime.UtcNow;
            // Flipped on entry: from here on, true means "write every gated field even when
            // empty". A caller passing false therefore gets a line from every gated block, such as
            // a bare "ORG:", and a caller passing true gets lines only for fields that have text.
            Include_Unchkd_Filed = !(Include_Unchkd_Filed);
            // BEGIN and VERSION are written on every call, before any field test, and every line,
            // these included, ends with CRLF.
            _vCard.Append("BEGIN:VCARD\r\n");
            // The version number is the only header difference between this method and the 4.0
            // one.
            _vCard.Append("VERSION:2.1\r\n");
            // The structured name is written when any of its five parts has text or the flag is
            // on; with all five empty and the flag off, no N line comes from these parts.
            if (_lastName.Length > 0 || _firstName.Length > 0 || _middleName.Length > 0 || _namePrefix.Length > 0 || _nameSuffix.Length > 0 || Include_Unchkd_Filed)
            {
                // One CHARSET decision covers the whole N line, because the five parts share one
                // property; one non-ASCII character in any part marks the line utf-8.
                if (IsUnicode(_lastName) || IsUnicode(_firstName) || IsUnicode(_middleName) || IsUnicode(_namePrefix) || IsUnicode(_nameSuffix))
                {
                    // The value opens with the last name, and the other parts follow behind
                    // semicolons.
                    _vCard.Append("N;CHARSET=utf-8:" + _lastName + ";");
                }
                else
                {
                    // Same shape as the utf-8 branch above, only without the CHARSET parameter;
                    // the parts appended next are shared by both branches.
                    _vCard.Append("N:" + _lastName + ";");
                }

                // Example: last "Doe", first "Jo", the rest empty gives "N:Doe;Jo;;;". The empty
                // middle, prefix and suffix keep their semicolons, so each part stays in its
                // position.
                _vCard.Append(_firstName + ";");
                _vCard.Append(_middleName + ";");
                _vCard.Append(_namePrefix + ";");
                // The suffix closes the line with CRLF and no trailing semicolon: five parts, four
                // separators.
                _vCard.Append(_nameSuffix + "\r\n");
            }

            // FN is written on every call, not gated by the flag, and takes only first, middle and
            // last name, so prefix and suffix never appear in it. Its CHARSET check looks at those
            // three parts alone.
            if (IsUnicode(_firstName) || IsUnicode(_middleName) || IsUnicode(_lastName))
            {
                // Parts are joined with single spaces even when empty: first "Jo", middle "" and
                // last "Doe" give "FN;CHARSET=utf-8:Jo  Doe" with two spaces, if any of the three
                // is non-ASCII.
                _vCard.Append("FN;CHARSET=utf-8:" + _firstName + " " + _middleName + " " + _lastName + "\r\n");
            }
            else
            {
                // With every part empty the line is "FN:" followed by two spaces.
                _vCard.Append("FN:" + _firstName + " " + _middleName + " " + _lastName + "\r\n");
            }

            // Name is written only when Include_Name is true and Name has text, and the inverted
            // flag plays no part, so an empty Name never gives a line. These lines follow the
            // structured N and FN, so a filled Name adds a second N and a second FN to the card.
            if (Include_Name == true)
            {
                // Name.Length is read only after Include_Name is true, so a null Name does no harm
                // when Include_Name is false.
                if (Name.Length > 0)
                {
                    // Name goes out as one value with no semicolon parts; Name "Jo Doe" gives
                    // "N:Jo Doe".
                    if (IsUnicode(Name))
                    {
                        // Because Name is a single string, this N line has one part, while the
                        // structured N above has five.
                        _vCard.Append("N;CHARSET=utf-8:" + Name + "\r\n");
                    }
                    else
                    {
                        _vCard.Append("N:" + Name + "\r\n");
                    }
                }
            }

            // Same test as the block above, so the N and FN lines for Name are written as a pair,
            // N first, or not at all.
            if (Include_Name == true)
            {
                if (Name.Length > 0)
                {
                    if (IsUnicode(Name))
                    {
                        // Name "Jo Doe" gives "FN;CHARSET=utf-8:Jo Doe" only when IsUnicode finds
                        // a non-ASCII character in it.
                        _vCard.Append("FN;CHARSET=utf-8:" + Name + "\r\n");
                    }
                    else
                    {
                        _vCard.Append("FN:" + Name + "\r\n");
                    }
                }
            }

            // ORG carries _organization as one value; with the flag on and no organisation the
            // line is "ORG:".
            if (_organization.Length > 0 || Include_Unchkd_Filed)
            {
                // The CHARSET test looks at the organisation string alone.
                if (IsUnicode(_organization))
                {
                    _vCard.Append("ORG;CHARSET=utf-8:" + _organization + "\r\n");
                }
                else
                {
                    _vCard.Append("ORG:" + _organization + "\r\n");
                }
            }

            // NICKNAME depends on Program.PHONEBOOK_VERSION, read on each call; when it is false,
            // nick_name is ignored even if filled.
            if (Program.PHONEBOOK_VERSION)
            {
                // nick_name.Length is read only inside the flag test, so a null nick_name is
                // harmless while the flag is false.
                if (nick_name.Length > 0 || Include_Unchkd_Filed)
                {
                    // CHARSET here follows the same per-value test as the other single-value
                    // fields.
                    if (IsUnicode(nick_name))
                    {
                        _vCard.Append("NICKNAME;CHARSET=utf-8:" + nick_name + "\r\n");
                    }
                    else
                    {
                        _vCard.Append("NICKNAME:" + nick_name + "\r\n");
                    }
                }
            }

            // TITLE takes _title unchanged, as a single value.
            if (_title.Length > 0 || Include_Unchkd_Filed)
            {
                // Non-ASCII title text gets CHARSET=utf-8; ASCII text gets a bare "TITLE:".
                if (IsUnicode(_title))
                {
                    _vCard.Append("TITLE;CHARSET=utf-8:" + _title + "\r\n");
                }
                else
                {
                    _vCard.Append("TITLE:" + _title + "\r\n");
                }
            }

            // The photo string is appended unchanged after ENCODING=BASE64, so the caller has to
            // pass text already in base64; the method neither encodes nor checks it and never
            // splits it over lines, however long it is.
            if (_EncodeImageString.Length > 0 || Include_Unchkd_Filed)
            {
                // TYPE=JPEG is written on every photo line; no other image type is ever declared.
                _vCard.Append("PHOTO;TYPE=JPEG;ENCODING=BASE64:" + _EncodeImageString);
                // CRLF ends the photo line.
                _vCard.Append("\r\n");
                // A lone LF follows the CRLF, so the text after the photo line starts with an
                // empty line.
                _vCard.Append("\n");
            }

            // One test covers all six numbers: once any number has text, or the flag is on, all
            // six TEL lines are written, the empty ones with nothing after the colon.
            if (_busness_no.Length > 0 || _Home_no.Length > 0 || _other_no.Length > 0 || _Fax_no.Length > 0 || Mobile.Length > 0 || HomeFax.Length > 0 || Include_Unchkd_Filed)
            {
                // Only Mobile "555" gives "TEL;CELL;VOICE:555" and then five lines such as
                // "TEL;WORK;VOICE:" with no value.
                _vCard.Append("TEL;CELL;VOICE:" + Mobile + "\r\n");
                // The work number comes second, after the mobile line.
                _vCard.Append("TEL;WORK;VOICE:" + _busness_no + "\r\n");
                _vCard.Append("TEL;HOME;VOICE:" + _Home_no + "\r\n");
                // The number with no home or work label goes out with VOICE only.
                _vCard.Append("TEL;VOICE:" + _other_no + "\r\n");
                // The fax lines follow the voice lines: work fax first, then home fax.
                _vCard.Append("TEL;WORK;FAX:" + _Fax_no + "\r\n");
                // No TEL line gets CHARSET, because phone values are never passed to IsUnicode.
                _vCard.Append("TEL;HOME;FAX:" + HomeFax + "\r\n");
            }

            // The work address is written when any of its five parts has text or the flag is on.
            if (_street_B.Length > 0 || _city_B.Length > 0 || _state_B.Length > 0 || _postalCode_B.Length > 0 || _country_B.Length > 0 || Include_Unchkd_Filed)
            {
                // As with N, one CHARSET decision covers the whole address line and is set by any
                // one of the five parts.
                if (IsUnicode(_street_B) || IsUnicode(_city_B) || IsUnicode(_state_B) || IsUnicode(_postalCode_B) || IsUnicode(_country_B))
                {
                    // ADR has seven parts; the leading ";;" leaves the first two empty, and the
                    // five inputs fill the rest.
                    _vCard.Append("ADR;WORK;CHARSET=utf-8:;;");
                }
                else
                {
                    // Same fixed ";;" start as the utf-8 branch, so the five appends below land in
                    // the same positions either way.
                    _vCard.Append("ADR;WORK:;;");
                }

                // Only city "X" gives "ADR;WORK:;;;X;;;": three semicolons before the city (the
                // two fixed ones plus the empty street's) and three after it for state, postal
                // code and country.
                _vCard.Append(_street_B + ";");
                _vCard.Append(_city_B + ";");
                _vCard.Append(_state_B + ";");
                _vCard.Append(_postalCode_B + ";");
                // Country closes the line with CRLF, so the line carries six separators in all.
                _vCard.Append(_country_B + "\r\n");
            }

            // The home address follows the same pattern under HOME. The test names the parts in
            // another order, but it is an OR over the same five values, so the result is the same.
            if (_state_H.Length > 0 || _city_H.Length > 0 || _street_H.Length > 0 || _postalCode_H.Length > 0 || _country_H.Length > 0 || Include_Unchkd_Filed)
            {
                // The CHARSET decision for the home line is independent of the work line, so the
                // two addresses can differ in CHARSET.
                if (IsUnicode(_state_H) || IsUnicode(_city_H) || IsUnicode(_street_H) || IsUnicode(_postalCode_H) || IsUnicode(_country_H))
                {
                    _vCard.Append("ADR;HOME;CHARSET=utf-8:;;");
                }
                else
                {
                    _vCard.Append("ADR;HOME:;;");
                }

                // Parts are appended as street, city, state, postal code, country, whatever order
                // the test above used.
                _vCard.Append(_street_H + ";");
                _vCard.Append(_city_H + ";");
                _vCard.Append(_state_H + ";");
                _vCard.Append(_postalCode_H + ";");
                _vCard.Append(_country_H + "\r\n");
            }

            // Only the first e-mail is marked PREF. The three e-mail blocks are independent, so a
            // filled _email2 with an empty _email1 and the flag off gives one unmarked EMAIL line
            // and no PREF line.
            if (_email1.Length > 0 || Include_Unchkd_Filed)
            {
                // Each address gets its own CHARSET test.
                if (IsUnicode(_email1))
                {
                    // With CHARSET present, the parameter order is PREF, INTERNET, CHARSET.
                    _vCard.Append("EMAIL;PREF;INTERNET;CHARSET=utf-8:" + _email1 + "\r\n");
                }
                else
                {
                    _vCard.Append("EMAIL;PREF;INTERNET:" + _email1 + "\r\n");
                }
            }

            // _email2 and _email3 go out with the same property and parameters, so only their
            // order in the card tells them apart.
            if (_email2.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(_email2))
                {
                    // Same line shape as the _email3 block below, apart from the value.
                    _vCard.Append("EMAIL;INTERNET;CHARSET=utf-8:" + _email2 + "\r\n");
                }
                else
                {
                    _vCard.Append("EMAIL;INTERNET:" + _email2 + "\r\n");
                }
            }

            // Third address, written after the second and with the same parameters.
            if (_email3.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(_email3))
                {
                    _vCard.Append("EMAIL;INTERNET;CHARSET=utf-8:" + _email3 + "\r\n");
                }
                else
                {
                    _vCard.Append("EMAIL;INTERNET:" + _email3 + "\r\n");
                }

            }

            // The website is written as a WORK URL; no other URL type is written.
            if (_website.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(_website))
                {
                    // A non-ASCII web address still goes out as given, with only CHARSET added.
                    _vCard.Append("URL;WORK;CHARSET=utf-8:" + _website + "\r\n");
                }
                else
                {
                    _vCard.Append("URL;WORK:" + _website + "\r\n");
                }
            }

            // The IM name goes out as a single X-MS-IMADDRESS value, separate from the messenger
            // fields further down.
            if (_im_name.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(_im_name))
                {
                    // CHARSET here depends on _im_name alone.
                    _vCard.Append("X-MS-IMADDRESS;CHARSET=utf-8:" + _im_name + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-IMADDRESS:" + _im_name + "\r\n");
                }
            }

            // ROLE is written after the IM address, apart from TITLE, and both can appear in one
            // card.
            if (_role.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(_role))
                {
                    // Non-ASCII role text gets CHARSET=utf-8.
                    _vCard.Append("ROLE;CHARSET=utf-8:" + _role + "\r\n");
                }
                else
                {
                    _vCard.Append("ROLE:" + _role + "\r\n");
                }
            }

            // The note is written on one line: a note with line breaks goes out quoted-printable.
            if (_note.Length > 0 || Include_Unchkd_Filed)
            {
                // Note_Value_2_1 returns either the colon or the encoding parameter and colon
                // itself, so the property name is written here without a colon. A note "call me"
                // gives "NOTE:call me", and a non-ASCII note with no line break gives
                // "NOTE;CHARSET=utf-8:" followed by the text unchanged.
                if (IsUnicode(_note))
                {
                    // A non-ASCII note with line breaks comes out as
                    // "NOTE;CHARSET=utf-8;ENCODING=QUOTED-PRINTABLE:" followed by the encoded
                    // UTF-8 bytes.
                    _vCard.Append("NOTE;CHARSET=utf-8" + Note_Value_2_1(_note) + "\r\n");
                }
                else
                {
                    // An ASCII note "a", CR, LF, "b" gives
                    // "NOTE;ENCODING=QUOTED-PRINTABLE:a=0D=0Ab".
                    _vCard.Append("NOTE" + Note_Value_2_1(_note) + "\r\n");
                }
            }

            // InterNetCall goes out under X-SIP, as one value.
            if (InterNetCall.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(InterNetCall))
                {
                    // CHARSET depends on InterNetCall alone.
                    _vCard.Append("X-SIP;CHARSET=utf-8:" + InterNetCall + "\r\n");
                }
                else
                {
                    _vCard.Append("X-SIP:" + InterNetCall + "\r\n");
                }
            }

            // From here on, each relation and messenger field is written three times, under an
            // X-MS- name, an X- name and a bare name, in that order. Each copy has its own block
            // with the same test, so the three lines appear together or not at all. For Assistent
            // the names are X-MS-ASSISTANT, X-ASSISTANT and ASSISTANT.
            if (Assistent.Length > 0 || Include_Unchkd_Filed)
            {
                // IsUnicode runs again in each copy; the value is the same each time, so all three
                // lines agree on CHARSET.
                if (IsUnicode(Assistent))
                {
                    _vCard.Append("X-MS-ASSISTANT;CHARSET=utf-8:" + Assistent + "\r\n");
                }
                else
                {
                    // ASCII branch of the first copy; the value follows the colon unchanged.
                    _vCard.Append("X-MS-ASSISTANT:" + Assistent + "\r\n");
                }

            }

            // Second copy of Assistent under X-ASSISTANT, with the same condition as the block
            // above.
            if (Assistent.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Assistent))
                {
                    _vCard.Append("X-ASSISTANT;CHARSET=utf-8:" + Assistent + "\r\n");
                }
                else
                {
                    _vCard.Append("X-ASSISTANT:" + Assistent + "\r\n");
                }
            }

            // Third copy, under the bare ASSISTANT name.
            if (Assistent.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Assistent))
                {
                    _vCard.Append("ASSISTANT;CHARSET=utf-8:" + Assistent + "\r\n");
                }
                else
                {
                    _vCard.Append("ASSISTANT:" + Assistent + "\r\n");
                }
            }

            // Brother goes out as X-MS-BROTHER, X-BROTHER and BROTHER, in the same three-copy
            // pattern as Assistent.
            if (Brother.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Brother))
                {
                    _vCard.Append("X-MS-BROTHER;CHARSET=utf-8:" + Brother + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-BROTHER:" + Brother + "\r\n");
                }
            }

            // Second Brother copy; an empty Brother with the flag on gives "X-BROTHER:" with no
            // value.
            if (Brother.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Brother))
                {
                    _vCard.Append("X-BROTHER;CHARSET=utf-8:" + Brother + "\r\n");
                }
                else
                {
                    _vCard.Append("X-BROTHER:" + Brother + "\r\n");
                }
            }

            // Third Brother copy, the bare BROTHER name.
            if (Brother.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Brother))
                {
                    _vCard.Append("BROTHER;CHARSET=utf-8:" + Brother + "\r\n");
                }
                else
                {
                    _vCard.Append("BROTHER:" + Brother + "\r\n");
                }
            }

            // Child goes out under the CHILDREN names, and the whole Child string becomes one
            // value; nothing in it is split.
            if (Child.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Child))
                {
                    _vCard.Append("X-MS-CHILDREN;CHARSET=utf-8:" + Child + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-CHILDREN:" + Child + "\r\n");
                }
            }

            // Middle copy of Child, under X-CHILDREN.
            if (Child.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Child))
                {
                    _vCard.Append("X-CHILDREN;CHARSET=utf-8:" + Child + "\r\n");
                }
                else
                {
                    _vCard.Append("X-CHILDREN:" + Child + "\r\n");
                }
            }

            if (Child.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Child))
                {
                    _vCard.Append("CHILDREN;CHARSET=utf-8:" + Child + "\r\n");
                }
                else
                {
                    _vCard.Append("CHILDREN:" + Child + "\r\n");
                }
            }

            // DomesticPatner's value goes out under the X-MS-DOMESTIC-PARTNER, X-DOMESTIC-PARTNER
            // and DOMESTIC-PARTNER names.
            if (DomesticPatner.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(DomesticPatner))
                {
                    _vCard.Append("X-MS-DOMESTIC-PARTNER;CHARSET=utf-8:" + DomesticPatner + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-DOMESTIC-PARTNER:" + DomesticPatner + "\r\n");
                }
            }

            // Second DomesticPatner copy, same test and same CHARSET result as the first.
            if (DomesticPatner.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(DomesticPatner))
                {
                    _vCard.Append("X-DOMESTIC-PARTNER;CHARSET=utf-8:" + DomesticPatner + "\r\n");
                }
                else
                {
                    _vCard.Append("X-DOMESTIC-PARTNER:" + DomesticPatner + "\r\n");
                }
            }

            if (DomesticPatner.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(DomesticPatner))
                {
                    _vCard.Append("DOMESTIC-PARTNER;CHARSET=utf-8:" + DomesticPatner + "\r\n");
                }
                else
                {
                    _vCard.Append("DOMESTIC-PARTNER:" + DomesticPatner + "\r\n");
                }
            }

            // Father, three copies, ending with the bare FATHER name.
            if (Father.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Father))
                {
                    _vCard.Append("X-MS-FATHER;CHARSET=utf-8:" + Father + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-FATHER:" + Father + "\r\n");
                }
            }

            if (Father.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Father))
                {
                    _vCard.Append("X-FATHER;CHARSET=utf-8:" + Father + "\r\n");
                }
                else
                {
                    _vCard.Append("X-FATHER:" + Father + "\r\n");
                }
            }

            if (Father.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Father))
                {
                    _vCard.Append("FATHER;CHARSET=utf-8:" + Father + "\r\n");
                }
                else
                {
                    _vCard.Append("FATHER:" + Father + "\r\n");
                }
            }

            // Friend, three copies: X-MS-FRIEND, X-FRIEND, FRIEND.
            if (Friend.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Friend))
                {
                    _vCard.Append("X-MS-FRIEND;CHARSET=utf-8:" + Friend + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-FRIEND:" + Friend + "\r\n");
                }
            }

            if (Friend.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Friend))
                {
                    _vCard.Append("X-FRIEND;CHARSET=utf-8:" + Friend + "\r\n");
                }
                else
                {
                    _vCard.Append("X-FRIEND:" + Friend + "\r\n");
                }
            }

            if (Friend.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Friend))
                {
                    _vCard.Append("FRIEND;CHARSET=utf-8:" + Friend + "\r\n");
                }
                else
                {
                    _vCard.Append("FRIEND:" + Friend + "\r\n");
                }
            }

            // Manager, three copies; a non-ASCII Manager puts CHARSET=utf-8 on all three.
            if (Manager.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Manager))
                {
                    _vCard.Append("X-MS-MANAGER;CHARSET=utf-8:" + Manager + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-MANAGER:" + Manager + "\r\n");
                }
            }

            if (Manager.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Manager))
                {
                    _vCard.Append("X-MANAGER;CHARSET=utf-8:" + Manager + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MANAGER:" + Manager + "\r\n");
                }
            }

            if (Manager.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Manager))
                {
                    _vCard.Append("MANAGER;CHARSET=utf-8:" + Manager + "\r\n");
                }
                else
                {
                    _vCard.Append("MANAGER:" + Manager + "\r\n");
                }
            }

            // Mother, three copies, written after the Manager lines.
            if (Mother.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Mother))
                {
                    _vCard.Append("X-MS-MOTHER;CHARSET=utf-8:" + Mother + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-MOTHER:" + Mother + "\r\n");
                }
            }

            if (Mother.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Mother))
                {
                    _vCard.Append("X-MOTHER;CHARSET=utf-8:" + Mother + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MOTHER:" + Mother + "\r\n");
                }
            }

            if (Mother.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Mother))
                {
                    _vCard.Append("MOTHER;CHARSET=utf-8:" + Mother + "\r\n");
                }
                else
                {
                    _vCard.Append("MOTHER:" + Mother + "\r\n");
                }
            }

            // Parent, three copies, separate from the Father and Mother lines above.
            if (Parent.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Parent))
                {
                    _vCard.Append("X-MS-PARENT;CHARSET=utf-8:" + Parent + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-PARENT:" + Parent + "\r\n");
                }
            }

            if (Parent.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Parent))
                {
                    _vCard.Append("X-PARENT;CHARSET=utf-8:" + Parent + "\r\n");
                }
                else
                {
                    _vCard.Append("X-PARENT:" + Parent + "\r\n");
                }
            }

            if (Parent.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Parent))
                {
                    _vCard.Append("PARENT;CHARSET=utf-8:" + Parent + "\r\n");
                }
                else
                {
                    _vCard.Append("PARENT:" + Parent + "\r\n");
                }
            }

            // Partner has its own three lines, apart from the DomesticPatner lines; when both are
            // filled, six lines result.
            if (Partner.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Partner))
                {
                    _vCard.Append("X-MS-PARTNER;CHARSET=utf-8:" + Partner + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-PARTNER:" + Partner + "\r\n");
                }
            }

            if (Partner.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Partner))
                {
                    _vCard.Append("X-PARTNER;CHARSET=utf-8:" + Partner + "\r\n");
                }
                else
                {
                    _vCard.Append("X-PARTNER:" + Partner + "\r\n");
                }
            }

            if (Partner.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Partner))
                {
                    _vCard.Append("PARTNER;CHARSET=utf-8:" + Partner + "\r\n");
                }
                else
                {
                    _vCard.Append("PARTNER:" + Partner + "\r\n");
                }
            }

            // ReferredBy goes out under the hyphenated REFERRED-BY names.
            if (ReferredBy.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(ReferredBy))
                {
                    _vCard.Append("X-MS-REFERRED-BY;CHARSET=utf-8:" + ReferredBy + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-REFERRED-BY:" + ReferredBy + "\r\n");
                }
            }

            if (ReferredBy.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(ReferredBy))
                {
                    _vCard.Append("X-REFERRED-BY;CHARSET=utf-8:" + ReferredBy + "\r\n");
                }
                else
                {
                    _vCard.Append("X-REFERRED-BY:" + ReferredBy + "\r\n");
                }
            }

            if (ReferredBy.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(ReferredBy))
                {
                    _vCard.Append("REFERRED-BY;CHARSET=utf-8:" + ReferredBy + "\r\n");
                }
                else
                {
                    _vCard.Append("REFERRED-BY:" + ReferredBy + "\r\n");
                }
            }

            // Relative, three copies under the RELATIVE names.
            if (Relative.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Relative))
                {
                    _vCard.Append("X-MS-RELATIVE;CHARSET=utf-8:" + Relative + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-RELATIVE:" + Relative + "\r\n");
                }
            }

            if (Relative.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Relative))
                {
                    _vCard.Append("X-RELATIVE;CHARSET=utf-8:" + Relative + "\r\n");
                }
                else
                {
                    _vCard.Append("X-RELATIVE:" + Relative + "\r\n");
                }
            }

            if (Relative.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Relative))
                {
                    _vCard.Append("RELATIVE;CHARSET=utf-8:" + Relative + "\r\n");
                }
                else
                {
                    _vCard.Append("RELATIVE:" + Relative + "\r\n");
                }
            }

            // Sister, three copies, after the Relative lines.
            if (Sister.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Sister))
                {
                    _vCard.Append("X-MS-SISTER;CHARSET=utf-8:" + Sister + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-SISTER:" + Sister + "\r\n");
                }
            }

            if (Sister.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Sister))
                {
                    _vCard.Append("X-SISTER;CHARSET=utf-8:" + Sister + "\r\n");
                }
                else
                {
                    _vCard.Append("X-SISTER:" + Sister + "\r\n");
                }
            }

            if (Sister.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Sister))
                {
                    _vCard.Append("SISTER;CHARSET=utf-8:" + Sister + "\r\n");
                }
                else
                {
                    _vCard.Append("SISTER:" + Sister + "\r\n");
                }
            }

            // Spouse, three copies; this is the last of the relation fields.
            if (Spouse.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Spouse))
                {
                    _vCard.Append("X-MS-SPOUSE;CHARSET=utf-8:" + Spouse + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-SPOUSE:" + Spouse + "\r\n");
                }
            }

            if (Spouse.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Spouse))
                {
                    _vCard.Append("X-SPOUSE;CHARSET=utf-8:" + Spouse + "\r\n");
                }
                else
                {
                    _vCard.Append("X-SPOUSE:" + Spouse + "\r\n");
                }
            }

            if (Spouse.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Spouse))
                {
                    _vCard.Append("SPOUSE;CHARSET=utf-8:" + Spouse + "\r\n");
                }
                else
                {
                    _vCard.Append("SPOUSE:" + Spouse + "\r\n");
                }
            }

            // Custom1 is written once, under X-CUSTOM only, with no X-MS- or bare copy.
            if (Custom1.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Custom1))
                {
                    _vCard.Append("X-CUSTOM;CHARSET=utf-8:" + Custom1 + "\r\n");
                }
                else
                {
                    _vCard.Append("X-CUSTOM:" + Custom1 + "\r\n");
                }

            }

            // The messenger fields start here, each in the same three-copy pattern. QQ gives
            // X-MS-QQ, X-QQ and QQ.
            if (QQ.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(QQ))
                {
                    _vCard.Append("X-MS-QQ;CHARSET=utf-8:" + QQ + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-QQ:" + QQ + "\r\n");
                }
            }

            if (QQ.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(QQ))
                {
                    _vCard.Append("X-QQ;CHARSET=utf-8:" + QQ + "\r\n");
                }
                else
                {
                    _vCard.Append("X-QQ:" + QQ + "\r\n");
                }
            }

            if (QQ.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(QQ))
                {
                    _vCard.Append("QQ;CHARSET=utf-8:" + QQ + "\r\n");
                }
                else
                {
                    _vCard.Append("QQ:" + QQ + "\r\n");
                }
            }

            // AIM, three copies; the bare copy is named AIM.
            if (AIM.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(AIM))
                {
                    _vCard.Append("X-MS-AIM;CHARSET=utf-8:" + AIM + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-AIM:" + AIM + "\r\n");
                }
            }

            if (AIM.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(AIM))
                {
                    _vCard.Append("X-AIM;CHARSET=utf-8:" + AIM + "\r\n");
                }
                else
                {
                    _vCard.Append("X-AIM:" + AIM + "\r\n");
                }
            }

            if (AIM.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(AIM))
                {
                    _vCard.Append("AIM;CHARSET=utf-8:" + AIM + "\r\n");
                }
                else
                {
                    _vCard.Append("AIM:" + AIM + "\r\n");
                }
            }

            // WindowLiv's value goes out under the WINDOWS-LIVE names.
            if (WindowLiv.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(WindowLiv))
                {
                    _vCard.Append("X-MS-WINDOWS-LIVE;CHARSET=utf-8:" + WindowLiv + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-WINDOWS-LIVE:" + WindowLiv + "\r\n");
                }
            }

            if (WindowLiv.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(WindowLiv))
                {
                    _vCard.Append("X-WINDOWS-LIVE;CHARSET=utf-8:" + WindowLiv + "\r\n");
                }
                else
                {
                    _vCard.Append("X-WINDOWS-LIVE:" + WindowLiv + "\r\n");
                }
            }

            if (WindowLiv.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(WindowLiv))
                {
                    _vCard.Append("WINDOWS-LIVE;CHARSET=utf-8:" + WindowLiv + "\r\n");
                }
                else
                {
                    _vCard.Append("WINDOWS-LIVE:" + WindowLiv + "\r\n");
                }
            }

            // Yahoo, three copies: X-MS-YAHOO, X-YAHOO, YAHOO.
            if (Yahoo.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Yahoo))
                {
                    _vCard.Append("X-MS-YAHOO;CHARSET=utf-8:" + Yahoo + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-YAHOO:" + Yahoo + "\r\n");
                }
            }

            if (Yahoo.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Yahoo))
                {
                    _vCard.Append("X-YAHOO;CHARSET=utf-8:" + Yahoo + "\r\n");
                }
                else
                {
                    _vCard.Append("X-YAHOO:" + Yahoo + "\r\n");
                }
            }

            if (Yahoo.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Yahoo))
                {
                    _vCard.Append("YAHOO;CHARSET=utf-8:" + Yahoo + "\r\n");
                }
                else
                {
                    _vCard.Append("YAHOO:" + Yahoo + "\r\n");
                }
            }

            // Skypee's value goes out under the SKYPE names.
            if (Skypee.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Skypee))
                {
                    _vCard.Append("X-MS-SKYPE;CHARSET=utf-8:" + Skypee + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-SKYPE:" + Skypee + "\r\n");
                }
            }

            if (Skypee.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Skypee))
                {
                    _vCard.Append("X-SKYPE;CHARSET=utf-8:" + Skypee + "\r\n");
                }
                else
                {
                    _vCard.Append("X-SKYPE:" + Skypee + "\r\n");
                }
            }

            if (Skypee.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Skypee))
                {
                    _vCard.Append("SKYPE;CHARSET=utf-8:" + Skypee + "\r\n");
                }
                else
                {
                    _vCard.Append("SKYPE:" + Skypee + "\r\n");
                }
            }

            // HangOut's value goes out under the HANGOUTS names.
            if (HangOut.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(HangOut))
                {
                    _vCard.Append("X-MS-HANGOUTS;CHARSET=utf-8:" + HangOut + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-HANGOUTS:" + HangOut + "\r\n");
                }
            }

            if (HangOut.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(HangOut))
                {
                    _vCard.Append("X-HANGOUTS;CHARSET=utf-8:" + HangOut + "\r\n");
                }
                else
                {
                    _vCard.Append("X-HANGOUTS:" + HangOut + "\r\n");
                }
            }

            if (HangOut.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(HangOut))
                {
                    _vCard.Append("HANGOUTS;CHARSET=utf-8:" + HangOut + "\r\n");
                }
                else
                {
                    _vCard.Append("HANGOUTS:" + HangOut + "\r\n");
                }
            }

            // ICQ, three copies.
            if (ICQ.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(ICQ))
                {
                    _vCard.Append("X-MS-ICQ;CHARSET=utf-8:" + ICQ + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-ICQ:" + ICQ + "\r\n");
                }
            }

            if (ICQ.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(ICQ))
                {
                    _vCard.Append("X-ICQ;CHARSET=utf-8:" + ICQ + "\r\n");
                }
                else
                {
                    _vCard.Append("X-ICQ:" + ICQ + "\r\n");
                }
            }

            if (ICQ.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(ICQ))
                {
                    _vCard.Append("ICQ;CHARSET=utf-8:" + ICQ + "\r\n");
                }
                else
                {
                    _vCard.Append("ICQ:" + ICQ + "\r\n");
                }
            }

            // Jabber, three copies, under the JABBER names.
            if (Jabber.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Jabber))
                {
                    _vCard.Append("X-MS-JABBER;CHARSET=utf-8:" + Jabber + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-JABBER:" + Jabber + "\r\n");
                }
            }

            if (Jabber.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Jabber))
                {
                    _vCard.Append("X-JABBER;CHARSET=utf-8:" + Jabber + "\r\n");
                }
                else
                {
                    _vCard.Append("X-JABBER:" + Jabber + "\r\n");
                }
            }

            if (Jabber.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Jabber))
                {
                    _vCard.Append("JABBER;CHARSET=utf-8:" + Jabber + "\r\n");
                }
                else
                {
                    _vCard.Append("JABBER:" + Jabber + "\r\n");
                }
            }

            // Google's value goes out under the GOOGLE-TALK names; this is the last messenger
            // field.
            if (Google.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Google))
                {
                    _vCard.Append("X-MS-GOOGLE-TALK;CHARSET=utf-8:" + Google + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-GOOGLE-TALK:" + Google + "\r\n");
                }
            }

            if (Google.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Google))
                {
                    _vCard.Append("X-GOOGLE-TALK;CHARSET=utf-8:" + Google + "\r\n");
                }
                else
                {
                    _vCard.Append("X-GOOGLE-TALK:" + Google + "\r\n");
                }
            }

            if (Google.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Google))
                {
                    _vCard.Append("GOOGLE-TALK;CHARSET=utf-8:" + Google + "\r\n");
                }
                else
                {
                    _vCard.Append("GOOGLE-TALK:" + Google + "\r\n");
                }
            }
            // Custom2 also goes out as X-CUSTOM. With both custom fields filled, the card holds
            // two X-CUSTOM lines: Custom1's before the QQ lines and Custom2's after the
            // GOOGLE-TALK lines.
            if (Custom2.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Custom2))
                {
                    _vCard.Append("X-CUSTOM;CHARSET=utf-8:" + Custom2 + "\r\n");
                }
                else
                {
                    _vCard.Append("X-CUSTOM:" + Custom2 + "\r\n");
                }

            }

            // Phonetic names follow the same three-copy pattern, under PHONETIC-LAST-NAME names
            // for PhoneticFamilyName.
            if (PhoneticFamilyName.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(PhoneticFamilyName))
                {
                    _vCard.Append("X-MS-PHONETIC-LAST-NAME;CHARSET=utf-8:" + PhoneticFamilyName + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-PHONETIC-LAST-NAME:" + PhoneticFamilyName + "\r\n");
                }
            }

            // Second copy of the phonetic last name, under X-PHONETIC-LAST-NAME.
            if (PhoneticFamilyName.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(PhoneticFamilyName))
                {
                    _vCard.Append("X-PHONETIC-LAST-NAME;CHARSET=utf-8:" + PhoneticFamilyName + "\r\n");
                }
                else
                {
                    _vCard.Append("X-PHONETIC-LAST-NAME:" + PhoneticFamilyName + "\r\n");
                }
            }

            if (PhoneticFamilyName.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(PhoneticFamilyName))
                {
                    _vCard.Append("PHONETIC-LAST-NAME;CHARSET=utf-8:" + PhoneticFamilyName + "\r\n");
                }
                else
                {
                    _vCard.Append("PHONETIC-LAST-NAME:" + PhoneticFamilyName + "\r\n");
                }
            }

            // PhoneticMiddleName goes out under the PHONETIC-MIDDLE-NAME names, after the
            // last-name lines.
            if (PhoneticMiddleName.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(PhoneticMiddleName))
                {
                    _vCard.Append("X-MS-PHONETIC-MIDDLE-NAME;CHARSET=utf-8:" + PhoneticMiddleName + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-PHONETIC-MIDDLE-NAME:" + PhoneticMiddleName + "\r\n");
                }
            }

            if (PhoneticMiddleName.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(PhoneticMiddleName))
                {
                    _vCard.Append("X-PHONETIC-MIDDLE-NAME;CHARSET=utf-8:" + PhoneticMiddleName + "\r\n");
                }
                else
                {
                    _vCard.Append("X-PHONETIC-MIDDLE-NAME:" + PhoneticMiddleName + "\r\n");
                }
            }

            if (PhoneticMiddleName.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(PhoneticMiddleName))
                {
                    _vCard.Append("PHONETIC-MIDDLE-NAME;CHARSET=utf-8:" + PhoneticMiddleName + "\r\n");
                }
                else
                {
                    _vCard.Append("PHONETIC-MIDDLE-NAME:" + PhoneticMiddleName + "\r\n");
                }
            }

            // PhoneticGivenName, in three copies under the PHONETIC-FIRST-NAME names.
            if (PhoneticGivenName.Length > 0 || Include_Unchkd_Filed)
            {
                // Written after the last-name and middle-name groups, so the phonetic lines run
                // last, middle, first.
                if (IsUnicode(PhoneticGivenName))
                {
                    _vCard.Append("X-MS-PHONETIC-FIRST-NAME;CHARSET=utf-8:" + PhoneticGivenName + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-PHONETIC-FIRST-NAME:" + PhoneticGivenName + "\r\n");
                }
            }

            if (PhoneticGivenName.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(PhoneticGivenName))
                {
                    _vCard.Append("X-PHONETIC-FIRST-NAME;CHARSET=utf-8:" + PhoneticGivenName + "\r\n");
                }
                else
                {
                    _vCard.Append("X-PHONETIC-FIRST-NAME:" + PhoneticGivenName + "\r\n");
                }
            }

            if (PhoneticGivenName.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(PhoneticGivenName))
                {
                    _vCard.Append("PHONETIC-FIRST-NAME;CHARSET=utf-8:" + PhoneticGivenName + "\r\n");
                }
                else
                {
                    _vCard.Append("PHONETIC-FIRST-NAME:" + PhoneticGivenName + "\r\n");
                }
            }

            // BDAY is written once, with BirthDay as given; the string is neither parsed nor
            // reformatted, so any text the caller passes appears after the colon.
            if (BirthDay.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(BirthDay))
                {
                    _vCard.Append("BDAY;CHARSET=utf-8:" + BirthDay + "\r\n");
                }
                else
                {
                    _vCard.Append("BDAY:" + BirthDay + "\r\n");
                }
            }

            // Anniversary, unlike BirthDay, goes out in three copies: X-MS-ANNIVERSARY,
            // X-ANNIVERSARY and ANNIVERSARY.
            if (Anniversary.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Anniversary))
                {
                    _vCard.Append("X-MS-ANNIVERSARY;CHARSET=utf-8:" + Anniversary + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-ANNIVERSARY:" + Anniversary + "\r\n");
                }
            }

            if (Anniversary.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Anniversary))
                {
                    _vCard.Append("X-ANNIVERSARY;CHARSET=utf-8:" + Anniversary + "\r\n");
                }
                else
                {
                    _vCard.Append("X-ANNIVERSARY:" + Anniversary + "\r\n");
                }
            }

            if (Anniversary.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Anniversary))
                {
                    _vCard.Append("ANNIVERSARY;CHARSET=utf-8:" + Anniversary + "\r\n");
                }
                else
                {
                    _vCard.Append("ANNIVERSARY:" + Anniversary + "\r\n");
                }
            }

            // REV uses the compact form: eight date digits, "T", six time digits on a 24-hour
            // clock, and "Z". InvariantCulture keeps the Gregorian calendar and ASCII digits
            // whatever the thread's culture is.
            _vCard.Append("REV:" + _date.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "T" + _date.ToString("HHmmss", CultureInfo.InvariantCulture) + "Z" + "\r\n");
            // END comes after every field line, so a card always has exactly one BEGIN and one
            // END.
            _vCard.Append("END:VCARD\r\n");
            // The builder itself is returned; turning it into a string and writing it out is left
            // to the caller.
            return _vCard;
        }


        /// <summary>
        /// Builds a 4.0 card with the same blocks, tests and order as the 2.1 builder, including
        /// the CHARSET parameters and TEL;CELL;VOICE-style types. It differs only in the VERSION
        /// line and in the note, whose line breaks are escaped as a backslash and "n" rather than
        /// quoted-printable. A null string for any tested field throws NullReferenceException when
        /// its block is reached.
        /// </summary>
        public static StringBuilder VCARD_VERSION_4_0(bool Include_Unchkd_Filed, bool Include_Name, string _formattedName, string _firstName, string _middleName,
                                                     string _lastName, string _namePrefix, string _nameSuffix, string _title, string _role, string _organization,
                                                     string _email1, string _email2, string _email3, string _website, string _im_name, string _busness_no,
                                                     string _Home_no, string _other_no, string _street_B, string _city_B, string _state_B, string _postalCode_B,
                                                     string _country_B, string _street_H, string _city_H, string _state_H, string _postalCode_H, string _country_H,
                                                     string _note, string _EncodeImageString, string _Fax_no,
                                                     string Name, string Company, string Title, string PhoneticFamilyName, string PhoneticMiddleName, string PhoneticGivenName,
                                                     string Mobile, string HomeFax, string InterNetCall, string BirthDay, string Anniversary, string Custom, string Assistent,
                                                     string Brother, string Father, string Mother, string Child, string Friend, string Manager, string DomesticPatner,
                                                     string Parent, string Partner, string ReferredBy, string Relative, string Sister,
                                                     string Spouse, string Custom1, string QQ, string AIM, string WindowLiv, string Yahoo,
                                                     string Skypee, string HangOut, string ICQ, string Jabber, string Google, string Custom2, string nick_name)
        {
            // New builder per call; nothing from an earlier card is reused.
            StringBuilder _vCard = new StringBuilder();
            // Taken at the start and used only by REV at the end, in the same compact form as the
            // 2.1 card.
            DateTime _date = DateTime.UtcNow;
            // After this flip, true means "write empty fields too", exactly as in the 2.1 builder.
            Include_Unchkd_Filed = !(Include_Unchkd_Filed);
            _vCard.Append("BEGIN:VCARD\r\n");
            // The version number is the only header difference from the 2.1 card.
            _vCard.Append("VERSION:4.0\r\n");
            // Same five-part test as in 2.1; with every part empty and the flag off, no structured
            // N line is written.
            if (_lastName.Length > 0 || _firstName.Length > 0 || _middleName.Length > 0 || _namePrefix.Length > 0 || _nameSuffix.Length > 0 || Include_Unchkd_Filed)
            {
                // A non-ASCII character in any of the five parts marks the whole N line utf-8.
                if (IsUnicode(_lastName) || IsUnicode(_firstName) || IsUnicode(_middleName) || IsUnicode(_namePrefix) || IsUnicode(_nameSuffix))
                {
                    _vCard.Append("N;CHARSET=utf-8:" + _lastName + ";");
                }
                else
                {
                    _vCard.Append("N:" + _lastName + ";");
                }

                _vCard.Append(_firstName + ";");
                _vCard.Append(_middleName + ";");
                _vCard.Append(_namePrefix + ";");
                // The suffix ends the N line; with only a last name "Doe" the line reads
                // "N:Doe;;;;".
                _vCard.Append(_nameSuffix + "\r\n");
            }

            // FN is written on every call, from first, middle and last name only, with empty parts
            // still leaving their spaces.
            if (IsUnicode(_firstName) || IsUnicode(_middleName) || IsUnicode(_lastName))
            {
                _vCard.Append("FN;CHARSET=utf-8:" + _firstName + " " + _middleName + " " + _lastName + "\r\n");
            }
            else
            {
                _vCard.Append("FN:" + _firstName + " " + _middleName + " " + _lastName + "\r\n");
            }

            // The Name lines need Include_Name true and Name non-empty; the inverted flag does not
            // apply, and when written they follow the structured N and FN.
            if (Include_Name == true)
            {
                if (Name.Length > 0)
                {
                    if (IsUnicode(Name))
                    {
                        _vCard.Append("N;CHARSET=utf-8:" + Name + "\r\n");
                    }
                    else
                    {
                        _vCard.Append("N:" + Name + "\r\n");
                    }
                }
            }

            // Same condition as the block above, so N and FN from Name appear together.
            if (Include_Name == true)
            {
                if (Name.Length > 0)
                {
                    if (IsUnicode(Name))
                    {
                        _vCard.Append("FN;CHARSET=utf-8:" + Name + "\r\n");
                    }
                    else
                    {
                        _vCard.Append("FN:" + Name + "\r\n");
                    }
                }
            }

            // ORG gets CHARSET only when the organisation has a non-ASCII character.
            if (_organization.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(_organization))
                {
                    _vCard.Append("ORG;CHARSET=utf-8:" + _organization + "\r\n");
                }
                else
                {
                    _vCard.Append("ORG:" + _organization + "\r\n");
                }
            }

            // NICKNAME is written only while Program.PHONEBOOK_VERSION is true; otherwise
            // nick_name is never read.
            if (Program.PHONEBOOK_VERSION)
            {
                if (nick_name.Length > 0 || Include_Unchkd_Filed)
                {
                    if (IsUnicode(nick_name))
                    {
                        _vCard.Append("NICKNAME;CHARSET=utf-8:" + nick_name + "\r\n");
                    }
                    else
                    {
                        _vCard.Append("NICKNAME:" + nick_name + "\r\n");
                    }
                }
            }

            // TITLE, chosen and written as in the 2.1 card.
            if (_title.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(_title))
                {
                    _vCard.Append("TITLE;CHARSET=utf-8:" + _title + "\r\n");
                }
                else
                {
                    _vCard.Append("TITLE:" + _title + "\r\n");
                }
            }

            // Same photo line as the 2.1 card: the caller's base64 text on one line, followed by
            // CRLF and then a lone LF.
            if (_EncodeImageString.Length > 0 || Include_Unchkd_Filed)
            {
                _vCard.Append("PHOTO;TYPE=JPEG;ENCODING=BASE64:" + _EncodeImageString);
                _vCard.Append("\r\n");
                _vCard.Append("\n");
            }

            // Once any of the six numbers has text, or the flag is on, all six TEL lines are
            // written, including those with empty values.
            if (_busness_no.Length > 0 || _Home_no.Length > 0 || _other_no.Length > 0 || _Fax_no.Length > 0 || Mobile.Length > 0 || HomeFax.Length > 0 || Include_Unchkd_Filed)
            {
                _vCard.Append("TEL;CELL;VOICE:" + Mobile + "\r\n");
                _vCard.Append("TEL;WORK;VOICE:" + _busness_no + "\r\n");
                _vCard.Append("TEL;HOME;VOICE:" + _Home_no + "\r\n");
                _vCard.Append("TEL;VOICE:" + _other_no + "\r\n");
                _vCard.Append("TEL;WORK;FAX:" + _Fax_no + "\r\n");
                _vCard.Append("TEL;HOME;FAX:" + HomeFax + "\r\n");
            }

            // Work address: seven parts, the first two left empty by ";;", with one CHARSET
            // decision for the line.
            if (_street_B.Length > 0 || _city_B.Length > 0 || _state_B.Length > 0 || _postalCode_B.Length > 0 || _country_B.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(_street_B) || IsUnicode(_city_B) || IsUnicode(_state_B) || IsUnicode(_postalCode_B) || IsUnicode(_country_B))
                {
                    _vCard.Append("ADR;WORK;CHARSET=utf-8:;;");
                }
                else
                {
                    _vCard.Append("ADR;WORK:;;");
                }

                _vCard.Append(_street_B + ";");
                _vCard.Append(_city_B + ";");
                _vCard.Append(_state_B + ";");
                _vCard.Append(_postalCode_B + ";");
                _vCard.Append(_country_B + "\r\n");
            }

            // Home address, same layout under HOME; tested parts in a different order but the same
            // OR result.
            if (_state_H.Length > 0 || _city_H.Length > 0 || _street_H.Length > 0 || _postalCode_H.Length > 0 || _country_H.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(_state_H) || IsUnicode(_city_H) || IsUnicode(_street_H) || IsUnicode(_postalCode_H) || IsUnicode(_country_H))
                {
                    _vCard.Append("ADR;HOME;CHARSET=utf-8:;;");
                }
                else
                {
                    _vCard.Append("ADR;HOME:;;");
                }

                _vCard.Append(_street_H + ";");
                _vCard.Append(_city_H + ";");
                _vCard.Append(_state_H + ";");
                _vCard.Append(_postalCode_H + ";");
                _vCard.Append(_country_H + "\r\n");
            }

            // The first e-mail carries PREF; the second and third do not.
            if (_email1.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(_email1))
                {
                    _vCard.Append("EMAIL;PREF;INTERNET;CHARSET=utf-8:" + _email1 + "\r\n");
                }
                else
                {
                    _vCard.Append("EMAIL;PREF;INTERNET:" + _email1 + "\r\n");
                }
            }

            // The second and third e-mail lines differ only in value and position.
            if (_email2.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(_email2))
                {
                    _vCard.Append("EMAIL;INTERNET;CHARSET=utf-8:" + _email2 + "\r\n");
                }
                else
                {
                    _vCard.Append("EMAIL;INTERNET:" + _email2 + "\r\n");
                }
            }

            if (_email3.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(_email3))
                {
                    _vCard.Append("EMAIL;INTERNET;CHARSET=utf-8:" + _email3 + "\r\n");
                }
                else
                {
                    _vCard.Append("EMAIL;INTERNET:" + _email3 + "\r\n");
                }
            }

            // The website always goes out as URL;WORK.
            if (_website.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(_website))
                {
                    _vCard.Append("URL;WORK;CHARSET=utf-8:" + _website + "\r\n");
                }
                else
                {
                    _vCard.Append("URL;WORK:" + _website + "\r\n");
                }
            }

            // IM name under X-MS-IMADDRESS.
            if (_im_name.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(_im_name))
                {
                    _vCard.Append("X-MS-IMADDRESS;CHARSET=utf-8:" + _im_name + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-IMADDRESS:" + _im_name + "\r\n");
                }
            }

            // ROLE, separate from TITLE.
            if (_role.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(_role))
                {
                    _vCard.Append("ROLE;CHARSET=utf-8:" + _role + "\r\n");
                }
                else
                {
                    _vCard.Append("ROLE:" + _role + "\r\n");
                }
            }

            // Unlike the 2.1 card, the note is never quoted-printable here; line breaks become a
            // two-character escape inside the value.
            if (_note.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(_note))
                {
                    // In the pattern, CR LF comes before the lone CR and LF, so a CRLF pair turns
                    // into one escape and not two. For "a", CR, LF, "b" the line is
                    // "NOTE;CHARSET=utf-8:a\nb" (backslash and "n"), when the note is non-ASCII. A
                    // lone CR or LF is also replaced, so "a", LF, LF, "b" gives two escapes.
                    _vCard.Append("NOTE;CHARSET=utf-8:" + Regex.Replace(_note, "\r\n|\r|\n", "\\n") + "\r\n");
                }
                else
                {
                    // The colon is part of the literal here, whereas the 2.1 builder takes it from
                    // Note_Value_2_1.
                    _vCard.Append("NOTE:" + Regex.Replace(_note, "\r\n|\r|\n", "\\n") + "\r\n");
                }
            }

            // InterNetCall under X-SIP, with its own CHARSET test.
            if (InterNetCall.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(InterNetCall))
                {
                    _vCard.Append("X-SIP;CHARSET=utf-8:" + InterNetCall + "\r\n");
                }
                else
                {
                    _vCard.Append("X-SIP:" + InterNetCall + "\r\n");
                }
            }

            // The three-copy pattern starts here, exactly as in the 2.1 card: X-MS-, X-, then the
            // bare name for each field.
            if (Assistent.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Assistent))
                {
                    _vCard.Append("X-MS-ASSISTANT;CHARSET=utf-8:" + Assistent + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-ASSISTANT:" + Assistent + "\r\n");
                }
            }

            if (Assistent.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Assistent))
                {
                    _vCard.Append("X-ASSISTANT;CHARSET=utf-8:" + Assistent + "\r\n");
                }
                else
                {
                    _vCard.Append("X-ASSISTANT:" + Assistent + "\r\n");
                }
            }

            if (Assistent.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Assistent))
                {
                    _vCard.Append("ASSISTANT;CHARSET=utf-8:" + Assistent + "\r\n");
                }
                else
                {
                    _vCard.Append("ASSISTANT:" + Assistent + "\r\n");
                }
            }

            // Brother's three lines; all appear or none do.
            if (Brother.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Brother))
                {
                    _vCard.Append("X-MS-BROTHER;CHARSET=utf-8:" + Brother + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-BROTHER:" + Brother + "\r\n");
                }
            }

            if (Brother.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Brother))
                {
                    _vCard.Append("X-BROTHER;CHARSET=utf-8:" + Brother + "\r\n");
                }
                else
                {
                    _vCard.Append("X-BROTHER:" + Brother + "\r\n");
                }
            }

            if (Brother.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Brother))
                {
                    _vCard.Append("BROTHER;CHARSET=utf-8:" + Brother + "\r\n");
                }
                else
                {
                    _vCard.Append("BROTHER:" + Brother + "\r\n");
                }
            }
            // Child under the CHILDREN names, as one unsplit value.
            if (Child.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Child))
                {
                    _vCard.Append("X-MS-CHILDREN;CHARSET=utf-8:" + Child + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-CHILDREN:" + Child + "\r\n");
                }
            }

            if (Child.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Child))
                {
                    _vCard.Append("X-CHILDREN;CHARSET=utf-8:" + Child + "\r\n");
                }
                else
                {
                    _vCard.Append("X-CHILDREN:" + Child + "\r\n");
                }
            }

            if (Child.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Child))
                {
                    _vCard.Append("CHILDREN;CHARSET=utf-8:" + Child + "\r\n");
                }
                else
                {
                    _vCard.Append("CHILDREN:" + Child + "\r\n");
                }
            }

            // DomesticPatner under the DOMESTIC-PARTNER names.
            if (DomesticPatner.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(DomesticPatner))
                {
                    _vCard.Append("X-MS-DOMESTIC-PARTNER;CHARSET=utf-8:" + DomesticPatner + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-DOMESTIC-PARTNER:" + DomesticPatner + "\r\n");
                }
            }

            if (DomesticPatner.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(DomesticPatner))
                {
                    _vCard.Append("X-DOMESTIC-PARTNER;CHARSET=utf-8:" + DomesticPatner + "\r\n");
                }
                else
                {
                    _vCard.Append("X-DOMESTIC-PARTNER:" + DomesticPatner + "\r\n");
                }
            }

            if (DomesticPatner.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(DomesticPatner))
                {
                    _vCard.Append("DOMESTIC-PARTNER;CHARSET=utf-8:" + DomesticPatner + "\r\n");
                }
                else
                {
                    _vCard.Append("DOMESTIC-PARTNER:" + DomesticPatner + "\r\n");
                }
            }
            // Father's three copies.
            if (Father.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Father))
                {
                    _vCard.Append("X-MS-FATHER;CHARSET=utf-8:" + Father + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-FATHER:" + Father + "\r\n");
                }
            }

            if (Father.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Father))
                {
                    _vCard.Append("X-FATHER;CHARSET=utf-8:" + Father + "\r\n");
                }
                else
                {
                    _vCard.Append("X-FATHER:" + Father + "\r\n");
                }
            }

            if (Father.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Father))
                {
                    _vCard.Append("FATHER;CHARSET=utf-8:" + Father + "\r\n");
                }
                else
                {
                    _vCard.Append("FATHER:" + Father + "\r\n");
                }
            }

            // Friend's three copies.
            if (Friend.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Friend))
                {
                    _vCard.Append("X-MS-FRIEND;CHARSET=utf-8:" + Friend + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-FRIEND:" + Friend + "\r\n");
                }
            }

            if (Friend.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Friend))
                {
                    _vCard.Append("X-FRIEND;CHARSET=utf-8:" + Friend + "\r\n");
                }
                else
                {
                    _vCard.Append("X-FRIEND:" + Friend + "\r\n");
                }
            }

            if (Friend.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Friend))
                {
                    _vCard.Append("FRIEND;CHARSET=utf-8:" + Friend + "\r\n");
                }
                else
                {
                    _vCard.Append("FRIEND:" + Friend + "\r\n");
                }
            }

            // Manager's three copies.
            if (Manager.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Manager))
                {
                    _vCard.Append("X-MS-MANAGER;CHARSET=utf-8:" + Manager + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-MANAGER:" + Manager + "\r\n");
                }
            }

            if (Manager.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Manager))
                {
                    _vCard.Append("X-MANAGER;CHARSET=utf-8:" + Manager + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MANAGER:" + Manager + "\r\n");
                }
            }

            if (Manager.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Manager))
                {
                    _vCard.Append("MANAGER;CHARSET=utf-8:" + Manager + "\r\n");
                }
                else
                {
                    _vCard.Append("MANAGER:" + Manager + "\r\n");
                }
            }

            // Mother's three copies.
            if (Mother.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Mother))
                {
                    _vCard.Append("X-MS-MOTHER;CHARSET=utf-8:" + Mother + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-MOTHER:" + Mother + "\r\n");
                }
            }

            if (Mother.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Mother))
                {
                    _vCard.Append("X-MOTHER;CHARSET=utf-8:" + Mother + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MOTHER:" + Mother + "\r\n");
                }
            }

            if (Mother.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Mother))
                {
                    _vCard.Append("MOTHER;CHARSET=utf-8:" + Mother + "\r\n");
                }
                else
                {
                    _vCard.Append("MOTHER:" + Mother + "\r\n");
                }
            }

            // Parent's three copies.
            if (Parent.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Parent))
                {
                    _vCard.Append("X-MS-PARENT;CHARSET=utf-8:" + Parent + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-PARENT:" + Parent + "\r\n");
                }
            }

            if (Parent.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Parent))
                {
                    _vCard.Append("X-PARENT;CHARSET=utf-8:" + Parent + "\r\n");
                }
                else
                {
                    _vCard.Append("X-PARENT:" + Parent + "\r\n");
                }
            }

            if (Parent.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Parent))
                {
                    _vCard.Append("PARENT;CHARSET=utf-8:" + Parent + "\r\n");
                }
                else
                {
                    _vCard.Append("PARENT:" + Parent + "\r\n");
                }
            }

            // Partner's three copies, independent of DomesticPatner.
            if (Partner.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Partner))
                {
                    _vCard.Append("X-MS-PARTNER;CHARSET=utf-8:" + Partner + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-PARTNER:" + Partner + "\r\n");
                }
            }

            if (Partner.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Partner))
                {
                    _vCard.Append("X-PARTNER;CHARSET=utf-8:" + Partner + "\r\n");
                }
                else
                {
                    _vCard.Append("X-PARTNER:" + Partner + "\r\n");
                }
            }

            if (Partner.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Partner))
                {
                    _vCard.Append("PARTNER;CHARSET=utf-8:" + Partner + "\r\n");
                }
                else
                {
                    _vCard.Append("PARTNER:" + Partner + "\r\n");
                }
            }

            // ReferredBy under the REFERRED-BY names.
            if (ReferredBy.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(ReferredBy))
                {
                    _vCard.Append("X-MS-REFERRED-BY;CHARSET=utf-8:" + ReferredBy + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-REFERRED-BY:" + ReferredBy + "\r\n");
                }
            }

            if (ReferredBy.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(ReferredBy))
                {
                    _vCard.Append("X-REFERRED-BY;CHARSET=utf-8:" + ReferredBy + "\r\n");
                }
                else
                {
                    _vCard.Append("X-REFERRED-BY:" + ReferredBy + "\r\n");
                }
            }

            if (ReferredBy.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(ReferredBy))
                {
                    _vCard.Append("REFERRED-BY;CHARSET=utf-8:" + ReferredBy + "\r\n");
                }
                else
                {
                    _vCard.Append("REFERRED-BY:" + ReferredBy + "\r\n");
                }
            }

            // Relative's three copies.
            if (Relative.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Relative))
                {
                    _vCard.Append("X-MS-RELATIVE;CHARSET=utf-8:" + Relative + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-RELATIVE:" + Relative + "\r\n");
                }
            }

            if (Relative.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Relative))
                {
                    _vCard.Append("X-RELATIVE;CHARSET=utf-8:" + Relative + "\r\n");
                }
                else
                {
                    _vCard.Append("X-RELATIVE:" + Relative + "\r\n");
                }
            }

            if (Relative.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Relative))
                {
                    _vCard.Append("RELATIVE;CHARSET=utf-8:" + Relative + "\r\n");
                }
                else
                {
                    _vCard.Append("RELATIVE:" + Relative + "\r\n");
                }
            }

            // Sister's three copies.
            if (Sister.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Sister))
                {
                    _vCard.Append("X-MS-SISTER;CHARSET=utf-8:" + Sister + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-SISTER:" + Sister + "\r\n");
                }
            }

            if (Sister.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Sister))
                {
                    _vCard.Append("X-SISTER;CHARSET=utf-8:" + Sister + "\r\n");
                }
                else
                {
                    _vCard.Append("X-SISTER:" + Sister + "\r\n");
                }
            }

            if (Sister.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Sister))
                {
                    _vCard.Append("SISTER;CHARSET=utf-8:" + Sister + "\r\n");
                }
                else
                {
                    _vCard.Append("SISTER:" + Sister + "\r\n");
                }
            }

            // Spouse's three copies, the last relation field.
            if (Spouse.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Spouse))
                {
                    _vCard.Append("X-MS-SPOUSE;CHARSET=utf-8:" + Spouse + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-SPOUSE:" + Spouse + "\r\n");
                }
            }

            if (Spouse.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Spouse))
                {
                    _vCard.Append("X-SPOUSE;CHARSET=utf-8:" + Spouse + "\r\n");
                }
                else
                {
                    _vCard.Append("X-SPOUSE:" + Spouse + "\r\n");
                }
            }

            if (Spouse.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Spouse))
                {
                    _vCard.Append("SPOUSE;CHARSET=utf-8:" + Spouse + "\r\n");
                }
                else
                {
                    _vCard.Append("SPOUSE:" + Spouse + "\r\n");
                }
            }

            // Custom1, once, under X-CUSTOM.
            if (Custom1.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Custom1))
                {
                    _vCard.Append("X-CUSTOM;CHARSET=utf-8:" + Custom1 + "\r\n");
                }
                else
                {
                    _vCard.Append("X-CUSTOM:" + Custom1 + "\r\n");
                }

            }

            // Messenger fields start with QQ, three copies each.
            if (QQ.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(QQ))
                {
                    _vCard.Append("X-MS-QQ;CHARSET=utf-8:" + QQ + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-QQ:" + QQ + "\r\n");
                }
            }

            if (QQ.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(QQ))
                {
                    _vCard.Append("X-QQ;CHARSET=utf-8:" + QQ + "\r\n");
                }
                else
                {
                    _vCard.Append("X-QQ:" + QQ + "\r\n");
                }
            }

            if (QQ.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(QQ))
                {
                    _vCard.Append("QQ;CHARSET=utf-8:" + QQ + "\r\n");
                }
                else
                {
                    _vCard.Append("QQ:" + QQ + "\r\n");
                }
            }

            // AIM's three copies.
            if (AIM.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(AIM))
                {
                    _vCard.Append("X-MS-AIM;CHARSET=utf-8:" + AIM + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-AIM:" + AIM + "\r\n");
                }
            }

            if (AIM.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(AIM))
                {
                    _vCard.Append("X-AIM;CHARSET=utf-8:" + AIM + "\r\n");
                }
                else
                {
                    _vCard.Append("X-AIM:" + AIM + "\r\n");
                }
            }

            if (AIM.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(AIM))
                {
                    _vCard.Append("AIM;CHARSET=utf-8:" + AIM + "\r\n");
                }
                else
                {
                    _vCard.Append("AIM:" + AIM + "\r\n");
                }
            }

            // WindowLiv under the WINDOWS-LIVE names.
            if (WindowLiv.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(WindowLiv))
                {
                    _vCard.Append("X-MS-WINDOWS-LIVE;CHARSET=utf-8:" + WindowLiv + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-WINDOWS-LIVE:" + WindowLiv + "\r\n");
                }
            }

            if (WindowLiv.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(WindowLiv))
                {
                    _vCard.Append("X-WINDOWS-LIVE;CHARSET=utf-8:" + WindowLiv + "\r\n");
                }
                else
                {
                    _vCard.Append("X-WINDOWS-LIVE:" + WindowLiv + "\r\n");
                }
            }

            if (WindowLiv.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(WindowLiv))
                {
                    _vCard.Append("WINDOWS-LIVE;CHARSET=utf-8:" + WindowLiv + "\r\n");
                }
                else
                {
                    _vCard.Append("WINDOWS-LIVE:" + WindowLiv + "\r\n");
                }
            }

            // Yahoo's three copies.
            if (Yahoo.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Yahoo))
                {
                    _vCard.Append("X-MS-YAHOO;CHARSET=utf-8:" + Yahoo + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-YAHOO:" + Yahoo + "\r\n");
                }
            }

            if (Yahoo.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Yahoo))
                {
                    _vCard.Append("X-YAHOO;CHARSET=utf-8:" + Yahoo + "\r\n");
                }
                else
                {
                    _vCard.Append("X-YAHOO:" + Yahoo + "\r\n");
                }
            }

            if (Yahoo.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Yahoo))
                {
                    _vCard.Append("YAHOO;CHARSET=utf-8:" + Yahoo + "\r\n");
                }
                else
                {
                    _vCard.Append("YAHOO:" + Yahoo + "\r\n");
                }
            }

            // Skypee under the SKYPE names.
            if (Skypee.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Skypee))
                {
                    _vCard.Append("X-MS-SKYPE;CHARSET=utf-8:" + Skypee + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-SKYPE:" + Skypee + "\r\n");
                }
            }

            if (Skypee.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Skypee))
                {
                    _vCard.Append("X-SKYPE;CHARSET=utf-8:" + Skypee + "\r\n");
                }
                else
                {
                    _vCard.Append("X-SKYPE:" + Skypee + "\r\n");
                }
            }

            if (Skypee.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Skypee))
                {
                    _vCard.Append("SKYPE;CHARSET=utf-8:" + Skypee + "\r\n");
                }
                else
                {
                    _vCard.Append("SKYPE:" + Skypee + "\r\n");
                }
            }

            // HangOut under the HANGOUTS names.
            if (HangOut.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(HangOut))
                {
                    _vCard.Append("X-MS-HANGOUTS;CHARSET=utf-8:" + HangOut + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-HANGOUTS:" + HangOut + "\r\n");
                }
            }

            if (HangOut.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(HangOut))
                {
                    _vCard.Append("X-HANGOUTS;CHARSET=utf-8:" + HangOut + "\r\n");
                }
                else
                {
                    _vCard.Append("X-HANGOUTS:" + HangOut + "\r\n");
                }
            }

            if (HangOut.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(HangOut))
                {
                    _vCard.Append("HANGOUTS;CHARSET=utf-8:" + HangOut + "\r\n");
                }
                else
                {
                    _vCard.Append("HANGOUTS:" + HangOut + "\r\n");
                }
            }

            // ICQ's three copies.
            if (ICQ.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(ICQ))
                {
                    _vCard.Append("X-MS-ICQ;CHARSET=utf-8:" + ICQ + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-ICQ:" + ICQ + "\r\n");
                }
            }

            if (ICQ.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(ICQ))
                {
                    _vCard.Append("X-ICQ;CHARSET=utf-8:" + ICQ + "\r\n");
                }
                else
                {
                    _vCard.Append("X-ICQ:" + ICQ + "\r\n");
                }
            }

            if (ICQ.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(ICQ))
                {
                    _vCard.Append("ICQ;CHARSET=utf-8:" + ICQ + "\r\n");
                }
                else
                {
                    _vCard.Append("ICQ:" + ICQ + "\r\n");
                }
            }

            // Jabber's three copies.
            if (Jabber.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Jabber))
                {
                    _vCard.Append("X-MS-JABBER;CHARSET=utf-8:" + Jabber + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-JABBER:" + Jabber + "\r\n");
                }
            }

            if (Jabber.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Jabber))
                {
                    _vCard.Append("X-JABBER;CHARSET=utf-8:" + Jabber + "\r\n");
                }
                else
                {
                    _vCard.Append("X-JABBER:" + Jabber + "\r\n");
                }
            }

            if (Jabber.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Jabber))
                {
                    _vCard.Append("JABBER;CHARSET=utf-8:" + Jabber + "\r\n");
                }
                else
                {
                    _vCard.Append("JABBER:" + Jabber + "\r\n");
                }
            }

            // Google under the GOOGLE-TALK names.
            if (Google.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Google))
                {
                    _vCard.Append("X-MS-GOOGLE-TALK;CHARSET=utf-8:" + Google + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-GOOGLE-TALK:" + Google + "\r\n");
                }
            }

            if (Google.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Google))
                {
                    _vCard.Append("X-GOOGLE-TALK;CHARSET=utf-8:" + Google + "\r\n");
                }
                else
                {
                    _vCard.Append("X-GOOGLE-TALK:" + Google + "\r\n");
                }
            }

            if (Google.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Google))
                {
                    _vCard.Append("GOOGLE-TALK;CHARSET=utf-8:" + Google + "\r\n");
                }
                else
                {
                    _vCard.Append("GOOGLE-TALK:" + Google + "\r\n");
                }
            }
            // Custom2 under X-CUSTOM as well, so two filled custom fields give two X-CUSTOM lines.
            if (Custom2.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Custom2))
                {
                    _vCard.Append("X-CUSTOM;CHARSET=utf-8:" + Custom2 + "\r\n");
                }
                else
                {
                    _vCard.Append("X-CUSTOM:" + Custom2 + "\r\n");
                }

            }

            // Phonetic last name, three copies.
            if (PhoneticFamilyName.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(PhoneticFamilyName))
                {
                    _vCard.Append("X-MS-PHONETIC-LAST-NAME;CHARSET=utf-8:" + PhoneticFamilyName + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-PHONETIC-LAST-NAME:" + PhoneticFamilyName + "\r\n");
                }
            }

            if (PhoneticFamilyName.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(PhoneticFamilyName))
                {
                    _vCard.Append("X-PHONETIC-LAST-NAME;CHARSET=utf-8:" + PhoneticFamilyName + "\r\n");
                }
                else
                {
                    _vCard.Append("X-PHONETIC-LAST-NAME:" + PhoneticFamilyName + "\r\n");
                }
            }

            if (PhoneticFamilyName.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(PhoneticFamilyName))
                {
                    _vCard.Append("PHONETIC-LAST-NAME;CHARSET=utf-8:" + PhoneticFamilyName + "\r\n");
                }
                else
                {
                    _vCard.Append("PHONETIC-LAST-NAME:" + PhoneticFamilyName + "\r\n");
                }
            }

            // Phonetic middle name, three copies.
            if (PhoneticMiddleName.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(PhoneticMiddleName))
                {
                    _vCard.Append("X-MS-PHONETIC-MIDDLE-NAME;CHARSET=utf-8:" + PhoneticMiddleName + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-PHONETIC-MIDDLE-NAME:" + PhoneticMiddleName + "\r\n");
                }
            }

            if (PhoneticMiddleName.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(PhoneticMiddleName))
                {
                    _vCard.Append("X-PHONETIC-MIDDLE-NAME;CHARSET=utf-8:" + PhoneticMiddleName + "\r\n");
                }
                else
                {
                    _vCard.Append("X-PHONETIC-MIDDLE-NAME:" + PhoneticMiddleName + "\r\n");
                }
            }

            if (PhoneticMiddleName.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(PhoneticMiddleName))
                {
                    _vCard.Append("PHONETIC-MIDDLE-NAME;CHARSET=utf-8:" + PhoneticMiddleName + "\r\n");
                }
                else
                {
                    _vCard.Append("PHONETIC-MIDDLE-NAME:" + PhoneticMiddleName + "\r\n");
                }
            }

            // Phonetic first name, three copies, after the middle name.
            if (PhoneticGivenName.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(PhoneticGivenName))
                {
                    _vCard.Append("X-MS-PHONETIC-FIRST-NAME;CHARSET=utf-8:" + PhoneticGivenName + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-PHONETIC-FIRST-NAME:" + PhoneticGivenName + "\r\n");
                }
            }

            if (PhoneticGivenName.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(PhoneticGivenName))
                {
                    _vCard.Append("X-PHONETIC-FIRST-NAME;CHARSET=utf-8:" + PhoneticGivenName + "\r\n");
                }
                else
                {
                    _vCard.Append("X-PHONETIC-FIRST-NAME:" + PhoneticGivenName + "\r\n");
                }
            }

            if (PhoneticGivenName.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(PhoneticGivenName))
                {
                    _vCard.Append("PHONETIC-FIRST-NAME;CHARSET=utf-8:" + PhoneticGivenName + "\r\n");
                }
                else
                {
                    _vCard.Append("PHONETIC-FIRST-NAME:" + PhoneticGivenName + "\r\n");
                }
            }

            // BDAY once, with BirthDay's text unchanged.
            if (BirthDay.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(BirthDay))
                {
                    _vCard.Append("BDAY;CHARSET=utf-8:" + BirthDay + "\r\n");
                }
                else
                {
                    _vCard.Append("BDAY:" + BirthDay + "\r\n");
                }
            }

            // Anniversary's three copies, the last field before REV.
            if (Anniversary.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Anniversary))
                {
                    _vCard.Append("X-MS-ANNIVERSARY;CHARSET=utf-8:" + Anniversary + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-ANNIVERSARY:" + Anniversary + "\r\n");
                }
            }

            if (Anniversary.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Anniversary))
                {
                    _vCard.Append("X-ANNIVERSARY;CHARSET=utf-8:" + Anniversary + "\r\n");
                }
                else
                {
                    _vCard.Append("X-ANNIVERSARY:" + Anniversary + "\r\n");
                }
            }

            if (Anniversary.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Anniversary))
                {
                    _vCard.Append("ANNIVERSARY;CHARSET=utf-8:" + Anniversary + "\r\n");
                }
                else
                {
                    _vCard.Append("ANNIVERSARY:" + Anniversary + "\r\n");
                }
            }

            // Same compact REV form as the 2.1 card: date digits, "T", time digits, "Z", with
            // invariant formatting.
            _vCard.Append("REV:" + _date.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "T" + _date.ToString("HHmmss", CultureInfo.InvariantCulture) + "Z" + "\r\n");
            _vCard.Append("END:VCARD\r\n");
            // Returns the builder, ending with the END line.
            return _vCard;
        }


        /// <summary>
        /// Builds a 3.0 card in the same block order as the other two builders. Up to the note, it
        /// puts CHARSET=utf-8 on N, FN, ORG, TITLE, ADR, EMAIL, the IM address and NOTE without
        /// calling IsUnicode, and it never puts CHARSET on URL or ROLE. ADR and the first EMAIL use
        /// TYPE= parameters, and REV uses dashes and colons; from X-SIP onward the blocks match the
        /// other builders.
        /// </summary>
        public static StringBuilder VCARD_VERSION_3_0(bool Include_Unchkd_Filed, bool Include_Name, string _formattedName, string _firstName, string _middleName,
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
                                                    string Skypee, string HangOut, string ICQ, string Jabber, string Google, string Custom2, string nick_name)
        {
            // Fresh builder per call.
            StringBuilder _vCard = new StringBuilder();
            // Captured once at the start for REV.
            DateTime _date = DateTime.UtcNow;
            // After this line, true means "write every field, empty or not", as in the other two
            // builders.
            Include_Unchkd_Filed = !(Include_Unchkd_Filed);
            _vCard.Append("BEGIN:VCARD\r\n");
            // The version number is the header difference here; BEGIN comes first, as in the other
            // builders.
            _vCard.Append("VERSION:3.0\r\n");
            // The five-part test matches the other builders; only the CHARSET handling inside
            // differs.
            if (_lastName.Length > 0 || _firstName.Length > 0 || _middleName.Length > 0 || _namePrefix.Length > 0 || _nameSuffix.Length > 0 || Include_Unchkd_Filed)
            {
                // CHARSET=utf-8 is written whatever the name holds, so a plain ASCII name still
                // gets it.
                _vCard.Append("N;CHARSET=utf-8:" + _lastName + ";");
                _vCard.Append(_firstName + ";");
                _vCard.Append(_middleName + ";");
                _vCard.Append(_namePrefix + ";");
                _vCard.Append(_nameSuffix + "\r\n");
            }

            // FN is written on every call and is marked utf-8 unconditionally; first "Jo", empty
            // middle and last "Doe" give "FN;CHARSET=utf-8:Jo  Doe".
            _vCard.Append("FN;CHARSET=utf-8:" + _firstName + " " + _middleName + " " + _lastName + "\r\n");

            // The Name lines still go through IsUnicode, unlike the structured name above.
            if (Include_Name == true)
            {
                if (Name.Length > 0)
                {
                    if (IsUnicode(Name))
                    {
                        _vCard.Append("N;CHARSET=utf-8:" + Name + "\r\n");
                    }
                    else
                    {
                        _vCard.Append("N:" + Name + "\r\n");
                    }
                }
            }

            // Same test as the block above, so the FN for Name comes right after its N.
            if (Include_Name == true)
            {
                if (Name.Length > 0)
                {
                    if (IsUnicode(Name))
                    {
                        _vCard.Append("FN;CHARSET=utf-8:" + Name + "\r\n");
                    }
                    else
                    {
                        _vCard.Append("FN:" + Name + "\r\n");
                    }
                }
            }

            // ORG is written when the organisation has text or the flag is on.
            if (_organization.Length > 0 || Include_Unchkd_Filed)
            {
                // The utf-8 marker is fixed here; the organisation is not tested.
                _vCard.Append("ORG;CHARSET=utf-8:" + _organization + "\r\n");
            }

            // NICKNAME still depends on Program.PHONEBOOK_VERSION.
            if (Program.PHONEBOOK_VERSION)
            {
                if (nick_name.Length > 0 || Include_Unchkd_Filed)
                {
                    // The nickname is one of the few early fields in this builder that is still
                    // tested with IsUnicode.
                    if (IsUnicode(nick_name))
                    {
                        _vCard.Append("NICKNAME;CHARSET=utf-8:" + nick_name + "\r\n");
                    }
                    else
                    {
                        _vCard.Append("NICKNAME:" + nick_name + "\r\n");
                    }
                }


            }

            // TITLE is written when _title has text or the flag is on.
            if (_title.Length > 0 || Include_Unchkd_Filed)
            {
                // The utf-8 marker is fixed, as for ORG.
                _vCard.Append("TITLE;CHARSET=utf-8:" + _title + "\r\n");
            }

            // The photo block matches the other builders: base64 text taken as given.
            if (_EncodeImageString.Length > 0 || Include_Unchkd_Filed)
            {
                // TYPE=JPEG and ENCODING=BASE64 are fixed; the data follows on the same line.
                _vCard.Append("PHOTO;TYPE=JPEG;ENCODING=BASE64:" + _EncodeImageString);
                _vCard.Append("\r\n");
                _vCard.Append("\n");
            }

            // All six TEL lines are written together once any number has text or the flag is on.
            if (_busness_no.Length > 0 || _Home_no.Length > 0 || _other_no.Length > 0 || _Fax_no.Length > 0 || Mobile.Length > 0 || HomeFax.Length > 0 || Include_Unchkd_Filed)
            {
                // The TEL lines carry no CHARSET and use the same bare type words as in the other
                // cards.
                _vCard.Append("TEL;CELL;VOICE:" + Mobile + "\r\n");
                _vCard.Append("TEL;WORK;VOICE:" + _busness_no + "\r\n");
                _vCard.Append("TEL;HOME;VOICE:" + _Home_no + "\r\n");
                _vCard.Append("TEL;VOICE:" + _other_no + "\r\n");
                _vCard.Append("TEL;WORK;FAX:" + _Fax_no + "\r\n");
                _vCard.Append("TEL;HOME;FAX:" + HomeFax + "\r\n");
            }

            // Work address test, the same five parts as elsewhere.
            if (_street_B.Length > 0 || _city_B.Length > 0 || _state_B.Length > 0 || _postalCode_B.Length > 0 || _country_B.Length > 0 || Include_Unchkd_Filed)
            {
                // TYPE=WORK replaces the bare WORK word, and utf-8 is fixed; only city "X" gives
                // "ADR;TYPE=WORK;CHARSET=utf-8:;;;X;;;".
                _vCard.Append("ADR;TYPE=WORK;CHARSET=utf-8:;;");
                _vCard.Append(_street_B + ";");
                _vCard.Append(_city_B + ";");
                _vCard.Append(_state_B + ";");
                _vCard.Append(_postalCode_B + ";");
                _vCard.Append(_country_B + "\r\n");
            }

            // Home address test, listed in street-first order here; the OR result is the same.
            if (_street_H.Length > 0 || _city_H.Length > 0 || _state_H.Length > 0 || _postalCode_H.Length > 0 || _country_H.Length > 0 || Include_Unchkd_Filed)
            {
                // TYPE=HOME with fixed utf-8; the parts follow in street, city, state, postal
                // code, country order.
                _vCard.Append("ADR;TYPE=HOME;CHARSET=utf-8:;;");
                _vCard.Append(_street_H + ";");
                _vCard.Append(_city_H + ";");
                _vCard.Append(_state_H + ";");
                _vCard.Append(_postalCode_H + ";");
                _vCard.Append(_country_H + "\r\n");
            }

            // First e-mail test.
            if (_email1.Length > 0 || Include_Unchkd_Filed)
            {
                // The types are given as one comma list, TYPE=PREF,INTERNET, and CHARSET is fixed.
                _vCard.Append("EMAIL;TYPE=PREF,INTERNET;CHARSET=utf-8:" + _email1 + "\r\n");
            }

            // Second e-mail test.
            if (_email2.Length > 0 || Include_Unchkd_Filed)
            {
                // The second and third e-mails keep the bare INTERNET word, not TYPE=.
                _vCard.Append("EMAIL;INTERNET;CHARSET=utf-8:" + _email2 + "\r\n");
            }
            // Third e-mail test, independent of the other two.
            if (_email3.Length > 0 || Include_Unchkd_Filed)
            {
                _vCard.Append("EMAIL;INTERNET;CHARSET=utf-8:" + _email3 + "\r\n");
            }

            // Website test.
            if (_website.Length > 0 || Include_Unchkd_Filed)
            {
                // No CHARSET is written here, even for a non-ASCII address.
                _vCard.Append("URL;WORK:" + _website + "\r\n");
            }

            // IM name test.
            if (_im_name.Length > 0 || Include_Unchkd_Filed)
            {
                // CHARSET=utf-8 is fixed on the IM address line.
                _vCard.Append("X-MS-IMADDRESS;CHARSET=utf-8:" + _im_name + "\r\n");
            }

            // Role test.
            if (_role.Length > 0 || Include_Unchkd_Filed)
            {
                // ROLE never gets CHARSET in this builder.
                _vCard.Append("ROLE:" + _role + "\r\n");
            }

            // The same break pattern as the 4.0 note: CR LF is tried first, so "a", CR, LF, "b"
            // becomes "a\nb" with one backslash escape.
            if (_note.Length > 0 || Include_Unchkd_Filed)
            {
                // NOTE is always marked utf-8 and written on one line, its line breaks escaped as \n.
                _vCard.Append("NOTE;CHARSET=utf-8:" + Regex.Replace(_note, "\r\n|\r|\n", "\\n") + "\r\n");
            }


            // From here on, each field goes through IsUnicode and follows the three-copy pattern,
            // as in the 2.1 and 4.0 cards.
            if (InterNetCall.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(InterNetCall))
                {
                    _vCard.Append("X-SIP;CHARSET=utf-8:" + InterNetCall + "\r\n");
                }
                else
                {
                    _vCard.Append("X-SIP:" + InterNetCall + "\r\n");
                }
            }

            // Assistent's three copies: X-MS-ASSISTANT, X-ASSISTANT, ASSISTANT.
            if (Assistent.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Assistent))
                {
                    _vCard.Append("X-MS-ASSISTANT;CHARSET=utf-8:" + Assistent + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-ASSISTANT:" + Assistent + "\r\n");
                }

            }

            if (Assistent.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Assistent))
                {
                    _vCard.Append("X-ASSISTANT;CHARSET=utf-8:" + Assistent + "\r\n");
                }
                else
                {
                    _vCard.Append("X-ASSISTANT:" + Assistent + "\r\n");
                }
            }

            if (Assistent.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Assistent))
                {
                    _vCard.Append("ASSISTANT;CHARSET=utf-8:" + Assistent + "\r\n");
                }
                else
                {
                    _vCard.Append("ASSISTANT:" + Assistent + "\r\n");
                }
            }

            // Brother's three copies.
            if (Brother.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Brother))
                {
                    _vCard.Append("X-MS-BROTHER;CHARSET=utf-8:" + Brother + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-BROTHER:" + Brother + "\r\n");
                }
            }

            if (Brother.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Brother))
                {
                    _vCard.Append("X-BROTHER;CHARSET=utf-8:" + Brother + "\r\n");
                }
                else
                {
                    _vCard.Append("X-BROTHER:" + Brother + "\r\n");
                }
            }

            if (Brother.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Brother))
                {
                    _vCard.Append("BROTHER;CHARSET=utf-8:" + Brother + "\r\n");
                }
                else
                {
                    _vCard.Append("BROTHER:" + Brother + "\r\n");
                }
            }

            // Child under the CHILDREN names.
            if (Child.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Child))
                {
                    _vCard.Append("X-MS-CHILDREN;CHARSET=utf-8:" + Child + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-CHILDREN:" + Child + "\r\n");
                }
            }

            if (Child.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Child))
                {
                    _vCard.Append("X-CHILDREN;CHARSET=utf-8:" + Child + "\r\n");
                }
                else
                {
                    _vCard.Append("X-CHILDREN:" + Child + "\r\n");
                }
            }

            if (Child.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Child))
                {
                    _vCard.Append("CHILDREN;CHARSET=utf-8:" + Child + "\r\n");
                }
                else
                {
                    _vCard.Append("CHILDREN:" + Child + "\r\n");
                }
            }

            // DomesticPatner under the DOMESTIC-PARTNER names.
            if (DomesticPatner.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(DomesticPatner))
                {
                    _vCard.Append("X-MS-DOMESTIC-PARTNER;CHARSET=utf-8:" + DomesticPatner + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-DOMESTIC-PARTNER:" + DomesticPatner + "\r\n");
                }
            }

            if (DomesticPatner.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(DomesticPatner))
                {
                    _vCard.Append("X-DOMESTIC-PARTNER;CHARSET=utf-8:" + DomesticPatner + "\r\n");
                }
                else
                {
                    _vCard.Append("X-DOMESTIC-PARTNER:" + DomesticPatner + "\r\n");
                }
            }

            if (DomesticPatner.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(DomesticPatner))
                {
                    _vCard.Append("DOMESTIC-PARTNER;CHARSET=utf-8:" + DomesticPatner + "\r\n");
                }
                else
                {
                    _vCard.Append("DOMESTIC-PARTNER:" + DomesticPatner + "\r\n");
                }
            }

            // Father's three copies.
            if (Father.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Father))
                {
                    _vCard.Append("X-MS-FATHER;CHARSET=utf-8:" + Father + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-FATHER:" + Father + "\r\n");
                }
            }

            if (Father.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Father))
                {
                    _vCard.Append("X-FATHER;CHARSET=utf-8:" + Father + "\r\n");
                }
                else
                {
                    _vCard.Append("X-FATHER:" + Father + "\r\n");
                }
            }

            if (Father.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Father))
                {
                    _vCard.Append("FATHER;CHARSET=utf-8:" + Father + "\r\n");
                }
                else
                {
                    _vCard.Append("FATHER:" + Father + "\r\n");
                }
            }

            // Friend's three copies.
            if (Friend.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Friend))
                {
                    _vCard.Append("X-MS-FRIEND;CHARSET=utf-8:" + Friend + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-FRIEND:" + Friend + "\r\n");
                }
            }

            if (Friend.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Friend))
                {
                    _vCard.Append("X-FRIEND;CHARSET=utf-8:" + Friend + "\r\n");
                }
                else
                {
                    _vCard.Append("X-FRIEND:" + Friend + "\r\n");
                }
            }

            if (Friend.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Friend))
                {
                    _vCard.Append("FRIEND;CHARSET=utf-8:" + Friend + "\r\n");
                }
                else
                {
                    _vCard.Append("FRIEND:" + Friend + "\r\n");
                }
            }

            // Manager's three copies.
            if (Manager.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Manager))
                {
                    _vCard.Append("X-MS-MANAGER;CHARSET=utf-8:" + Manager + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-MANAGER:" + Manager + "\r\n");
                }
            }

            if (Manager.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Manager))
                {
                    _vCard.Append("X-MANAGER;CHARSET=utf-8:" + Manager + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MANAGER:" + Manager + "\r\n");
                }
            }

            if (Manager.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Manager))
                {
                    _vCard.Append("MANAGER;CHARSET=utf-8:" + Manager + "\r\n");
                }
                else
                {
                    _vCard.Append("MANAGER:" + Manager + "\r\n");
                }
            }

            // Mother's three copies.
            if (Mother.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Mother))
                {
                    _vCard.Append("X-MS-MOTHER;CHARSET=utf-8:" + Mother + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-MOTHER:" + Mother + "\r\n");
                }
            }

            if (Mother.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Mother))
                {
                    _vCard.Append("X-MOTHER;CHARSET=utf-8:" + Mother + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MOTHER:" + Mother + "\r\n");
                }
            }

            if (Mother.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Mother))
                {
                    _vCard.Append("MOTHER;CHARSET=utf-8:" + Mother + "\r\n");
                }
                else
                {
                    _vCard.Append("MOTHER:" + Mother + "\r\n");
                }
            }

            // Parent's three copies.
            if (Parent.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Parent))
                {
                    _vCard.Append("X-MS-PARENT;CHARSET=utf-8:" + Parent + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-PARENT:" + Parent + "\r\n");
                }
            }

            if (Parent.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Parent))
                {
                    _vCard.Append("X-PARENT;CHARSET=utf-8:" + Parent + "\r\n");
                }
                else
                {
                    _vCard.Append("X-PARENT:" + Parent + "\r\n");
                }
            }

            if (Parent.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Parent))
                {
                    _vCard.Append("PARENT;CHARSET=utf-8:" + Parent + "\r\n");
                }
                else
                {
                    _vCard.Append("PARENT:" + Parent + "\r\n");
                }
            }

            // Partner's three copies.
            if (Partner.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Partner))
                {
                    _vCard.Append("X-MS-PARTNER;CHARSET=utf-8:" + Partner + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-PARTNER:" + Partner + "\r\n");
                }
            }

            if (Partner.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Partner))
                {
                    _vCard.Append("X-PARTNER;CHARSET=utf-8:" + Partner + "\r\n");
                }
                else
                {
                    _vCard.Append("X-PARTNER:" + Partner + "\r\n");
                }
            }

            if (Partner.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Partner))
                {
                    _vCard.Append("PARTNER;CHARSET=utf-8:" + Partner + "\r\n");
                }
                else
                {
                    _vCard.Append("PARTNER:" + Partner + "\r\n");
                }
            }

            // ReferredBy under the REFERRED-BY names.
            if (ReferredBy.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(ReferredBy))
                {
                    _vCard.Append("X-MS-REFERRED-BY;CHARSET=utf-8:" + ReferredBy + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-REFERRED-BY:" + ReferredBy + "\r\n");
                }
            }

            if (ReferredBy.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(ReferredBy))
                {
                    _vCard.Append("X-REFERRED-BY;CHARSET=utf-8:" + ReferredBy + "\r\n");
                }
                else
                {
                    _vCard.Append("X-REFERRED-BY:" + ReferredBy + "\r\n");
                }
            }

            if (ReferredBy.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(ReferredBy))
                {
                    _vCard.Append("REFERRED-BY;CHARSET=utf-8:" + ReferredBy + "\r\n");
                }
                else
                {
                    _vCard.Append("REFERRED-BY:" + ReferredBy + "\r\n");
                }
            }

            // Relative's three copies.
            if (Relative.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Relative))
                {
                    _vCard.Append("X-MS-RELATIVE;CHARSET=utf-8:" + Relative + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-RELATIVE:" + Relative + "\r\n");
                }
            }

            if (Relative.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Relative))
                {
                    _vCard.Append("X-RELATIVE;CHARSET=utf-8:" + Relative + "\r\n");
                }
                else
                {
                    _vCard.Append("X-RELATIVE:" + Relative + "\r\n");
                }
            }

            if (Relative.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Relative))
                {
                    _vCard.Append("RELATIVE;CHARSET=utf-8:" + Relative + "\r\n");
                }
                else
                {
                    _vCard.Append("RELATIVE:" + Relative + "\r\n");
                }
            }

            // Sister's three copies.
            if (Sister.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Sister))
                {
                    _vCard.Append("X-MS-SISTER;CHARSET=utf-8:" + Sister + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-SISTER:" + Sister + "\r\n");
                }
            }

            if (Sister.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Sister))
                {
                    _vCard.Append("X-SISTER;CHARSET=utf-8:" + Sister + "\r\n");
                }
                else
                {
                    _vCard.Append("X-SISTER:" + Sister + "\r\n");
                }
            }

            if (Sister.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Sister))
                {
                    _vCard.Append("SISTER;CHARSET=utf-8:" + Sister + "\r\n");
                }
                else
                {
                    _vCard.Append("SISTER:" + Sister + "\r\n");
                }
            }

            // Spouse's three copies.
            if (Spouse.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Spouse))
                {
                    _vCard.Append("X-MS-SPOUSE;CHARSET=utf-8:" + Spouse + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-SPOUSE:" + Spouse + "\r\n");
                }
            }

            if (Spouse.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Spouse))
                {
                    _vCard.Append("X-SPOUSE;CHARSET=utf-8:" + Spouse + "\r\n");
                }
                else
                {
                    _vCard.Append("X-SPOUSE:" + Spouse + "\r\n");
                }
            }

            if (Spouse.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Spouse))
                {
                    _vCard.Append("SPOUSE;CHARSET=utf-8:" + Spouse + "\r\n");
                }
                else
                {
                    _vCard.Append("SPOUSE:" + Spouse + "\r\n");
                }
            }

            // Custom1 once, as X-CUSTOM.
            if (Custom1.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Custom1))
                {
                    _vCard.Append("X-CUSTOM;CHARSET=utf-8:" + Custom1 + "\r\n");
                }
                else
                {
                    _vCard.Append("X-CUSTOM:" + Custom1 + "\r\n");
                }

            }

            // QQ opens the messenger fields, three copies each.
            if (QQ.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(QQ))
                {
                    _vCard.Append("X-MS-QQ;CHARSET=utf-8:" + QQ + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-QQ:" + QQ + "\r\n");
                }
            }

            if (QQ.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(QQ))
                {
                    _vCard.Append("X-QQ;CHARSET=utf-8:" + QQ + "\r\n");
                }
                else
                {
                    _vCard.Append("X-QQ:" + QQ + "\r\n");
                }
            }

            if (QQ.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(QQ))
                {
                    _vCard.Append("QQ;CHARSET=utf-8:" + QQ + "\r\n");
                }
                else
                {
                    _vCard.Append("QQ:" + QQ + "\r\n");
                }
            }

            // AIM's three copies.
            if (AIM.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(AIM))
                {
                    _vCard.Append("X-MS-AIM;CHARSET=utf-8:" + AIM + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-AIM:" + AIM + "\r\n");
                }
            }

            if (AIM.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(AIM))
                {
                    _vCard.Append("X-AIM;CHARSET=utf-8:" + AIM + "\r\n");
                }
                else
                {
                    _vCard.Append("X-AIM:" + AIM + "\r\n");
                }
            }

            if (AIM.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(AIM))
                {
                    _vCard.Append("AIM;CHARSET=utf-8:" + AIM + "\r\n");
                }
                else
                {
                    _vCard.Append("AIM:" + AIM + "\r\n");
                }
            }

            // WindowLiv under the WINDOWS-LIVE names.
            if (WindowLiv.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(WindowLiv))
                {
                    _vCard.Append("X-MS-WINDOWS-LIVE;CHARSET=utf-8:" + WindowLiv + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-WINDOWS-LIVE:" + WindowLiv + "\r\n");
                }
            }

            if (WindowLiv.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(WindowLiv))
                {
                    _vCard.Append("X-WINDOWS-LIVE;CHARSET=utf-8:" + WindowLiv + "\r\n");
                }
                else
                {
                    _vCard.Append("X-WINDOWS-LIVE:" + WindowLiv + "\r\n");
                }
            }

            if (WindowLiv.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(WindowLiv))
                {
                    _vCard.Append("WINDOWS-LIVE;CHARSET=utf-8:" + WindowLiv + "\r\n");
                }
                else
                {
                    _vCard.Append("WINDOWS-LIVE:" + WindowLiv + "\r\n");
                }
            }

            // Yahoo's three copies.
            if (Yahoo.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Yahoo))
                {
                    _vCard.Append("X-MS-YAHOO;CHARSET=utf-8:" + Yahoo + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-YAHOO:" + Yahoo + "\r\n");
                }
            }

            if (Yahoo.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Yahoo))
                {
                    _vCard.Append("X-YAHOO;CHARSET=utf-8:" + Yahoo + "\r\n");
                }
                else
                {
                    _vCard.Append("X-YAHOO:" + Yahoo + "\r\n");
                }
            }

            if (Yahoo.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Yahoo))
                {
                    _vCard.Append("YAHOO;CHARSET=utf-8:" + Yahoo + "\r\n");
                }
                else
                {
                    _vCard.Append("YAHOO:" + Yahoo + "\r\n");
                }
            }

            // Skypee under the SKYPE names.
            if (Skypee.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Skypee))
                {
                    _vCard.Append("X-MS-SKYPE;CHARSET=utf-8:" + Skypee + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-SKYPE:" + Skypee + "\r\n");
                }
            }

            if (Skypee.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Skypee))
                {
                    _vCard.Append("X-SKYPE;CHARSET=utf-8:" + Skypee + "\r\n");
                }
                else
                {
                    _vCard.Append("X-SKYPE:" + Skypee + "\r\n");
                }
            }

            if (Skypee.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Skypee))
                {
                    _vCard.Append("SKYPE;CHARSET=utf-8:" + Skypee + "\r\n");
                }
                else
                {
                    _vCard.Append("SKYPE:" + Skypee + "\r\n");
                }
            }

            // HangOut under the HANGOUTS names.
            if (HangOut.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(HangOut))
                {
                    _vCard.Append("X-MS-HANGOUTS;CHARSET=utf-8:" + HangOut + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-HANGOUTS:" + HangOut + "\r\n");
                }
            }

            if (HangOut.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(HangOut))
                {
                    _vCard.Append("X-HANGOUTS;CHARSET=utf-8:" + HangOut + "\r\n");
                }
                else
                {
                    _vCard.Append("X-HANGOUTS:" + HangOut + "\r\n");
                }
            }

            if (HangOut.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(HangOut))
                {
                    _vCard.Append("HANGOUTS;CHARSET=utf-8:" + HangOut + "\r\n");
                }
                else
                {
                    _vCard.Append("HANGOUTS:" + HangOut + "\r\n");
                }
            }

            // ICQ's three copies.
            if (ICQ.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(ICQ))
                {
                    _vCard.Append("X-MS-ICQ;CHARSET=utf-8:" + ICQ + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-ICQ:" + ICQ + "\r\n");
                }
            }

            if (ICQ.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(ICQ))
                {
                    _vCard.Append("X-ICQ;CHARSET=utf-8:" + ICQ + "\r\n");
                }
                else
                {
                    _vCard.Append("X-ICQ:" + ICQ + "\r\n");
                }
            }

            if (ICQ.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(ICQ))
                {
                    _vCard.Append("ICQ;CHARSET=utf-8:" + ICQ + "\r\n");
                }
                else
                {
                    _vCard.Append("ICQ:" + ICQ + "\r\n");
                }
            }

            // Jabber's three copies.
            if (Jabber.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Jabber))
                {
                    _vCard.Append("X-MS-JABBER;CHARSET=utf-8:" + Jabber + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-JABBER:" + Jabber + "\r\n");
                }
            }

            if (Jabber.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Jabber))
                {
                    _vCard.Append("X-JABBER;CHARSET=utf-8:" + Jabber + "\r\n");
                }
                else
                {
                    _vCard.Append("X-JABBER:" + Jabber + "\r\n");
                }
            }

            if (Jabber.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Jabber))
                {
                    _vCard.Append("JABBER;CHARSET=utf-8:" + Jabber + "\r\n");
                }
                else
                {
                    _vCard.Append("JABBER:" + Jabber + "\r\n");
                }
            }

            // Google under the GOOGLE-TALK names.
            if (Google.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Google))
                {
                    _vCard.Append("X-MS-GOOGLE-TALK;CHARSET=utf-8:" + Google + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-GOOGLE-TALK:" + Google + "\r\n");
                }
            }

            if (Google.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Google))
                {
                    _vCard.Append("X-GOOGLE-TALK;CHARSET=utf-8:" + Google + "\r\n");
                }
                else
                {
                    _vCard.Append("X-GOOGLE-TALK:" + Google + "\r\n");
                }
            }

            if (Google.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Google))
                {
                    _vCard.Append("GOOGLE-TALK;CHARSET=utf-8:" + Google + "\r\n");
                }
                else
                {
                    _vCard.Append("GOOGLE-TALK:" + Google + "\r\n");
                }
            }

            // Custom2 also goes out as X-CUSTOM, after the messenger lines.
            if (Custom2.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Custom2))
                {
                    _vCard.Append("X-CUSTOM;CHARSET=utf-8:" + Custom2 + "\r\n");
                }
                else
                {
                    _vCard.Append("X-CUSTOM:" + Custom2 + "\r\n");
                }

            }

            // Phonetic last name, three copies.
            if (PhoneticFamilyName.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(PhoneticFamilyName))
                {
                    _vCard.Append("X-MS-PHONETIC-LAST-NAME;CHARSET=utf-8:" + PhoneticFamilyName + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-PHONETIC-LAST-NAME:" + PhoneticFamilyName + "\r\n");
                }
            }

            if (PhoneticFamilyName.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(PhoneticFamilyName))
                {
                    _vCard.Append("X-PHONETIC-LAST-NAME;CHARSET=utf-8:" + PhoneticFamilyName + "\r\n");
                }
                else
                {
                    _vCard.Append("X-PHONETIC-LAST-NAME:" + PhoneticFamilyName + "\r\n");
                }
            }

            if (PhoneticFamilyName.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(PhoneticFamilyName))
                {
                    _vCard.Append("PHONETIC-LAST-NAME;CHARSET=utf-8:" + PhoneticFamilyName + "\r\n");
                }
                else
                {
                    _vCard.Append("PHONETIC-LAST-NAME:" + PhoneticFamilyName + "\r\n");
                }
            }

            // Phonetic middle name, three copies.
            if (PhoneticMiddleName.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(PhoneticMiddleName))
                {
                    _vCard.Append("X-MS-PHONETIC-MIDDLE-NAME;CHARSET=utf-8:" + PhoneticMiddleName + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-PHONETIC-MIDDLE-NAME:" + PhoneticMiddleName + "\r\n");
                }
            }

            if (PhoneticMiddleName.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(PhoneticMiddleName))
                {
                    _vCard.Append("X-PHONETIC-MIDDLE-NAME;CHARSET=utf-8:" + PhoneticMiddleName + "\r\n");
                }
                else
                {
                    _vCard.Append("X-PHONETIC-MIDDLE-NAME:" + PhoneticMiddleName + "\r\n");
                }
            }

            if (PhoneticMiddleName.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(PhoneticMiddleName))
                {
                    _vCard.Append("PHONETIC-MIDDLE-NAME;CHARSET=utf-8:" + PhoneticMiddleName + "\r\n");
                }
                else
                {
                    _vCard.Append("PHONETIC-MIDDLE-NAME:" + PhoneticMiddleName + "\r\n");
                }
            }

            // Phonetic first name, three copies.
            if (PhoneticGivenName.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(PhoneticGivenName))
                {
                    _vCard.Append("X-MS-PHONETIC-FIRST-NAME;CHARSET=utf-8:" + PhoneticGivenName + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-PHONETIC-FIRST-NAME:" + PhoneticGivenName + "\r\n");
                }
            }

            if (PhoneticGivenName.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(PhoneticGivenName))
                {
                    _vCard.Append("X-PHONETIC-FIRST-NAME;CHARSET=utf-8:" + PhoneticGivenName + "\r\n");
                }
                else
                {
                    _vCard.Append("X-PHONETIC-FIRST-NAME:" + PhoneticGivenName + "\r\n");
                }
            }

            if (PhoneticGivenName.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(PhoneticGivenName))
                {
                    _vCard.Append("PHONETIC-FIRST-NAME;CHARSET=utf-8:" + PhoneticGivenName + "\r\n");
                }
                else
                {
                    _vCard.Append("PHONETIC-FIRST-NAME:" + PhoneticGivenName + "\r\n");
                }
            }

            // BDAY once, with BirthDay unchanged.
            if (BirthDay.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(BirthDay))
                {
                    _vCard.Append("BDAY;CHARSET=utf-8:" + BirthDay + "\r\n");
                }
                else
                {
                    _vCard.Append("BDAY:" + BirthDay + "\r\n");
                }
            }

            // Anniversary's three copies.
            if (Anniversary.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Anniversary))
                {
                    _vCard.Append("X-MS-ANNIVERSARY;CHARSET=utf-8:" + Anniversary + "\r\n");
                }
                else
                {
                    _vCard.Append("X-MS-ANNIVERSARY:" + Anniversary + "\r\n");
                }
            }

            if (Anniversary.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Anniversary))
                {
                    _vCard.Append("X-ANNIVERSARY;CHARSET=utf-8:" + Anniversary + "\r\n");
                }
                else
                {
                    _vCard.Append("X-ANNIVERSARY:" + Anniversary + "\r\n");
                }
            }

            if (Anniversary.Length > 0 || Include_Unchkd_Filed)
            {
                if (IsUnicode(Anniversary))
                {
                    _vCard.Append("ANNIVERSARY;CHARSET=utf-8:" + Anniversary + "\r\n");
                }
                else
                {
                    _vCard.Append("ANNIVERSARY:" + Anniversary + "\r\n");
                }
            }

            // REV here uses the extended form: ten date characters with dashes, "T", eight time
            // characters with colons, "Z". In a custom format string ':' stands for the culture's
            // time separator, which InvariantCulture sets to ':', while '-' is copied as written.
            _vCard.Append("REV:" + _date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "T" + _date.ToString("HH:mm:ss", CultureInfo.InvariantCulture) + "Z" + "\r\n");
            // END closes the card.
            _vCard.Append("END:VCARD\r\n");
            // Returns the builder; the caller converts and stores it.
            return _vCard;
        }


        /// <summary>
        /// Called by the builders for each line whose CHARSET depends on content, once per copy, so
        /// a three-copy field is tested three times. A null input throws ArgumentNullException from
        /// GetBytes.
        /// </summary>
        public static bool IsUnicode(string input)
        {
            // The ASCII encoder turns each character outside 0-127 into '?'.
            byte[] _bytes = Encoding.ASCII.GetBytes(input);
            // Decoding maps each byte back to one character, so the comparison below works
            // character by character.
            string _text = Encoding.ASCII.GetString(_bytes);
            // The test compares the string with its own round trip. For "José" the round trip is
            // "Jos?", so the strings differ and the result is true. For "Lee" it is "Lee", so the
            // result is false. A '?' that is already in the input round-trips to itself and does
            // not count as non-ASCII.
            // True means at least one character needed replacing. False means every character is
            // 0-127, including the empty string.
            return input != _text;
        }

        /// <summary>
        /// The rest of a 2.1 NOTE line after its CHARSET: ":" and the note as given, or, for a note
        /// with line breaks, ";ENCODING=QUOTED-PRINTABLE:" and its UTF-8 bytes, each one that is not
        /// printable ASCII, and '=', written as =XX, so that the breaks stay inside the one line.
        /// </summary>
        static string Note_Value_2_1(string note)
        {
            // Only CR or LF triggers the encoding; a note without them comes back plain, even if
            // it holds '=' or non-ASCII text, so "a=b" gives ":a=b".
            if (note.IndexOfAny(new[] { '\r', '\n' }) < 0)
            {
                // The colon leads the returned value, so the caller's "NOTE" or
                // "NOTE;CHARSET=utf-8" becomes a complete property name and parameters.
                return ":" + note;
            }
            // The encoding parameter and the colon open the value, ready to follow the caller's
            // NOTE and optional CHARSET.
            StringBuilder encoded = new StringBuilder(";ENCODING=QUOTED-PRINTABLE:");
            // The note is encoded as UTF-8 whatever CHARSET the caller wrote, so "é" becomes two
            // bytes and is written "=C3=A9".
            foreach (byte b in Encoding.UTF8.GetBytes(note))
            {
                // Bytes 33-126 other than '=' are kept as characters; everything else becomes "="
                // and two uppercase hex digits. So a space gives "=20", '=' gives "=3D", CR gives
                // "=0D" and LF gives "=0A", which is how "a b" becomes "a=20b".
                encoded.Append((b > 32 && b < 127 && b != '=') ? ((char)b).ToString() : "=" + b.ToString("X2"));
            }
            // No soft line breaks are added, so the encoded note stays on one line however long it
            // gets.
            return encoded.ToString();
        }

    }
}
