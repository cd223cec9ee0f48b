/*
 * Parses a binary meal-plan buffer into header strings, an optional table of content codes and a
 * list of lines that are headings or food entries. Read sets a shared cursor (readPos) and walks
 * the buffer through small private helpers, each of which consumes a fixed-size or length-prefixed
 * chunk and advances the cursor by exactly that amount. If any step throws, Read searches for the
 * CLOGFONT or CObArray marker with IndexOfBytes and parses again from there. The public properties
 * expose some header fields and the parsed lines; Klient_ID and Sitzung_ID are never set by Read
 * and are left to the caller.
 */
using TELROBEX.ALLEVIO.DB_Access;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace TELROBEX.ALLEVIO.ImportExport
{
    public class TELROBEX_PC_Speisenplan
    {

        /// <summary>
        /// The numbers match the first byte of each record in the line area; Read compares
        /// buffer[readPos] against them to pick the record layout, and a 1 ends the line loop.
        /// </summary>
        public enum Zeilentypen
        {
            Ende = 1,
            Lebensmittel = 2,
            Ueberschrift = 3
        }


        /// <summary>
        /// Four raw bytes from the start of the buffer, copied and kept; the parser never compares
        /// them with anything.
        /// </summary>
        private byte[] kennung1 = new byte[4];
        private string cFPlanMain;
        private string version;
        private byte flag;
        /// <summary>
        /// Read fills this only when flag is non-zero and the version string is not "#~Version2".
        /// </summary>
        private byte[] unknown1 = new byte[7];
        private string beschreibung;
        private string gruppe;
        private string blob;
        private string unknownString;
        private string anrede;
        private string vorname;
        private string name;
        private string strasseHausnummer;
        private string plz;
        private string ort;
        private string telefon;
        /// <summary>
        /// Three bytes that sit between the telefon string and nameVorlage; they are read so that
        /// nameVorlage starts at the right offset.
        /// </summary>
        private byte[] unknown2b = new byte[3];
        private string nameVorlage;
        private byte[] kennung2 = new byte[4];
        private string clogfont;

        /// <summary>
        /// 21 bytes read straight after the clogfont string and before kennung3; the array length
        /// alone sets how far the cursor moves.
        /// </summary>
        private byte[] unknown3 = new byte[21];
        private byte[] kennung3 = new byte[4];
        private string cArrayColNut;

        private byte[] kennung4 = new byte[4];
        private string cObArray;
        /// <summary>
        /// Read as a short and used as the size of inhalt. A negative value makes the array
        /// allocation throw, and Read treats that like any other parse failure.
        /// </summary>
        private short blockzahl;
        /// <summary>
        /// When this is zero the content-code table is skipped entirely, and inhalt keeps whatever
        /// it held before, which is null on a fresh object.
        /// </summary>
        private short flag2;

        private byte[] kennung5 = new byte[2];
        private string cColNut;
        private short short2;

        // Inhaltsflags
        public class Inhaltzeile
        {
            /// <summary>
            /// The four bytes that follow each entry's four-byte code.
            /// </summary>
            private byte[] kennung = new byte[4];
            /// <summary>
            /// Built from four bytes with NUL characters removed, so the bytes 'A' 'B' 0 0 give
            /// "AB".
            /// </summary>
            private string inhaltskuerzel;

            public byte[] Kennung
            {
                get { return kennung; }
                set { kennung = value; }
            }
            public string Inhaltskuerzel
            {
                get { return inhaltskuerzel; }
                set { inhaltskuerzel = value; }
            }

        }
        private Inhaltzeile[] inhalt;
        /// <summary>
        /// Twelve bytes between the content table and ff, read only to move the cursor forward.
        /// </summary>
        private byte[] unknown4 = new byte[12];

        /// <summary>
        /// When ff reads as -1, two more bytes are skipped before the line records start.
        /// </summary>
        private short ff;

        /*
         * Mögliche Zeileninhalte:
         * 
         * 
         * Überschrift:
         * 03 00 01 00 [kurzer String mit Namen] [shortInt] [shortInt] [shortInt]
         * 
         * Lebensmittel:
         * 02 00
         * [kurzer String mit LM-Name]
         * [kurzer String mit NameOverride]
         * [kurzer String mit EinheitEz]
         * [kurzer String mit EinheitMz]
         * [kurzer String mit IST]
         * [kurzer String mit IST+]
         * ??? 08 bytes 
         * [8 Byte Double mit Menge in Einheiten)
         * ??? 16 bytes
         * [shortInt mit Portion]
         * [shortInt mit short]
         * [shortInt mit Beliebtheit]
         * 
         * Ende:
         * 1
         * (eine Speisezeit wird mit der anderen verbunden)
         * 
         *  
         */



        private List<Zeile> zeilen = new List<Zeile>();
        /// <summary>
        /// One parsed record. Only the fields that belong to its Zeilentyp are filled; the others
        /// keep their defaults (null strings, zero numbers, zero-filled arrays).
        /// </summary>
        public class Zeile
        {
            private Zeilentypen zeilentyp;
            /// <summary>
            /// Taken from a single byte of a heading record, so it lies between 0 and 255; food
            /// lines leave it at 0.
            /// </summary>
            private int ebene;
            private string name;

            //Überschrift
            private short ueShort1;
            private short ueAnzahlTage;
            private short ueShort2;

            //Lebensmittel
            private string lmNameOverride; //Sonderwünsche

            private string lmEinheitEzString;
            private string lmEinheitMzString;
            private string lmIst;
            private string lmIstPlus;
            /// <summary>
            /// Eight raw bytes kept exactly as read; readBytes fills this array in place, so the
            /// record owns its own copy.
            /// </summary>
            private byte[] lmUnknown1 = new byte[8];
            /// <summary>
            /// Read as an 8-byte double in the machine's byte order through BitConverter.
            /// </summary>
            private double lmMenge;

            /// <summary>
            /// Sixteen raw bytes between the quantity and the three trailing shorts.
            /// </summary>
            private byte[] lmUnknown2 = new byte[16];
            private short lmPortion;
            private short lmShort;
            private short lmBeliebtheit; // evtl. Vorlieben in %




            public Zeilentypen Zeilentyp
            {
                get { return zeilentyp; }
                set { zeilentyp = value; }
            }

            public int Ebene
            {
                get { return ebene; }
                set { ebene = value; }
            }

            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            public short UeShort1
            {
                get { return ueShort1; }
                set { ueShort1 = value; }
            }

            public short UeAnzahlTage
            {
                get { return ueAnzahlTage; }
                set { ueAnzahlTage = value; }
            }

            public short UeShort2
            {
                get { return ueShort2; }
                set { ueShort2 = value; }
            }

            public string LmNameOverride
            {
                get { return lmNameOverride; }
                set { lmNameOverride = value; }
            }

            public string LmEinheitEzString
            {
                get { return lmEinheitEzString; }
                set { lmEinheitEzString = value; }
            }

            public string LmEinheitMzString
            {
                get { return lmEinheitMzString; }
                set { lmEinheitMzString = value; }
            }

            public string LmIst
            {
                get { return lmIst; }
                set { lmIst = value; }
            }

            public string LmIstPlus
            {
                get { return lmIstPlus; }
                set { lmIstPlus = value; }
            }

            public byte[] LmUnknown1
            {
                get { return lmUnknown1; }
                set { lmUnknown1 = value; }
            }
            public double LmMenge
            {
                get { return lmMenge; }
                set { lmMenge = value; }
            }

            public byte[] LmUnknown2
            {
                get { return lmUnknown2; }
                set { lmUnknown2 = value; }
            }
            public short LmPortion
            {
                get { return lmPortion; }
                set { lmPortion = value; }
            }
            public short LmShort
            {
                get { return lmShort; }
                set { lmShort = value; }
            }
            public short LmBeliebtheit
            {
                get { return lmBeliebtheit; }
                set { lmBeliebtheit = value; }
            }




        }




        /// <summary>
        /// Anrede and the other header properties are assigned during the first pass of Read. If
        /// Read then has to restart at a marker, these keep whatever the failed pass stored, or
        /// null if it never got that far.
        /// </summary>
        public string Anrede
        {
            get { return anrede; }
            set { anrede = value; }
        }
        public string Vorname
        {
            get { return vorname; }
            set { vorname = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string StrasseHausnummer
        {
            get { return strasseHausnummer; }
            set { strasseHausnummer = value; }
        }
        public string Plz
        {
            get { return plz; }
            set { plz = value; }
        }
        public string Ort
        {
            get { return ort; }
            set { ort = value; }
        }

        public string NameVorlage
        {
            get { return nameVorlage; }
            set { nameVorlage = value; }
        }
        /// <summary>
        /// The setter swaps in another list, and Read appends to whichever list is held. If it is
        /// null, Read throws at zeilen.Count before its retry logic starts.
        /// </summary>
        public List<TELROBEX_PC_Speisenplan.Zeile> Zeilen
        {
            get { return zeilen; }
            set { zeilen = value; }
        }

        private string klient_ID;
        /// <summary>
        /// Read never writes this value; only a caller sets it.
        /// </summary>
        public string Klient_ID
        {
            get { return klient_ID; }
            set { this.klient_ID = value; }
        }

        private string sitzung_ID;
        public string Sitzung_ID
        {
            get { return sitzung_ID; }
            set { sitzung_ID = value; }
        }
        #region Einlesen


        /// <summary>
        /// Set by Read and shared by all read helpers, which assume it is non-null.
        /// </summary>
        private byte[] buffer;

        /// <summary>
        /// The cursor shared by all helpers. Reading past the end throws from the array or
        /// BitConverter call, and Read catches that to trigger a retry.
        /// </summary>
        private int readPos;

        /// <summary>
        /// The first byte gives the length, and 255 means a two-byte length follows instead.
        /// Example: 03 'a' 'b' 'c' yields "abc" and moves the cursor by 4; a length byte of 0
        /// yields an empty string and moves it by 1. The bytes are decoded with Encoding.UTF7.
        /// </summary>
        private string readString1()
        {
            string s = string.Empty;
            int size = buffer[readPos++];
            if (size == 255) return readString2();
            if (size > 0) s = System.Text.Encoding.UTF7.GetString(buffer, readPos, size);
            readPos += size;
            return s;
        }

        /// <summary>
        /// The length is a short read with readShort, then that many bytes are decoded. Example:
        /// the bytes 00 01 in little-endian order give 256, so the cursor moves by 258 in total.
        /// </summary>
        private string readString2()
        {
            string s = string.Empty;
            int size = readShort();
            if (size > 0) s = System.Text.Encoding.UTF7.GetString(buffer, readPos, size);
            readPos += size;
            return s;
        }
        /// <summary>
        /// Fills destBuffer completely, so the preset length of each field array (4, 7, 21 and so
        /// on) decides how many bytes are consumed.
        /// </summary>
        private void readBytes(byte[] destBuffer)
        {
            Array.Copy(buffer, readPos, destBuffer, 0, destBuffer.Length);
            readPos += destBuffer.Length;

        }
        /// <summary>
        /// Uses BitConverter, so the byte order is the machine's; it throws when fewer than two
        /// bytes remain.
        /// </summary>
        private short readShort()
        {
            short s = 0;
            s = BitConverter.ToInt16(buffer, readPos);
            readPos += 2;
            return s;
        }
        private byte readByte()
        {
            byte b = buffer[readPos];
            readPos++;
            return b;
        }


        /// <summary>
        /// Consumes exactly eight bytes; it throws when fewer remain.
        /// </summary>
        private double readDouble()
        {
            Double d = 0;
            d = BitConverter.ToDouble(buffer, readPos);
            readPos += 8;
            return d;
        }


        /// <summary>
        /// Parses the whole buffer into the fields and into zeilen. It returns true or throws. If
        /// the first pass fails, reading restarts at the CLOGFONT marker (case 2) and then at the
        /// CObArray marker (case 3). Each restart skips the earlier sections, which keep whatever
        /// they held. zeilen is not cleared, so calling Read twice appends more lines.
        /// </summary>
        public bool Read(byte[] readBuffer)
        {
            buffer = readBuffer;
            readPos = 0;

            // 1 means a full parse from offset 0, 2 a restart at CLOGFONT and 3 a restart at
            // CObArray; setting it to 0 after success ends the loop.
            int trycount = 1;
            // Remembers how many lines existed before this call, so that a failed attempt removes
            // only its own partial lines and keeps lines from earlier calls.
            int zeilenStart = zeilen.Count;

            while (trycount > 0)
            {

                try
                {
                    switch (trycount)
                    {

                        case 1:
                            readBytes(kennung1);
                            cFPlanMain = readString2();
                            version = readString1();
                            flag = readByte();
                            // A non-zero flag means an extra block follows: with version
                            // "#~Version2" it is four skipped bytes, otherwise seven bytes plus a
                            // description string.
                            if (flag != 0)
                            {
                                if (version == "#~Version2")
                                {
                                    readPos += 4;
                                }
                                else
                                {
                                    readBytes(unknown1);
                                    beschreibung = readString1();
                                }
                            }
                            gruppe = readString1();
                            blob = readString1();
                            unknownString = readString1();
                            anrede = readString1();
                            vorname = readString1();
                            name = readString1();
                            strasseHausnummer = readString1();
                            plz = readString1();
                            ort = readString1();
                            telefon = readString1();
                            readBytes(unknown2b);
                            nameVorlage = readString1();


                            readBytes(kennung2);
                            // C# needs an explicit jump to continue into the next section, so one
                            // pass runs cases 1, 2 and 3 in order.
                            goto case 2;
                        case 2:
                            // On a retry the cursor sits two bytes before the CLOGFONT text, so
                            // readString2 reads those two bytes as the string's length prefix and
                            // the marker text itself becomes clogfont.
                            clogfont = readString2();
                            readBytes(unknown3);
                            readBytes(kennung3);
                            cArrayColNut = readString2();

                            readBytes(kennung4);
                            goto case 3;
                        case 3:
                            // On the third attempt the cursor likewise sits on the two-byte length
                            // prefix in front of the CObArray text.
                            cObArray = readString2();
                            blockzahl = readShort();

                            flag2 = readShort();

                            // blockzahl has already been consumed whether or not the table is
                            // present.
                            if (flag2 != 0)
                            {

                                readBytes(kennung5);
                                cColNut = readString2();
                                short2 = readShort();

                                inhalt = new Inhaltzeile[blockzahl];
                                for (int i = 0; i < blockzahl; i++)
                                {
                                    inhalt[i] = new Inhaltzeile();
                                    inhalt[i].Inhaltskuerzel = System.Text.Encoding.UTF7.GetString(buffer, readPos, 4).Replace("\0", string.Empty);
                                    readPos += 4;
                                    readBytes(inhalt[i].Kennung);
                                }
                            }
                            readBytes(unknown4);
                            ff = readShort();
                            // The short -1 is the bytes FF FF in the buffer; only then are the
                            // next two bytes skipped.
                            if (ff == (short)-1) readPos += 2;

                            // Each pass looks at the first byte of a record without consuming it,
                            // then reads the whole record that matches it.
                            while (readPos < buffer.Length)
                            {
                                Zeile z = new Zeile();
                                // Heading layout: two type bytes, one level byte, one skipped
                                // byte, a name and three shorts. Example: 03 00 01 00 gives Ebene
                                // 1, and the name starts four bytes after the record begins.
                                if (buffer[readPos] == (byte)TELROBEX_PC_Speisenplan.Zeilentypen.Ueberschrift)
                                {
                                    z.Zeilentyp = TELROBEX_PC_Speisenplan.Zeilentypen.Ueberschrift;
                                    readPos += 2;
                                    z.Ebene = buffer[readPos];
                                    readPos += 2;
                                    z.Name = readString1();
                                    z.UeShort1 = readShort();
                                    z.UeAnzahlTage = readShort();
                                    z.UeShort2 = readShort();
                                    zeilen.Add(z);

                                }
                                else if (buffer[readPos] == (Char)TELROBEX_PC_Speisenplan.Zeilentypen.Lebensmittel)
                                {
                                    z.Zeilentyp = TELROBEX_PC_Speisenplan.Zeilentypen.Lebensmittel;
                                    // Skips the two type bytes; the food name follows straight
                                    // after them.
                                    readPos += 2;
                                    z.Name = readString1();
                                    z.LmNameOverride = readString1();
                                    z.LmEinheitEzString = readString1();
                                    z.LmEinheitMzString = readString1();
                                    z.LmIst = readString1();
                                    z.LmIstPlus = readString1();
                                    readBytes(z.LmUnknown1); //Token für Hauptlebensmittel kommen hier hinein
                                    z.LmMenge = readDouble();
                                    readBytes(z.LmUnknown2);
                                    z.LmPortion = readShort();
                                    z.LmShort = readShort();
                                    z.LmBeliebtheit = readShort();
                                    zeilen.Add(z);
                                }
                                else if (buffer[readPos] == (Char)TELROBEX_PC_Speisenplan.Zeilentypen.Ende)
                                {
                                    // Stops at an end marker without consuming it; any bytes after
                                    // it are ignored.
                                    break;
                                }
                                else if (readPos >= buffer.Length - 8) break; // Bisher gefundene Tags erlauben Endzeile
                                else throw new Exception("unzulässige Zeile im Speisenplan");

                            }//while
                            trycount = 0;
                            break;



                    }//End switch

                }
                catch (Exception e)
                {
                    // Moves to the next restart point; by the third attempt the header and early
                    // sections are no longer re-read.
                    trycount++;
                    // Drops the lines the failed attempt added, so a retry does not duplicate
                    // them.
                    zeilen.RemoveRange(zeilenStart, zeilen.Count - zeilenStart);
                    //Versuchen den Beginn des Speisenplans? zu finden :-J
                    if (trycount == 2)
                    {
                        // The marker is matched as raw ASCII bytes against the unchanged buffer.
                        byte[] clPlaVersion = StringToByteArray("CLOGFONT");
                        // When the marker is missing, IndexOfBytes returns -1, which gives -3
                        // here. A marker at index 0 or 1 also yields a negative value, so both
                        // cases end in the exception below.
                        readPos = IndexOfBytes(readBuffer, clPlaVersion, 0, readBuffer.Length) - 2;
                        if (readPos < 0) throw new Exception("Speisenplan ist fehlerhaft und kann nicht decodiert werden");
                    }
                    else if (trycount == 3)
                    {
                        byte[] clPlaVersion = StringToByteArray("CObArray");
                        readPos = IndexOfBytes(readBuffer, clPlaVersion, 0, readBuffer.Length) - 2;
                        if (readPos < 0) throw new Exception("Speisenplan ist fehlerhaft und kann nicht decodiert werden");
                    }
                    else throw new Exception("Speisenplan ist fehlerhaft und kann nicht decodiert werden");
                }
            }//end while
            return true;

        }
        /// <summary>
        /// Scans with Array.FindIndex while fidx counts how many pattern bytes in a row have
        /// matched; the scan stops when the count reaches the pattern length.
        /// </summary>
        public int IndexOfBytes(byte[] array, byte[] pattern, int startIndex, int count)
        {
            int fidx = 0;

            int index = Array.FindIndex(array, startIndex, count, b => {

                // A mismatch resets the count to zero; fidx is shared with the enclosing method
                // through the lambda, so its final value is available after the scan.
                fidx = b == pattern[fidx] ? fidx + 1 : 0;
                return fidx == pattern.Length;
            });
            // Turns the index of the last matching byte into the start index. Example: array
            // "xxAB" and pattern "AB" end at index 3 with fidx 2, so the result is 3 - 2 + 1 = 2.
            return index < 0 ? -1 : index - fidx + 1;
        }
        /// <summary>
        /// ASCIIEncoding turns any non-ASCII character into '?'; the markers passed here are plain
        /// ASCII.
        /// </summary>
        private byte[] StringToByteArray(string str)
        {
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            return encoding.GetBytes(str);
        }

        #endregion Einlesen

    }//end class TELROBEX_PC_Speisenplan
}
