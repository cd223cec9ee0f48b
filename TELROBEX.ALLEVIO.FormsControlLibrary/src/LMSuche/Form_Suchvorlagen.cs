/*
 * Manages a user's saved search templates (LM_Suchfilter): a filterable list on the left, and a
 * combination panel on the right where selected templates become entries that each contribute
 * chosen parts of their configuration. KombinierteKonfiguration merges all entries into one
 * SuchKonfiguration. Speichern stores that result under a name, and Benutzen ends the dialog. Data
 * is loaded on Shown through aktualisiereAlles, and every save, delete or default change refreshes
 * the template list, the entries and the standard entry in that order. The standard entry is
 * created in the constructor and is excluded from every removal path, so it always stays in the
 * panel. On closing, the page callback runs if anything was saved, and a non-modal form is only
 * hidden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using TELROBEX.ALLEVIO.Lib.LMSuche;
using TELROBEX.ALLEVIO.DB_Access.Abfragen;

using Benutzer = TELROBEX.ALLEVIO.DB_Access.Benutzer;
using BenutzerAbfragen = TELROBEX.ALLEVIO.DB_Access.Abfragen.Benutzer;

namespace TELROBEX.ALLEVIO.FormsControlLibrary.LMSuche
{
    public partial class Form_Suchvorlagen : Form
    {
        /// <summary>
        /// Used for every query and save. It is replaced in aktualisiereAlles, so entities loaded
        /// before that belong to the old context; entries are therefore rebound by Filter_ID rather
        /// than by object.
        /// </summary>
        ALLEVIO_SQL_DatabaseEntities context;
        Benutzer benutzer;
        /// <summary>
        /// Sorted list of templates the system user may access. lstVorlagen shows either this list
        /// or a filtered copy. It stays null until aktualisiereSuchfilterListe first runs on Shown.
        /// </summary>
        IList<LM_Suchfilter> suchFilter;
        /// <summary>
        /// Set after any successful save or delete and read in FormClosing to decide whether the
        /// page callback runs.
        /// </summary>
        Boolean aenderungenVorgenommen;
        /// <summary>
        /// Entry for the user's default template. It starts out holding the nutrient reference and
        /// settings, and takes them back when the entry that held them is removed.
        /// </summary>
        UC_SuchFilterKombinationsEintrag standardEintrag;

        /// <summary>
        /// Invoked with DynamicInvoke(this, list), so the target must accept exactly the form and a
        /// List&lt;Aktualisieren&gt; as its two arguments.
        /// </summary>
        Delegate aktualisiereSeiteFunctionPointer;

        #region public

        public Form_Suchvorlagen() 
            : this(SystemVariablen.Benutzer_ID)
        {
        }

        /// <summary>
        /// The benutzerID is resolved through BenutzerAbfragen.mitID, which aktualisiereAlles later
        /// calls again with benutzer.Kontakt_ID.
        /// </summary>
        public Form_Suchvorlagen(int benutzerID)
        {
            InitializeComponent();

            context = ALLEVIO_SQL_DatabaseEntities.New();
            benutzer = BenutzerAbfragen.mitID(context, benutzerID);

            this.lstVorlagen.DisplayMember = "Name";
            this.lstVorlagen.ValueMember = string.Empty;
            // The column length from the database replaces the designer value, with 50 as the
            // fallback when GetMaxLength returns null.
            this.txbName.MaxLength = context.GetMaxLength("LM_Suchfilter", "Name") ?? 50;

            // Created with no template; its filter is filled in later by the Benutzer setter or by
            // aktualisiereStandardEintrag. Only the nutrient reference and settings are ticked,
            // and the remove button is hidden with no EntfernenKlick handler attached.
            standardEintrag = new UC_SuchFilterKombinationsEintrag(null);
            standardEintrag.ZeigeEntfernenButton = false;
            standardEintrag.Suchbegriff = false;
            standardEintrag.NaehrstoffeInsgesamt = false;
            standardEintrag.NaehrstoffBezug = true;
            standardEintrag.SuchraeumeInsgesamt = false;
            standardEintrag.Einstellungen = true;
            standardEintrag.Dock = DockStyle.Bottom;
            // Choosing a reference in any entry reruns aktiviereDeaktiviereBezuege so that
            // incompatible nutrient filters are switched off.
            standardEintrag.BezugAusgewaehlt += bezugAusgewaehlt;
            this.pnlKombinationsEintraege.Controls.Add(standardEintrag);
        }

        public Delegate AktualisiereSeiteFunctionPointer
        {
            get { return aktualisiereSeiteFunctionPointer; }
            set { aktualisiereSeiteFunctionPointer = value; }
        }

        public Benutzer Benutzer
        {
            get { return benutzer; }
            set 
            {
                benutzer = value;
                // Reloads the default template for the new user through the current context.
                standardEintrag.SuchFilter = Suchfilter.standardFilter(context, benutzer);
            }
        }
        
        /// <summary>
        /// Rebuilt on every read from the entries in Controls order. Each entry is merged with
        /// flags taken from its ticked boxes, and an entry with nothing ticked passes an empty flag
        /// set. Einstellungen and Bezug come from the last entry in that order which has them
        /// ticked, because later matches overwrite earlier ones. For example, if the standard entry
        /// and an added entry both have settings ticked, the one later in the collection wins.
        /// </summary>
        public SuchKonfiguration KombinierteKonfiguration
        {
            get
            {
                SuchKonfiguration kombi = new SuchKonfiguration();
                SuchKonfiguration einstellungsKM = null;
                SuchKonfiguration naehrstoffKM = null;

                foreach (Control ctrl in this.pnlKombinationsEintraege.Controls)
                {
                    if (ctrl is UC_SuchFilterKombinationsEintrag)
                    {
                        UC_SuchFilterKombinationsEintrag tmp = (UC_SuchFilterKombinationsEintrag)ctrl;

                        if (tmp.NaehrstoffBezug)
                            naehrstoffKM = tmp.Konfiguration;

                        if (tmp.Einstellungen)
                            einstellungsKM = tmp.Konfiguration;

                        KombinationsFlags flags = 0;
                        if (tmp.Suchbegriff)
                            flags |= KombinationsFlags.Suchbegriff;
                        if (tmp.NaehrstoffeKleiner)
                            flags |= KombinationsFlags.NaehrstoffeKleiner;
                        if (tmp.NaehrstoffeGroesser)
                            flags |= KombinationsFlags.NaehrstoffeGroesser;
                        if (tmp.SuchraeumeInklusion)
                            flags |= KombinationsFlags.SuchraumInklusion;
                        if (tmp.SuchraeumeExklusion)
                            flags |= KombinationsFlags.SuchraumExklusion;

                        kombi.kombiniere(tmp.Konfiguration, flags);
                    }
                }

                // When no entry has settings or a reference ticked, kombi keeps whatever
                // kombiniere produced for those parts.
                if (einstellungsKM != null)
                    kombi.Einstellungen = einstellungsKM.Einstellungen;
                if (naehrstoffKM != null)
                    kombi.Bezug = naehrstoffKM.Bezug;

                return kombi;
            }
        }

        #endregion

        #region private

        #region VorlagenListe

        private void txbVorlagenFilterAnwenden()
        {
            // The match is a case-insensitive substring test on Name after trimming, so "  kind "
            // matches "Kinderkost". An empty filter binds the full list itself; otherwise a new
            // list is bound each time.
            String filter = this.txbFilter.Text.Trim().ToLower();
            if (filter == string.Empty)
                this.lstVorlagen.DataSource = this.suchFilter;
            else
                this.lstVorlagen.DataSource = this.suchFilter.Where(vorlage => vorlage.Name.ToLower().Contains(filter)).ToList();
        }

        private void txbFilter_TextChanged(object sender, EventArgs e)
        {
            txbVorlagenFilterAnwenden();
        }

        #endregion

        #region Buttons

        /// <summary>
        /// Adds one entry per selected template unless an entry already holds that same object, so
        /// a repeated click adds nothing. Entries are rebound to the objects of the current list,
        /// which lets this reference comparison match.
        /// </summary>
        private void btnHinzufuegen_Click(object sender, EventArgs e)
        {
            var eintraege = this.pnlKombinationsEintraege.Controls;

            foreach (Object o in lstVorlagen.SelectedItems)
            {
                if (o is LM_Suchfilter)
                {
                    var vorlage = (LM_Suchfilter)o;

                    int indexGefunden;
                    for (indexGefunden = 0; indexGefunden < eintraege.Count; indexGefunden++)
                    {
                        Control ctrl = eintraege[indexGefunden];
                        if (ctrl is UC_SuchFilterKombinationsEintrag &&
                            ((UC_SuchFilterKombinationsEintrag)ctrl).SuchFilter == vorlage)
                        {
                            break;
                        }
                    }

                    if (indexGefunden == eintraege.Count)
                    {
                        var kombiEintrag = new UC_SuchFilterKombinationsEintrag(vorlage);
                        kombiEintrag.ZeigeEntfernenButton = true;
                        // New entries contribute their search term, nutrients and search spaces,
                        // but not the reference or settings, which stay with the standard entry
                        // until the user moves them.
                        kombiEintrag.Suchbegriff = true;
                        kombiEintrag.NaehrstoffeInsgesamt = true;
                        kombiEintrag.NaehrstoffBezug = false;
                        kombiEintrag.SuchraeumeInsgesamt = true;
                        kombiEintrag.Einstellungen = false;
                        kombiEintrag.Dock = DockStyle.Bottom;
                        kombiEintrag.EntfernenKlick += btnEntfernen_Click;
                        kombiEintrag.BezugAusgewaehlt += bezugAusgewaehlt;

                        eintraege.Add(kombiEintrag);
                    }
                }
            }

            // Runs after the additions so the new entries are enabled or disabled against the
            // reference currently in effect.
            aktiviereDeaktiviereBezuege();
        }

        /// <summary>
        /// Raised by an entry's own remove button, with that entry as sender.
        /// </summary>
        private void btnEntfernen_Click(object sender, EventArgs e)
        {
            if (sender != null && sender is UC_SuchFilterKombinationsEintrag)
            {
                UC_SuchFilterKombinationsEintrag eintrag = (UC_SuchFilterKombinationsEintrag)sender;

                // Hands the reference or settings back to the standard entry, so
                // KombinierteKonfiguration still has an entry to take them from.
                if (eintrag.NaehrstoffBezug)
                    standardEintrag.NaehrstoffBezug = true;
                if (eintrag.Einstellungen)
                    standardEintrag.Einstellungen = true;

                this.pnlKombinationsEintraege.Controls.Remove(eintrag);
            }
        }

        /// <summary>
        /// Only the exact empty string is rejected, so a name of spaces gets past this check. The
        /// name lookup runs over the whole table, not only the accessible templates, and a locked
        /// match is never overwritten.
        /// </summary>
        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            if (this.txbName.Text == string.Empty)
            {
                MessageBox.Show("Bitte vergeben Sie einen Namen für die Suchvorlage!",
                                "Kein Name.",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // finde gleichnamigen Suchfilter
            var gefunden = (from filter in this.context.LM_Suchfilter where filter.Name == txbName.Text select filter).FirstOrDefault();
            if (gefunden == null)
            {
                // lege neuen FILTER an
                LM_Suchfilter suchFilter = new LM_Suchfilter();

                // The new template is owned by the form's user, not necessarily by the system
                // user.
                suchFilter.Besitzer_ID = this.benutzer.Kontakt_ID;
                suchFilter.Name = this.txbName.Text;
                suchFilter.Konfiguration = KombinierteKonfiguration.ToString();
                suchFilter.Gesperrt = false;

                context.LM_Suchfilter.AddObject(suchFilter);
                this.context.SaveChanges();

                // The list is refreshed before the entries so the entries can be rebound to the
                // newly loaded objects.
                aktualisiereSuchfilterListe();
                aktualisiereKombinationsEintraege();

                aenderungenVorgenommen = true;
            }
            else
            {
                if (gefunden.Gesperrt == false)
                {
                    // aktualisiere gefundenen FILTER mit neuer KOMBI-Konfiguration
                    gefunden.Konfiguration = KombinierteKonfiguration.ToString();
                    this.context.SaveChanges();

                    aktualisiereSuchfilterListe();
                    aktualisiereKombinationsEintraege();

                    aenderungenVorgenommen = true;
                }
                else
                {
                    MessageBox.Show("Die Suchvorlage ist gesperrt!",
                                    "Gesperrt!",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void btnBenutzen_Click(object sender, EventArgs e)
        {
            // This ends the dialog when the form was opened with ShowDialog, and the caller can
            // then read KombinierteKonfiguration.
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        #region aktualisiereRegion

        private void aktualisiereAlles()
        {
            // A fresh context drops all cached entities, so the user is reloaded in it. The list
            // must be loaded before the entries are matched against it, and the standard entry is
            // handled last.
            this.context = ALLEVIO_SQL_DatabaseEntities.New();
            this.benutzer = BenutzerAbfragen.mitID(context, benutzer.Kontakt_ID);

            aktualisiereSuchfilterListe();
            aktualisiereKombinationsEintraege();
            aktualisiereStandardEintrag();
        }

        private void aktualisiereSuchfilterListe()
        {
            // Access is checked for SystemVariablen.Benutzer_ID, even when the form was opened for
            // a different benutzerID. The reload ends by reapplying the current text filter.
            this.suchFilter = 
                Suchfilter.mitZugriffsrecht(context, SystemVariablen.Benutzer_ID)
                    .OrderBy(vorlagen => vorlagen.Name)
                    .ToList();

            txbVorlagenFilterAnwenden();
        }

        /// <summary>
        /// Matches each entry to the list by Filter_ID and rebinds it to that list object. Entries
        /// whose template has vanished are collected and removed after the loop, because Controls
        /// must not change while it is being enumerated. For example, after template 7 is deleted,
        /// IndexOf returns -1 and its entry is dropped, while the standard entry only loses its
        /// filter.
        /// </summary>
        private void aktualisiereKombinationsEintraege()
        {
            IList<Control> zuEntfernen = new List<Control>();
            IList<int> suchfilterIds = (from filter in suchFilter
                                        select filter.Filter_ID).ToList();
            int tmpIndex;

            foreach (Control ctrl in pnlKombinationsEintraege.Controls)
            {
                if (ctrl is UC_SuchFilterKombinationsEintrag)
                {
                    var eintrag = (UC_SuchFilterKombinationsEintrag)ctrl;
                    if (eintrag.SuchFilter != null)
                    {
                        tmpIndex = suchfilterIds.IndexOf(eintrag.SuchFilter.Filter_ID);
                    }
                    else
                    {
                        tmpIndex = -1;
                    }

                    if (tmpIndex == -1)
                    {
                        if (eintrag == standardEintrag)
                            standardEintrag.SuchFilter = null;
                        else
                            zuEntfernen.Add(eintrag);
                    }
                    else
                        eintrag.SuchFilter = suchFilter[tmpIndex];
                }
            }

            foreach (Control ctrl in zuEntfernen)
            {
                pnlKombinationsEintraege.Controls.Remove(ctrl);
            }
        }

        /// <summary>
        /// Loads the current default template. Any other entry showing that same template is merged
        /// into the standard entry by OR-ing its ticks and is then removed, so the default appears
        /// only once. For example, if the standard entry has settings ticked and the duplicate has
        /// the search term ticked, the standard entry ends with both.
        /// </summary>
        private void aktualisiereStandardEintrag()
        {
            IList<UC_SuchFilterKombinationsEintrag> zuEntfernen = new List<UC_SuchFilterKombinationsEintrag>();

            standardEintrag.SuchFilter = Suchfilter.standardFilter(context, benutzer);

            foreach (Control ctrl in pnlKombinationsEintraege.Controls)
            {
                if (ctrl is UC_SuchFilterKombinationsEintrag &&
                    ctrl != standardEintrag &&
                    ((UC_SuchFilterKombinationsEintrag)ctrl).SuchFilter == standardEintrag.SuchFilter)
                {
                    zuEntfernen.Add((UC_SuchFilterKombinationsEintrag)ctrl);
                }
            }

            foreach (UC_SuchFilterKombinationsEintrag zuEntfernenKombiEintrag in zuEntfernen)
            {
                standardEintrag.Suchbegriff |= zuEntfernenKombiEintrag.Suchbegriff;
                standardEintrag.NaehrstoffeKleiner |= zuEntfernenKombiEintrag.NaehrstoffeKleiner;
                standardEintrag.NaehrstoffeGroesser |= zuEntfernenKombiEintrag.NaehrstoffeGroesser;
                standardEintrag.NaehrstoffBezug |= zuEntfernenKombiEintrag.NaehrstoffBezug;
                standardEintrag.SuchraeumeInklusion |= zuEntfernenKombiEintrag.SuchraeumeInklusion;
                standardEintrag.SuchraeumeExklusion |= zuEntfernenKombiEintrag.SuchraeumeExklusion;
                standardEintrag.Einstellungen |= zuEntfernenKombiEintrag.Einstellungen;

                pnlKombinationsEintraege.Controls.Remove(zuEntfernenKombiEintrag);
            }
        }

        #endregion

        private void Form_Suchvorlagen_Shown(object sender, EventArgs e)
        {
            aktualisiereAlles();
        }

        /// <summary>
        /// The change flag is not reset here, so each later close after a save or delete runs the
        /// callback again.
        /// </summary>
        private void Form_Suchvorlagen_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (aenderungenVorgenommen)
            {
                var l = new List<Aktualisieren>();
                l.Add(Aktualisieren.Suchvorlagen);

                AktualisiereSeiteFunctionPointer.DynamicInvoke(this, l);
            }

            // A non-modal form is hidden and the close is cancelled, so the same instance and its
            // entries are kept for the next time it is shown.
            if (!this.Modal)
            {
                this.Hide();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Removes every added entry after collecting them, then resets the standard entry to its
        /// constructor ticks so it holds the reference and settings again.
        /// </summary>
        private void btnAlleEntfernen_Click(object sender, EventArgs e)
        {
            var controlls = this.pnlKombinationsEintraege.Controls;
            IList<Control> zuEntfernen = new List<Control>();

            foreach (Control ctrl in controlls)
            {
                if (ctrl is UC_SuchFilterKombinationsEintrag && ctrl != standardEintrag)
                {
                    zuEntfernen.Add(ctrl);
                }
            }

            foreach (Control ctrl in zuEntfernen)
            {
                this.pnlKombinationsEintraege.Controls.Remove(ctrl);
            }

            standardEintrag.Suchbegriff = false;
            standardEintrag.NaehrstoffeInsgesamt = false;
            standardEintrag.NaehrstoffBezug = true;
            standardEintrag.SuchraeumeInsgesamt = false;
            standardEintrag.Einstellungen = true;

            aktiviereDeaktiviereBezuege();
        }

        /// <summary>
        /// Takes the reference of the first entry in Controls order that has the reference ticked.
        /// Every entry whose reference is null or of the same kind gets active nutrient filters,
        /// and all others are deactivated; a null first reference counts as matching a weight
        /// reference. For example, with an energy reference first, an energy entry stays active and
        /// a portion entry is switched off. If no entry has the reference ticked, nothing changes.
        /// </summary>
        private void aktiviereDeaktiviereBezuege()
        {
            var controlls = this.pnlKombinationsEintraege.Controls;
            int index = 0;

            // finde ersten nicht NULL NaehrstoffBezug
            for (; index < controlls.Count; index++)
            {
                if (!(controlls[index] is UC_SuchFilterKombinationsEintrag) ||
                    ((UC_SuchFilterKombinationsEintrag)controlls[index]).NaehrstoffBezug)
                {
                    break;
                }
            }

            // deaktiviere alle nicht wichtigen Bezuege
            if (index < controlls.Count)
            {
                var ersterBezug = ((UC_SuchFilterKombinationsEintrag)controlls[index]).Konfiguration.Bezug;
                foreach (Control ctrl in controlls)
                {
                    if (ctrl is UC_SuchFilterKombinationsEintrag)
                    {
                        UC_SuchFilterKombinationsEintrag kmEintrag = (UC_SuchFilterKombinationsEintrag)ctrl;
                        NaehrstoffFilterBezug bezug = kmEintrag.Konfiguration.Bezug;

                        if (bezug == null ||
                            (ersterBezug == null && bezug is NaehrstoffFilterGewichtsBezug) ||
                            (ersterBezug is NaehrstoffFilterGewichtsBezug && bezug is NaehrstoffFilterGewichtsBezug) ||
                            (ersterBezug is NaehrstoffFilterEnergieBezug && bezug is NaehrstoffFilterEnergieBezug) ||
                            (ersterBezug is NaehrstoffFilterPortionsBezug && bezug is NaehrstoffFilterPortionsBezug))
                        {
                            kmEintrag.NaehrstoffeAktiv = true;
                        }
                        else
                        {
                            kmEintrag.NaehrstoffeAktiv = false;
                        }
                    }
                }
            }
        }

        private void bezugAusgewaehlt(object sender, EventArgs e)
        {
            aktiviereDeaktiviereBezuege();
        }

        private void btnLoeschen_Click(object sender, EventArgs e)
        {
            // All selected templates are marked and then written in one SaveChanges call.
            foreach (LM_Suchfilter vorlage in this.lstVorlagen.SelectedItems)
            {
                this.context.DeleteObject(vorlage);
            }
            this.context.SaveChanges();

            // Entries for deleted templates are removed, and the standard entry is reloaded in
            // case the default template was among them.
            aktualisiereSuchfilterListe();
            aktualisiereKombinationsEintraege();
            aktualisiereStandardEintrag();

            aenderungenVorgenommen = true;
        }

        /// <summary>
        /// Stores the selected template's Filter_ID as the user's default, then reloads and merges
        /// the standard entry. References are re-evaluated only when the standard entry holds the
        /// reference.
        /// </summary>
        private void btnStandard_Click(object sender, EventArgs e)
        {
            if (this.lstVorlagen.SelectedItem != null &&
                this.lstVorlagen.SelectedItem is LM_Suchfilter)
            {
                this.benutzer.Suche_Standard_Suchfilter = ((LM_Suchfilter)this.lstVorlagen.SelectedItem).Filter_ID;
                this.context.SaveChanges();

                aktualisiereStandardEintrag();
            }

            if (standardEintrag.NaehrstoffBezug)
                aktiviereDeaktiviereBezuege();
        }

        private void txbName_KeyDown(object sender, KeyEventArgs e)
        {
            // ENTER
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                // Pressing Enter in the name box saves exactly as the Speichern button would,
                // including the empty-name and lock checks.
                btnSpeichern.PerformClick();
            }
        }
        #endregion
    }
}
