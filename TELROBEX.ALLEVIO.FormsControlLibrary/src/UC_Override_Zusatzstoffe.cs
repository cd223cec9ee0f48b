/*
 * Lets a user view and edit the additives and allergens of one food or of its variations
 * (overrides) in two grids, storing changes through an Entity Framework context. A host calls
 * zeigeDaten first; it sets the shared context, the food id and the title, then fills the upper
 * grid with either the food itself or its variations. Changing the selected row in the upper grid
 * reloads the lower grid of additives through SelectionChanged, and editing a cell in either grid
 * saves to the database at once. The radio buttons switch between the original food and its
 * variations, and two read-only flags, one from the host and one from the user's role, decide
 * whether either grid can be edited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Override_Zusatzstoffe : UserControl
    {
        /// <summary>
        /// Entity context shared by every query and save in this control; null until zeigeDaten
        /// runs, so speichern_Daten returns false before then.
        /// </summary>
        private ALLEVIO_SQL_DatabaseEntities contextOverride;
        /// <summary>
        /// Food whose data are shown; a value of 0 or less leaves both grids empty.
        /// </summary>
        private int lebensmittel_id;
        private string lebensmittel_name;
        private double portionsmenge;
        /// <summary>
        /// Text put into the LM_Name label each time the upper grid is reloaded.
        /// </summary>
        private string titel;
        /// <summary>
        /// Read-only request from the host, kept apart from readOnlyIntern so that neither flag can
        /// clear the other; the control is read-only while either one is set.
        /// </summary>
        private bool readOnlyExtern = false;
        /// <summary>
        /// Read-only state derived from the user's role in the food's collection, set on each
        /// reload in zeigeLebensmittel.
        /// </summary>
        private bool readOnlyIntern = false;


        public UC_Override_Zusatzstoffe()
        {
            InitializeComponent();
            
            // Without this license the lower grid lists allergens only (see zeigeZusatzstoffe), so
            // the header names only allergens.
            if (LizenzFeatures.IstGVlizenz)
            {
                gv_Zusatzstoffe.Columns["Zusatzstoff"].HeaderText = "Zusatzstoffe und Allergene";
            }
            else
            {
                gv_Zusatzstoffe.Columns["Zusatzstoff"].HeaderText = "Allergene";
            }
        }

        public bool ReadOnlyExtern
        {
            get { return readOnlyExtern; }
            set 
            { 
                readOnlyExtern = value;
                // Recomputed from both flags, so clearing the external flag keeps the control
                // locked while the role check still demands it.
                ReadOnly = readOnlyExtern || readOnlyIntern;
            }
        }

        /// <summary>
        /// gibt an ob der Inhalt des Controls als ReadOnly anzusehen ist
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                // True only when both grids are read-only, so it is false while the Original view
                // is shown on an editable control, even though the upper grid stays locked there.
                return gv_Override.ReadOnly && gv_Zusatzstoffe.ReadOnly;
            }
            private set
            {
                // The upper grid also stays read-only whenever the Original radio button is
                // checked, because the food's own row is only shown, never edited here; the grids
                // and colors are rewritten only when a value differs.
                if (gv_Override.ReadOnly != (value || this.rb_Lebensmittel.Checked) ||
                    gv_Zusatzstoffe.ReadOnly != value)
                {
                    gv_Override.ReadOnly = value || this.rb_Lebensmittel.Checked;
                    gv_Zusatzstoffe.ReadOnly = value;

                    // Grey background marks locked grids and white marks editable ones, the same
                    // convention zeigeZusatzstoffe uses.
                    if (value)
                    {
                        gv_Override.DefaultCellStyle.BackColor = Color.FromKnownColor(KnownColor.Control);
                        gv_Zusatzstoffe.DefaultCellStyle.BackColor = Color.FromKnownColor(KnownColor.Control);
                    }
                    else
                    {
                        gv_Override.DefaultCellStyle.BackColor = Color.White;
                        gv_Zusatzstoffe.DefaultCellStyle.BackColor = Color.White;
                    }
                }
            }
        }

        private bool ReadOnlyIntern
        {
            get { return readOnlyIntern; }
            set
            {
                readOnlyIntern = value;
                // Same combination as in ReadOnlyExtern, so both setters keep ReadOnly equal to
                // the OR of the two flags.
                ReadOnly = readOnlyIntern || readOnlyExtern;
            }
        }

        /// <summary>
        /// zeigt das Lebensmittel und die Override Daten an
        /// </summary>
        /// <param name="lebensmittel_id"></param>
        /// <param name="rb_Anzeige">true --> Lebensmitteldaten werden angezeigt (nur Lesemodus)
        ///                          false --> Overridedaten werde angezeitg (können geändert werden)</param>
        /// <param name="context"></param>
        public void zeigeDaten(int lebensmittel_id, bool rb_Anzeige, ALLEVIO_SQL_DatabaseEntities context, string titel)
        {
            // Entry point for the host; it must run before any other public method, because it
            // sets the context and the food that every other method reads.
            this.lebensmittel_id = lebensmittel_id;

            if (context != null)
            { this.contextOverride = context; }
            else
            {
                // Without a supplied context the control creates and keeps its own, so saves here
                // do not join the host's unit of work.
                this.contextOverride = ALLEVIO_SQL_DatabaseEntities.New();
            }

            this.titel = titel;

            // The unit combo column in the upper grid binds to this list, so it is loaded before
            // any row with a GP_Einheit_ID is added.
            bindingSource_Einheiten
                .DataSource = contextOverride.GP_Einheit.Select(eh => eh).ToList();

            rb_Lebensmittel.Enabled = true;
            rb_Override.Enabled = true;
            // A false argument leaves the current radio selection as it is; it does not switch to
            // the variations view.
            if (rb_Anzeige)
                {rb_Lebensmittel.Checked = true;}
            // Called directly because setting Checked to a value it already has raises no
            // CheckedChanged, so the grid would otherwise stay unfilled.
            zeigeLebensmittel();
        }

        /// <summary>
        /// liefert das aktuell ausgewählte override
        /// </summary>
        /// <returns></returns>
        public BLS_LebensmittelOverride gibOverride()
        {
            BLS_LebensmittelOverride ovr = null;

            // Returns null in the Original view or when no row is selected, so callers cannot
            // receive the food's own row, which carries LMO_ID 0.
            if ((this.gv_Override.SelectedRows.Count != 0) && this.rb_Override.Checked)
            {
                int lmo_id = (int)gv_Override.SelectedRows[0].Cells["LMO_ID"].Value;
                ovr = contextOverride.BLS_LebensmittelOverride
                    .Where(o => o.LMO_ID == lmo_id)
                    .FirstOrDefault<BLS_LebensmittelOverride>();
            }
            return ovr;
        }

        /// <summary>
        /// erstellt ein override für das Lebensmittel
        /// </summary>
        public void neue_Variation()
        {
            string lm_Name = string.Empty;
            double gp = 0.0;
            // Defaults passed by reference to the dialog, which can overwrite them; after OK they
            // hold the name, portion size and unit for the new variation.
            int gpe_id = 1;

            gv_Override.ReadOnly = false; 

            LM_Override_Eingabe f = new LM_Override_Eingabe();            
            DialogResult dr = f.ShowDialog(lebensmittel_id, ref lm_Name, ref gp, ref gpe_id);

            if (dr == DialogResult.OK)
            {
                BLS_LebensmittelOverride ovr = new BLS_LebensmittelOverride() {
                    LM_ID = this.lebensmittel_id,
                    LM_Name = lm_Name,
                    GP = gp,
                    GP_Einheit_ID = gpe_id            
                };

                try
                {
                    // Switching the view happens before AddObject, so the reload it triggers lists
                    // only the variations already stored; the new one is then added as a single
                    // row further down.
                    rb_Override.Checked = true; // evt Change Events ausgelöst --> hier wird als erstes und einmal der RadioButton für die Overridedaten gewählt
                    contextOverride.BLS_LebensmittelOverride.AddObject(ovr);

                    // übernehme die Zusatzstoffe vom lebensmittel
                    BLS_Lebensmittel lm = contextOverride.BLS_LebensmittelMenge
                        .Where(l => l.LM_ID == this.lebensmittel_id).FirstOrDefault();

                    if (lm != null)
                    {
                        // The new variation starts with the same additive set as its food, so the
                        // user only edits the differences.
                        foreach (Zusatzstoffe zs in lm.Zusatzstoffe)
                        {
                            ovr.Zusatzstoffe.Add(zs);
                        }
                    }
		
                    contextOverride.SaveChanges();
                    // The row is built with its values before it is added: Mono selects the first row of
                    // an empty grid while adding it, and SelectionChanged reads its LMO_ID.
                    DataGridViewRow zeile = new DataGridViewRow();
                    zeile.CreateCells(gv_Override, ovr.LMO_ID, ovr.LM_Name, ovr.GP_Einheit_ID, ovr.GP);
                    // Selecting the new row raises SelectionChanged, which loads its additives
                    // into the lower grid.
                    int rownum = gv_Override.Rows.Add(zeile);
                    gv_Override.Rows[rownum].Selected = true;
                    gv_Override.Rows[rownum].Cells[1].Selected = true;
                }
                catch (Exception e)
                {
                    BrivoFen.TelrobexLogger.showMessage(
                        String.Format("Variation konnte nicht gespeichert werden"),
                        "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, e);
                }
            }
        }

        /// <summary>
        /// speichert override (falls vorhanden und ausgewählt) und Zusatzstoffe
        /// </summary>
        /// <param name="lm_Id"></param>
        /// <returns></returns>
        public bool speichern_Daten(int lm_Id)     
        {
            bool erfolg = false;
            if (this.contextOverride != null)
            {
                // Variation rows are written back only in the variations view; if that save fails,
                // the additives are not saved and false is returned.
                if (rb_Override.Checked)
                {
                    if (!speichern_Override()) return false;
                }

                erfolg = speichern_Zusatzstoffe();
            }

            return erfolg;            
        }

        /// <summary>
        /// ändert die Daten des bereits vorhandenen Override
        /// wenn Fehler auftreten, wird eine Messagebox angezeigt
        /// </summary>
        private bool speichern_Override()
        {
            bool erfolg = false;

            // ändere die Werte des vorhandenen override
            foreach (DataGridViewRow row in gv_Override.Rows)
            {
                int lmo_id = (int)row.Cells["LMO_ID"].Value;

                BLS_LebensmittelOverride ovr = contextOverride.BLS_LebensmittelOverride
                    .Where(o => o.LMO_ID == lmo_id).FirstOrDefault();
                // Rows whose LMO_ID matches no variation, such as the Original row with 0, are
                // skipped.
                if (ovr != null)
                {
                    ovr.LM_Name = row.Cells["NameOvr"].Value.ToString();
                    ovr.GP = Convert.ToDouble(row.Cells["Portionsmenge"].Value);
                    ovr.GP_Einheit_ID = (int)row.Cells["Einheit"].Value;
                }
            }

            try
            {
                contextOverride.SaveChanges();
                erfolg = true;
            }
            catch (Exception e)
            {
                BrivoFen.TelrobexLogger.showMessage(
                           String.Format("Override Daten konnten nicht gespeichert werden."),
                           "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, e);
            }
            return erfolg;
        }

        /// <summary>
        /// speichert die Zusatzstoffdaten in das Lebensmittel oder das Override
        /// </summary>
        /// <returns></returns>
        private bool speichern_Zusatzstoffe()
        { return speichern_Zusatzstoffe(rb_Lebensmittel.Checked); }

        /// <summary>
        /// Compares each row of the lower grid with the additives currently linked to the food or
        /// to the selected variation, and changes only the links that differ, then saves once.
        /// Example: an additive that is linked but unchecked is removed; one that is unlinked but
        /// checked is looked up and added; linked and checked or unlinked and unchecked stays as it
        /// is.
        /// </summary>
        private bool speichern_Zusatzstoffe(bool istLebensmittel)
        {
            bool erfolg = false;

            try
            {
                BLS_Lebensmittel lmz = null;
                BLS_LebensmittelOverride ovr = null;
                List<Zusatzstoffe> LM_Zusatzstoffe = null;

                if (istLebensmittel)
                {
                    // hole Lebesnmittel
                    lmz = contextOverride.BLS_LebensmittelMenge
                            .Where(l => l.LM_ID == this.lebensmittel_id).FirstOrDefault();
                    LM_Zusatzstoffe = lmz.Zusatzstoffe.ToList();
                }
                else
                {
                   // hole override
                    if (gv_Override.SelectedRows.Count != 0)
                    {
                        int lmo_id = (int)gv_Override.SelectedRows[0].Cells["LMO_ID"].Value;
                        // The variation must belong to the current food as well as match the
                        // selected LMO_ID.
                        ovr = contextOverride.BLS_LebensmittelOverride
                                .Where(lmo => lmo.LM_ID == lebensmittel_id && lmo.LMO_ID == lmo_id)
                                .FirstOrDefault<BLS_LebensmittelOverride>();
                        LM_Zusatzstoffe = ovr.Zusatzstoffe.ToList();
                    }
                }

                // Bei Erfolg müssen die besonderen Behandlungen hier auf jeden Fall gespeichert werden
                // brauchen daher das LM/override
                if (lmz != null || ovr != null)
                {
                    // Anzeige Zusatzstoffe-Änderungen behandeln               
                    foreach (DataGridViewRow row in gv_Zusatzstoffe.Rows)
                    {
                        int Zusatzstoff_ID = (int)row.Cells["Zusatzstoff_ID"].Value;
                        bool aktiv = (bool)row.Cells["Aktiv"].Value;

                        Zusatzstoffe zs = LM_Zusatzstoffe.Where(z => z.Zusatzstoff_ID == Zusatzstoff_ID).FirstOrDefault();

                        if ((zs != null) && (aktiv == false))
                        {
                            // aus Lebensmittel bzw. Override entfernen
                            if (istLebensmittel) 
                            { lmz.Zusatzstoffe.Remove(zs); }
                            else 
                            { ovr.Zusatzstoffe.Remove(zs); }
                        }
                        else if (zs == null)
                        {
                            if (aktiv == true)
                            {
                                // dem Lebensmittel bzw. Override hinzufügen
                                zs = contextOverride.Zusatzstoffe.Where(z => z.Zusatzstoff_ID == Zusatzstoff_ID).FirstOrDefault();
                                if (istLebensmittel)
                                { lmz.Zusatzstoffe.Add(zs); }
                                else
                                { ovr.Zusatzstoffe.Add(zs); }
                            }
                        }
                    }

                    contextOverride.SaveChanges();
                    erfolg = true;
                }

            }
            catch (Exception e)
            {
                BrivoFen.TelrobexLogger.showMessage(
                   String.Format("Zusatzstoff-Daten konnten nicht gespeichert werden."),
                   "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, e);
            }
            return erfolg;
        }

        /// <summary>
        /// löscht das ausgewählte Override
        /// wenn Fehler auftreten wird eine Messagebox angezeigt
        /// </summary>
        private void loesche_Override()
        {
            // Works only with exactly one selected variation while the control is editable.
            if (this.gv_Override.SelectedRows.Count != 1 || readOnlyExtern || readOnlyIntern || !rb_Override.Checked)
                return;

                // Reached only with exactly one selected row, so SelectedRows[0] exists here.
                int lmo_id = (int)this.gv_Override.SelectedRows[0].Cells["LMO_ID"].Value;
                // A variation that Queries.isOverrideUsed reports as in use is never deleted; the
                // user only gets a message.
                if (Queries.isOverrideUsed(this.contextOverride, lmo_id))
                {
                    MessageBox.Show("Die Variation wird bereits im Programm verwendet und kann nicht gelöscht werden.",
                        "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // Sicherheitsabfrage
                    DialogResult dr = MessageBox.Show("Wollen sie die ausgewählte Zeile wirklich löschen?", "Löschen?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        BLS_LebensmittelOverride ovr = this.contextOverride.BLS_LebensmittelOverride
                            .Where(o => o.LMO_ID == lmo_id).FirstOrDefault();
                        if (ovr != null)
                        {
                            // entferne alle Zusatzstoffe aus dem Hilfsspeicher
                            List<Zusatzstoffe> zslist = ovr.Zusatzstoffe.ToList();
                            foreach (Zusatzstoffe zs in zslist)
                            {
                                ovr.Zusatzstoffe.Remove(zs);
                            }

                            // entferne Overridedatensatz
                            contextOverride.BLS_LebensmittelOverride.DeleteObject(ovr);
                        }
                        
                        //Änderungen sichern
                        try
                        {             
                            // The grid row is removed only after the save succeeds, so on failure
                            // the grid still matches the database.
                            contextOverride.SaveChanges();
                            // Overridezeile aus anzeige entfernen
                            this.gv_Override.Rows.RemoveAt(this.gv_Override.SelectedRows[0].Index);
                        }
                        catch (Exception e)
                        {
                            BrivoFen.TelrobexLogger.showMessage(
                                "Beim löschen der Variation ist ein Fehler aufgetreten",
                                "Fehler", 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Asterisk,
                                e);
                        }

                    }

                }
        }

        /// <summary>     /// 
        /// Lebensmittel im oberen Bereich anzeigen     /// 
        /// </summary>
        private void zeigeLebensmittel()
        {
            // Reloads the upper grid from the database; clearing and refilling it can raise
            // SelectionChanged, which in turn refreshes the lower grid through zeigeZusatzstoffe.
            LM_Name.Text = titel;
            this.gv_Override.Rows.Clear();

            // existierende Daten in den Grid laden
            // Fehlerabfrage die für das Laden des Grids
            // in diesem Fall hat das Laden bei nicht existierenen Daten funktioniert (das null-Objekt wird nicht als Fehler erkannt)
            if (this.lebensmittel_id > 0)
            {
                BLS_Lebensmittel lmz = contextOverride.BLS_LebensmittelMenge
                    .Where(l => l.LM_ID == this.lebensmittel_id).FirstOrDefault();

                List<BLS_LebensmittelOverride> Overrides;
                if (lmz != null)
                    Overrides = lmz.BLS_LebensmittelOverride.ToList();
                else
                    Overrides = new List<BLS_LebensmittelOverride>();

                // An unknown food leaves the upper grid empty and keeps the previous read-only
                // state.
                if (lmz == null)
                    return;

                // The user may edit only when holding the MITWIRKEN or BESITZER role in the food's
                // collection; even then, the Original view of a collection marked Gesperrt is
                // locked. Example: a user with MITWIRKEN in an unlocked collection gets
                // ReadOnlyIntern false.
                int benutzer_Id = SystemVariablen.Benutzer_ID;
                // Obere Tabelle readonly schalten, falls Benutzer nicht Admin oder Kommissionsmitglied dieser Sammlung ist
                this.ReadOnlyIntern = !lmz.LM_Sammlung.Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen.Any(brbs =>
                    (brbs.Benutzer_ID == benutzer_Id) && (brbs.Rollen_ID == TelrobexConstants.MITWIRKEN_ROLLE || brbs.Rollen_ID == TelrobexConstants.BESITZER_ROLLE)) || 
                    (rb_Lebensmittel.Checked && lmz.LM_Sammlung.Gesperrt);

                if (rb_Lebensmittel.Checked)
                {
                    // The Original view shows one row with LMO_ID 0, which the save methods look
                    // up and do not find as a variation, so they do not update it.
                    gv_Override.Rows.Add(new Object[] {       
                        0,                   
                        lmz.LM_Name,
                        lmz.GP_Einheit_ID,
                        lmz.GP
                    });
                }
                else
                {
                    foreach (BLS_LebensmittelOverride o in Overrides)
                    {
                        gv_Override.Rows.Add(new Object[] {
                            o.LMO_ID,
                            o.LM_Name,
                            o.GP_Einheit_ID,
                            o.GP                            
                        });
                    }
                }                
            }  
        }

        /// <summary>
        /// zeigt die Zusatzstoffe des Lebensmittel an
        /// </summary>
        private void zeigeZusatzstoffe()
        {
            // Rebuilds the lower grid with every listed additive and checks the ones linked to the
            // food or to the selected variation.
            gv_Zusatzstoffe.Rows.Clear(); 
            
            // The variations view needs exactly one selected row; otherwise the grid is left
            // empty, grey and without the hint link.
            if (this.lebensmittel_id <= 0 || (!rb_Lebensmittel.Checked && gv_Override.SelectedRows.Count != 1))
            {
                gv_Zusatzstoffe.DefaultCellStyle.BackColor = Color.FromKnownColor(KnownColor.Control);
                this.linkLabelHinweis.Visible = false;                
                
                return; 
            }

            // hole Lebensmittel
            BLS_Lebensmittel lmz = contextOverride.BLS_LebensmittelMenge
                        .Where(l => l.LM_ID == this.lebensmittel_id).FirstOrDefault();

            // A food with a recipe gets a read-only additive grid, since the code never lets these
            // rows be edited here.
            bool istRezept = lmz != null && lmz.Rezept != null;

            // Gridanzeige schalten, falls Zeile ohne Selektion: 
            // Wenn es ein Rezept ist: read only
            // Wenn nicht ist das der Fall
            gv_Zusatzstoffe.ReadOnly = ReadOnly || istRezept;
            if (gv_Zusatzstoffe.ReadOnly)
            {
                gv_Zusatzstoffe.DefaultCellStyle.BackColor = Color.FromKnownColor(KnownColor.Control);              
                this.linkLabelHinweis.Visible = false;
            }
            else
            {
                gv_Zusatzstoffe.DefaultCellStyle.BackColor = Color.White;                
                // The hint link is shown only while additives can be edited.
                this.linkLabelHinweis.Visible = true;
            }
	
            // Vorhandene Zusatzstoffe holen
            List<Zusatzstoffe> LM_Zusatzstoffe = new List<Zusatzstoffe>();
            if (rb_Lebensmittel.Checked)
            {
                BLS_Lebensmittel lebensmittel = contextOverride.BLS_LebensmittelMenge
                        .Where(l => l.LM_ID == this.lebensmittel_id).FirstOrDefault();
                if (lebensmittel != null)
                { LM_Zusatzstoffe = lebensmittel.Zusatzstoffe.ToList(); }
            }
            else
            {
                // Safe to index because the guard above returned unless exactly one row is
                // selected in this view.
                int lmo_id = (int)gv_Override.SelectedRows[0].Cells["LMO_ID"].Value;
                BLS_LebensmittelOverride ovr = contextOverride.BLS_LebensmittelOverride
                       .Where(ak => ak.LMO_ID == lmo_id)
                       .FirstOrDefault<BLS_LebensmittelOverride>();
                if (ovr != null)
                { LM_Zusatzstoffe = ovr.Zusatzstoffe.ToList(); }
            }

            // alle vorhandenen Zusatzstoffe in Grid anzeigen
            IQueryable<Zusatzstoffe> zsQuery = contextOverride.Zusatzstoffe;
            if (!LizenzFeatures.IstGVlizenz)
                zsQuery = contextOverride.Zusatzstoffe.Where(z => z.Ist_Allergen == true);

            // AsEnumerable moves the ordering into memory, because LINQ to Entities cannot
            // translate a custom comparer such as ZusatzstoffComparer into SQL.
            var promRes = zsQuery
                .AsEnumerable()
                .OrderBy(zusatzstoff => zusatzstoff,new ZusatzstoffComparer());

            foreach (Zusatzstoffe zs in promRes)
            {
                Zusatzstoffe k = LM_Zusatzstoffe.Where(z => z.Zusatzstoff_ID == zs.Zusatzstoff_ID).FirstOrDefault();
                // Column order matches the designer columns: id, checkbox, short name, code, name;
                // the checkbox is true when the additive is linked.
                gv_Zusatzstoffe.Rows.Add(new Object[] { zs.Zusatzstoff_ID, k != null, zs.Kurzbezeichnung, zs.Kuerzel, zs.Zusatzstoff_Bez });
            }

            // A separate context, disposed after use, reads the user's setting; it chooses whether
            // user-defined short names or the numeric codes are shown.
            using (ALLEVIO_SQL_DatabaseEntities context = ALLEVIO_SQL_DatabaseEntities.New())
            {
                Benutzer benutzer = context.KontaktMenge.OfType<Benutzer>().Where(
                                                        b => b.Kontakt_ID ==
                                                        SystemVariablen.Benutzer_ID).FirstOrDefault();
                if (benutzer != null)
                { 
                    if (!benutzer.Benutzerdefinierte_Allergenkennzeichen) {
                        gv_Zusatzstoffe.Columns["Kurzbezeichnung"].Visible = false;
                        gv_Zusatzstoffe.Columns["Kennziffer"].Visible = true;
                    }
                    else
                    {
                        gv_Zusatzstoffe.Columns["Kurzbezeichnung"].Visible = true;
                        gv_Zusatzstoffe.Columns["Kennziffer"].Visible = false;
                    }
                }
            }
        }
#region EventHandler

        /// <summary>
        /// Raised for both buttons' changes, since unchecking this button when Variationen is
        /// chosen fires it too, so every switch reloads the upper grid.
        /// </summary>
        private void rb_Lebensmittel_CheckedChanged(object sender, EventArgs e)
        {
            zeigeLebensmittel();
        }

        private void gv_Override_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                try
                {
                    portionsmenge = Convert.ToDouble(gv_Override.CurrentCell.Value);
                }
                catch (FormatException fe)
                {
                    BrivoFen.TelrobexLogger.showMessage(
                        "Die Eingabe besitzt das falsche Format",
                        "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, fe);
                    gv_Override.CurrentCell.Value = portionsmenge;
                }
            }
            else if (e.ColumnIndex == 1)
            {
                if (gv_Override.CurrentCell.Value == null) 
                {
                    MessageBox.Show("Der Name darf nicht leer sein", "Fehler",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    gv_Override.CurrentCell.Value = lebensmittel_name;
                }
                else
                {
                    string name = gv_Override.CurrentCell.Value.ToString();
                    if (!Object.Equals(lebensmittel_name, name)) 
                    {
                        BLS_LebensmittelOverride ovr = contextOverride.BLS_LebensmittelOverride
                            .Where(o => o.LM_ID == this.lebensmittel_id && o.LM_Name == name)
                            .FirstOrDefault();
                        if (ovr != null) 
                        {
                            MessageBox.Show(String.Format("Der Name '{0}' ist bereits vorhanden", name),"Fehler"
                                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            gv_Override.CurrentCell.Value = lebensmittel_name;
                        }                    
                    }
                }
            }
        }

        private void gv_Override_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                portionsmenge = Convert.ToDouble(gv_Override.CurrentCell.Value);
            }
            else if (e.ColumnIndex == 1)
            {
                lebensmittel_name = gv_Override.CurrentCell.Value.ToString();
            }
        }

        private void gv_Override_KeyUp(object sender, KeyEventArgs e)
        {
            // The Delete key removes the selected variation; loesche_Override itself checks
            // selection, read-only state and the current view.
            if (e.KeyData == Keys.Delete)
            {
                loesche_Override();
            }
        }

        private void gv_Override_SelectionChanged(object sender, EventArgs e)
        {
            zeigeZusatzstoffe();
        }

        private void gv_Zusatzstoffe_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Each finished edit in the additive grid is saved at once to the food or to the
            // selected variation, depending on the radio buttons.
            if (e.RowIndex >= 0)
            {
                speichern_Zusatzstoffe();
            }
        }

        private void gv_Override_CellEndEdit_1(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                try
                {
                    DataGridViewRow row = gv_Override.Rows[e.RowIndex];
                    int lmo_id = (int)row.Cells["LMO_ID"].Value;

                    // In the Original view the edited row is not written back, so changes to the
                    // food's own row are not stored.
                    if (!rb_Lebensmittel.Checked)
                    {
                        BLS_LebensmittelOverride ovr = contextOverride.BLS_LebensmittelOverride
                            .Where(o => o.LMO_ID == lmo_id).FirstOrDefault();
                        if (ovr != null)
                        {
                            ovr.LM_Name = row.Cells["NameOvr"].Value.ToString();
                            // A portion size that cannot be converted throws here and ends in the
                            // error message without saving.
                            ovr.GP = Convert.ToDouble(row.Cells["Portionsmenge"].Value);
                            ovr.GP_Einheit_ID = (int)row.Cells["Einheit"].Value;
                            
                            contextOverride.SaveChanges();
                        }
                    }
                }
                catch (Exception ex)
                {
                    BrivoFen.TelrobexLogger.showMessage(
                       String.Format("Override Daten konnten nicht gespeichert werden."),
                       "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ex);
                }    
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the allergen-labelling notice through FormAllergenHinweis.
            FormAllergenHinweis.Anzeigen(true);
        }

#endregion

    }
}
