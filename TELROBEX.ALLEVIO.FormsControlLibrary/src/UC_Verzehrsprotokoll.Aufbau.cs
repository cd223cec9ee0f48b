using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Verzehrsprotokoll : UC_Vorlage
    {
        private KlientContext klientContext;
        /// <summary>
        /// Zeiger auf die Funktion, die Einträge der Werkzeugleiste frei gibt oder sperrt: (object[] Namen, bool frei)
        /// </summary>
        public Delegate setToolstripStatusFunctionPointer = null;
        /// <summary>
        /// Die Schnellsuche, die der Host beim Ereignis Schnellsuche_anzeigen einblendet.
        /// </summary>
        public LMSuche.UC_LMSuche uC_LMSchnellsuche;
        public event EventHandler Schnellsuche_anzeigen;

        private List<Queries.VorlageLebensmittelOverride> lmVorlagen_List = new List<Queries.VorlageLebensmittelOverride>();
        private List<VP_Vorlage_LM_Temp> vp_eigene_lm_List = new List<VP_Vorlage_LM_Temp>();
        private List<VP_Vorlage_LM_Temp_Werte> vp_eigene_lm_werte_List = new List<VP_Vorlage_LM_Temp_Werte>();
        private int rowIndexFromMouseDown = -1;
        private Rectangle dragBoxFromMouseDown = Rectangle.Empty;
        private bool inError = false;
        private string cellErrorText = string.Empty;
        private DateTime geladenes_Datum;
        private int geladene_Klient_ID = -1;
        private Rectangle r;

        public UC_Verzehrsprotokoll()
        {
            InitializeComponent();
        }

        public UC_Verzehrsprotokoll(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientcontext)
        {
            this.contextVerzehrsprotokoll = context;
            this.klientContext = klientcontext;
            InitializeComponent();
            // own binding context: Mono's grid resets its marked row when the main window takes the page out
            BindingContext = new BindingContext();
        }

        /// <summary>
        /// Die Zeilen werden erst beim Laden aufgebaut, wenn das Grid seine Bindung hergestellt hat; danach wählt
        /// der Load-Handler die Woche und trägt die Mengen ein.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (contextVerzehrsprotokoll != null)
            {
                zeigeLebensmittel(true);
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// Baut die Zeilen des Protokolls aus den Vorlagen des Klienten in der Reihenfolge ihrer Position auf:
        /// Lebensmittel (mit Variation), Kommentare und eigene Lebensmittel.
        /// </summary>
        private void zeigeLebensmittel(bool neuLaden)
        {
            int klient_ID = klientContext.Kontakt_ID;
            if (neuLaden || isKlientChanged())
            {
                lmVorlagen_List = Queries.VorlagenLebensmittelMitOverrides(contextVerzehrsprotokoll, klient_ID).ToList();
                vp_eigene_lm_List = contextVerzehrsprotokoll.VP_Vorlage.OfType<VP_Vorlage_LM_Temp>().Where(v => v.Klient_ID == klient_ID).OrderBy(v => v.Position).ToList();
                vp_eigene_lm_werte_List = contextVerzehrsprotokoll.VP_Vorlage_LM_Temp_Werte.Where(w => w.VP_Vorlage_LM_Temp.Klient_ID == klient_ID).OrderBy(w => w.Datum).ToList();
            }
            List<VP_Vorlage_Kommentar> kommentare = contextVerzehrsprotokoll.VP_Vorlage.OfType<VP_Vorlage_Kommentar>().Where(v => v.Klient_ID == klient_ID).ToList();

            gv_Verzehrprotokoll.Rows.Clear();
            var zeilen = lmVorlagen_List.Select(v => new { v.Position, Zeile = (object)v })
                .Concat(kommentare.Select(k => new { k.Position, Zeile = (object)k }))
                .Concat(vp_eigene_lm_List.Select(e => new { e.Position, Zeile = (object)e }))
                .OrderBy(z => z.Position);
            foreach (var zeile in zeilen)
            {
                if (zeile.Zeile is Queries.VorlageLebensmittelOverride)
                {
                    addLebensmittelRow((Queries.VorlageLebensmittelOverride)zeile.Zeile);
                }
                else if (zeile.Zeile is VP_Vorlage_Kommentar)
                {
                    addKommentarRow((VP_Vorlage_Kommentar)zeile.Zeile);
                }
                else
                {
                    VP_Vorlage_LM_Temp eigenesLM = (VP_Vorlage_LM_Temp)zeile.Zeile;
                    addeigeneLMRow(eigenesLM, vp_eigene_lm_werte_List.Where(w => w.Klient_Vorlage_ID == eigenesLM.Klient_Vorlage_ID));
                }
            }
            geladene_Klient_ID = klient_ID;
        }

        private void einfuegenUeberschrift(string text)
        {
            einfuegenUeberschrift(getPositionFuerNeuesDataObject(), text);
        }

        /// <summary>
        /// Legt an der Position eine Kommentarzeile (Überschrift) an; die folgenden Vorlagen rücken eine Position weiter.
        /// </summary>
        private void einfuegenUeberschrift(int position, string text)
        {
            if (klientContext.Rollen_ID == TelrobexConstants.LESEN_ROLLE)
            {
                return;
            }
            int klient_ID = klientContext.Kontakt_ID;
            foreach (VP_Vorlage vp in contextVerzehrsprotokoll.VP_Vorlage.Where(r => r.Klient_ID == klient_ID && r.Position >= position))
            {
                vp.Position += 1;
            }
            VP_Vorlage_Kommentar kommentar = new VP_Vorlage_Kommentar { Klient_ID = klient_ID, Text = text, istUeberschrift = true, Position = position, istAktiv = true };
            contextVerzehrsprotokoll.VP_Vorlage.AddObject(kommentar);
            try
            {
                contextVerzehrsprotokoll.SaveChanges();
                zeigeLebensmittel(true);
            }
            catch (Exception ex)
            {
                BrivoFen.TelrobexLogger.showMessage("Fehler beim Anlegen einer Überschrift", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ex);
            }
        }

        protected virtual void OnSchnellsuche_anzeigen()
        {
            if (Schnellsuche_anzeigen != null)
            {
                Schnellsuche_anzeigen(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Mengen werden schon beim Verlassen einer Zelle gespeichert; hier wird nur die laufende Eingabe abgeschlossen und gespeichert.
        /// </summary>
        public override bool speichern_Daten()
        {
            gv_Verzehrprotokoll.EndEdit();
            contextVerzehrsprotokoll.SaveChanges();
            return true;
        }

        public override void aktualisiereAnzeige(Control sender, List<Aktualisieren> flags)
        {
            if (isKlientChanged() || flags.Contains(Aktualisieren.Klientdaten) || flags.Contains(Aktualisieren.Lebensmittelsuche) || flags.Contains(Aktualisieren.RezeptSuche))
            {
                zeigeLebensmittel(true);
                clearVerzehrteMengeInWochentageCells();
                zeigeMengen();
            }
        }

        private static class Kalenderwoche
        {
            /// <summary>
            /// Sonntag der Woche des Datums, ohne Uhrzeit.
            /// </summary>
            public static DateTime GetLastDayOfWeek(DateTime dateTime)
            {
                while (dateTime.DayOfWeek != DayOfWeek.Sunday)
                {
                    dateTime = dateTime.AddDays(1);
                }
                return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
            }
        }
    }
}
