/*
 * Checks that KVK reads insurance data through CT_API from card images that each test writes to
 * the temporary file named in ALLEVIO_KARTENDATEI. A card image is a row of files, each written by
 * Datei as an ID byte, a two-byte length and its data. The KVK tests write one file with a tagged
 * template. The eGK tests write three: a status block and gzip-compressed XML. Each test writes
 * its image, builds a terminal from the application settings, calls Einlesen and compares the
 * properties. The last tests check the error texts without a card and those of CT_API itself.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using TELROBEX.ALLEVIO.CTAPI;
using TELROBEX.ALLEVIO.KVK_EGK;
using TELROBEX.ALLEVIO.TELROBEXSystem.Properties;
using Xunit;

namespace TELROBEX.ALLEVIO.Tests
{
    /// <summary>
    /// Insurance cards read by KVK through CT_API on the card terminal stand-in (stubs/ctapi), which
    /// reads the card image named by ALLEVIO_KARTENDATEI. One class: the terminal is one per process.
    /// </summary>
    public class KartenTests : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates an empty file. The constructor deletes it at once, so a test
        /// starts with no card until it writes one, which the no-card test relies on.
        /// </summary>
        private readonly string kartendatei = Path.GetTempFileName();

        public KartenTests()
        {
            File.Delete(kartendatei);
            // xUnit builds a new instance per test, so each test points the variable at its own
            // fresh file name.
            Environment.SetEnvironmentVariable("ALLEVIO_KARTENDATEI", kartendatei);
        }

        public void Dispose()
        {
            // Removes the image written by the test, if any. File.Delete does nothing when the
            // file does not exist.
            File.Delete(kartendatei);
        }

        private static KVK NeuesTerminal()
        {
            // All three constructor values come from the application settings, so every test opens
            // the same terminal.
            return new KVK(Settings.Default.CTAPI_Pfad, Settings.Default.CTAPI_Ctn, Settings.Default.CTAPI_Pn);
        }

        /// <summary>
        /// Writes one file of the image: the ID byte, the length with its high byte first, then the
        /// data. A length of 300 gives 0x01 0x2C, and only the low 16 bits of a length are kept.
        /// </summary>
        private static void Datei(Stream karte, byte id, byte[] daten)
        {
            karte.WriteByte(id);
            karte.WriteByte((byte)(daten.Length >> 8));
            karte.WriteByte((byte)daten.Length);
            karte.Write(daten, 0, daten.Length);
        }

        private static byte[] Gzip(string xml)
        {
            MemoryStream ziel = new MemoryStream();
            // The GZipStream is disposed before ToArray so the compressed end is flushed into the
            // MemoryStream. ToArray still works on the closed stream.
            using (GZipStream gzip = new GZipStream(ziel, CompressionMode.Compress))
            {
                byte[] text = Encoding.UTF8.GetBytes(xml);
                gzip.Write(text, 0, text.Length);
            }
            return ziel.ToArray();
        }

        private void SchreibeKvk()
        {
            // the KVK's memory: template 60, then per field tag, one length byte, data; text
            // fields in DIN 66003, where '}' is 'ü'
            MemoryStream felder = new MemoryStream();
            // Each string holds the tag and its text. Where the text starts with a hex digit it is
            // joined on separately, because \x takes up to four hex digits into the escape, as
            // "\x80A" would.
            foreach (string feld in new[] { "\x80" + "AOK Berlin", "\x82" + "123456789", "\x85Hans", "\x87M}ller", "\x88" + "15011980" })
            {
                felder.WriteByte((byte)feld[0]);
                // The length byte is the text length, for example 9 for the nine-digit number.
                felder.WriteByte((byte)(feld.Length - 1));
                felder.Write(Encoding.ASCII.GetBytes(feld.Substring(1)), 0, feld.Length - 1);
            }
            MemoryStream speicher = new MemoryStream();
            speicher.WriteByte(0x60);
            // A single length byte is the short form, which holds up to 127. The five fields here
            // come to 47 bytes.
            speicher.WriteByte((byte)felder.Length);
            felder.WriteTo(speicher);

            MemoryStream karte = new MemoryStream();
            // The whole template becomes file 0 of the card image.
            Datei(karte, 0, speicher.ToArray());
            File.WriteAllBytes(kartendatei, karte.ToArray());
        }

        /// <summary>
        /// Builds the three XML documents, compresses them, and writes a status file and two data
        /// files. namensraum may contain {0}, which string.Format fills with each document's root
        /// element name. A namespace without the placeholder comes through unchanged.
        /// </summary>
        private void SchreibeEgk(string namensraum, byte unterversion, string zuzahlungBis)
        {
            string pd = "<UC_PersoenlicheVersichertendatenXML xmlns=\"" + string.Format(namensraum, "UC_PersoenlicheVersichertendatenXML") + "\"><Versicherter>" +
                "<Versicherten_ID>A123456780</Versicherten_ID><Person><Geburtsdatum>19800115</Geburtsdatum><Vorname>Erika</Vorname>" +
                "<Nachname>Mustermann</Nachname><Geschlecht>W</Geschlecht><StrassenAdresse><Postleitzahl>10117</Postleitzahl><Ort>Berlin</Ort>" +
                "<Land><Wohnsitzlaendercode>D</Wohnsitzlaendercode></Land><Strasse>Musterweg</Strasse><Hausnummer>1</Hausnummer></StrassenAdresse>" +
                "</Person></Versicherter></UC_PersoenlicheVersichertendatenXML>";
            string av = "<UC_AllgemeineVersicherungsdatenXML xmlns=\"" + string.Format(namensraum, "UC_AllgemeineVersicherungsdatenXML") + "\"><Versicherter>" +
                "<Versicherungsschutz><Beginn>20200101</Beginn><Ende>20251231</Ende><Kostentraeger><Kostentraegerkennung>109500969</Kostentraegerkennung>" +
                "<Name>Test GKV</Name></Kostentraeger></Versicherungsschutz></Versicherter></UC_AllgemeineVersicherungsdatenXML>";
            // Without zuzahlungBis the copayment block holds only its status and no expiry
            // element.
            string gv = "<UC_GeschuetzteVersichertendatenXML xmlns=\"" + string.Format(namensraum, "UC_GeschuetzteVersichertendatenXML") + "\">" +
                "<Zuzahlungsstatus><Status>0</Status>" + (zuzahlungBis == null ? "" : "<Gueltig_bis>" + zuzahlungBis + "</Gueltig_bis>") + "</Zuzahlungsstatus></UC_GeschuetzteVersichertendatenXML>";

            // The status file is 25 bytes: text at the start, the version bytes at 16 and 17, and
            // zeros elsewhere.
            byte[] status = new byte[25];
            Encoding.ASCII.GetBytes("020250101120000").CopyTo(status, 0);
            status[16] = 0x50; status[17] = unterversion; // VD version 5.<unterversion>.0

            byte[] pdGzip = Gzip(pd), avGzip = Gzip(av), gvGzip = Gzip(gv);
            MemoryStream efPd = new MemoryStream();
            // The personal data file is the gzip data prefixed with its two-byte length, high byte
            // first.
            efPd.WriteByte((byte)(pdGzip.Length >> 8)); efPd.WriteByte((byte)pdGzip.Length);
            efPd.Write(pdGzip, 0, pdGzip.Length);

            // The insurance data file starts with four two-byte offsets (8 bytes), followed by the
            // two gzip blocks. The first pair frames the general data from 8 to startGv, the
            // second the protected data from startGv to endeGv. Blocks of 200 and 100 bytes would
            // give 8, 208, 208, 308.
            int startGv = 8 + avGzip.Length, endeGv = startGv + gvGzip.Length;
            MemoryStream efVd = new MemoryStream();
            foreach (int versatz in new[] { 8, startGv, startGv, endeGv })
            {
                efVd.WriteByte((byte)(versatz >> 8)); efVd.WriteByte((byte)versatz);
            }
            efVd.Write(avGzip, 0, avGzip.Length);
            efVd.Write(gvGzip, 0, gvGzip.Length);

            MemoryStream karte = new MemoryStream();
            Datei(karte, 12, status);
            Datei(karte, 1, efPd.ToArray());
            Datei(karte, 2, efVd.ToArray());
            File.WriteAllBytes(kartendatei, karte.ToArray());
        }

        [Fact]
        public void KVK_wird_eingelesen()
        {
            SchreibeKvk();
            KVK kvk = NeuesTerminal();
            kvk.Einlesen();
            // The } stored on the card comes back as ü.
            Assert.Equal("Müller", kvk.Nachname);
            Assert.Equal("Hans", kvk.Vorname);
            Assert.Equal("15011980", kvk.Geburtsdatum);
            Assert.Equal("123456789", kvk.Versichertennummer);
            Assert.Equal("AOK Berlin", kvk.KrankenKassenName);
        }

        [Fact]
        public void KVK_mit_ueber_127_Bytes_Daten_wird_bis_zum_letzten_Feld_eingelesen()
        {
            // a template longer than 127 bytes gives its length as 81 and one length byte
            MemoryStream felder = new MemoryStream();
            // The texts 12345 and Frankfurt start with hex digits, so they are joined on after
            // their tags, as in SchreibeKvk.
            foreach (string feld in new[] { "\x80" + "Allgemeine Ortskrankenkasse", "\x82" + "123456789012", "\x85Hans-Joachim Friedrich", "\x87Mustermann-Schulze",
                "\x89Lange Strasse 123", "\x8B" + "12345", "\x8C" + "Frankfurt am Main", "\x88" + "15011980" })
            {
                felder.WriteByte((byte)feld[0]);
                felder.WriteByte((byte)(feld.Length - 1));
                felder.Write(Encoding.ASCII.GetBytes(feld.Substring(1)), 0, feld.Length - 1);
            }
            MemoryStream speicher = new MemoryStream();
            speicher.WriteByte(0x60);
            // The eight values take 126 bytes, plus a tag and a length byte each, which makes 142.
            // That is above 127 but fits one byte. The birth date comes last, so its assertion
            // shows the read gets past byte 127.
            speicher.WriteByte(0x81);
            speicher.WriteByte((byte)felder.Length);
            felder.WriteTo(speicher);
            MemoryStream karte = new MemoryStream();
            Datei(karte, 0, speicher.ToArray());
            File.WriteAllBytes(kartendatei, karte.ToArray());

            KVK kvk = NeuesTerminal();
            kvk.Einlesen();
            Assert.Equal("Allgemeine Ortskrankenkasse", kvk.KrankenKassenName);
            Assert.Equal("Frankfurt am Main", kvk.Ortsname);
            Assert.Equal("15011980", kvk.Geburtsdatum);
        }

        /// <summary>
        /// Three cards: the v5.2 namespace without and with a copayment expiry, and a namespace
        /// with a per-document placeholder at version 5.1. The same personal data must come out of
        /// each.
        /// </summary>
        [Theory]
        [InlineData("http://ws.gematik.de/fa/vsdm/vsd/v5.2", 2, null, "1225")]
        [InlineData("http://ws.gematik.de/fa/vsdm/vsd/v5.2", 2, "20271231", "1227")]
        [InlineData("http://ws.gematik.de/fa/vsds/{0}/v5.1", 1, "20271231", "1227")]
        public void eGK_wird_nach_ihrer_Schemaversion_eingelesen(string namensraum, byte unterversion, string zuzahlungBis, string gueltigkeit)
        {
            SchreibeEgk(namensraum, unterversion, zuzahlungBis);
            KVK kvk = NeuesTerminal();
            kvk.Einlesen();
            Assert.Equal("Mustermann", kvk.Nachname);
            Assert.Equal("Erika", kvk.Vorname);
            Assert.Equal("15011980", kvk.Geburtsdatum);
            Assert.Equal("A123456780", kvk.Versichertennummer);
            Assert.Equal("Test GKV", kvk.KrankenKassenName);
            Assert.Equal("0", kvk.Versichertenstatus);
            // the copayment expiry (YYYYMMDD on the card), without one the end of cover (20251231), as MMYY
            Assert.Equal(gueltigkeit, kvk.GueltigkeitsDatum);
        }

        [Fact]
        public void Ohne_Karte_meldet_Einlesen_den_Fehler_und_schliesst_das_Terminal()
        {
            KVK kvk = NeuesTerminal();
            // The first Einlesen finds no card file and throws. The same object then reads a card
            // once one is written, so the failed read leaves the terminal free to be opened again.
            Assert.Equal("nicht behebbarer Übertragungsfehler", Assert.Throws<Exception>(() => kvk.Einlesen()).Message);
            SchreibeKvk();
            kvk.Einlesen();
            Assert.Equal("Müller", kvk.Nachname);
        }

        [Fact]
        public void CT_API_macht_aus_negativen_Rueckgabewerten_Fehlertexte()
        {
            // A library path that cannot be loaded fails in the constructor, with the path in the
            // message.
            Assert.Equal("CT_API DLL '/nicht/vorhanden.so' konnte nicht geladen werden",
                Assert.Throws<Exception>(() => new CT_API("/nicht/vorhanden.so")).Message);

            // Terminal 7 is opened directly on the configured library. Close in finally frees it
            // even when an assertion fails, so no later Init meets it still open, as the -1 case
            // does here.
            CT_API ctapi = new CT_API(Settings.Default.CTAPI_Pfad);
            ctapi.Init(7, 1);
            try
            {
                // -1: the terminal is open already
                Assert.Equal("ungültiger Parameter oder Wert. Überprüfen Sie die Verbindung.", Assert.Throws<Exception>(() => ctapi.Init(7, 1)).Message);
                // -11: the answer (90 00) does not fit into one byte
                Assert.Equal("Speicherzuordnungsfehler im HTSI", Assert.Throws<Exception>(() =>
                    ctapi.Data(7, new byte[] { 1 }, new byte[] { 2 }, 5, new byte[] { 0x20, 0x11, 0, 0, 0 }, new ushort[] { 1 }, new byte[1])).Message);
            }
            finally
            {
                ctapi.Close(7);
            }
        }
    }
}
