/*
 * Shows, edits and creates one food record held in `lebensmittel` and bound through
 * `bindingSourceLebensmittel`, reading and saving it through an Entity Framework object context.
 * `uebertragenDatensatz` loads a record with all fields locked. `anlegen_LMneu`,
 * `verwendenVorlage`, `aendernLebensmittel` and `aendernPortionsname` open the fields for a new,
 * copied, existing or portion-only edit. `speichern_Daten` then validates through the Validating
 * handlers, inserts or updates the record, writes nutrient values and locks the fields again. The
 * flags `neuerDatensatz`, `aendernDaten`, `ist_Bls` and `mCancel` decide which checks block the
 * user and what is written on save. Tab changes refresh the energy chart, variation list and usage
 * list only when their page is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// Dieses Control kapselt die Funktionalität zum Anzeigen,
    /// Bearbeiten und Anlegen von Lebensmitteln in einer Datenbank
    /// </summary>
    public partial class UC_Lebensmittelverwaltung : UC_Vorlage
    {
        /// <summary>
        /// Every query and every SaveChanges in this control go through this context.
        /// `anlegen_LMneu` and `uebertragenDatensatz` replace it with a fresh one, and the combo
        /// lists and `lebensmittel` are then re-read from the new context.
        /// </summary>
        private ALLEVIO_SQL_DatabaseEntities contextLMverwaltung;
        /// <summary>
        /// The record being shown or edited, and also the DataSource of
        /// `bindingSourceLebensmittel`. It is null until a record is loaded or created, and most
        /// public methods show a message and return when it is null.
        /// </summary>
        private BLS_LM_Inhaltstoffe lebensmittel;
        /// <summary>
        /// 0 means the record is not stored yet. `speichern_Daten` then checks for a duplicate name
        /// and adds the record to the context, and after SaveChanges it takes the generated ID. The
        /// value is also passed to the variation and usage sub-controls.
        /// </summary>
        private int lm_ID;
        /// <summary>
        /// Main group ID of the current selection, used to filter the subgroup list.
        /// </summary>
        private int hauptGruppeID;
        /// <summary>
        /// Called through DynamicInvoke with the arguments (this, aktualisierungen) after a
        /// successful save, so the target must accept those two arguments. When null, nobody is
        /// notified.
        /// </summary>
        public Delegate aktualisiereSeiteFunctionPointer;
        /// <summary>
        /// True from `anlegen_LMneu` until a successful save. While it is true, `speichern_Daten`
        /// writes nutrients, and `pruefen_Neudaten` reports new data.
        /// </summary>
        private bool neuerDatensatz;
        /// <summary>
        /// True while the user may edit the whole record. `uebertragenDatensatz` sets it from the
        /// collection roles, `verwendenVorlage` and `aendernLebensmittel` force it to true, and
        /// `aendernPortionsname` and a successful save clear it.
        /// </summary>
        private bool aendernDaten;
        /// <summary>
        /// True when the record's collection has type "B". `aendernLebensmittel` then opens only
        /// the portion unit through `aendernPortionsname`.
        /// </summary>
        private bool ist_Bls;
        /// <summary>
        /// While true, an empty name, amount, collection or portion unit does not cancel
        /// validation. `txt_name_Validating` resets it to false on every run, so this relaxation
        /// lasts only until the name field has been validated once.
        /// </summary>
        private bool mCancel;
        /// <summary>
        /// Dialog that lists a record's dependencies. `aendernLebensmittel` asks through it before
        /// unlocking the record.
        /// </summary>
        private AbhaengigkeitenDialog abhaengigkeiten;
        
        /// <summary>
        /// Anzeige für Zusatzstoffe rbOriginal auf "true" setzen
        /// </summary>
        private bool Anzeige_rbOriginal;

        /// <summary>
        /// Refresh flags handed to the callback. `aktualisierenLMsuche` adds each flag at most
        /// once, so repeated saves do not grow the list.
        /// </summary>
        private List<Aktualisieren> aktualisierungen = new List<Aktualisieren>();
        private List<int> ausgabe = new List<int>();
        /// <summary>
        /// Name of the currently selected tab page, updated on every tab change and exposed through
        /// `Registername`.
        /// </summary>
        private string registername = string.Empty;

        /// <summary>
        /// Der Konstruktor initialisiert alle im Fenster enthaltenen Controls
        /// </summary>
        public UC_Lebensmittelverwaltung()
        {
            // The context is created first because the portion unit list further down is read from
            // it.
            contextLMverwaltung = ALLEVIO_SQL_DatabaseEntities.New();

            InitializeComponent();
            // This must run after InitializeComponent, because it appends to the label texts set
            // there. A second call would append a second star.
            initPflichtfelder();

            // ToList runs the query at once, so the combo box is bound to a finished list rather
            // than to a live query.
            bindingSourcePortion.DataSource = contextLMverwaltung.GP_Einheit.Select(port => port).ToList();
            abhaengigkeiten = new AbhaengigkeitenDialog();

            // Forwards selection changes in the nutrient grid as PropertyChanged for
            // `VerteilenMoeglich` and `AusgleichenMoeglich`.
            uC_Naehrstoffverwaltung.AuswahlGeaendert += uC_Naehrstoffverwaltung_AuswahlGeaendert;
        }

        //<summary>
        // kennzeichnet LM-Eigenschaften 
        //
        // Name
        // Hauptgruppe
        // Untergruppe
        // Verzehrsmenge/ Portionsmenge
        // Portionsbezeichnung
        // Sammlung
        //</summary>
        private void initPflichtfelder()
        {
            // Appends " *" to the labels of the six fields that have a blocking Validating
            // handler; for example "Name" becomes "Name *".
            lbl_Name.Text += " *";
            lbl_Hauptgruppe.Text += " *";
            lbl_Untergruppe.Text += " *";
            lb_sammlung.Text += " *";
            lbl_Portion.Text += " *";
            lb_portEinheit.Text += " *";
        }

        /// <summary>
        /// Besagt, ob es eine Sammlung gibt, die vom Benutzer geändert werden kann.
        /// </summary>
        /// <returns>true, falls es eine solche Sammlung gibt.</returns>
        public bool pruefeSammlung()
        {
            bool ergebnis = false;
            // Asks for collections of type "L" for the current user. The result is true as soon as
            // at least one collection is returned.
            var sammlungen = Queries.sucheSammlungen(contextLMverwaltung,
                                    SystemVariablen.Benutzer_ID, "L");

            if (sammlungen.Count() != 0)
            {
                ergebnis = true;
            }
            return ergebnis;
        }

        /// <summary>
        /// The body is empty, so refresh flags sent to this control have no effect.
        /// </summary>
        public override void aktualisiereAnzeige(Control sender, List<Aktualisieren> flags)
        {
        }
        //</summary>
        // entsprechene Felder wird ausgelegt 
        // wenn neue Lebnesmittel angelegt werden 
        // sucht nach Sammlung des Benutzers
        // öffnet werden die gesperrten Felder
        // Name, Name_engl, Hauptgruppe, Untergruppe, Sammlungs, Menge, Porteinheit, bemmerkung 
        // Speicherung der neuen Lebensmittel als BLS_LM_Inhaltstoffe wird den Lebnsmittelobjekt übergeben
        // <summary>
        public void anlegen_LMneu()
        {
            // A fresh context drops any pending changes from a previously loaded record before the
            // new record is built.
            contextLMverwaltung = ALLEVIO_SQL_DatabaseEntities.New();

            // With mCancel true, the user can move through the still empty required fields without
            // being stopped by their checks.
            mCancel = true;
            neuerDatensatz = true;
            lbl_Ueberschrift.Text = "Lebensmittel - (neues Lebensmittel anlegen)";

            cb_Hauptgruppe.ResetText();
            cb_Untergruppe.ResetText();
            txt_name.ReadOnly = false;
            txt_nameEngl.ReadOnly = false;
            cb_Hauptgruppe.Enabled = true;
            cb_Untergruppe.Enabled = true;
            cb_sammlg.Enabled = true;
            txt_menge.Enabled = true;
            cb_Porteinheit.Enabled = true;
            txt_bemerkung.ReadOnly = false;

            // Selects the overview page first, so the removal below never removes the selected
            // page.
            tabControl1.SelectedIndex = 0;
            uC_Energiekreis.diagrammloeschen();
            errorProviderLebensmittel.Clear();

            // The new entity starts with ID 0 and an empty key. Binding it fires
            // DataSourceChanged, which hands it to the nutrient control.
            lebensmittel = new BLS_LM_Inhaltstoffe();

            lebensmittel.LM_ID = 0;
            lm_ID = 0;
            lebensmittel.LM_Sammlung_ID = 0;
            lebensmittel.LM_Ugruppe_ID = 0;
            lebensmittel.LM_Schluessel = string.Empty;
            bindingSourceLebensmittel.DataSource = lebensmittel;

            // The variation and usage pages need a stored LM_ID. `speichern_Daten` and
            // `uebertragenDatensatz` add them again.
            tabControl1.TabPages.Remove(tabPageZusatzstoffe);
            tabControl1.TabPages.Remove(tabPageVerwendetVon);

            try
            {
                // Clears all combo selections and reloads the lists, then copies the selected
                // collection and unit into the entity. With no selection, SelectedValue is null
                // and Convert.ToInt32 yields 0. Any exception is only reported.
                initialisierenComboBoxen(false);
                lebensmittel.LM_Sammlung_ID = Convert.ToInt32(cb_sammlg.SelectedValue);
                lebensmittel.GP_Einheit_ID = Convert.ToInt32(cb_Porteinheit.SelectedValue);
            }
            catch
            {
                BrivoFen.TelrobexLogger.showMessage("Ungültige Daten beim Füllen des Datensatzes");
            }
            // A new record is editable in both sub-controls.
            uC_Naehrstoffverwaltung.Schreibgeschuetzt = false;
            uC_Override_Zusatzstoffe.ReadOnlyExtern = false;
        }
        //</summary>
        // neue Variation wird hier gesetzt 
        // <summary>
        public void neue_Variation()
        {
            // Passes the request on to the variation control.
            uC_Override_Zusatzstoffe.neue_Variation();
        }
        //<summary>
        // leert aktuelle ausgewälte LM
        // wenn die Portion nicht schon ausgewählt ist wird hier manuell wieder auf "" gesetzt
        // <summary>
        public void vorbereitenFelder(bool cancel)
        {
            // The caller decides whether empty required fields are tolerated while the form is
            // blank.
            mCancel = cancel;

            lbl_Ueberschrift.Text = "Lebensmittel";
            txt_schluessel.Clear();
            txt_name.Clear();
            txt_nameEngl.Clear();
            cb_Hauptgruppe.ResetText();
            cb_Untergruppe.ResetText();
            cb_sammlg.ResetText();
            txt_menge.Clear();
            cb_Porteinheit.ResetText();
            errorProviderLebensmittel.Clear();

            txt_name.ReadOnly = true;
            txt_nameEngl.ReadOnly = true;
            cb_Hauptgruppe.Enabled = false;
            cb_Untergruppe.Enabled = false;
            cb_sammlg.Enabled = false;
            txt_menge.Enabled = false;
            cb_Porteinheit.Enabled = false;
            txt_bemerkung.ReadOnly = true;

            // Reloads the group and collection lists without restoring any previous selection, and
            // leaves the subgroup list empty.
            initialisierenComboBoxen(false);
            ist_Bls = false;

            // After the list is reloaded, the next two lines clear the selection, so the combo
            // shows nothing instead of the first unit.
            bindingSourcePortion.DataSource = contextLMverwaltung.GP_Einheit.Select(port => port).ToList();

            cb_Porteinheit.SelectedItem = null;
            cb_Porteinheit.Text = string.Empty;
        }
        /// <summary>
        /// Leert das Sammlungscombobox, und setzt dessen Items auf die zurück, 
        /// die der Benutzer bearbeiten darf.
        /// </summary>
        /// <param name="vorherigeWerteNutzen">Falls <c>true</c>, werden die vorher ausgewählten
        /// Items erneut ausgewählt, falls sie noch existieren.</param>
        private void initialisierenComboBoxen(bool vorherigeWerteNutzen = false)
        {
            // The current selections are saved first, because replacing the data sources below
            // resets them.
            var altesSammlungsitem = cb_sammlg.SelectedItem;
            var altesHauptgruppenItem = cb_Hauptgruppe.SelectedItem;
            var altesUntergruppeItem = cb_Untergruppe.SelectedItem;

            // Only main groups that have at least one subgroup are offered.
            var hgruppen = contextLMverwaltung.BLS_HauptgruppeMenge.Where(k => k.BLS_UntergruppeMenge.Count > 0);

            if (hgruppen == null)
            {
                MessageBox.Show("Keine Einträge in der Hauptgruppe vorhanden");
                return;
            }
            // ToList runs the main group query here.
            bindingSourceHauptgruppe.DataSource = hgruppen.ToList();
            cb_Hauptgruppe.SelectedItem = null;
            cb_Hauptgruppe.Text = string.Empty;

            // The subgroup list stays empty until a main group is selected;
            // `cb_Hauptgruppe_SelectedIndexChanged` fills it.
            bindingSourceUntergruppe.DataSource = null;

            var sammlungen = Queries.sucheSammlungen(contextLMverwaltung,
                                    SystemVariablen.Benutzer_ID, "L");
            if (sammlungen == null)
            {
                MessageBox.Show("Keine Einträge in der Sammlungs-DB vorhanden");
                return;
            }
            // The combo list comes from `getBearbeitbareSammlungen`, which is narrower and sorted
            // by name.
            bindingSourceSammlung.DataSource = getBearbeitbareSammlungen();

            cb_sammlg.SelectedItem = null;

            // An old item is selected again only when asked for and when it is still found in the
            // new list, compared with the list's own Contains.
            if (vorherigeWerteNutzen &&
                altesSammlungsitem != null && cb_sammlg.Items.Contains(altesSammlungsitem))
            {
                cb_sammlg.SelectedItem = altesSammlungsitem;
            }

            if (vorherigeWerteNutzen &&
                altesHauptgruppenItem != null && cb_Hauptgruppe.Items.Contains(altesHauptgruppenItem))
            {
                // Selecting the main group fires SelectedIndexChanged, which refills the subgroup
                // list. Only because of this can the old subgroup be found in the next check.
                cb_Hauptgruppe.SelectedItem = altesHauptgruppenItem;
            }

            if (vorherigeWerteNutzen &&
                altesUntergruppeItem != null && cb_Untergruppe.Items.Contains(altesUntergruppeItem))
            {
                cb_Untergruppe.SelectedItem = altesUntergruppeItem;
            }
        }
        /// <summary>
        /// Es wird der Datensatz aus der Datenbank ausgelesen und in den Feldern dargestellt.
        /// </summary>
        /// <param name="lmID">Datensatz-Id zum Lebensmittel</param>
        //</summary>
        // alle Felder wird vorbereitet 
        // context wird neu gefüllt 
        // die erste tabpage wird aktiviert
        // <summary>
        public void uebertragenDatensatz(int lmID)
        {
            // Each load starts from a fresh context, so values are read from the database and not
            // from entities cached earlier.
            contextLMverwaltung = ALLEVIO_SQL_DatabaseEntities.New();

            tabControl1.Enabled = true;
            lb_funktion.Text = string.Empty;
            aendernDaten = false;
            neuerDatensatz = false;
            errorProviderLebensmittel.Clear();
            Anzeige_rbOriginal = true;

            // ID 0 never names a stored record. The method shows a message and stops, leaving the
            // fields as they were.
            if (lmID == 0)
            {
                MessageBox.Show("Datensatz konnte nicht übertragen werden");
                return;
            }

            lm_ID = lmID;

            // Everything is locked after loading. Editing needs a call to `aendernLebensmittel`.
            txt_name.ReadOnly = true;
            txt_nameEngl.ReadOnly = true;
            cb_Hauptgruppe.Enabled = false;
            cb_Untergruppe.Enabled = false;
            cb_sammlg.Enabled = false;
            txt_menge.Enabled = false;
            cb_Porteinheit.Enabled = false;
            txt_bemerkung.ReadOnly = true;

            tabControl1.SelectedIndex = 0;

            // Lebensmittelobjekt wird aus DB ausgelesen
            lebensmittel = contextLMverwaltung.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>()
                                .Where(ds => ds.LM_ID == this.lm_ID).FirstOrDefault();

            // The query above uses FirstOrDefault, so an unknown ID gives null. The method then
            // stops after the message.
            if (lebensmittel == null)
            {
                MessageBox.Show("Das Lebensmittel existiert nicht");
                return;
            }

            // This assignment fires DataSourceChanged, which passes the record to the nutrient
            // control and reads its values.
            bindingSourceLebensmittel.DataSource = lebensmittel;

            // Editing is allowed only when the current user holds the owner or contributor role in
            // the record's collection.
            aendernDaten = lebensmittel.LM_Sammlung.Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen.Any(
                brbs => brbs.Benutzer_ID == SystemVariablen.Benutzer_ID && (brbs.Rollen_ID == TelrobexConstants.BESITZER_ROLLE || brbs.Rollen_ID == TelrobexConstants.MITWIRKEN_ROLLE));

            ist_Bls = lebensmittel.LM_Sammlung.Typ == "B";
            // On top of the role check, the collection must be neither type "B" nor locked. For
            // example, the owner of a locked "L" collection still gets false.
            aendernDaten = aendernDaten && (!ist_Bls && !lebensmittel.LM_Sammlung.Gesperrt);

            // When editing is allowed, only editable collections are offered. If the record's
            // collection is missing from that list, SelectedValue stays null and the first entry
            // is taken.
            if (aendernDaten)
            {
                lbl_Ueberschrift.Text = "Lebensmittel - " + lebensmittel.LM_Name;
                bindingSourceSammlung.DataSource = getBearbeitbareSammlungen();
                cb_sammlg.SelectedValue = lebensmittel.LM_Sammlung_ID;
                if (cb_sammlg.SelectedValue == null)
                {
                    cb_sammlg.SelectedIndex = 0;
                }
            }
            else
            {
                // Read-only view: all "B" and "L" collections are listed, so the record's own
                // collection can always be shown.
                List<LM_Sammlung> sammlungen = contextLMverwaltung.LM_Sammlung.Where(l => l.Typ == "B" || l.Typ == "L").ToList();
                bindingSourceSammlung.DataSource = sammlungen;
                cb_sammlg.SelectedValue = lebensmittel.LM_Sammlung_ID;
                lbl_Ueberschrift.Text = "Lebensmittel - " + lebensmittel.LM_Name + " (schreibgeschützt)";
            }

            bindingSourcePortion.DataSource = contextLMverwaltung.GP_Einheit.Select(port => port);
            cb_Porteinheit.SelectedValue = lebensmittel.GP_Einheit_ID;

            var hgruppen = contextLMverwaltung.BLS_HauptgruppeMenge.Where(k => k.BLS_UntergruppeMenge.Count > 0);

            bindingSourceHauptgruppe.DataSource = hgruppen.ToList();

            // The main group is derived from the record's subgroup. If no subgroup matches, the
            // default value converts to 0 and no main group is selected.
            var ugruppen = contextLMverwaltung.BLS_UntergruppeMenge.Where(h => h.LM_Ugruppe_ID == lebensmittel.LM_Ugruppe_ID).Select(h => h.LM_Hgruppe_ID).FirstOrDefault();
            hauptGruppeID = Convert.ToInt32(ugruppen);

            // Setting the value fires SelectedIndexChanged, which already loads the subgroups. The
            // two lines after it load the same list again for the same ID before the subgroup is
            // selected.
            cb_Hauptgruppe.SelectedValue = hauptGruppeID;

            var untergruppe = contextLMverwaltung.BLS_UntergruppeMenge.Where(ug => ug.LM_Hgruppe_ID == hauptGruppeID);
            bindingSourceUntergruppe.DataSource = untergruppe.ToList();

            cb_Untergruppe.SelectedValue = lebensmittel.LM_Ugruppe_ID;

            // The pages removed for new or copied records are added again; they are appended at
            // the end of the tab list.
            if (!tabControl1.TabPages.Contains(tabPageZusatzstoffe))
                tabControl1.TabPages.Add(tabPageZusatzstoffe);

            if (!tabControl1.TabPages.Contains(tabPageVerwendetVon))
                tabControl1.TabPages.Add(tabPageVerwendetVon);

            // The variations and nutrients stay read-only until `aendernLebensmittel` or
            // `aendernPortionsname` opens them.
            uC_Override_Zusatzstoffe.ReadOnlyExtern = true;

            // Nährstoffe
            uC_Naehrstoffverwaltung.leseWerteAusLebensmittel();
            // Set after reading the values, so the nutrient control shows the loaded record
            // locked.
            uC_Naehrstoffverwaltung.Schreibgeschuetzt = true;
        }
        //</summary>
        // verwendet vorlage aus DB 
        // Lm_schluessel wird leer
        // <summary>
        public void verwendenVorlage()
        {
            // The fields are opened before the null check, so they also stay open when no record
            // is loaded.
            lbl_Ueberschrift.Text = "Lebensmittel - (neues Lebensmittel aus Vorlage)";
            aendernDaten = true;
            ist_Bls = false;
            neuerDatensatz = false;
            txt_name.ReadOnly = false;
            txt_nameEngl.ReadOnly = false;
            cb_Hauptgruppe.Enabled = true;
            cb_Untergruppe.Enabled = true;
            cb_sammlg.Enabled = true;
            txt_menge.Enabled = true;
            cb_Porteinheit.Enabled = true;
            txt_bemerkung.ReadOnly = false;

            if (lebensmittel == null)
            {
                MessageBox.Show("kein Lebensmittel vorhanden zum Kopieren");
                return;
            }

            // The copy gets its EntityKey cleared and lm_ID becomes 0. `speichern_Daten` therefore
            // checks the name and inserts the copy as a new row instead of updating the template.
            // Because aendernDaten is true, nutrient values are still written on save.
            BLS_LM_Inhaltstoffe lebensmittelvorlage = lebensmittel.Clone();
            lebensmittelvorlage.EntityKey = null;

            lebensmittel = lebensmittelvorlage;

            // The key is emptied; after insertion, `speichern_Daten` builds it again from
            // LM_Vollschluessel.
            lebensmittel.LM_Schluessel = string.Empty;

            lm_ID = 0;

            lebensmittel.LM_Schluessel = string.Empty;
            txt_schluessel.Text = string.Empty;
            bindingSourceLebensmittel.DataSource = lebensmittel;

            // Only editable collections are offered; if the template's collection is not among
            // them, the first one is selected.
            bindingSourceSammlung.DataSource = getBearbeitbareSammlungen();
            cb_sammlg.SelectedValue = lebensmittel.LM_Sammlung_ID;
            if (cb_sammlg.SelectedValue == null)
            {
                cb_sammlg.SelectedIndex = 0;
            }

            cb_Porteinheit.SelectedValue = lebensmittel.GP_Einheit_ID;

            var hgruppen = contextLMverwaltung.BLS_HauptgruppeMenge.Where(k => k.BLS_UntergruppeMenge.Count > 0);

            bindingSourceHauptgruppe.DataSource = hgruppen.ToList();

            var ugruppen = contextLMverwaltung.BLS_UntergruppeMenge.Where(h => h.LM_Ugruppe_ID == lebensmittel.LM_Ugruppe_ID).Select(h => h.LM_Hgruppe_ID).FirstOrDefault();
            hauptGruppeID = Convert.ToInt32(ugruppen);

            cb_Hauptgruppe.SelectedValue = hauptGruppeID;

            var untergruppe = contextLMverwaltung.BLS_UntergruppeMenge.Where(ug => ug.LM_Hgruppe_ID == hauptGruppeID);
            bindingSourceUntergruppe.DataSource = untergruppe.ToList();
            cb_Untergruppe.SelectedValue = lebensmittel.LM_Ugruppe_ID;

            // InhaltstoffBindingSource is also bound, so its EndEdit in `vorbereiten_Daten`
            // applies to the copy.
            InhaltstoffBindingSource.DataSource = lebensmittel;

            uC_Naehrstoffverwaltung.Schreibgeschuetzt = false;
            uC_Override_Zusatzstoffe.ReadOnlyExtern = false;

            // As with a new record, the pages that need a stored ID are hidden, and the usage list
            // is reset to ID 0.
            tabControl1.TabPages.Remove(tabPageZusatzstoffe);
            tabControl1.TabPages.Remove(tabPageVerwendetVon);

            uC_VerwendetVon.DatenErneuern(0);
        }
        public bool aendernLebensmittel()
        {
            // Records of type "B" are never fully unlocked; only the portion unit is opened, and
            // the method reports success.
            if (ist_Bls)
            {
                aendernPortionsname();
                return true;
            }
            if (lebensmittel == null)
            {
                MessageBox.Show("Kein Lebensmittel vorhanden");
                return false;
            }
            // Shows the dependencies of the record. Only a No answer leaves the record locked and
            // returns false; any other result goes on to unlock it.
            DialogResult result = abhaengigkeiten.fuerLebensmittel(lebensmittel.LM_ID, "Von diesem Lebensmittel gibt es folgende Abhängigkeiten:", 
                                                            "Das Bearbeiten dieses Lebensmittels hat Auswirkungen auf alle Abhängigkeiten!\n\n"
                                                            + "Sie können auch eine Kopie dieses Lebensmittels über die Schaltfläche \"Kopie als Vorlage\" anlegen"
                                                            + " und die Kopie dann bearbeiten.\n\n" + "Soll das Lebensmittel dennoch zum Bearbeiten freigegeben werden?");
            if (result == DialogResult.No)
            {
                return false;
            }
            uC_Naehrstoffverwaltung.Schreibgeschuetzt = false;
            uC_Override_Zusatzstoffe.ReadOnlyExtern = false;

            aendernDaten = true;
            neuerDatensatz = false;
            // Taken from the record, so the next save updates the existing row instead of
            // inserting a new one.
            lm_ID = lebensmittel.LM_ID;
            txt_name.ReadOnly = false;
            txt_nameEngl.ReadOnly = false;
            cb_Hauptgruppe.Enabled = true;
            cb_Untergruppe.Enabled = true;
            cb_sammlg.Enabled = true;
            txt_menge.Enabled = true;
            cb_Porteinheit.Enabled = true;
            txt_bemerkung.ReadOnly = false;

            lbl_Ueberschrift.Text = "Lebensmittel - " + lebensmittel.LM_Name + " (bearbeiten)";

            bindingSourceSammlung.DataSource = getBearbeitbareSammlungen();
            // The collection combo is set before the portion unit; if the record's collection is
            // not editable, the first editable one is shown instead.
            cb_sammlg.SelectedValue = lebensmittel.LM_Sammlung_ID;
            if (cb_sammlg.SelectedValue == null)
            {
                cb_sammlg.SelectedIndex = 0;
            }

            cb_sammlg.SelectedValue = lebensmittel.LM_Sammlung_ID;

            cb_Porteinheit.SelectedValue = lebensmittel.GP_Einheit_ID;

            // Nährstoffe
            uC_Naehrstoffverwaltung.Schreibgeschuetzt = false;
            uC_Override_Zusatzstoffe.ReadOnlyExtern = false;

            return true;
        }

        // <summary>
        // nachträgliche Änderungen der Portion, z.B bei BLS_Lebensmittel
        // </summary>
        private void aendernPortionsname()
        {
            // Portion-only mode: everything except the unit combo is locked. Because aendernDaten
            // is false, `speichern_Daten` skips writing nutrients.
            aendernDaten = false;
            neuerDatensatz = false;
            txt_name.ReadOnly = true;
            txt_nameEngl.ReadOnly = true;
            cb_Hauptgruppe.Enabled = false;
            cb_Untergruppe.Enabled = false;
            cb_sammlg.Enabled = false;
            txt_menge.Enabled = false;
            cb_Porteinheit.Enabled = true;
            txt_bemerkung.ReadOnly = true;

            if (lebensmittel == null)
            {
                MessageBox.Show("Es ist kein Lebensmittel vorhanden");
                return;
            }

            lbl_Ueberschrift.Text = "Lebensmittel - " + lebensmittel.LM_Name + " (Portion/Variation ändern)";

            // The current unit selection is copied into the record at once; later changes arrive
            // through `cb_Porteinheit_Validated`.
            lebensmittel.GP_Einheit_ID = Convert.ToInt32(cb_Porteinheit.SelectedValue);

            // The variation control becomes writable in this mode as well.
            uC_Override_Zusatzstoffe.ReadOnlyExtern = false;
        }
        //</summary>
        // speichern Zusatzstoffe obwohl welche LM abgelehnt wird
        // Speicherung von Bindingsource zugeordnet
        // wenn alles richtig formatiert ist ; dann kann die DB gefüllt werden 
        // </summary>
        public override bool vorbereiten_Daten()
        {
            // EndEdit pushes pending field edits into the entity before the checks run.
            bindingSourceLebensmittel.EndEdit();
            InhaltstoffBindingSource.EndEdit();

            // Zusatzstoffe
            speichern_Zusatzstoffe(); // auch speichern wenn LM abgelehnt wird

            // ValidateChildren runs every Validating handler and returns false if any of them sets
            // Cancel. The variations above are saved before that result is known.
            return this.ValidateChildren();
        }
        //</summary>
        // prüft, ob alle Eingabefelder leer bzw. auf Standardwerten sind
        // </summary>
        public override bool vorbereitenDaten_leer()
        {
            bindingSourceLebensmittel.EndEdit();
            InhaltstoffBindingSource.EndEdit();

            // True only when every field still has exactly its default text. For example, typing
            // only a name makes the result false, and so does an amount of "0,0".
            if(txt_name.Text == "" && txt_nameEngl.Text == "" && cb_sammlg.Text == "" && cb_Hauptgruppe.Text == "" && cb_Untergruppe.Text == ""
                && txt_menge.Text == "0" && cb_Porteinheit.Text == "Portion" && txt_bemerkung.Text == "")
            {
                return true;
            }
            return false;
        }
        //</summary>
        // prüft ob das Lebensmittel existiert und ob es neu ist oder geänderte Nährstoffe hat ; sodass 
        // neuerDatensatz ist dann bedingt wahr
        // <summary>
        public override bool pruefen_Neudaten()
        {
            // True when a record exists and it is new, not yet stored (ID 0), or has changed
            // nutrients; a null record gives false.
            bool neuDS = false;
            if (lebensmittel != null)
            {
                if (neuerDatensatz || lm_ID == 0 || uC_Naehrstoffverwaltung.Geandert)
                {
                    neuDS = true;
                }
            }
            return neuDS;
        }
        public override bool speichern_Daten()
        {
            // This status text is cleared only in `uebertragenDatensatz`.
            lb_funktion.Text = "*** Speichern ***";

            if (lebensmittel == null)
            {
                MessageBox.Show("Kein Lebensmittel vorhanden");
                return false;
            }

            bindingSourceLebensmittel.EndEdit();
            // Saves the variations and runs all field checks. If any check fails, the method
            // returns false and the food itself is not written.
            if (!vorbereiten_Daten())
            {
                return false;
            }

            // Only records that are not stored yet get the exact-name duplicate check and are then
            // added to the context.
            if (lm_ID == 0)
            {
                if (istDoppelname())
                {
                    MessageBox.Show("Der Name für die Kopie existiert bereits, bitte einen anderen vergeben!");
                    return false;
                }
                contextLMverwaltung.BLS_LebensmittelMenge.AddObject(lebensmittel);
            }

            try
            {
                // hierbei wird die LMID in neuem LM-Datensatz generiert
                contextLMverwaltung.SaveChanges();
                // SaveChanges has now given the inserted row its ID.
                lm_ID = lebensmittel.LM_ID;

                // Generieren vom LM_Schlüssel nachdem die ID generiert wurde

                if (lebensmittel.LM_Schluessel != lebensmittel.LM_Vollschluessel.Substring(lebensmittel.LM_Vollschluessel.IndexOf('-') + 1))
                {
                    // The key becomes the part of LM_Vollschluessel after its first '-'; for
                    // example, "AB-0042" gives "0042". With no '-', IndexOf gives -1, so the whole
                    // text is used. The extra SaveChanges runs only when the key changed.
                    lebensmittel.LM_Schluessel = lebensmittel.LM_Vollschluessel.Substring(lebensmittel.LM_Vollschluessel.IndexOf('-') + 1);
                    contextLMverwaltung.SaveChanges();
                }

                // Speichern Sonstige Zusatzstoffe
                if ((!Ist_Bls && aendernDaten) || neuerDatensatz == true)
                {
                    try
                    {
                        // Looks up one predefined, non-user-defined allergen additive by its code.
                        // If it is not found, the value is null and no additive is linked below.
                        Zusatzstoffe zusatzstoff = contextLMverwaltung.Zusatzstoffe
                            .Where(z => z.Kennziffer == 7 && z.Ist_Allergen == true && z.Ist_Benutzerdefiniert == false)
                            .FirstOrDefault();

                        // The nutrient grid values are written into the entity first, so the KDL
                        // check and the recalculation use what the user entered.
                        uC_Naehrstoffverwaltung.schreibeWerteInLebensmittel();
                        try
                        {
                            // When KDL is at least 1, the additive is linked once. The Contains
                            // check keeps a second save from adding it again.
                            if (lebensmittel.KDL >= 1 && zusatzstoff != null && !lebensmittel.Zusatzstoffe.Contains(zusatzstoff))
                            {
                                lebensmittel.Zusatzstoffe.Add(zusatzstoff);
                            }

                            // An InvalidOperationException from the recalculation shows a warning,
                            // discards the context changes and fails the save. Any other exception
                            // is caught by the outer handler, which only reports it, and the save
                            // goes on.
                            lebensmittel.berechneNeuRekursiv();
                        }
                        catch (InvalidOperationException e)
                        {
                            BrivoFen.TelrobexLogger.showMessage(e.Message, "Abhängigkeiten auflösen", MessageBoxButtons.OK, MessageBoxIcon.Warning, e);
                            contextLMverwaltung.RejectChanges();
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        BrivoFen.TelrobexLogger.showMessage("Hinweis: " + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ex);
                    }
                }
                if (txt_name.Text != string.Empty)
                {
                    lbl_Ueberschrift.Text = "Lebensmittel - " + txt_name.Text;
                    if (!aendernDaten)
                    {
                        lbl_Ueberschrift.Text += " (schreibgeschützt)";
                    }
                }

                // This third SaveChanges stores the nutrient values, the recalculation results and
                // the additive link.
                contextLMverwaltung.SaveChanges();

                // The variation page is refreshed with the ID that is now stored.
                uC_Override_Zusatzstoffe.zeigeDaten(lm_ID, Anzeige_rbOriginal, contextLMverwaltung, txt_name.Text);

                txt_name.ReadOnly = true;
                txt_nameEngl.ReadOnly = true;
                cb_Hauptgruppe.Enabled = false;
                cb_Untergruppe.Enabled = false;
                cb_sammlg.Enabled = false;
                txt_menge.Enabled = false;
                cb_Porteinheit.Enabled = false;
                txt_bemerkung.ReadOnly = true;

                // Tells the registered callback that the food search lists need refreshing.
                aktualisierenLMsuche();

                if (!tabControl1.TabPages.Contains(tabPageZusatzstoffe))
                    tabControl1.TabPages.Add(tabPageZusatzstoffe);

                if (!tabControl1.TabPages.Contains(tabPageVerwendetVon))
                    tabControl1.TabPages.Add(tabPageVerwendetVon);
            }
            catch (Exception ef)
            {
                // On any failure the fields stay open and the flags stay as they were, so the user
                // can correct the input and save again.
                BrivoFen.TelrobexLogger.showMessage("Fehler:" + ef.Message, "Lebensmittel konnte nicht gespeichert werden.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ef);
                return false;
            }
            // The flags are cleared and the sub-controls locked only after a successful save.
            aendernDaten = false;
            neuerDatensatz = false;
            uC_Naehrstoffverwaltung.Schreibgeschuetzt = true;
            uC_Override_Zusatzstoffe.ReadOnlyExtern = true;

            return true;
        }
        //</summary>
        // Getter vom Lm_ID
        // <summary>
        public int gibVergleichsID()
        {
            // Read from the entity, so an unsaved record gives 0. When `lebensmittel` is null,
            // this throws.
            return lebensmittel.LM_ID;
        }

        /// <summary>
        /// Speichert die Zusatzstoffdaten
        /// </summary>
        public void speichern_Zusatzstoffe()
        {
            // `vorbereiten_Daten` calls this before the food is inserted, so for a record that is
            // not stored yet, lm_ID is still 0 here.
            uC_Override_Zusatzstoffe.speichern_Daten(lm_ID);
            // The variation control is locked again after saving.
            uC_Override_Zusatzstoffe.ReadOnlyExtern = true;
        }
        //</summary>
        // Sammlungen vom Typ "L", die nicht gesperrt sind und in denen der Benutzer die Rolle 2 oder 3 hat
        // Rückgabewert als Liste, die belegt wird durch den Aufruf dieser Funktion
        //
        // <summary>
        private List<LM_Sammlung> getBearbeitbareSammlungen()
        {
            int benutzer_Id = SystemVariablen.Benutzer_ID;

            // Keeps collections of type "L" that are not locked and in which the user has the
            // owner or contributor role. Distinct lists a collection only once when the user holds
            // both roles in it.
            var sammlungsRollen = contextLMverwaltung.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen>()
                .Where(
                    brbs => brbs.Benutzer_ID == benutzer_Id &&
                        (brbs.Rollen_ID == TelrobexConstants.BESITZER_ROLLE || brbs.Rollen_ID == TelrobexConstants.MITWIRKEN_ROLLE) &&
                    brbs.LM_Sammlung.Typ == "L" &&
                    !brbs.LM_Sammlung.Gesperrt
                    ).Select(brbs => brbs.LM_Sammlung).Distinct();

            // Sorted by name for the combo box.
            return sammlungsRollen.OrderBy(brbs => brbs.SammlungName).ToList();
        }
        //</summary>
        // aktuelle Auswahl in den Groupboxen SelectedValue
        // 
        // <summary>
        private void cb_Hauptgruppe_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A null SelectedValue converts to 0, which gives an empty subgroup list.
                hauptGruppeID = Convert.ToInt32(cb_Hauptgruppe.SelectedValue);
                cb_Hauptgruppe.SelectedValue = hauptGruppeID;

                var untergruppe = contextLMverwaltung.BLS_UntergruppeMenge.Where(ug => ug.LM_Hgruppe_ID == hauptGruppeID);

                // Replacing the list resets the subgroup selection, so a new main group always
                // needs a new subgroup.
                bindingSourceUntergruppe.DataSource = untergruppe.ToList();
            }
            catch (Exception ef)
            {
                BrivoFen.TelrobexLogger.showMessage("Fehler nach Änderung Hauptgruppe: " + ef.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop, ef);
            }

        }
        /// <summary>
        /// gibt nur Zahl ein
        /// </summary>
        /// <param name="sender">Haupt-UI Steuerelement Lebensmittelverwaltung</param>
        /// <param name="e"></param>
        //</summary>
        // überprpürt menge.Text ist Zahl, wenn nicht , gibt errorProvider "Die eingabe besitzt ein falsches Format"
        //
        // <summary>
        private void txt_menge_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Empty text and the exact text "0" both go to the else branch. Other text must parse
            // as a double in the current culture and must not be negative; "-3" is rejected, while
            // "0,0" parses to 0 and passes.
            if (txt_menge.Text != string.Empty && txt_menge.Text != "0")
            {
                double wert = 0;
                if (double.TryParse(txt_menge.Text, out wert) && wert >= 0)
                {
                    errorProviderLebensmittel.SetError(txt_menge, null);
                }
                else
                {
                    errorProviderLebensmittel.SetError(txt_menge, "Die Eingabe besitzt ein falsches Format");
                    e.Cancel = true;
                }
            }
            else
            {
                // An empty or zero amount blocks only while mCancel is false.
                if (!mCancel)
                {
                    errorProviderLebensmittel.SetError(txt_menge, "Die Mengenangabe darf nicht leer oder 0 sein.");
                    e.Cancel = true;
                }
            }
        }
        private bool istDoppelname()
        {
            // Compares the name exactly against every food in every collection. Count runs as a
            // database query.
            var query = contextLMverwaltung.BLS_LebensmittelMenge
                .Where(b => b.LM_Name == txt_name.Text);
            if (query.Count() == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender">Die Textbox, die den Wert zurückgibt.</param>
        /// <param name="e"></param>
        //</summary>
        // Überprüft ob txtbox nicht leer ist 
        // wenn leer , wird einen Fehlerprovider gesetzt
        // <summary>
        private void txt_name_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control temp = (Control)sender;
            if (temp.Text != string.Empty)
            {
                errorProviderLebensmittel.SetError(temp, null);
            }
            else
            {
                // While mCancel is true, an empty name only clears the error mark.
                if (!mCancel)
                {
                    errorProviderLebensmittel.SetError(temp, "Der Name des Lebensmittels darf nicht leer gelassen werden.");
                    MessageBox.Show("Der Name des Lebensmittels darf nicht leer gelassen werden.");
                    e.Cancel = true;
                }
                else
                {
                    errorProviderLebensmittel.SetError(temp, null);
                }
            }
            // This reset makes every later validation strict again, including that of the other
            // fields.
            mCancel = false;
        }
        private void cb_Hauptgruppe_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control temp = (Control)sender;

            // Needs both text and a selected item. Unlike the collection and unit checks, this one
            // has no mCancel exception.
            if (temp.Text != string.Empty && cb_Hauptgruppe.SelectedIndex != -1)
            {
                errorProviderLebensmittel.SetError(temp, null);
            }
            else
            {
                errorProviderLebensmittel.SetError(temp, "Es muss eine Hauptgruppe ausgewählt werden.");
                MessageBox.Show("Es muss eine Hauptgruppe ausgewählt werden.");
                e.Cancel = true;
            }
        }
        //</summary>
        // setzt Errorprovider, wenn bei gewählter Hauptgruppe keine Untergruppe gewählt ist
        // ohne Fehler dann gesetzt auf "null"
        // <summary>
        private void cb_Untergruppe_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control temp = (Control)sender;

            // Passes when no main group is selected, because the main group check reports that
            // case. Otherwise a subgroup must be selected.
            if (cb_Hauptgruppe.SelectedIndex == -1 ||
                    (temp.Text != string.Empty && cb_Untergruppe.SelectedIndex != -1))
            {
                errorProviderLebensmittel.SetError(temp, null);
            }
            else
            {
                errorProviderLebensmittel.SetError(temp, "Es muss eine Untergruppe ausgewählt werden.");
                MessageBox.Show("Es muss eine Untergruppe ausgewählt werden.");
                e.Cancel = true;
            }
        }
        //</summary>
        // ErrorProvider sind associert mit Controlelement Sammlungssattribut 
        // <summary>
        private void cb_sammlg_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control temp = (Control)sender;

            // mCancel lets an empty collection pass while a new record is still blank.
            if ((temp.Text != string.Empty && cb_sammlg.SelectedIndex != -1) || mCancel)
            {
                errorProviderLebensmittel.SetError(temp, null);
            }
            else
            {
                errorProviderLebensmittel.SetError(temp, "Es muss eine Sammlung ausgewählt werden.");
                MessageBox.Show("Es muss eine Sammlung ausgewählt werden.");
                e.Cancel = true;
            }
        }
        //</summary>
        // Errorprovider ist mit Controlelement Porteinheitsattribut
        //
        // <summary>
        private void cb_Porteinheit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control temp = (Control)sender;

            // Same rule as for the collection, but it only sets the error icon and shows no
            // message box.
            if ((temp.Text != string.Empty && cb_Porteinheit.SelectedIndex != -1) || mCancel)
            {
                errorProviderLebensmittel.SetError(temp, null);
            }
            else
            {
                errorProviderLebensmittel.SetError(temp, "Es muss eine Portionseinheit ausgewählt werden.");
                e.Cancel = true;
            }
        }
        //</summary>
        // bestimmt Name von TabPage
        //
        // <summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every tab change updates the name and raises PropertyChanged for "Registername".
            registername = tabControl1.SelectedTab.Name;
            OnPropertyChanged("Registername");

            if (tabControl1.SelectedTab == tabPageUebersicht)
            {
            }
            else if (tabControl1.SelectedTab == tabPageEnergie)
            {
                if (lebensmittel != null)
                {
                    // && binds tighter, so this reads (!Ist_Bls && aendernDaten) ||
                    // neuerDatensatz. In those cases the unsaved grid values are written first, so
                    // the chart shows them.
                    if (!Ist_Bls && aendernDaten || neuerDatensatz == true)
                    {
                        uC_Naehrstoffverwaltung.schreibeWerteInLebensmittel();
                    }
                    var dict = lebensmittel.NewInhaltstoffeDictionary();
                    uC_Energiekreis.zeige_Kuchendiagramm(dict);
                }
            }
            else if (tabControl1.SelectedTab == tabPageZusatzstoffe)
            {
                // The original flag is passed only once. `uebertragenDatensatz` sets it to true,
                // and it is cleared after the first visit to this page.
                uC_Override_Zusatzstoffe.zeigeDaten(lm_ID, Anzeige_rbOriginal, contextLMverwaltung, txt_name.Text);
                Anzeige_rbOriginal = false;
            }
            else if (tabControl1.SelectedTab == tabPageVerwendetVon)
            {
                // An unsaved record shows an empty usage list; otherwise the ID is taken from the
                // bound entity.
                if (lm_ID == 0)
                {
                    uC_VerwendetVon.DatenErneuern(0);
                }
                else
                {
                    uC_VerwendetVon.DatenErneuern(((BLS_LM_Inhaltstoffe)bindingSourceLebensmittel.DataSource).LM_ID);
                }
            }
        }
        //</summary>
        // bezieht sich auf Sammlung des Lebensmittels ; zuweißt ID dieser zur Lebensmittel
        // <summary>
        private void cb_sammlg_Validated(object sender, EventArgs e)
        {
            // Copies the selected collection ID into the bound entity only when it differs; a null
            // selection converts to 0.
            if (((BLS_Lebensmittel)bindingSourceLebensmittel.Current).LM_Sammlung_ID != Convert.ToInt32(cb_sammlg.SelectedValue))
            {
                ((BLS_Lebensmittel)bindingSourceLebensmittel.Current).LM_Sammlung_ID = Convert.ToInt32(cb_sammlg.SelectedValue);
            }
        }
        //</summary>
        // bezieht sich auf Untergruppe des Lebensmittels ; zuweißt ID dieser zur Lebensmittel
        // </summary>
        private void cb_Untergruppe_Validated(object sender, EventArgs e)
        {
            // Same rule for the subgroup ID.
            if (((BLS_Lebensmittel)bindingSourceLebensmittel.Current).LM_Ugruppe_ID != Convert.ToInt32(cb_Untergruppe.SelectedValue))
            {
                ((BLS_Lebensmittel)bindingSourceLebensmittel.Current).LM_Ugruppe_ID = Convert.ToInt32(cb_Untergruppe.SelectedValue);
            }
        }
        //</summary>
        // bezieht sich auf Portion des Lebensmittels ; zuweißt ID dieser zur Lebensmittel
        // <summary>
        private void cb_Porteinheit_Validated(object sender, EventArgs e)
        {
            int? porEinheit = ((BLS_LM_Inhaltstoffe)bindingSourceLebensmittel.Current).GP_Einheit_ID;
            int porEinheit_ID = Convert.ToInt32(cb_Porteinheit.SelectedValue);

            // The entity's unit may be null; a null value is always replaced by the selected ID,
            // and a null selection converts to 0.
            if (porEinheit != porEinheit_ID || porEinheit == null)
            {
                ((BLS_LM_Inhaltstoffe)bindingSourceLebensmittel.Current).GP_Einheit_ID = Convert.ToInt32(cb_Porteinheit.SelectedValue);
            }
        }
        //</summary>
        // kontrolliert ob der Aktualisierungstyp schon vorhanden ist ; wenn nicht , wird am ende eingetragen
        // <summary>
        private void aktualisierenLMsuche()
        {
            // Each refresh flag is added only if it is missing, so the list holds each flag once.
            if (!aktualisierungen.Contains(Aktualisieren.Lebensmittelsuche))
            {
                aktualisierungen.Add(Aktualisieren.Lebensmittelsuche);
            }

            if (!aktualisierungen.Contains(Aktualisieren.LMkategoriensuche))
            {
                aktualisierungen.Add(Aktualisieren.LMkategoriensuche);
            }

            if (aktualisiereSeiteFunctionPointer != null)
            {
                // DynamicInvoke checks the arguments only at run time, so a delegate with a
                // different signature fails here and not at compile time.
                aktualisiereSeiteFunctionPointer.DynamicInvoke(this, aktualisierungen);
            }
        }

        private void txt_menge_TextChanged(object sender, EventArgs e)
        {

        }
        //</summary>
        // zuweißt dem Nährstoffverwaltung zur Lebensmittel
        // <summary>
        private void bindingSourceLebensmittel_DataSourceChanged(object sender, EventArgs e)
        {
            // Every assignment to the binding source lands here, so the nutrient control always
            // works on the record that is currently bound.
            uC_Naehrstoffverwaltung.Lebensmittel = (BLS_LM_Inhaltstoffe)bindingSourceLebensmittel.DataSource;
            uC_Naehrstoffverwaltung.leseWerteAusLebensmittel();
        }

        /// <summary>
        /// Reicht den Aufruf an die derzeit aktuellen Controls weiter.
        /// </summary>
        //</summary>
        // von TabPage besagt, ob ich in der TabPage UC_VerwendetVon  bin, wenn ja ; steigt dann in die Funktion print von UC_VerwendetVon ein 
        // ansonsten, sprung in public print 
        // <summary>
        public override void print()
        {
            // The usage page has its own print output; all other pages use the base print.
            if (tabControl1.SelectedTab == tabPageVerwendetVon)
            {
                uC_VerwendetVon.print();
            }
            else { base.print(); }
        }
        public bool EinheitAendern
        {
            get
            {
                // Also true in portion-only mode, where only the unit combo is enabled.
                return cb_Porteinheit.Enabled;
            }
        }
        public bool LebensmittelAendern
        {
            get
            {
                // True only while the name field is enabled and not read-only, which is the case
                // in full edit mode.
                return txt_name.Enabled && !txt_name.ReadOnly;
            }
        }
        public bool Ist_Bls
        {
            get
            {
                // Set from the collection type in `uebertragenDatensatz` and cleared by
                // `vorbereitenFelder` and `verwendenVorlage`.
                return ist_Bls;
            }
        }
        public void naehrstoffVerteilen()
        {
            // Acts only on the nutrient page and only when that control is writable; otherwise
            // nothing happens.
            if (tabControl1.SelectedTab == tabPageNaehrstoffe)
            {
                if (!uC_Naehrstoffverwaltung.Schreibgeschuetzt)
                {
                    uC_Naehrstoffverwaltung.naehrstoffeVerteilen();
                }
            }
        }
        public void naehrstoffAusgleichen()
        {
            // Same guard as in `naehrstoffVerteilen`.
            if (tabControl1.SelectedTab == tabPageNaehrstoffe)
            {
                if (!uC_Naehrstoffverwaltung.Schreibgeschuetzt)
                {
                    uC_Naehrstoffverwaltung.naehrstoffeAusgleichen();
                }
            }
        }

        /// <summary>
        /// das Event eines änderns der Spaltenwerte im Control UC_Naehrstoffverwaltung wird hier zum Aufrufen an das Control UC_Lebensmittelverwaltung weitergeleitet
        /// </summary>
        /// <param name="sender">die Objektreferenz des UC_Naehrstoffverwaltung </param>
        /// <param name="e">ohne Parameter</param>
        //</summary>
        // bedingt wird VerteilenMoeglich und AusgleichenMoeglich geändert, wenn das Event eines änderns der Spaltenwerte im Control UC_Naehrstoffverwaltung ausgelöst wird
        // die Parametern sender und e , von der Eventart handler müssen übergeben werden
        //</summary>
        private void uC_Naehrstoffverwaltung_AuswahlGeaendert(object sender, EventArgs e)
        {
            // Both names are raised so that bound controls read the two properties again from the
            // nutrient control.
            OnPropertyChanged("VerteilenMoeglich");
            OnPropertyChanged("AusgleichenMoeglich");
        }

        /// <summary>
        /// Raised only through `OnPropertyChanged`.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        public string Registername
        {
            get
            {
                return registername;
            }
            set
            {
                // Setting this does not raise PropertyChanged; only tab changes do.
                registername = value;
            }
        }
        //
        //regirtriert das asugewählte Lebensmnittel im Bezug Naehrstoffdaten,
        //falls nicht vorhanden wird dies vom UC_Naehrstoffverwaltung unmöglich
        //</summary>
        public bool AusgleichenMoeglich
        {
            get
            {
                // Taken straight from the nutrient control, so it changes together with the
                // `AuswahlGeaendert` notification.
                return uC_Naehrstoffverwaltung.AusgleichenMoeglich;
            }
        }
        //
        //regirtriert das asugewählte Lebensmnittel im Bezug Naehrstoffdaten,
        //falls nicht vorhanden wird dies vom UC_Naehrstoffverwaltung unmöglich
        //</summary>
        public bool VerteilenMoeglich
        {
            get
            {
                // Taken from the nutrient control like `AusgleichenMoeglich`.
                return uC_Naehrstoffverwaltung.VerteilenMoeglich;
            }
        }
        //
        //ich bin mit der TabPage UC_VerwendetVon
        //</summary>
        public bool UC_VerwendetVonAktiv
        {
            get
            {
                // True while the usage page is selected; `print` uses the same test.
                return (tabControl1.SelectedTab == tabPageVerwendetVon);
            }
        }
        protected void OnPropertyChanged(string name)
        {
            // The handler is copied first, so an unsubscribe between the null check and the call
            // cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
