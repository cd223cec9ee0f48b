/*
 * A Windows Forms user control, based on UC_Vorlage, that loads one recipe from the ALLEVIO
 * database and shows it on several tab pages for viewing and editing. zeige_Rezepte does the
 * loading: it opens a new database context and loads the entry with the given LM_ID. It binds that
 * entry and its Rezept to the binding sources, fills the collection and subgroup lists, computes
 * total and portion amounts and loads both pictures. checkReadOnlyAndSetVisibilityFuerControls
 * locks or unlocks the editing controls based on the static UC_RezepteSuche.RolleRezept, the value
 * zeige_Rezepte also uses for the heading. The properties at the end report state other code
 * reads, such as whether amounts may be converted or which tab is active.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.DB_Access;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Rezeptverwaltung : UC_Vorlage
    {
        #region fields

       
        /// <summary>
        /// Stays null after the parameterless constructor until zeige_Rezepte assigns one; the
        /// other constructor creates one right away.
        /// </summary>
        private ALLEVIO_SQL_DatabaseEntities contextRezeptverwaltung;
        public Delegate aktualisiereSeiteFunctionPointer;

        private List<Aktualisieren> aktualisierungen = new List<Aktualisieren>();

        private List<Aktualisieren> aktualisierungen2 = new List<Aktualisieren>();
        private List<Aktualisieren> aktualisierenFlags = new List<Aktualisieren>();
        /// <summary>
        /// speichert den Context in dem sich das Rezept befindet
        /// </summary>
        private KlientContext klientcontext;

        /// <summary>
        /// Set by zeige_Rezepte to the LM_ID it loads and passed on from there to
        /// rechneGrundmengen.
        /// </summary>
        public int rezept_id;

        public double portionAlt = 0.0;

        public int personenAlt = 0;

        private Rezept lm_rezept;
        /// <summary>
        /// Entity loaded by zeige_Rezepte from BLS_LebensmittelMenge, filtered to the
        /// BLS_LM_Inhaltstoffe type; it feeds bindingSource_Lebensmittel, and its Rezept feeds
        /// bindingSource_RezeptMenge.
        /// </summary>
        private BLS_LM_Inhaltstoffe bls_rezept;

        /// <summary>
        /// Set to false by every load through zeige_Rezepte; while it is true,
        /// GesamtmengenUmrechnenMoeglich returns false.
        /// </summary>
        private bool neuerDatensatz = false;

        /// <summary>
        /// These two flags record whether zeige_Rezepte found a non-empty Bild or GVBild byte array
        /// on the loaded Rezept.
        /// </summary>
        private bool bild_Vorhanden = false;
        private bool gvbild_Vorhanden = false;

        private bool speichervorgang = false;

        /// <summary>
        /// rechteck anhand dem der Dragvorgang ausgelöst wird
        /// </summary>
        private Rectangle dragBoxFromMouseDown;

         /// <summary>
        /// der index der Zeile in der der Dragvorgang vorkommt
        /// </summary>
        private int rowIndexFromMouseDown;
          /// <summary>
        ///  der index der Zeile in der der Dragvorgang vorkommt
        /// </summary>
        private int rowIndexOfItemUnderMouseToDrop;

        /// <summary>
        /// Holds what bls_rezept.Clone() returns, taken in zeige_Rezepte right after loading and
        /// before any binding is set.
        /// </summary>
        private BLS_LM_Inhaltstoffe rezeptAlt;

        private bool changeUgruppe = false;

        /// <summary>
        /// Reset to true on each load by zeige_Rezepte.
        /// </summary>
        private bool alternativeinheit = true;

        /// <summary>
        /// Created in both constructors, so it is not null once construction has finished.
        /// </summary>
        private AbhaengigkeitenDialog abhaengigkeiten;

        private string aktuelRezeptName = "";

        private bool portionFest = false;

        public bool mengenUmrechnen = false;

        private string registername = string.Empty;

        /// <summary>
        /// Holds -1 until something assigns ZuletztGespeicherteRezept_ID.
        /// </summary>
        private Int32 zuletztGespeicherteRezept_ID = -1;


        #endregion

        #region Controls

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lbl_Ueberschrift;
        private BindingSource bindingSource_Lebensmittel;
        private OpenFileDialog openFileDialog_Rezept;
        private TabControl tabControl1;
        private TabPage tabPageUebersicht;
        private TabPage tabPageLebensmittel;
        private TabPage tabPageZubereitung;
        private TableLayoutPanel tableLayoutPanel5;
        private TextBox txt_Zubereitung;
        private PictureBox pb_Bild;
        private TabPage tabPageInhaltsstoffe;
        private TableLayoutPanel tableLayoutPanel7;
        private DataGridView gv_Inhaltsstoffe;
        private TableLayoutPanel tableLayoutPanel8;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lbl_Sammlung;
        private ComboBox cb_sammlung;
        private Label lbl_Rezeptname;
        private Label lbl_Beschreibung;
        private TextBox txt_Beschreibung;
        private TextBox txt_Rezeptname;
        private RadioButton rb_100Gramm;
        private RadioButton rb_proPortion;
        private ErrorProvider errorProvider_Rezept;
        private BindingSource bindingSource_RezeptMenge;
        private ImageList imageListSuche;
        private BindingSource bindingSource_Sammlung;
        private Label lbl_Untergruppe;
        private ComboBox cb_Untergruppe;
        private BindingSource bindingSource_Untergruppe;
        private ComboBox cb_Schema;
        private BindingSource bindingSource_Schema;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private Label lbl_Gesamtmenge;
        private Label lbl_Personen;
        private Label lbl_Portionsmenge;
        private TextBox txt_Gesamtmenge;
        private TextBox txt_Personen;
        private TextBox txt_PortionMenge;
        private Button btn_Portionen;
        private TabPage tabPageAnrichtinfo;
        private TableLayoutPanel tableLayoutPanel9;
        private TextBox txt_Anrichttext;
        private PictureBox pb_GVBild;
        private DataGridViewTextBoxColumn Kürzel;
        private DataGridViewTextBoxColumn Inhaltsstoff;
        private DataGridViewTextBoxColumn Wert;
        private DataGridViewTextBoxColumn Einheit;
        private HelpProvider helpProvider1;
        private TabPage tabPageEnergie;
        private UC_Energiekreis uC_Energiekreis;
        private TabPage tabPageVariation;
        private UC_Override_Zusatzstoffe uC_Override_Zusatzstoffe;
        private BindingSource bindingSource_ActiveGridRow;
        private ActiveRezeptGrid activeRezeptGrid;
        private DataGridViewTextBoxColumn schluesselDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn portionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn einheitDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn bezeichnungDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mengeDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn istUeberschriftDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn lMIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn lMOIDDataGridViewTextBoxColumn;
        private TextBox textBoxProGramm;
        private FlowLayoutPanel flowLayoutPanel1;
        private RadioButton rbVariable;
        private Label labelg;
        private TabPage tabPageVerwendetVon;
        private UC_VerwendetVon uC_VerwendetVon;
        private Label label1;

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Konstruktorimplementierung
        /// </summary>
        public UC_Rezeptverwaltung()
        {
           
            // InitializeComponent must run first because initPflichtfelder edits the texts of
            // labels it creates.
            InitializeComponent();

            initPflichtfelder();

            abhaengigkeiten = new AbhaengigkeitenDialog();
        }


        /// <summary>
        /// Konstruktorimplementierung
        /// </summary>
        /// <param name="context">ALLEVIO_SQL_DatabaseEntities</param>
        /// <param name="klientContext">Der Klientcontext</param>
        public UC_Rezeptverwaltung(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientContext)
        {
            
            // The control always works on a context of its own made by
            // ALLEVIO_SQL_DatabaseEntities.New(), and zeige_Rezepte replaces it again with a fresh one
            // on every load.
            contextRezeptverwaltung = ALLEVIO_SQL_DatabaseEntities.New();
            klientcontext = klientContext;
          
            InitializeComponent();
            initPflichtfelder();
 

            // These column names must match the Name values of the grid columns built in
            // InitializeComponent, so this block has to follow it. Format "0.0" shows one decimal,
            // for example 12.345 as 12.3, and NotSortable stops header clicks from reordering the
            // rows.
            string portionColumn = "portionDataGridViewTextBoxColumn";
            activeRezeptGrid.Columns[portionColumn].DefaultCellStyle.Format = "0.0";
            activeRezeptGrid.Columns[portionColumn].SortMode = DataGridViewColumnSortMode.NotSortable;
            activeRezeptGrid.Columns[portionColumn].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            activeRezeptGrid.Columns[portionColumn].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;


            // The amount column gets the same format, alignment and sort setting as the portion
            // column.
            string mengeColumn = "mengeDataGridViewTextBoxColumn";
            activeRezeptGrid.Columns[mengeColumn].DefaultCellStyle.Format = "0.0";
            activeRezeptGrid.Columns[mengeColumn].SortMode = DataGridViewColumnSortMode.NotSortable;
            activeRezeptGrid.Columns[mengeColumn].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            activeRezeptGrid.Columns[mengeColumn].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            
            abhaengigkeiten = new AbhaengigkeitenDialog();
        }

        #endregion

        #region Methoden
        /// <summary>
        /// Appends " *" to the three required-field labels; because it appends rather than sets, it
        /// must run once per instance, which each constructor does.
        /// </summary>
        private void initPflichtfelder()
        {

            lbl_Rezeptname.Text += " *";
            lbl_Sammlung.Text += " *";
            lbl_Untergruppe.Text += " *";
        }

        #endregion

        /// <summary>
        /// Anzeigen des Rezepts wird primär in die UC von der Detailsseite der BLSMasterDetailSeite aufgerufen.
        /// Die Details werden eingeladen und angezeigt.
        /// </summary>
        /// <param name="lm_id"></param>
        public void zeige_Rezepte(int lm_id)
        {

            // Stored before loading so that rechneGrundmengen below receives the same id.
            rezept_id = lm_id;

            neuerDatensatz = false;
            bls_rezept = null;
            alternativeinheit = true;

            contextRezeptverwaltung = ALLEVIO_SQL_DatabaseEntities.New();
            // Precondition: an entry with this LM_ID must exist, since the next line calls Clone
            // on the result of FirstOrDefault.
            bls_rezept = contextRezeptverwaltung.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>().Where(lm => lm.LM_ID == lm_id).FirstOrDefault();

            rezeptAlt = bls_rezept.Clone();

            //Die Untergruppen der gewählten Sammlung sowie der Hauptgruppen X und Y werden auf finalList geladen
            var finalList =
                from ug in contextRezeptverwaltung.BLS_UntergruppeMenge
                join hg in contextRezeptverwaltung.BLS_HauptgruppeMenge on ug.LM_Hgruppe_ID equals hg.LM_Hgruppe_ID
                where ug.LM_Sammlung_ID == ((int)cb_sammlung.SelectedValue) || (hg.LM_HGruppe_Bez == "X") || (hg.LM_HGruppe_Bez == "Y")
                orderby ug.LM_UgruppeName
                select ug;



            // The collections are bound and a position selected before the subgroup list is
            // filled, so cb_sammlung has a selected value for the subgroup filter.
            bindingSource_Sammlung.DataSource = getSammlungenInList();
            // Mono selects the list position in the combo box only for a list of one item
            cb_sammlung.SelectedIndex = bindingSource_Sammlung.Position;
            // The subgroup query runs only here at ToList, so its filter reads
            // cb_sammlung.SelectedValue as set just above; subgroups under main groups named "X"
            // or "Y" are included whatever the collection.
            bindingSource_Untergruppe.DataSource = finalList.ToList();

            bindingSource_Lebensmittel.DataSource = bls_rezept;
            bindingSource_RezeptMenge.DataSource = bls_rezept.Rezept;

            // The grid is bound to its own activeGridRows collection rather than to one of this
            // control's binding sources.
            activeRezeptGrid.DataSource = activeRezeptGrid.activeGridRows;


            ladeSchemas();

            // When RolleRezept equals 4, the heading gets the suffix (Schreibgeschützt); otherwise
            // it shows only key and name.
            if (UC_RezepteSuche.RolleRezept != 4)
            {
                lbl_Ueberschrift.Text = "Rezept " + "" + bls_rezept.LM_Vollschluessel + " - " + bls_rezept.LM_Name;
                
            }
            else
            {
                lbl_Ueberschrift.Text = "Rezept " + "" + bls_rezept.LM_Vollschluessel + " - " + bls_rezept.LM_Name + " " + "(Schreibgeschützt)";
            }


            // Selecting the recipe's collection and subgroup works only because both combo boxes
            // were bound above.
            cb_sammlung.SelectedValue = bls_rezept.LM_Sammlung_ID;
            cb_Untergruppe.SelectedValue = bls_rezept.LM_Ugruppe_ID;

            // Every load starts on the first tab.
            tabControl1.SelectedIndex = 0;

            // rechneGrundmengen returns the total amount at index 0 and the portion amount at
            // index 1; a total of 0.0 is written as "0", which GesamtmengenUmrechnenMoeglich
            // treats as blocking.
            double[] mengArry = rechneGrundmengen(rezept_id, Convert.ToInt32(bls_rezept.Rezept.PersonenAnzahl));

            txt_Gesamtmenge.Text = mengArry[0].ToString();
            txt_PortionMenge.Text = mengArry[1].ToString();


            txt_Personen.Text = bls_rezept.Rezept.PersonenAnzahl.ToString();

            // A null or empty byte array clears the picture box, so a picture from the previously
            // shown recipe does not remain; the flag follows the same test.
            if (bls_rezept.Rezept.Bild != null && bls_rezept.Rezept.Bild.Length > 0)
            {
                pb_Bild.Image = byteArrayToImage(bls_rezept.Rezept.Bild);
                bild_Vorhanden = true;
            }
            else
            {
                pb_Bild.Image = null;
                bild_Vorhanden = false;
            }

            if (bls_rezept.Rezept.GVBild != null && bls_rezept.Rezept.GVBild.Length > 0)
            {
                pb_GVBild.Image = byteArrayToImage(bls_rezept.Rezept.GVBild);
                gvbild_Vorhanden = true;
            }
            else
            {
                pb_GVBild.Image = null;
                gvbild_Vorhanden = false;
            }

            neuerDatensatz = false;
            // The name box is disabled for a recipe loaded through this method.
            txt_Rezeptname.Enabled = false;
            errorProvider_Rezept.Clear();
            zeigeLebensmittel();


            // The Contains check keeps the variation tab from being added twice when it is already
            // present.
            if (!tabControl1.TabPages.Contains(tabPageVariation))
            {
                tabControl1.TabPages.Add(tabPageVariation);
            }

            // Runs last, after the grid source and all fields have been set for the loaded recipe.
            activeRezeptGrid.acceptChanges(true);


        }

        /// <summary>
        /// Prüft die Rechte des Benutzers.
        /// Hat er nur Leserechte, werden alle Änderungsmöglichkeiten gesperrt.
        /// </summary>
        public void checkReadOnlyAndSetVisibilityFuerControls()
        {
            // When RolleRezept equals 4, the editing controls below are locked; otherwise they are
            // unlocked, so a later call with another role switches them back.
            if (UC_RezepteSuche.RolleRezept == 4)
            {
                txt_Zubereitung.ReadOnly = true;
                txt_Personen.ReadOnly = true;
                txt_Beschreibung.ReadOnly = true;
                txt_Rezeptname.ReadOnly = true;

                txt_Anrichttext.ReadOnly = true;

                cb_sammlung.Enabled = false;
                cb_Untergruppe.Enabled = false;
                // Making the whole grid read-only covers every column, so the per-column flags set
                // in the other branch are not needed here.
                activeRezeptGrid.ReadOnly = true;
            }
            else
            {
                txt_Zubereitung.ReadOnly = false;
                txt_Personen.ReadOnly = false;
                txt_Beschreibung.ReadOnly = false;
                txt_Rezeptname.ReadOnly = false;

                txt_Anrichttext.ReadOnly = false;

                cb_sammlung.Enabled = true;
                cb_Untergruppe.Enabled = true;

                // The grid itself is editable, but of the columns set here only the amount column
                // stays writable.
                activeRezeptGrid.ReadOnly = false;
                schluesselDataGridViewTextBoxColumn.ReadOnly = true;
                portionDataGridViewTextBoxColumn.ReadOnly = true;
                Einheit.ReadOnly = true;
                bezeichnungDataGridViewTextBoxColumn.ReadOnly = true;
                mengeDataGridViewTextBoxColumn.ReadOnly = false;
                istUeberschriftDataGridViewCheckBoxColumn.ReadOnly = true;
                lMIDDataGridViewTextBoxColumn.ReadOnly = true;
                lMOIDDataGridViewTextBoxColumn.ReadOnly = true;
            }
        }

        #region Eigenschaften



        #region INotifyPropertyChanged Members

        /// <summary>
        /// Treibt das Eventhndling für die ListBox. Um den anzuzeigenden Text zu setzen.
        /// </summary>
        /// <param name="name">Property</param>
        protected void OnPropertyChanged(string name)
        {
            // The handler is copied to a local before the null test, so a subscriber removed
            // between the test and the call cannot lead to a call on null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Event Properties zur ListBox
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        /// <summary>
        /// Plain wrapper around registername, which starts as an empty string.
        /// </summary>
        public string Registername
        {
            get
            {
                return registername;
            }
            set
            {
                registername = value;
            }
        }

        /// <summary>
        /// wird bei erfolgreichem Speichern auf den Wert der Rezept_ID gesetzt.
        /// Erfolgreich: ohne Fehler
        /// </summary>
        public Int32 ZuletztGespeicherteRezept_ID
        {
            get
            {
                return zuletztGespeicherteRezept_ID;
            }
            set
            {
                zuletztGespeicherteRezept_ID = value;
            }
        }


        /// <summary>
        /// gibt an, ob die Gesamtmengen des Rezeptes und der Portionen umgerechnet werden duerfen.
        /// </summary>
        public bool GesamtmengenUmrechnenMoeglich
        {
            get
            {
                // All four conditions must hold: not a new record, the total text is not exactly
                // "0", the tab at index 1 is selected and the grid has at least one row.
                return !neuerDatensatz && !(txt_Gesamtmenge.Text == "0") && this.tabControl1.SelectedIndex == 1 && this.activeRezeptGrid.Rows.Count > 0;
            }
        }

        public bool UC_VerwendetVonAktiv
        {
            get
            {
                // Compares tab references, so it is true only while tabPageVerwendetVon is the
                // selected page.
                return this.tabControl1.SelectedTab == this.tabPageVerwendetVon;
            }
        }


        #endregion
    }
}
