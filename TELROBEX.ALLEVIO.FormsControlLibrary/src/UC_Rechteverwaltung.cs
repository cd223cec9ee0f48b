/*
 * A user control that shows and assigns rights. Its constructor stores a database context and a
 * KlientContext, then fills cb_Vorlagentyp with type labels. zeigeVorlagen reads the value
 * selected in cb_VL_Besitzer. For a non-zero value it loads the VorlagenMenge rows that this
 * Benutzer_ID holds through the BESITZER_ROLLE role. For zero it loads the rows that no user holds
 * in that role. Either result goes into gv_Vorlagen through zeigeBesitzbaresObjekt. The owner
 * combo box is then disabled for users who are not admins.
 */
using System;
using System.Linq;
using System.Data;
using System.Timers;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.Entity.Core.Objects;
using System.Collections.Generic;

using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using System.Data.SqlTypes;
using System.Data.OleDb;
using System.Data.SqlClient;
using TELROBEX.ALLEVIO.TELROBEXSystem;


using System.Runtime.Serialization.Json;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Rechteverwaltung : UC_Vorlage
    {
        /// <summary>
        /// Passed in by the second constructor; every query in zeigeVorlagen runs against it.
        /// </summary>
        private ALLEVIO_SQL_DatabaseEntities contextRechteverwaltung;
        /// <summary>
        /// Its Benutzer_ID decides, after each zeigeVorlagen call, whether cb_VL_Besitzer stays
        /// enabled.
        /// </summary>
        private KlientContext klientContext;

        public Delegate aktualisiereSeiteFunctionPointer = null;
        public Delegate setToolstripStatusFunctionPointer = null;

        private bool editmode;
        private string MouseDownFrom = string.Empty;

        /// <summary>
        /// Set by zeigeVorlagen only when a non-zero owner is selected; otherwise it keeps its
        /// previous value or becomes null.
        /// </summary>
        private List<Klient> klienten_query;
        private List<LM_Sammlung> sammlungs_query;
        private List<VorlagenMenge> vorlagen_query;

        private List<Aktualisieren> aktualisierungen = new List<Aktualisieren>();
        private List<Aktualisieren> aktualisierenFlags = new List<Aktualisieren>();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TabControl tab_Rechte;
        private System.Windows.Forms.TabPage klientenRechte;
        private System.Windows.Forms.Label lbl_Ueberschrift;
        private System.Windows.Forms.BindingSource benutzerBindingSource;
        private System.Windows.Forms.BindingSource rollenverfuegbarBindingSource;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.ComboBox cb_KlientBesitzer;
        private System.Windows.Forms.BindingSource rollenzugewiesenBindingSource;
        private System.Windows.Forms.BindingSource besitzerBindingSource;
        private System.Windows.Forms.Label lbl_Besitzer;
        private System.Windows.Forms.Label lbl_Merkmal;
        private System.Windows.Forms.ComboBox cb_Merkmal;
        private System.Windows.Forms.BindingSource rollenKlientBindingSource;
        private System.Windows.Forms.TabPage sammlungRechte;
        private System.Windows.Forms.TabPage vorlagenRechte;
        private System.Windows.Forms.BindingSource VorlagenVerfuegbarBindingSource;
        private System.Windows.Forms.BindingSource VorlagenZugewiesenBindingSource;
        private System.Windows.Forms.BindingSource SammlungSelektiertBindingSource;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.DataGridView gv_Benutzer;
        private System.Windows.Forms.DataGridView gv_Klienten;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_Sammlung_Besitzer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cb_Sammlungstyp;
        private System.Windows.Forms.DataGridView gv_SM_Besitzer;
        private System.Windows.Forms.DataGridView gv_Sammlungen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cb_VL_Besitzer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cb_Vorlagentyp;
        private System.Windows.Forms.DataGridView gv_VL_Benutzer;
        private System.Windows.Forms.DataGridView gv_Vorlagen;
        private System.Windows.Forms.DataGridViewTextBoxColumn BenutzerNamen;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Eigentuemer;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Mitwirken;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Lesen;
        private System.Windows.Forms.DataGridViewTextBoxColumn Benutzer_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Kontakt_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn KlientenNamen;
        private System.Windows.Forms.DataGridViewTextBoxColumn BenutzerName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SM_Eigentuemer;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SM_Mitwirken;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SM_Lesen;
        private System.Windows.Forms.DataGridViewTextBoxColumn SM_Benutzer_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sammlungs_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sammlung;
        private System.Windows.Forms.DataGridViewTextBoxColumn VL_Benutzer;
        private System.Windows.Forms.DataGridViewCheckBoxColumn VL_Eigentuemer;
        private System.Windows.Forms.DataGridViewCheckBoxColumn VL_Mitwirken;
        private System.Windows.Forms.DataGridViewCheckBoxColumn VL_Lesen;
        private System.Windows.Forms.DataGridViewTextBoxColumn VL_Benutzer_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Vorlagen_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn VorlagenName;

        /// <summary>
        /// Runs only InitializeComponent, so both contexts stay unset and cb_Vorlagentyp gets no
        /// items.
        /// </summary>
        public UC_Rechteverwaltung()
        {
            InitializeComponent();
        }

        public UC_Rechteverwaltung(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientcontext)
        {
            // Both contexts are stored before InitializeComponent runs.
            klientContext = klientcontext;
            this.contextRechteverwaltung = context;
            InitializeComponent();
            // Both lists start with "Alle Anzeigen", so index 0 means the same in either case. The
            // IstGVlizenz list has one extra entry, "Menüplan", as its 13th item.
            if (LizenzFeatures.IstGVlizenz)
            {
                cb_Vorlagentyp.Items.AddRange(new object[] {
                "Alle Anzeigen",
                "Auswertung Verzehr",
                "Einkaufsliste",
                "Kurzbrief",
                "Rezept",
                "Serienbrief",
                "Verzehr",
                "Auswertung Parameter",
                "Auswertung Speisenplan",
                "Rezept Excel",
                "Analyse Diagramm",
                "Sitzungsprotokoll",
                "Menüplan"});
            }
            else
            {
                cb_Vorlagentyp.Items.AddRange(new object[] {
                "Alle Anzeigen",
                "Auswertung Verzehr",
                "Einkaufsliste",
                "Kurzbrief",
                "Rezept",
                "Serienbrief",
                "Verzehr",
                "Auswertung Parameter",
                "Auswertung Speisenplan",
                "Rezept Excel",
                "Analyse Diagramm",
                "Sitzungsprotokoll"});
            }
           
        }


        /// <summary>
        /// Refills gv_Vorlagen from the current cb_VL_Besitzer selection and reads no other input.
        /// Any exception is logged as a warning, and the grid keeps whatever state it had reached.
        /// </summary>
        private void zeigeVorlagen()
        {
            try
            {
                int besitzer_id;
                string vorlagen_where;

                // The unboxing cast throws if SelectedValue is null or not an int. That exception
                // lands in the catch below.
                besitzer_id = (int)cb_VL_Besitzer.SelectedValue;
                //testen ob als Besitzer ein Benutzer ausgewählt ist, oder die nicht zugewiesenen angezeigt werden sollen
                if (besitzer_id != 0)
                {
                    //Herausfinden welche Vorlagen - IDs der ausgewählte Benutzer besitzt
                    var vorlagenRollen = from b in contextRechteverwaltung.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen>()
                                  where b.Benutzer_ID == besitzer_id
                                     && b.Rollen_ID == TelrobexConstants.BESITZER_ROLLE
                                  select b;
                    // Count() runs the role query. If it finds no rows, the grid is emptied
                    // instead of building a predicate with nothing in it.
                    if (vorlagenRollen.Count() > 0)
                    {                        
                        // Builds a textual predicate in which each row is referred to as it. For
                        // example, role rows with Vorlagen_ID 4 and 9 give "it.Vorlage_ID = 4 OR
                        // it.Vorlage_ID = 9".
                        vorlagen_where = string.Empty;
                        foreach (Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen vor in vorlagenRollen)
                        {
                            if (vorlagen_where.Length > 0)
                                vorlagen_where += " OR ";
                            vorlagen_where += "it.Vorlage_ID = " + vor.Vorlagen_ID;
                        }

                        // ToList materialises the matching templates so the projection below runs
                        // in memory.
                        vorlagen_query = contextRechteverwaltung.VorlagenMenge.Where(vorlagen_where).ToList();

                        // Each template becomes a BesitzbaresObjekt, with Dateiname as Name and
                        // Vorlage_ID as ID.
                        var besitzer = from vorlage in vorlagen_query
                                       select new BesitzbaresObjekt { Name = vorlage.Dateiname, ID = vorlage.Vorlage_ID };
                        // Passes the grid, its selection handler, the rows and the column name
                        // "Vorlagen_ID" to the shared helper.
                        zeigeBesitzbaresObjekt(gv_Vorlagen, new System.EventHandler(this.gv_Vorlagen_SelectionChanged), besitzer, "Vorlagen_ID");
                    }
                    else
                    {
                        // Clearing both the list and the grid rows keeps them consistent when the
                        // selected user holds no templates in that role.
                        vorlagen_query = null;
                        gv_Vorlagen.Rows.Clear();
                    }
                   
                }
                else//hole alle Vorlagen ohne Eigentümer
                {                                         
                    // An inner join, so templates with no Benutzer_Vorlagen role rows at all do
                    // not appear here.
                    var sqlquery = from vorlage in contextRechteverwaltung.VorlagenMenge
                                   join br in contextRechteverwaltung.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen>()
                                   on vorlage.Vorlage_ID equals br.Vorlagen_ID
                                   select new { vorlage, br };

                    // Collects the IDs of templates that have at least one BESITZER_ROLLE row. An
                    // ID can appear more than once if several such rows exist, which does not
                    // change the Contains test below.
                    var besitzer_query = (from h  in sqlquery
                                        where h.br.Rollen_ID == TelrobexConstants.BESITZER_ROLLE
                                        select h.vorlage.Vorlage_ID).ToList();

                    // Keeps only the templates whose ID is not in that list. For example, with
                    // templates 1, 2 and 3 and a BESITZER_ROLLE row only for 2, rows 1 and 3 are
                    // shown. vorlagen_query is not updated in this branch.
                    var sqlquery3 = from vorlage in contextRechteverwaltung.VorlagenMenge
                                    where !besitzer_query.Contains(vorlage.Vorlage_ID)
                                    select new BesitzbaresObjekt { Name = vorlage.Dateiname, ID = vorlage.Vorlage_ID };

                    // Same helper and column name as the owner branch, so both branches fill the
                    // grid the same way.
                    zeigeBesitzbaresObjekt(gv_Vorlagen, new System.EventHandler(this.gv_Vorlagen_SelectionChanged), sqlquery3, "Vorlagen_ID");
                }
                // Called after either branch, including after the grid was cleared.
                handleDataGridView(gv_Vorlagen, true);
                // Checked on every call. This method only ever disables the combo box and never
                // re-enables it.
                if (!Queries.isUserAdmin(contextRechteverwaltung, klientContext.Benutzer_ID))
                {
                    cb_VL_Besitzer.Enabled = false;
                }
            }
            catch (Exception e)
            {
                // Only the exception message is logged; the stack trace and exception type are not
                // passed on.
                BrivoFen.TelrobexLogger.getInstance().logWarning(e.Message);
            }
        }
    }
}
