using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.ImportExport;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// Übersicht eines Klienten; leitet die Kurzbriefe zu Auswertungen in den Ordner des Klienten aus.
    /// </summary>
    public partial class UC_KlientUebersicht : UserControl
    {
        private ALLEVIO_SQL_DatabaseEntities contextUebersicht;
        private KlientContext klientContext;

        public UC_KlientUebersicht(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientContext)
        {
            this.contextUebersicht = context;
            this.klientContext = klientContext;
        }

        /// <summary>
        /// Füllt die Vorlage mit den Daten des Klienten, seines Beraters und den Feldern der Auswertung,
        /// legt das Dokument im Ordner des Klienten unter dem Dokumentenpfad ab und öffnet es.
        /// </summary>
        public void auswertungsKurzbriefAusleiten(string vorlagePfad, string kategorieKuerzel, List<string> inhInAuswertungstext,
            Dictionary<string, string> felder, DateTime bezugsdatum)
        {
            Klient klient = contextUebersicht.KontaktMenge.OfType<Klient>().Where(k => k.Kontakt_ID == klientContext.Kontakt_ID).FirstOrDefault();
            string klientenOrdner = Path.Combine(TELROBEX.ALLEVIO.TELROBEXSystem.Properties.Settings.Default.DokumentenPfad, "Klienten",
                klient.Kontakt_ID + "_" + klient.Vorname + "_" + klient.Nachname);
            try
            {
                Directory.CreateDirectory(klientenOrdner);
                string ausgabePfad = Path.Combine(klientenOrdner, DateTime.Now.ToString("yyyy-MM-dd_HH-mm") + "_" + Path.GetFileName(vorlagePfad));
                string dokument = ODT_Export.auswertungKurzbriefExport(klientContext, vorlagePfad, ausgabePfad, null,
                    inhInAuswertungstext, felder, kategorieKuerzel, bezugsdatum);
                string erzeugt = string.IsNullOrEmpty(dokument) ? ausgabePfad : dokument;
                if (File.Exists(erzeugt))
                {
                    Process.Start(erzeugt);
                }
            }
            catch (Exception ex)
            {
                BrivoFen.TelrobexLogger.showMessage("Der Kurzbrief konnte nicht erstellt werden. (" + ex.Message + ")", "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ex);
            }
        }
    }
}
