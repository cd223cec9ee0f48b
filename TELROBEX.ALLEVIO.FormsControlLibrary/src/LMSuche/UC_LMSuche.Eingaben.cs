/*
 * Drives the input side of the food search control: it fills the additive and allergen combo
 * boxes, loads and filters the lists that narrow the search space, and manages the nutrient input
 * rows, the reference amount and the search triggers. Database queries in befuelleListen are
 * turned into in-memory lists, and the text-box filters then work on those lists. Nutrient,
 * additive and allergen choices are turned into column settings for gridAnsicht, but only while
 * aktiveSpaltenErneuerung is set, which lets bulk changes push a single update at the end.
 * Search-space entries go through the suchraum BindingSource, so initialisiereSuchraumListe must
 * run before any entry is added.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.Lib.LMSuche;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.ImportExport;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib.Einheiten;

namespace TELROBEX.ALLEVIO.FormsControlLibrary.LMSuche
{
    public partial class UC_LMSuche : UC_Vorlage
    {
        #region Zusatzstoffe/Allergene

        /// <summary>
        /// Rebuilds both additive combo boxes from zusatzstoffe, leaving out any additive already
        /// in zusatzstoffAuswahlen so the same one cannot be picked twice; both boxes get the same
        /// objects in the same order and differ only in which property they display.
        /// </summary>
        private void erneuereCmbZusatzstoffe()
        {
            // Clearing first keeps repeated calls from stacking duplicate items.
            cmbZusatzstoff.Items.Clear();
            cmbZusatzstoffKuerzel.Items.Clear();
            // The empty entry at index 0 is the blank choice, and adding it to both boxes keeps
            // them aligned: item i in one box is the same object as item i in the other.
            cmbZusatzstoff.Items.Add(string.Empty);
            cmbZusatzstoffKuerzel.Items.Add(string.Empty);
            foreach (KeyValuePair<string, Zusatzstoffe> obj in zusatzstoffe)
            {
                if (!zusatzstoffAuswahlen.ContainsKey(obj.Value))
                {
                    cmbZusatzstoff.Items.Add(obj.Value);
                    cmbZusatzstoffKuerzel.Items.Add(obj.Value);
                }
            }
            cmbZusatzstoff.DisplayMember = "Zusatzstoff_Bez";
            // The user setting picks which property the short-label box shows, Kurzbezeichnung or
            // Kuerzel; the full-name box always shows Zusatzstoff_Bez.
            if (benutzer.Benutzerdefinierte_Allergenkennzeichen)
            {
                cmbZusatzstoffKuerzel.DisplayMember = "Kurzbezeichnung";
            }
            else
            {
                cmbZusatzstoffKuerzel.DisplayMember = "Kuerzel";
            }
        }

        /// <summary>
        /// Same scheme as erneuereCmbZusatzstoffe, but for allergene, excluding entries already in
        /// allergenAuswahlen.
        /// </summary>
        private void erneuereCmbAllergene()
        {
            cmbAllergen.Items.Clear();
            cmbAllergenKuerzel.Items.Clear();
            cmbAllergen.Items.Add(string.Empty);
            cmbAllergenKuerzel.Items.Add(string.Empty);
            foreach (KeyValuePair<string, Zusatzstoffe> obj in allergene)
            {
                if (!allergenAuswahlen.ContainsKey(obj.Value))
                {
                    cmbAllergen.Items.Add(obj.Value);
                    cmbAllergenKuerzel.Items.Add(obj.Value);
                }
            }
            cmbAllergen.DisplayMember = "Zusatzstoff_Bez";
            if (benutzer.Benutzerdefinierte_Allergenkennzeichen)
            {
                cmbAllergenKuerzel.DisplayMember = "Kurzbezeichnung";
            }
            else
            {
                cmbAllergenKuerzel.DisplayMember = "Kuerzel";
            }
        }

        #endregion

        #region Allgemein
        private void initialisiereComboBoxen()
        {
            //ComboBoxen initialisieren
            initialisiereCmbProEinheit();
            // Each combo box is filled by its own helper; the additive and allergen boxes read
            // zusatzstoffAuswahlen and allergenAuswahlen, so those must already exist when this
            // runs.
            initialisiereCmbSuchraumAuswahl();
            erneuereCmbZusatzstoffe();
            erneuereCmbAllergene();
            // The template combo box is rebuilt with null passed as its argument.
            erneuereCmbVorlagen(null);
        }

        /// <summary>
        /// Loads every list used by the search-space tabs, sorted by its display name, and binds
        /// each one to its list box; ToList runs each query once, so the text filters below work in
        /// memory without going back to the database.
        /// </summary>
        private void befuelleListen()
        {
            // alle Melgen muessen nach Namen Sortiert sein, da  ich "C" Fehler beim einleseen von Lebensmitteln bekomme.

            // Liste mit Sammlungen
            sammlungen = Enumerable.ToList(Queryable.OrderBy(DB_Access.Abfragen.Sammlungen.mitZugriffsrecht(context, benutzer, SAMMLUNGS_TYPEN), sammlung => sammlung.SammlungName));
            hauptgruppen = Enumerable.ToList(Queryable.OrderBy(context.BLS_HauptgruppeMenge, hauptgruppe => hauptgruppe.LM_HgruppeName));
            // Loaded as a second list so lstUntergruppenHauptgruppen is not bound to the same list
            // object as lstHauptgruppen; in WinForms, controls bound to one list within the same
            // BindingContext share the current position.
            untergruppenHauptgruppen = Enumerable.ToList(Queryable.OrderBy(context.BLS_HauptgruppeMenge, hauptgruppe => hauptgruppe.LM_HgruppeName));
            // Subgroups stay null until a main group is selected in lstUntergruppenHauptgruppen,
            // which fills them in lstUntergruppenHauptgruppen_SelectedIndexChanged.
            untergruppen = null;
            speisenplaene = Enumerable.ToList(Queryable.OrderBy(DB_Access.Abfragen.Speisenplaene.mitZugriffsrecht(context, benutzer), speisenplan => speisenplan.Name));
            // Unlike the other lists, clients are ordered in memory after AsEnumerable, so the
            // sort by VollstaendigerName does not run in the query.
            klienten = Enumerable.ToList(Enumerable.OrderBy(DB_Access.Abfragen.Klienten.mitZugriffsrecht(context, benutzer).AsEnumerable(), klient => klient.VollstaendigerName));
            vorauswahlen = Enumerable.ToList(Queryable.OrderBy(DB_Access.Abfragen.Vorauswahlen.mitZugriffsrecht(context, benutzer), vorauswahl => vorauswahl.Name));

            lstSammlungen.DataSource = sammlungen;
            // With an empty ValueMember, WinForms returns the bound object itself as
            // SelectedValue; the handlers below read SelectedItem/SelectedItems and cast them to
            // entity types.
            lstSammlungen.ValueMember = string.Empty;
            lstSammlungen.DisplayMember = "SammlungName";

            lstHauptgruppen.DataSource = hauptgruppen;
            lstHauptgruppen.ValueMember = string.Empty;
            lstHauptgruppen.DisplayMember = "LM_HgruppeName";

            lstUntergruppen.DataSource = untergruppen;
            lstUntergruppen.ValueMember = string.Empty;
            lstUntergruppen.DisplayMember = "LM_UgruppeName";

            lstUntergruppenHauptgruppen.DataSource = untergruppenHauptgruppen;
            lstUntergruppenHauptgruppen.ValueMember = string.Empty;
            lstUntergruppenHauptgruppen.DisplayMember = "LM_HgruppeName";

            lstSpeisenplaene.DataSource = speisenplaene;
            lstSpeisenplaene.ValueMember = string.Empty;
            lstSpeisenplaene.DisplayMember = "Name";

            lstKlienten.DataSource = klienten;
            lstKlienten.ValueMember = string.Empty;
            lstKlienten.DisplayMember = "VollstaendigerNameMitAnrede";

            lstVorauswahl.DataSource = vorauswahlen;
            lstVorauswahl.ValueMember = string.Empty;
            lstVorauswahl.DisplayMember = "Name";
        }

        /// <summary>
        /// Creates the BindingSource that holds the search-space restrictions;
        /// zumSuchraumHinzufuegen writes through it, so lstSuchraum refreshes whenever entries
        /// change.
        /// </summary>
        private void initialisiereSuchraumListe()
        {
            suchraum = new BindingSource();
            suchraum.DataSource = new List<SuchraumEingrenzung>();
            lstSuchraum.DataSource = suchraum;
        }

        /// <summary>
        /// Adds one more nutrient input row, wires its change and Enter handlers, and records it in
        /// naehrstoffEingaben so the row order matches the order of the nutrient columns.
        /// </summary>
        private void neueNaehrstoffEingabe()
        {
            UC_NaehrstoffSuchEingabe naehrstoffEingabe = new UC_NaehrstoffSuchEingabe();
            naehrstoffEingabe.Dock = DockStyle.Bottom;
            naehrstoffEingabe.NaehrstoffGeandert += naehrstoffEingabeNaehrstoffGeaendert;
            naehrstoffEingabe.EinheitGeandert += naehrstoffEingabeEinheitGeaendert;
            naehrstoffEingabe.KeyDown += naehrstoffEingabe_KeyDown;
            naehrstoffEingaben.Add(naehrstoffEingabe);
            pnlNaehrstoffMitte.Controls.Add(naehrstoffEingabe);
        }

        /// <summary>
        /// Keeps one spare empty row at the end. Clearing a row that is not last removes it, and
        /// filling the last row appends a new empty one. For example, with rows A (filled) and B
        /// (empty, last), filling B adds C; clearing A then leaves B and C. Clearing the last row
        /// keeps it.
        /// </summary>
        private void naehrstoffEingabeNaehrstoffGeaendert(object sender, EventArgs e)
        {
            UC_NaehrstoffSuchEingabe naehrstoffEingabe = (UC_NaehrstoffSuchEingabe)sender;

            if (naehrstoffEingabe.Naehrstoff == null)
            {
                if (naehrstoffEingaben[naehrstoffEingaben.Count - 1] != naehrstoffEingabe)
                {
                    pnlNaehrstoffMitte.Controls.Remove(naehrstoffEingabe);
                    naehrstoffEingaben.Remove(naehrstoffEingabe);
                    naehrstoffEingabe.NaehrstoffGeandert -= naehrstoffEingabeNaehrstoffGeaendert;
                }
            }
            else
            {
                if (naehrstoffEingaben[naehrstoffEingaben.Count - 1] == naehrstoffEingabe) neueNaehrstoffEingabe();
            }
            // Runs in both branches, because adding, removing or changing a row can change the
            // column set.
            erneuereNaehrstoffSpalten();
        }

        /// <summary>
        /// Builds the nutrient column list in row order and takes only rows that have both a
        /// nutrient and a unit, so half-filled rows and the spare empty row add no column.
        /// </summary>
        private void erneuereNaehrstoffSpalten()
        {
            if (aktiveSpaltenErneuerung)
            {
                IList<KeyValuePair<NaehrstoffDaten, Einheit>> naehrstoffe = new List<KeyValuePair<NaehrstoffDaten, Einheit>>();
                foreach (UC_NaehrstoffSuchEingabe naehrstoffEingabe in naehrstoffEingaben)
                {
                    if (naehrstoffEingabe.Naehrstoff != null && naehrstoffEingabe.Einheit != null)
                    {
                        naehrstoffe.Add(new KeyValuePair<NaehrstoffDaten, Einheit>(naehrstoffEingabe.Naehrstoff, naehrstoffEingabe.Einheit));
                    }
                }
                gridAnsicht.NaehrstoffSpaltenKonfiguration = naehrstoffe;
            }
        }

        /// <summary>
        /// Merges the selected additives and allergens into one set for the grid's columns; the
        /// HashSet keeps a Zusatzstoffe object that appears in both selections only once.
        /// </summary>
        private void erneuereZusatzstoffSpalten()
        {
            if (aktiveSpaltenErneuerung)
            {
                ISet<Zusatzstoffe> zusatzstoffe = new HashSet<Zusatzstoffe>();
                foreach (KeyValuePair<Zusatzstoffe, UC_ZusatzstoffAuswahl> zusatzstoff in zusatzstoffAuswahlen)
                {
                    zusatzstoffe.Add(zusatzstoff.Key);
                }
                foreach (KeyValuePair<Zusatzstoffe, UC_ZusatzstoffAuswahl> allergen in allergenAuswahlen)
                {
                    zusatzstoffe.Add(allergen.Key);
                }
                gridAnsicht.ZusatzstoffSpaltenKonfiguration = zusatzstoffe;
            }
        }

        /// <summary>
        /// A unit change alters only the column configuration, so the whole nutrient column list is
        /// rebuilt.
        /// </summary>
        private void naehrstoffEingabeEinheitGeaendert(object sender, EventArgs e)
        {
            erneuereNaehrstoffSpalten();
        }

        private void lblSuche_Click(object sender, EventArgs e)
        {
            txbSuche.Focus();
        }

        private void lblVorlage_Click(object sender, EventArgs e)
        {
            cmbVorlage.Focus();
        }

        private void lblPro_Click(object sender, EventArgs e)
        {
            txbProMenge.Focus();
        }

        /// <summary>
        /// Together with the handler below, this keeps at least one of the two search targets
        /// checked: unchecking one checks the other.
        /// </summary>
        private void chbRezepteSuchen_CheckedChanged(object sender, EventArgs e)
        {
            if (!chbInRezepteSuchen.Checked)
            {
                chbInLebensmittelSuchen.Checked = true;
            }
        }

        private void chbLebensmittelSuchen_CheckedChanged(object sender, EventArgs e)
        {
            if (!chbInLebensmittelSuchen.Checked)
            {
                chbInRezepteSuchen.Checked = true;
            }
        }

        private void btnSuchen_Click(object sender, EventArgs e)
        {
            starteSuche();
        }

        private void txbSuche_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Enter and Keys.Return have the same value in WinForms, so both tests match the
            // same key.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                starteSuche();
            }
        }

        private void txbProMenge_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                starteSuche();
            }
        }

        /// <summary>
        /// Shows only the panel that belongs to the selected tab and hides all others.
        /// </summary>
        private void tcErweiterteEinstellungen_Selected(object sender, TabControlEventArgs e)
        {
            pnlNaehrstoffe.Visible = (tcErweiterteEinstellungen.SelectedTab == tabNaehrstoffe);
            pnlZusatzstoffe.Visible = (tcErweiterteEinstellungen.SelectedTab == tabZusatzstoffe);
            pnlAllergene.Visible = (tcErweiterteEinstellungen.SelectedTab == tabAllergene);;
            tblSuchraeume.Visible = (tcErweiterteEinstellungen.SelectedTab == tabSuchraeume);;
            pnlEinstellungen.Visible = (tcErweiterteEinstellungen.SelectedTab == tabEinstellungen);;
        }

        private void naehrstoffEingabe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                starteSuche();
            }
        }

        /// <summary>
        /// Restores the user's standard search filter and searches again; if the user's standard
        /// filter ID matches no row, lmSuchfilter is null, the template box gets the empty entry,
        /// and SuchKonfiguration is built from null.
        /// </summary>
        private void btnZuruecksetzen_Click(object sender, EventArgs e)
        {
            LM_Suchfilter lmSuchfilter = context.LM_Suchfilter.Where(suchfilter => suchfilter.Filter_ID == benutzer.Suche_Standard_Suchfilter).FirstOrDefault();
            // Vorlage oeffnen
            sucheNachFilterWahl = false;
            if (lmSuchfilter == null)
            {
                cmbVorlage.SelectedItem = "";
            }
            else
            {
                cmbVorlage.SelectedItem = lmSuchfilter;
            }
            sucheNachFilterWahl = true;
            //Suchkonfiguration erstellen und als Standartvorlage verwenden
            Konfiguration = new SuchKonfiguration(lmSuchfilter);
            starteSuche();
        }

        /// <summary>
        /// Clears all nutrient rows with column updates held off, then applies one update at the
        /// end; the earlier flag value is restored, so a caller that had already turned updates off
        /// keeps them off.
        /// </summary>
        private void entferneAlleNaehrstoffEingaben()
        {
            bool vorherigeErneuerung = aktiveSpaltenErneuerung;
            aktiveSpaltenErneuerung = false;
            // Each pass clears the first row; the list gets shorter only through
            // naehrstoffEingabeNaehrstoffGeaendert, which removes a cleared row that is not last,
            // so the loop relies on that handler running when Naehrstoff is set to null.
            while (naehrstoffEingaben.Count > 1)
            {
                naehrstoffEingaben[0].Naehrstoff = null;
            }
            aktiveSpaltenErneuerung = vorherigeErneuerung;
            erneuereNaehrstoffSpalten();
        }

        /// <summary>
        /// Sizes the upper pane to the input table's height if the lower pane still gets its
        /// minimum size; otherwise it gives the upper pane all the room left above that minimum.
        /// Example: height 600, Panel2MinSize 200, table 350 gives 350; table 450 gives 400, as
        /// long as 400 is at least Panel1MinSize.
        /// </summary>
        private void scAufteilung_SizeChanged(object sender, EventArgs e)
        {
            if (tblEingabe.Size.Height <= scAufteilung.Height - scAufteilung.Panel2MinSize)
            {
                scAufteilung.SplitterDistance = tblEingabe.Size.Height;
            }
            else
            {
                // If even Panel1MinSize does not fit, the splitter is left where it is.
                if (scAufteilung.Height - scAufteilung.Panel2MinSize >= scAufteilung.Panel1MinSize)
                {
                    scAufteilung.SplitterDistance = scAufteilung.Height - scAufteilung.Panel2MinSize;
                }
            }
        }

        /// <summary>
        /// Above MAXIMALE_BREITE_EINGABE_TEIL the middle column gets a fixed width and the two side
        /// columns get the same width value of 50 each; at or below it the middle column takes 100
        /// percent and the side columns get 0.
        /// </summary>
        private void tlpEingabe_Resize(object sender, EventArgs e)
        {
            tblEingabe.SuspendLayout();
            if (tblEingabe.Width > MAXIMALE_BREITE_EINGABE_TEIL)
            {
                tblEingabe.ColumnStyles[1].SizeType = SizeType.Absolute;
                tblEingabe.ColumnStyles[0].Width = 50;
                tblEingabe.ColumnStyles[1].Width = MAXIMALE_BREITE_EINGABE_TEIL;
                tblEingabe.ColumnStyles[2].Width = 50;
            }
            else
            {
                tblEingabe.ColumnStyles[1].SizeType = SizeType.Percent;
                tblEingabe.ColumnStyles[0].Width = 0;
                tblEingabe.ColumnStyles[1].Width = 100;
                tblEingabe.ColumnStyles[2].Width = 0;
            }
            // A width change can change the table's height, so the splitter position is recomputed
            // before the layout resumes.
            scAufteilung_SizeChanged(sender, e);
            tblEingabe.ResumeLayout();
        }

        /// <summary>
        /// Linear search that returns the first entry compatible with the unit, or null if none is.
        /// Example: for a mass unit in a list of a volume value and a mass value, i stops at 1 and
        /// the mass value is returned.
        /// </summary>
        private EinheitenWert sucheEinheitenWert(IList<EinheitenWert> einheitenWerte, Einheit einheit)
        {
            int i = 0;
            while (i < einheitenWerte.Count && !einheitenWerte[i].istKompatibel(einheit))
            {
                i++;
            }

            if (i < einheitenWerte.Count)
            {
                return einheitenWerte[i];
            }

            return null;
        }
        #endregion


        #region ES bezogene Methoden
        /// <summary>
        /// Accepts a non-negative number parsed in the current culture, treats empty text as 0, and
        /// otherwise puts the last valid value back into the text box; setting Text there fires
        /// this handler again with text that parses.
        /// </summary>
        private void txbProMenge_TextChanged(object sender, EventArgs e)
        {
            double neuerWert;
            bool parsebar = Double.TryParse(txbProMenge.Text, out neuerWert);
            if (parsebar && neuerWert >= 0)
            {
                aktuellerProWert.Wert = neuerWert;
            }
            else if (txbProMenge.Text == string.Empty)
            {
                aktuellerProWert.Wert = 0;
            }
            else
            {
                txbProMenge.Text = aktuellerProWert.Wert.ToString(ZAHLENFORMAT);
            }

            // The grid's reference amount is converted into the grid's reference unit and is
            // updated only when the two units are compatible.
            if (gridAnsicht.BezugsEinheit.istKompatibel(aktuellerProWert.Einheit))
            {
                gridAnsicht.BezugsMenge = gridAnsicht.BezugsEinheit.aus(aktuellerProWert.Einheit, aktuellerProWert.Wert);
            }
        }

        /// <summary>
        /// Each kind of unit keeps its own stored amount in proWerte; switching to an incompatible
        /// unit swaps in the matching entry, while a compatible unit keeps the current amount and
        /// only replaces its unit.
        /// </summary>
        private void cmbProEinheit_SelectedValueChanged(object sender, EventArgs e)
        {
            Einheit neueEinheit = (Einheit)cmbProEinheit.SelectedItem;
            if (aktuellerProWert == null || !aktuellerProWert.istKompatibel(neueEinheit))
            {
                aktuellerProWert = sucheEinheitenWert(proWerte, neueEinheit);
            }
            aktuellerProWert.Einheit = neueEinheit;

            gridAnsicht.BezugsEinheit = (Einheit)cmbProEinheit.SelectedItem;
            gridAnsicht.BezugsMenge = aktuellerProWert.Wert;

            // Setting the text runs txbProMenge_TextChanged, which parses the value again and
            // passes it on to the grid.
            txbProMenge.Text = aktuellerProWert.Wert.ToString(ZAHLENFORMAT);
        }
        #endregion

        #region Suchraum

        /// <summary>
        /// Hides every search-space panel and shows only the one matching the selected string; a
        /// null or non-string selection leaves all of them hidden.
        /// </summary>
        private void cmbSuchraumAuswahl_SelectedValueChanged(object sender, EventArgs e)
        {
            object ausgewaehlterSuchraum = cmbSuchraumAuswahl.SelectedItem;
            // Layout is suspended so the grid is laid out once instead of after each visibility
            // change.
            tblSuchraeume.SuspendLayout();
            pnlSammlungsSuchraum.Visible = false;
            pnlHauptgruppenSuchraum.Visible = false;
            pnlUntergruppenSuchraum.Visible = false;
            pnlSpeisenplanSuchraum.Visible = false;
            pnlVerzehrprotokollSuchraum.Visible = false;
            pnlVorauswahlSuchraum.Visible = false;
            if (ausgewaehlterSuchraum != null && ausgewaehlterSuchraum is string)
            {
                switch ((string)ausgewaehlterSuchraum)
                {
                    case "Sammlungen":
                        pnlSammlungsSuchraum.Visible = true;
                        break;
                    case SUCHRAUM_HAUPTGRUPPEN:
                        pnlHauptgruppenSuchraum.Visible = true;
                        break;
                    case SUCHRAUM_UNTERGRUPPEN:
                        pnlUntergruppenSuchraum.Visible = true;
                        break;
                    case SUCHRAUM_SPEISENPLAENE:
                        pnlSpeisenplanSuchraum.Visible = true;
                        break;
                    case SUCHRAUM_VERZEHRPROTOKOLLE:
                        pnlVerzehrprotokollSuchraum.Visible = true;
                        break;
                    case SUCHRAUM_VORAUSWAHL:
                        pnlVorauswahlSuchraum.Visible = true;
                        break;
                }
            }
            tblSuchraeume.ResumeLayout();
        }

        /// <summary>
        /// Case-insensitive substring filter on the trimmed input; empty input binds the full list
        /// again, otherwise a new filtered list is bound.
        /// </summary>
        private void txbSammlung_TextChanged(object sender, EventArgs e)
        {
            string filter = txbSammlung.Text.Trim().ToLower();
            if (filter == string.Empty)
            {
                lstSammlungen.DataSource = sammlungen;
            }
            else
            {
                lstSammlungen.DataSource = Enumerable.ToList(Enumerable.Where(sammlungen, sammlung => sammlung.SammlungName.ToLower().Contains(filter)));
            }
        }

        private void txbHauptgruppe_TextChanged(object sender, EventArgs e)
        {
            string filter = txbHauptgruppe.Text.Trim().ToLower();
            if (filter == string.Empty)
            {
                lstHauptgruppen.DataSource = hauptgruppen;
            }
            else
            {
                lstHauptgruppen.DataSource = Enumerable.ToList(Enumerable.Where(hauptgruppen, hauptgruppe => hauptgruppe.LM_HgruppeName.ToLower().Contains(filter)));
            }
        }

        private void txbUntergruppenHauptgruppe_TextChanged(object sender, EventArgs e)
        {
            string filter = txbUntergruppenHauptgruppe.Text.Trim().ToLower();
            if (filter == string.Empty)
            {
                lstUntergruppenHauptgruppen.DataSource = hauptgruppen;
            }
            else
            {
                lstUntergruppenHauptgruppen.DataSource = Enumerable.ToList(Enumerable.Where(hauptgruppen, hauptgruppe => hauptgruppe.LM_HgruppeName.ToLower().Contains(filter)));
            }
        }

        /// <summary>
        /// A null subgroup list is bound as is, which leaves the list box empty until a main group
        /// is chosen.
        /// </summary>
        private void txbUntergruppe_TextChanged(object sender, EventArgs e)
        {
            string filter = txbUntergruppe.Text.Trim().ToLower();
            if (untergruppen == null || filter == string.Empty)
            {
                lstUntergruppen.DataSource = untergruppen;
            }
            else
            {
                lstUntergruppen.DataSource = Enumerable.ToList(Enumerable.Where(untergruppen, untergruppe => untergruppe.LM_UgruppeName.ToLower().Contains(filter)));
            }
        }

        private void txbSpeisenplan_TextChanged(object sender, EventArgs e)
        {
            string filter = txbSpeisenplan.Text.Trim().ToLower();
            if (filter == string.Empty)
            {
                lstSpeisenplaene.DataSource = speisenplaene;
            }
            else
            {
                lstSpeisenplaene.DataSource = Enumerable.ToList(Enumerable.Where(speisenplaene, speisenplan => speisenplan.Name.ToLower().Contains(filter)));
            }
        }

        private void txbKlient_TextChanged(object sender, EventArgs e)
        {
            string filter = txbKlient.Text.Trim().ToLower();
            if (filter == string.Empty)
            {
                lstKlienten.DataSource = klienten;
            }
            else
            {
                lstKlienten.DataSource = Enumerable.ToList(Enumerable.Where(klienten, klient => klient.VollstaendigerNameMitAnrede.ToLower().Contains(filter)));
            }
        }

        private void txbVorauswahl_TextChanged(object sender, EventArgs e)
        {
            string filter = txbVorauswahl.Text.Trim().ToLower();
            if (filter == string.Empty)
            {
                lstVorauswahl.DataSource = vorauswahlen;
            }
            else
            {
                lstVorauswahl.DataSource = Enumerable.ToList(Enumerable.Where(vorauswahlen, vorauswahl => vorauswahl.Name.ToLower().Contains(filter)));
            }
        }

        /// <summary>
        /// Loads the chosen main group's subgroups sorted by name, then re-runs the subgroup text
        /// filter so the current filter text applies to the new list.
        /// </summary>
        private void lstUntergruppenHauptgruppen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstUntergruppenHauptgruppen.SelectedItem == null)
            {
                untergruppen = null;
            }
            else
            {
                untergruppen = Enumerable.ToList(Enumerable.OrderBy(((BLS_Hauptgruppe)lstUntergruppenHauptgruppen.SelectedItem).BLS_UntergruppeMenge, untergruppe => untergruppe.LM_UgruppeName));
            }
            txbUntergruppe_TextChanged(sender, e);
        }

        /// <summary>
        /// Adds a restriction, or updates the existing one: it looks for an entry for which != is
        /// false, overwrites its Einschliessend flag and calls ResetItem so the list shows the
        /// change. A target therefore appears only once, and "minus" after "plus" turns its entry
        /// into an excluding one.
        /// </summary>
        private void zumSuchraumHinzufuegen(SuchraumEingrenzung eingrenzung)
        {
            int i = 0;
            while (i < lstSuchraum.Items.Count && (SuchraumEingrenzung)lstSuchraum.Items[i] != eingrenzung)
            {
                i++;
            }

            if (i < lstSuchraum.Items.Count)
            {
                ((SuchraumEingrenzung)lstSuchraum.Items[i]).Einschliessend = eingrenzung.Einschliessend;
                suchraum.ResetItem(i);
            }
            else
            {
                suchraum.Add(eingrenzung);
            }
        }

        /// <summary>
        /// Each selected collection is added as an including restriction; the minus button adds the
        /// same as excluding.
        /// </summary>
        private void btnSammlungPlus_Click(object sender, EventArgs e)
        {
            foreach (LM_Sammlung sammlung in lstSammlungen.SelectedItems)
            {
                zumSuchraumHinzufuegen(new SuchraumEingrenzung(sammlung, true));
            }
        }

        private void btnSammlungMinus_Click(object sender, EventArgs e)
        {
            foreach (LM_Sammlung sammlung in lstSammlungen.SelectedItems)
            {
                zumSuchraumHinzufuegen(new SuchraumEingrenzung(sammlung, false));
            }
        }

        /// <summary>
        /// Same as the collection buttons, but for the selected main groups.
        /// </summary>
        private void btnHauptgruppePlus_Click(object sender, EventArgs e)
        {
            foreach (BLS_Hauptgruppe hauptgruppe in lstHauptgruppen.SelectedItems)
            {
                zumSuchraumHinzufuegen(new SuchraumEingrenzung(hauptgruppe, true));
            }
        }

        private void btnHauptgruppeMinus_Click(object sender, EventArgs e)
        {
            foreach (BLS_Hauptgruppe hauptgruppe in lstHauptgruppen.SelectedItems)
            {
                zumSuchraumHinzufuegen(new SuchraumEingrenzung(hauptgruppe, false));
            }
        }

        #endregion
    }
}
