/*
 * Reads a German health insurance card through a CT-API card terminal and exposes the holder and
 * insurance data as read-only string properties. The constructor only stores the terminal wrapper
 * and the terminal and port numbers. Einlesen clears every field, opens the terminal, resets and
 * requests the card, and then branches on the second byte of the request response. Byte 0 reads
 * the KVK application's tag-length-value template. Any other accepted value reads the HCA
 * application's status record and its gzip-compressed XML files, using either the v5.2 schema
 * classes or the v51 ones. The terminal is closed after both a successful and a failed read, and
 * the properties reflect only the most recent call to Einlesen.
 */
using TELROBEX.ALLEVIO.CTAPI;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.IO.Compression;

namespace TELROBEX.ALLEVIO.KVK_EGK
{
    public class KVK
    {
        /// <summary>
        /// Created once per instance and reused by every Einlesen call. ctn names the terminal in
        /// each Init, Data and Close call.
        /// </summary>
        private CT_API ctapi;
        private ushort ctn;
        private ushort pn;

        /// <summary>
        /// These fields are filled only by Einlesen. A field stays null when the card path taken
        /// does not supply it.
        /// </summary>
        private string krankenKassenName;
        private string krankenKassenNummer;
        private string versichertennummer;
        private string versichertenstatus;
        private string titel;
        private string vorname;
        private string versionVD;
        private string nachname;
        private string geburtsdatum;
        private string strasseHausNr;
        private string wohnsitzLaenderCode;
        private string postleitzahl;
        private string ortsname;
        private string gueltigkeitsDatum;
        private string namensZusatz;
        /// <summary>
        /// The KVK template path never sets vorsatzwort, geschlecht, the two coverage dates,
        /// versionVD, statusVD or timestampVD, so they stay null for such cards.
        /// </summary>
        private string vorsatzwort;
        private string geschlecht;
        private string versicherungsschutzBeginn;
        private string versicherungsschutzEnde;
        private string statusVD;
        private string timestampVD;

        /**
        * Constructor
        * @param ctapi_Pfad der Pfad der CTAPI-DLL
        * @param ctn CardTerminalNumber
        * @param pn PortNumber des Kartenterminals
        */
        public KVK(string ctapi_Pfad, ushort ctn, ushort pn)
        {
            // No terminal is opened here; Init is only called at the start of each Einlesen.
            this.ctapi = new CT_API(ctapi_Pfad);
            this.ctn = ctn; this.pn = pn;
            // Code page 20106 (used by Einlesen) comes from this provider where the runtime lacks it.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

        }

        /**
         * Returns virtual Card Terminal Number
         */
        public ushort Ctn { get { return ctn; } }

        /**
         * Returns Port Number of the card terminal
         */
        public ushort Pn { get { return pn; } }

        /**
         * Returns Krankenkassenname
         */
        public string KrankenKassenName { get { return krankenKassenName; } }
        /**
         * Returns Krankenkassenummer from KVK
         */
        public string KrankenKassenNummer { get { return krankenKassenNummer; } }
        /**
        * Returns Versichertennummer from KVK
        */
        public string Versichertennummer { get { return versichertennummer; } }
        /**
        * Returns Versichertenstatus
        */
        public string Versichertenstatus { get { return versichertenstatus; } }

        /**
        * Returns Title of the card holder
        */
        public string Titel { get { return titel; } }
        /**
        * Returns Firstname of card holder
        */
        public string Vorname { get { return vorname; } }
        /**
        * Returns Lastname of cardholder
        */
        public string Nachname { get { return nachname; } }
        /**
        * Returns Birthday of cardholder
        */
        public string Geburtsdatum { get { return geburtsdatum; } }
        /**
        * Returns Address of cardholder
        */
        public string StrasseHausNr { get { return strasseHausNr; } }
        /**
        * Returns country code of cardholder
        */
        public string WohnsitzLaenderCode { get { return wohnsitzLaenderCode; } }
        /**
        * Returns Postal Code of cardholder
        */
        public string Postleitzahl { get { return postleitzahl; } }
        /**
        * Returns Ortsname of cardholder
        */
        public string Ortsname { get { return ortsname; } }
        /**
        * Returns Gueltigkeitsdatum (expire date) of Card
        */
        public string GueltigkeitsDatum { get { return gueltigkeitsDatum; } }
        /**
        * Returns Namenszusatz of cardholder
        */
        public string NamensZusatz { get { return namensZusatz; } }
        /**
         * Returns Vorsatzwort of cardholder
         */
        public string Vorsatzwort { get { return vorsatzwort; } }
        /**
         * Returns Geschlecht (Anrede) of cardholder
         */
        public string Geschlecht { get { return geschlecht; } }
        /**
         * Returns begin date of insurance coverage from eGK
         */
        public string VersicherungsschutzBeginn { get { return versicherungsschutzBeginn; } }
        /**
         * Returns expire date of insurance coverage from eGK
         */
        public string VersicherungsschutzEnde { get { return versicherungsschutzEnde; } }

        /**
        * Returns Status VD from eGK
        */
        public string StatusVD { get { return statusVD; } }

        /**
        * Returns timestamp of Status VD from eGK
        */
        public string TimestampVD { get { return timestampVD; } }

        /**
        * Returns Version of VD from eGK
        */
        public string VersionVD { get { return versionVD; } }

        /// <summary>
        /// Reads data frm the insurance card
        /// </summary>
        public void Einlesen()
        {

            // Before each command, servicetag is set to that command's byte length, for example 5
            // for the five-byte reset and 11 for the eleven-byte SELECT.
            ushort servicetag;

            // Clearing first means a card that takes the other branch, or a read that fails, never
            // leaves values from an earlier card in the properties.
            krankenKassenName = krankenKassenNummer = versichertennummer = versichertenstatus = null;
            titel = vorname = versionVD = nachname = geburtsdatum = strasseHausNr = null;
            wohnsitzLaenderCode = postleitzahl = ortsname = gueltigkeitsDatum = namensZusatz = null;
            vorsatzwort = geschlecht = versicherungsschutzBeginn = versicherungsschutzEnde = null;
            statusVD = timestampVD = null;

            // One buffer serves every command in this method, and each response is written from
            // index 0. Values must therefore be taken out, or deserialized, before the next
            // command overwrites it.
            byte[] responsedata = new byte[5000];
            Encoding german_utf8_encoding = Encoding.GetEncoding(20106); // IA5 German (DIN 66003)

            try
            {
                // Init must come before any Data call, and every path below ends in Close on the
                // same ctn.
                this.ctapi.Init(this.ctn, this.pn);

                byte[] dad;
                byte[] sad;
                ushort[] recvlen;
                byte[] atr_command = { 0x20, 0x11, 0x00, 0x00, 0x00 };
                
                /* Reset ICC */
                dad = new byte[] { 0x01 }; sad = new byte[] { 0x02 }; servicetag = 5;
                // recvlen is a one-element array so Data can report back how many bytes it
                // received. The code reads that count in recvlen[0] after each call.
                recvlen = new ushort[] { 1000 };
                this.ctapi.Data(this.ctn, dad, sad, servicetag, atr_command, recvlen, responsedata);
                // The reset is accepted only when exactly two response bytes come back; any other
                // count aborts the read.
                if (recvlen[0] != 2)
                {
                    throw new Exception("Fehler des Kartenterminals (RESET ICC)");
                }

                /* Request ICC */

                dad = new byte[] { 0x01 }; sad = new byte[] { 0x02 }; servicetag = 6; recvlen = new ushort[] { 255 };
                byte[] requestICC = { 0x20, 0x12, 0x01, 0x00, 0x01, 0x01 };

                this.ctapi.Data(this.ctn, dad, sad, servicetag, requestICC, recvlen, responsedata);
                // An accepted request response is two bytes: the first is 0x90 or 0x62, and the
                // second is 0 or 1.
                if (recvlen[0] != 2 || (responsedata[0] != 0x90 && responsedata[0] != 0x62) || responsedata[1] > 1)
                {
                    throw new Exception("Fehler des Kartenterminals (REQUEST ICC)");
                }
                // The second response byte picks the path. 0 reads the KVK template, and 1 goes to
                // the HCA branch below.
                if (responsedata[1] == 0x00)
                {
                    /* Select File KVK Anwendung (D27600000101) */
                    dad = new byte[] { 0x00 }; sad = new byte[] { 0x02 }; servicetag = 11; recvlen = new ushort[] { 1000 };
                    responsedata.Initialize();
                    byte[] select = { 0x00, 0xA4, 0x04, 0x00, 0x06, 0xD2, 0x76, 0x00, 0x00, 0x01, 0x01 };
                    this.ctapi.Data(this.ctn, dad, sad, servicetag, select, recvlen, responsedata);
                    // SELECT must answer with exactly the two status bytes 90 00.
                    if (recvlen[0] != 2 || responsedata[0] != 0x90 || responsedata[1] != 0x00)
                    {
                        throw new Exception("Fehler des Kartenterminals (SELECT FILE)");
                    }

                    /* Read Binary EF.PD */
                    dad = new byte[] { 0x00 }; sad = new byte[] { 0x02 }; servicetag = 5; recvlen = new ushort[] { 1000 };
                    byte[] read_pd = { 0x00, 0xB0, 0x00, 0x00, 0x00 };
                    this.ctapi.Data(this.ctn, dad, sad, servicetag, read_pd, recvlen, responsedata);
                    // No length check is made here. The response must simply begin with the
                    // template tag 0x60.
                    if (responsedata[0] != 0x60)
                    {
                        throw new Exception("Fehler des Kartenterminals (READ BINARY-Template)");
                    }
                    // Lc is the template length from the byte after the 0x60 tag; the long
                    // form is resolved below.
                    short Lc = responsedata[1];

                    int index;
                    if (Lc <= 0x7F)
                    {
                        // Short form: a single length byte. For example, 60 45 gives Lc = 69 and
                        // index = 2, so fields run up to index 71.
                        index = 2;
                    }
                    else
                    {
                        // For lengths above 0x7F the low bits give the number of following length
                        // bytes, so the first field starts after them.
                        int n = Lc & 0x7F;
                        Lc = 0;
                        // Multiplies the length bytes together in big-endian order. For example,
                        // 60 82 01 2C gives n = 2, Lc = 0x012C = 300 and index = 4.
                        for (int i = 0; i < n; i++) Lc = (short)(Lc * 256 + responsedata[2 + i]);
                        index = 2 + n; // die Bytes für TxLen werden im index berücksichtigt
                    }
                    // The loop ends where the template data ends.
                    int ende = index + Lc;
                    while (index < ende)
                    {
                        // Each field is a tag byte, one length byte and then the value. Names and
                        // address parts are decoded with the German code page, while tags 0x81,
                        // 0x82, 0x83, 0x88 and 0x8D use UTF-8. Tags without a case are skipped
                        // without error.
                        switch (responsedata[index])
                        {
                            case 0x80: krankenKassenName = german_utf8_encoding.GetString(responsedata, index + 2, responsedata[index + 1]); break;
                            case 0x81: krankenKassenNummer = Encoding.UTF8.GetString(responsedata, index + 2, responsedata[index + 1]); break;
                            case 0x82: versichertennummer = Encoding.UTF8.GetString(responsedata, index + 2, responsedata[index + 1]); break;
                            case 0x83: versichertenstatus = Encoding.UTF8.GetString(responsedata, index + 2, responsedata[index + 1]); break;
                            case 0x84: titel = german_utf8_encoding.GetString(responsedata, index + 2, responsedata[index + 1]); break;
                            case 0x85: vorname = german_utf8_encoding.GetString(responsedata, index + 2, responsedata[index + 1]); break;
                            case 0x86: namensZusatz = german_utf8_encoding.GetString(responsedata, index + 2, responsedata[index + 1]); break;
                            case 0x87: nachname = german_utf8_encoding.GetString(responsedata, index + 2, responsedata[index + 1]); break;
                            case 0x88: geburtsdatum = Encoding.UTF8.GetString(responsedata, index + 2, responsedata[index + 1]); break;
                            case 0x89: strasseHausNr = german_utf8_encoding.GetString(responsedata, index + 2, responsedata[index + 1]); break;
                            case 0x8A: wohnsitzLaenderCode = german_utf8_encoding.GetString(responsedata, index + 2, responsedata[index + 1]); break;
                            case 0x8B: postleitzahl = german_utf8_encoding.GetString(responsedata, index + 2, responsedata[index + 1]); break;
                            case 0x8C: ortsname = german_utf8_encoding.GetString(responsedata, index + 2, responsedata[index + 1]); break;
                            case 0x8D: gueltigkeitsDatum = Encoding.UTF8.GetString(responsedata, index + 2, responsedata[index + 1]); break;
                        }
                        // Moves past the tag byte, the length byte and the value. For example, tag
                        // 0x87 with length 6 at index 30 has its value in bytes 32 to 37, and the
                        // next field starts at 38.
                        index += responsedata[index + 1] + 2;
                    }
                }
                else
                {
                    /* Select File HCA Anwendung (D27600000102) */
                    dad = new byte[] { 0x00 }; sad = new byte[] { 0x02 }; servicetag = 11; recvlen = new ushort[] { 1000 };
                    byte[] select = { 0x00, 0xA4, 0x04, 0x0C, 0x06, 0xD2, 0x76, 0x00, 0x00, 0x01, 0x02 };
                    this.ctapi.Data(this.ctn, dad, sad, servicetag, select, recvlen, responsedata);
                    // As on the KVK path, only the bare status 90 00 is accepted.
                    if (recvlen[0] != 2 || responsedata[0] != 0x90 || responsedata[1] != 0x00)
                    {
                        throw new Exception("Fehler des Kartenterminals bei Select File");
                    }

                    /* Read Binary EF.STATUS-VD */
                    dad = new byte[] { 0x00 }; sad = new byte[] { 0x02 }; servicetag = 7; recvlen = new ushort[] { 1000 };
                    byte[] read_statusvd = { 0x00, 0xB0, 0x8C, 0x00, 0x00, 0x00, 0x00 };
                    this.ctapi.Data(this.ctn, dad, sad, servicetag, read_statusvd, recvlen, responsedata);
                    // Exactly 27 bytes are required: 25 data bytes followed by the status 90 00 at
                    // positions 25 and 26.
                    if (recvlen[0] != 27 || responsedata[25] != 0x90 || responsedata[26] != 0x00)
                    {
                        throw new Exception("Fehler des Kartenterminals eGK (READ STATUS-VD)");
                    }
                    // statusVD is byte 0 and timestampVD is bytes 1 to 14. Both are taken before
                    // the next command reuses the buffer.
                    statusVD = Encoding.UTF8.GetString(responsedata, 0, 1);
                    timestampVD = Encoding.UTF8.GetString(responsedata, 1, 14);
                    // Bytes 15 to 18 are combined big-endian and multiplied by 256, the product is
                    // formatted as hexadecimal, and byte 19 is then appended as decimal text.
                    versionVD = (String.Format("{0:X}", (((responsedata[15] * 256 + responsedata[16]) * 256 + responsedata[17]) * 256 + responsedata[18]) * 256) + responsedata[19]);

                    /* Read Binary EF.PD */
                    dad = new byte[] { 0x00 }; sad = new byte[] { 0x02 }; servicetag = 7; recvlen = new ushort[] { 1000 };
                    byte[] read_pd = { 0x00, 0xB0, 0x81, 0x00, 0x00, 0x00, 0x00 };
                    this.ctapi.Data(this.ctn, dad, sad, servicetag, read_pd, recvlen, responsedata);
                    // With a variable-length response, the status is checked in the last two
                    // received bytes instead of at a fixed position.
                    if (recvlen[0] < 2 || responsedata[recvlen[0] - 2] != 0x90 || responsedata[recvlen[0] - 1] != 0x00)
                    {
                        throw new Exception("Fehler des Kartenterminals eGK (READ BINARY-PD)");
                    }

                    // The compressed payload starts after the first two bytes and stops before the
                    // two trailing status bytes. For example, recvlen 300 gives 296 bytes starting
                    // at offset 2.
                    MemoryStream input = new MemoryStream(responsedata, 2, recvlen[0] - 4);
                    GZipStream gzip =new GZipStream(input, CompressionMode.Decompress);
                    MemoryStream output = new MemoryStream();
                    gzip.CopyTo(output);
                    // Rewinds the decompressed stream so the XmlSerializer reads the XML from its
                    // first byte.
                    output.Seek(0, SeekOrigin.Begin);
                    // The numeric value of versionVD picks the schema classes: 500200000 and above
                    // uses the v5.2 types, and anything lower uses the v51 types.
                    if (int.Parse(versionVD) >= 500200000)
                    {
                        XmlSerializer mySerializer = new XmlSerializer(typeof(UC_PersoenlicheVersichertendatenXML));
                        // This needs the whole EF.PD content, which is why the read happens before
                        // EF.VD overwrites responsedata.
                        UC_PersoenlicheVersichertendatenXML pd = (UC_PersoenlicheVersichertendatenXML)mySerializer.Deserialize(output);
                        titel = pd.Versicherter.Person.Titel;
                        vorname = pd.Versicherter.Person.Vorname;
                        namensZusatz = pd.Versicherter.Person.Namenszusatz;
                        nachname = pd.Versicherter.Person.Nachname;
                        vorsatzwort = pd.Versicherter.Person.Vorsatzwort;
                        // A birth date stored as YYYYMMDD is rewritten to DDMMYYYY, for example
                        // 19800115 becomes 15011980. Any other length leaves geburtsdatum
                        // empty.
                        if (pd.Versicherter.Person.Geburtsdatum.Length == 8)
                        {
                            geburtsdatum = pd.Versicherter.Person.Geburtsdatum.Substring(6, 2) +
                                pd.Versicherter.Person.Geburtsdatum.Substring(4, 2) +
                                pd.Versicherter.Person.Geburtsdatum.Substring(0, 4);
                        }
                        geschlecht = pd.Versicherter.Person.Geschlecht;
                        // Joined with a single space. A null Strasse or Hausnummer becomes empty
                        // text in the concatenation, so a missing house number yields the street
                        // followed by a space.
                        strasseHausNr = pd.Versicherter.Person.StrassenAdresse.Strasse + " " + pd.Versicherter.Person.StrassenAdresse.Hausnummer;
                        wohnsitzLaenderCode = pd.Versicherter.Person.StrassenAdresse.Land.Wohnsitzlaendercode;
                        postleitzahl = pd.Versicherter.Person.StrassenAdresse.Postleitzahl;
                        ortsname = pd.Versicherter.Person.StrassenAdresse.Ort;

                        /* Read EF.VD */
                        dad = new byte[] { 0x00 }; sad = new byte[] { 0x02 }; servicetag = 7; recvlen = new ushort[] { 5000 };
                        byte[] read_vd = { 0x00, 0xB0, 0x82, 0x00, 0x00, 0x00, 0x00 };
                        this.ctapi.Data(this.ctn, dad, sad, servicetag, read_vd, recvlen, responsedata);
                        if (recvlen[0] < 2 || responsedata[recvlen[0] - 2] != 0x90 || responsedata[recvlen[0] - 1] != 0x00)
                        {
                            throw new Exception("Fehler des Kartenterminals eGK (READ BINARY-VD)");
                        }

                        // The first eight bytes hold four big-endian offsets into the response.
                        // For example, 00 08 01 20 gives Start_AV = 8 and Start_GV = 288.
                        ushort Start_AV = (ushort)(responsedata[0] * 256 + responsedata[1]);
                        ushort Start_GV = (ushort)(responsedata[2] * 256 + responsedata[3]);
                        ushort Start_PV = (ushort)(responsedata[4] * 256 + responsedata[5]);
                        ushort Ende_PV = (ushort)(responsedata[6] * 256 + responsedata[7]);

                        // The general insurance data is the compressed section from Start_AV up to
                        // Start_GV.
                        input = new MemoryStream(responsedata, Start_AV, Start_GV - Start_AV);
                        gzip = new GZipStream(input, CompressionMode.Decompress);
                        output = new MemoryStream();
                        gzip.CopyTo(output);
                        output.Seek(0, SeekOrigin.Begin);
                        mySerializer = new XmlSerializer(typeof(UC_AllgemeineVersicherungsdatenXML));
                        UC_AllgemeineVersicherungsdatenXML av = (UC_AllgemeineVersicherungsdatenXML)mySerializer.Deserialize(output);

                        // The section from Start_PV up to Ende_PV is decompressed and read as
                        // UC_GeschuetzteVersichertendatenXML. The range between Start_GV and
                        // Start_PV is not read by this method.
                        input = new MemoryStream(responsedata, Start_PV, Ende_PV - Start_PV);
                        gzip = new GZipStream(input, CompressionMode.Decompress);
                        output = new MemoryStream();
                        gzip.CopyTo(output);
                        output.Seek(0, SeekOrigin.Begin);

                        mySerializer = new XmlSerializer(typeof(UC_GeschuetzteVersichertendatenXML));
                        UC_GeschuetzteVersichertendatenXML gvd = (UC_GeschuetzteVersichertendatenXML)mySerializer.Deserialize(output);


                        // The insurer name and number and the coverage dates come from the general
                        // data, the insured number from EF.PD, and the status from the protected
                        // data.
                        krankenKassenName = av.Versicherter.Versicherungsschutz.Kostentraeger.Name;
                        krankenKassenNummer = av.Versicherter.Versicherungsschutz.Kostentraeger.Kostentraegerkennung;
                        versicherungsschutzBeginn = av.Versicherter.Versicherungsschutz.Beginn;
                        versicherungsschutzEnde = av.Versicherter.Versicherungsschutz.Ende;
                        versichertennummer = pd.Versicherter.Versicherten_ID;
                        versichertenstatus = gvd.Zuzahlungsstatus.Status;
                        gueltigkeitsDatum = gvd.Zuzahlungsstatus.Gueltig_bis ?? versicherungsschutzEnde;
                        // The copayment expiry, or when none is given the coverage end, is an eight-character
                        // date YYYYMMDD and is shortened to MMYY, for example 20251231 becomes 1225.
                        if (gueltigkeitsDatum != null && gueltigkeitsDatum.Length == 8)
                        {
                            gueltigkeitsDatum = gueltigkeitsDatum.Substring(4, 2) + gueltigkeitsDatum.Substring(2, 2);
                        }
                    }
                    else
                    {
                        // Mirrors the v5.2 branch field for field, including the birth date and
                        // validity date rewrites. Only the deserialized types differ, and they
                        // come from the v51 namespace.
                        XmlSerializer mySerializer = new XmlSerializer(typeof(v51.UC_PersoenlicheVersichertendatenXML));
                        v51.UC_PersoenlicheVersichertendatenXML pd = (v51.UC_PersoenlicheVersichertendatenXML)mySerializer.Deserialize(output);
                        titel = pd.Versicherter.Person.Titel;
                        vorname = pd.Versicherter.Person.Vorname;
                        namensZusatz = pd.Versicherter.Person.Namenszusatz;
                        nachname = pd.Versicherter.Person.Nachname;
                        vorsatzwort = pd.Versicherter.Person.Vorsatzwort;
                        if (pd.Versicherter.Person.Geburtsdatum.Length == 8)
                        {
                            geburtsdatum = pd.Versicherter.Person.Geburtsdatum.Substring(6, 2) +
                                pd.Versicherter.Person.Geburtsdatum.Substring(4, 2) +
                                pd.Versicherter.Person.Geburtsdatum.Substring(0, 4);
                        }
                        geschlecht = pd.Versicherter.Person.Geschlecht;
                        strasseHausNr = pd.Versicherter.Person.StrassenAdresse.Strasse + " " + pd.Versicherter.Person.StrassenAdresse.Hausnummer;
                        wohnsitzLaenderCode = pd.Versicherter.Person.StrassenAdresse.Land.Wohnsitzlaendercode;
                        postleitzahl = pd.Versicherter.Person.StrassenAdresse.Postleitzahl;
                        ortsname = pd.Versicherter.Person.StrassenAdresse.Ort;

                        /* Read EF.VD */
                        dad = new byte[] { 0x00 }; sad = new byte[] { 0x02 }; servicetag = 7; recvlen = new ushort[] { 5000 };
                        byte[] read_vd = { 0x00, 0xB0, 0x82, 0x00, 0x00, 0x00, 0x00 };
                        this.ctapi.Data(this.ctn, dad, sad, servicetag, read_vd, recvlen, responsedata);
                        if (recvlen[0] < 2 || responsedata[recvlen[0] - 2] != 0x90 || responsedata[recvlen[0] - 1] != 0x00)
                        {
                            throw new Exception("Fehler des Kartenterminals eGK (READ BINARY-VD)");
                        }

                        // Same four big-endian offsets as in the v5.2 branch, read from the start
                        // of the EF.VD response.
                        ushort Start_AV = (ushort)(responsedata[0] * 256 + responsedata[1]);
                        ushort Start_GV = (ushort)(responsedata[2] * 256 + responsedata[3]);
                        ushort Start_PV = (ushort)(responsedata[4] * 256 + responsedata[5]);
                        ushort Ende_PV = (ushort)(responsedata[6] * 256 + responsedata[7]);

                        input = new MemoryStream(responsedata, Start_AV, Start_GV - Start_AV);
                        gzip = new GZipStream(input, CompressionMode.Decompress);
                        output = new MemoryStream();
                        gzip.CopyTo(output);
                        output.Seek(0, SeekOrigin.Begin);
                        mySerializer = new XmlSerializer(typeof(v51.UC_AllgemeineVersicherungsdatenXML));
                        v51.UC_AllgemeineVersicherungsdatenXML av = (v51.UC_AllgemeineVersicherungsdatenXML)mySerializer.Deserialize(output);

                        input = new MemoryStream(responsedata, Start_PV, Ende_PV - Start_PV);
                        gzip = new GZipStream(input, CompressionMode.Decompress);
                        output = new MemoryStream();
                        gzip.CopyTo(output);
                        output.Seek(0, SeekOrigin.Begin);

                        mySerializer = new XmlSerializer(typeof(v51.UC_GeschuetzteVersichertendatenXML));
                        v51.UC_GeschuetzteVersichertendatenXML gvd = (v51.UC_GeschuetzteVersichertendatenXML)mySerializer.Deserialize(output);


                        krankenKassenName = av.Versicherter.Versicherungsschutz.Kostentraeger.Name;
                        krankenKassenNummer = av.Versicherter.Versicherungsschutz.Kostentraeger.Kostentraegerkennung;
                        versicherungsschutzBeginn = av.Versicherter.Versicherungsschutz.Beginn;
                        versicherungsschutzEnde = av.Versicherter.Versicherungsschutz.Ende;
                        versichertennummer = pd.Versicherter.Versicherten_ID;
                        versichertenstatus = gvd.Zuzahlungsstatus.Status;
                        // As in the v5.2 branch, a missing copayment expiry falls back to the
                        // coverage end before being shortened to MMYY.
                        gueltigkeitsDatum = gvd.Zuzahlungsstatus.Gueltig_bis ?? versicherungsschutzEnde;
                        if (gueltigkeitsDatum != null && gueltigkeitsDatum.Length == 8)
                        {
                            gueltigkeitsDatum = gueltigkeitsDatum.Substring(4, 2) + gueltigkeitsDatum.Substring(2, 2);
                        }
                    }

                }
                /*
                 * Card terminal will be closed, after all data readings from card have been finished
                 * if call is not sent, the card terminal might become locked
                 * 
                 */
                this.ctapi.Close(this.ctn);
            }
            catch (Exception e)
            {
                /*
                 * Card terminal will be closed, after all data readings from card have been finished
                 * if call is not sent, the card terminal might become locked
                 * 
                 */
                this.ctapi.Close(this.ctn);
                // Rethrows after the terminal is closed. The properties may then hold a mix of
                // nulls and values that were parsed before the failure.
                throw e;
            }
        }
    }
}
