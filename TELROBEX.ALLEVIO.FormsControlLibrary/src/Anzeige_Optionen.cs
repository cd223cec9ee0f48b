/*
 * Lets a user choose which parameters appear in the three client-overview slots, the six
 * session-protocol slots and the three default-parameter slots, and stores the choice in that
 * user's Anzeige_Option rows. On load, every combo box gets its own copy of the parameters sorted
 * by name, the user's rows are bound so the combo boxes show the stored keys, and a slot's check
 * box is ticked when its stored value is non-zero. Each check box enables its combo box. On save,
 * the keys of checked slots are collected into the int fields, written to every matching row and
 * saved, and the caller is told through aktualisiereSeiteFunctionPointer. The form then closes.
 * Load and save both read contextOptionen and klientcontext, so the form must be built with the
 * two-argument constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class Anzeige_Optionen : Form
    {
        /// <summary>
        /// Names the areas the caller must refresh after a save. Save adds AnzOption only if it is
        /// not already present, so it never appears twice.
        /// </summary>
        private List<Aktualisieren> aktualisierungen = new List<Aktualisieren>();

        public Anzeige_Optionen()
        {
            InitializeComponent();
        }

        ALLEVIO_SQL_DatabaseEntities contextOptionen;
        KlientContext klientcontext;
        /// <summary>
        /// Must be set before saving. DynamicInvoke passes the form and the aktualisierungen list
        /// as two arguments, so the target must accept them in that order. If it is null, the
        /// exception lands in the save catch block and the error message is shown.
        /// </summary>
        public Delegate aktualisiereSeiteFunctionPointer;
        /// <summary>
        /// Keeps the data context and the client context that the load and save handlers query by
        /// Benutzer_ID.
        /// </summary>
        public Anzeige_Optionen(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientContext)
        {
            klientcontext = klientContext;
            contextOptionen = context;
            InitializeComponent();
        }
        /// <summary>
        /// These twelve fields hold the parameter keys written on save, one per slot, in the order
        /// overview 1–3, protocol 1–6, default 1–3. They start at 0, which marks a slot as not
        /// shown. Save overwrites a field only when its slot is checked and has a selection.
        /// </summary>
        int mw1 = 0;
        int mw2 = 0;
        int mw3 = 0;
        int p1 = 0;
        int p2 = 0;
        int p3 = 0;
        int p4 = 0;
        int p5 = 0;
        int p6 = 0;
        int op1 = 0;
        int op2 = 0;
        int op3 = 0;
        /// <summary>
        /// Füllt die Auswahllisten mit den Parametern und zeigt die gespeicherten Optionen des Benutzers.
        /// </summary>
        private void Anzeige_Optionen_Load(object sender, EventArgs e)
        {
            // The three arrays below run in parallel: index i in auswahlen, anzeigen and werte
            // always refers to the same slot. Keep this order if slots are added or moved.
            ComboBox[] auswahlen = { cb_Messwert1, cb_Messwert2, cb_Messwert3,
                cb_Protokoll_Messwert1, cb_Protokoll_Messwert2, cb_Protokoll_Messwert3, cb_Protokoll_Messwert4, cb_Protokoll_Messwert5, cb_Protokoll_Messwert6,
                cb_Opt_Parameter1, cb_Opt_Parameter2, cb_Opt_Parameter3 };
            CheckBox[] anzeigen = { ck_Uebersicht_Messwert1, ck_Uebersicht_Messwert2, ck_Uebersicht_Messwert3,
                ck_Sitzungsprotokoll_Messwert1, ck_Sitzungsprotokoll_Messwert2, ck_Sitzungsprotokoll_Messwert3, ck_Sitzungsprotokoll_Messwert4, ck_Sitzungsprotokoll_Messwert5, ck_Sitzungsprotokoll_Messwert6,
                ck_Parameter1, ck_Parameter2, ck_Parameter3 };

            // Each combo box gets its own list: sharing parameterBindingSource would move all of them together.
            List<Parameter> parameter = contextOptionen.ParameterMenge.OrderBy(param => param.Name).ToList();
            foreach (ComboBox auswahl in auswahlen)
            {
                // Setting DataSource here replaces the parameterBindingSource set in the designer.
                // DisplayMember, ValueMember and the SelectedValue binding stay in place.
                auswahl.DataSource = new List<Parameter>(parameter);
            }

            List<Anzeige_Option> optionen = contextOptionen.Anzeige_OptionMenge.Where(anzOptionen => anzOptionen.Benutzer_ID == klientcontext.Benutzer_ID).ToList();
            // Binding the user's rows lets each combo box pick the Parameter whose Schluessel
            // matches its bound column. If the list is empty, every check box stays unchecked and
            // every combo box stays disabled, as set in the designer.
            Anzeigen_OptionenBindingSource.DataSource = optionen;
            if (optionen.Count == 0)
            {
                return;
            }

            // A slot holding 0 (or nothing) is not shown, as btn_Speichern_Click stores it.
            Anzeige_Option option = optionen[0];
            int?[] werte = { option.Klient_Uebersicht_Messwert1, option.Klient_Uebersicht_Messwert2, option.Klient_Uebersicht_Messwert3,
                option.Klient_Sitzungsprotokoll_Messwert1, option.Klient_Sitzungsprotokoll_Messwert2, option.Klient_Sitzungsprotokoll_Messwert3,
                option.Klient_Sitzungsprotokoll_Messwert4, option.Klient_Sitzungsprotokoll_Messwert5, option.Klient_Sitzungsprotokoll_Messwert6,
                option.Standardparameter1, option.Standardparameter2, option.Standardparameter3 };
            for (int i = 0; i < anzeigen.Length; i++)
            {
                // Setting Checked raises CheckedChanged, which enables the matching combo box.
                // Example: Standardparameter2 = 7 checks ck_Parameter2 and enables
                // cb_Opt_Parameter2, and a null value is treated as 0 and leaves the slot off.
                anzeigen[i].Checked = (werte[i] ?? 0) != 0;
            }
        }

        private void btn_Speichern_Click(object sender, EventArgs e)
        {
            // This query is deferred and runs only when the foreach below enumerates it. Every row
            // of the user is updated, not just the first one.
            var optionen = from anzOptionen in contextOptionen.Anzeige_OptionMenge
                           where anzOptionen.Benutzer_ID == klientcontext.Benutzer_ID
                           select anzOptionen;

            if (ck_Uebersicht_Messwert1.Checked && cb_Messwert1.SelectedItem != null)
            {
                // SelectedItem is cast to Parameter, which holds because every combo box's list
                // was filled with Parameter items on load. The check-box test means a slot whose
                // box is unchecked keeps the value 0, even if its disabled combo box still shows a
                // selection.
                mw1 = Convert.ToInt32(((Parameter)cb_Messwert1.SelectedItem).Schluessel);
            }
            if (ck_Uebersicht_Messwert2.Checked && cb_Messwert2.SelectedItem != null)
            {
                mw2 = Convert.ToInt32(((Parameter)cb_Messwert2.SelectedItem).Schluessel);
            }
            if (ck_Uebersicht_Messwert3.Checked && cb_Messwert3.SelectedItem != null)
            {
                mw3 = Convert.ToInt32(((Parameter)cb_Messwert3.SelectedItem).Schluessel);
            }
            
            //Sitzungsprotokoll
            if (ck_Sitzungsprotokoll_Messwert1.Checked && cb_Protokoll_Messwert1.SelectedItem != null)
            {
                p1 = Convert.ToInt32(((Parameter)cb_Protokoll_Messwert1.SelectedItem).Schluessel);
            } 
            if (ck_Sitzungsprotokoll_Messwert2.Checked && cb_Protokoll_Messwert2.SelectedItem != null)
            {
                p2 = Convert.ToInt32(((Parameter)cb_Protokoll_Messwert2.SelectedItem).Schluessel);
            }
            if (ck_Sitzungsprotokoll_Messwert3.Checked && cb_Protokoll_Messwert3.SelectedItem != null)
            {
                p3 = Convert.ToInt32(((Parameter)cb_Protokoll_Messwert3.SelectedItem).Schluessel);
            }
            if (ck_Sitzungsprotokoll_Messwert4.Checked && cb_Protokoll_Messwert4.SelectedItem != null)
            {
                p4 = Convert.ToInt32(((Parameter)cb_Protokoll_Messwert4.SelectedItem).Schluessel);
            } 
            if (ck_Sitzungsprotokoll_Messwert5.Checked && cb_Protokoll_Messwert5.SelectedItem != null)
            {
                p5 = Convert.ToInt32(((Parameter)cb_Protokoll_Messwert5.SelectedItem).Schluessel);
            }
            if (ck_Sitzungsprotokoll_Messwert6.Checked && cb_Protokoll_Messwert6.SelectedItem != null)
            {
                p6 = Convert.ToInt32(((Parameter)cb_Protokoll_Messwert6.SelectedItem).Schluessel);
            }

            //Standardparameter
            if (ck_Parameter1.Checked && cb_Opt_Parameter1.SelectedItem != null)
            {
                op1 = Convert.ToInt32(((Parameter)cb_Opt_Parameter1.SelectedItem).Schluessel);
            } 
            if (ck_Parameter2.Checked && cb_Opt_Parameter2.SelectedItem != null)
            {
                op2 = Convert.ToInt32(((Parameter)cb_Opt_Parameter2.SelectedItem).Schluessel);
            }
            if (ck_Parameter3.Checked && cb_Opt_Parameter3.SelectedItem != null)
            {
                op3 = Convert.ToInt32(((Parameter)cb_Opt_Parameter3.SelectedItem).Schluessel);
            }


            // If the user has no row, nothing is changed. SaveChanges still runs and the success
            // message still appears.
            foreach (Anzeige_Option option in optionen)
            {
                option.Klient_Uebersicht_Messwert1 = mw1;
                option.Klient_Uebersicht_Messwert2 = mw2;
                option.Klient_Uebersicht_Messwert3 = mw3;

                option.Klient_Sitzungsprotokoll_Messwert1 = p1;
                option.Klient_Sitzungsprotokoll_Messwert2 = p2;
                option.Klient_Sitzungsprotokoll_Messwert3 = p3;
                option.Klient_Sitzungsprotokoll_Messwert4 = p4;
                option.Klient_Sitzungsprotokoll_Messwert5 = p5;
                option.Klient_Sitzungsprotokoll_Messwert6 = p6;

                option.Standardparameter1 = op1;
                option.Standardparameter2 =op2;
                option.Standardparameter3 = op3;
            }
            try
            {
                // The refresh delegate and the success message run only after SaveChanges returns.
                // If saving throws, both are skipped.
                contextOptionen.SaveChanges();
                
                if (!aktualisierungen.Contains(Aktualisieren.AnzOption))
                {
                    aktualisierungen.Add(Aktualisieren.AnzOption);
                }
                aktualisiereSeiteFunctionPointer.DynamicInvoke(this,aktualisierungen);
                MessageBox.Show("Das Schema wurde erfolgreich gespeichert!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exc)
            {
                // Any failure from saving or from the delegate ends up here. Close below runs in
                // both cases.
                BrivoFen.TelrobexLogger.showMessage("Beim Speichern ist Fehler aufgetreten", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information,exc);
            }
            Close();
        }

        private void btn_Abbrechen_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel and makes it the form's
            // CancelButton, so Esc leads here too. Unsaved changes are dropped.
            Close();
        }

        private void ck_Sitzungsprotokoll_Messwert1_CheckedChanged(object sender, EventArgs e)
        {
            // Each CheckedChanged handler mirrors its check box onto one combo box, so a selection
            // can only be made in a slot that is switched on.
            cb_Protokoll_Messwert1.Enabled = ck_Sitzungsprotokoll_Messwert1.Checked;
        }

        private void ck_Sitzungsprotokoll_Messwert2_CheckedChanged(object sender, EventArgs e)
        {
            cb_Protokoll_Messwert2.Enabled = ck_Sitzungsprotokoll_Messwert2.Checked;
        }

        private void ck_Sitzungsprotokoll_Messwert3_CheckedChanged(object sender, EventArgs e)
        {
            cb_Protokoll_Messwert3.Enabled = ck_Sitzungsprotokoll_Messwert3.Checked;
        }

        private void ck_Sitzungsprotokoll_Messwert4_CheckedChanged(object sender, EventArgs e)
        {
            cb_Protokoll_Messwert4.Enabled = ck_Sitzungsprotokoll_Messwert4.Checked;
        }

        private void ck_Sitzungsprotokoll_Messwert5_CheckedChanged(object sender, EventArgs e)
        {
            cb_Protokoll_Messwert5.Enabled = ck_Sitzungsprotokoll_Messwert5.Checked;
        }

        private void ck_Sitzungsprotokoll_Messwert6_CheckedChanged(object sender, EventArgs e)
        {
            cb_Protokoll_Messwert6.Enabled = ck_Sitzungsprotokoll_Messwert6.Checked;
        }

        private void ck_Uebersicht_Messwert1_CheckedChanged(object sender, EventArgs e)
        {
            cb_Messwert1.Enabled = ck_Uebersicht_Messwert1.Checked;
        }

        private void ck_Uebersicht_Messwert2_CheckedChanged(object sender, EventArgs e)
        {
            cb_Messwert2.Enabled = ck_Uebersicht_Messwert2.Checked;
        }

        private void ck_Uebersicht_Messwert3_CheckedChanged(object sender, EventArgs e)
        {
            cb_Messwert3.Enabled = ck_Uebersicht_Messwert3.Checked;
        }

        private void ck_Parameter1_CheckedChanged(object sender, EventArgs e)
        {
            cb_Opt_Parameter1.Enabled = ck_Parameter1.Checked;
        }

        private void ck_Parameter2_CheckedChanged(object sender, EventArgs e)
        {
            cb_Opt_Parameter2.Enabled = ck_Parameter2.Checked;
        }

        private void ck_Parameter3_CheckedChanged(object sender, EventArgs e)
        {
            cb_Opt_Parameter3.Enabled = ck_Parameter3.Checked;
        }

        private void tab_Anzeige_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sets the form size for the selected tab. Tab 1, with six protocol rows, is given
            // height 486, and tabs 0 and 2, with three rows each, are given 371. Any other index
            // leaves the size unchanged.
            switch (tab_Anzeige.SelectedIndex)
            {
                case 0: this.Width = 391;
                    this.Height = 371;
                    break;
                case 1: this.Width = 391;
                    this.Height = 486;
                    break;
                case 2: this.Width = 391;
                    this.Height = 371;
                    break;
            }

        }

     
    }
}
