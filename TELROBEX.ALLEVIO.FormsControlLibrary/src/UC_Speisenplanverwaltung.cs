/*
 * Implements part of a user control for editing a meal plan (Speisenplan): header fields, a
 * nutrient grid and a collection picker. The grid gv_Speisenplan keeps reference values in row 0
 * and nutrient values in row 1, and the Referenzwerte and Inhaltsstoffe properties convert these
 * through the per-nutrient factors in gv_Speisenplan.konfigVector. The getters multiply by those
 * factors and the Referenzwerte setter divides by them, so a value written and read back comes out
 * unchanged. ReadOnly switches every header control together, and the permission query it runs
 * uses the control's own database context. Portion counts come from the duration and person-count
 * text boxes.
 */
using System;
using TELROBEX.ALLEVIO.DB_Access;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.Lib;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Data.SqlClient;
using System.ComponentModel;
using TELROBEX.ALLEVIO.DB_Access.Abfragen;
using TELROBEX.ALLEVIO.TELROBEXSystem;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// Kapselt die Steuerelemente der Eingabeoberfläche für die Speiseplanverwaltung.
    /// </summary>
    public partial class UC_Speisenplanverwaltung : UC_Vorlage
    {
        private const int MINIMUM_HORIZONTAL_DRAG_DISTANCE = 3;
        private const int MINIMUM_VERTICAL_DRAG_DISTANCE = 3;
        /// <summary>
        /// One database context is created per control instance when its fields are initialized,
        /// and every query in this control shares it, including the write-permission lookup in
        /// ReadOnly.
        /// </summary>
        private ALLEVIO_SQL_DatabaseEntities contextSpeisenplan = ALLEVIO_SQL_DatabaseEntities.New();
        private TELROBEX.ALLEVIO.Lib.KlientContext klientcontext;
        /// <summary>
        /// Zeiger auf die Funktion der Aktualisierung der Dialogseite
        /// </summary>
        public Delegate aktualisiereSeiteFunctionPointer = null;

        private Speisenplan speisenplanNeu = null;
        /// <summary>
        /// Starts at -1 until a value is assigned through Sp_id, whose setter stores any value
        /// without checks.
        /// </summary>
        private int sp_id = -1;
        private bool readOnly = false;
        private bool istAnzeigeAufgebaut = false;
        private bool neuerDatensatz = false;
        private bool klientDatensatz = false;
        /// <summary>
        /// Starts empty for every instance; nothing in this part of the class fills it.
        /// </summary>
        private Dictionary<string, double> Tagesreferenzwerte = new Dictionary<string,double>();
        private bool disable_event;

        public int Sp_id
        {
            get { return sp_id; }
            set {
                sp_id = value;
            }
        }

        /// <summary>
        /// Setting this makes the text boxes read-only and disables the combo boxes, or the
        /// reverse. The setter has no guard against setting the same value twice, so it re-applies
        /// every control state and re-runs the permission query on each assignment.
        /// </summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                txt_Beschreibung.ReadOnly = readOnly;
                txt_Dauer.ReadOnly = readOnly;
                txt_Personenzahl.ReadOnly = readOnly;
                cb_Sammlung.Enabled = !readOnly;
                // The template checkbox follows readOnly only when mitSchreibrecht returns at
                // least one collection for the code "V". Otherwise it stays disabled even in edit
                // mode, so the database result, not the flag alone, decides its state.
                if (TELROBEX.ALLEVIO.DB_Access.Abfragen.Sammlungen.mitSchreibrecht(contextSpeisenplan, "V").Any())
                {
                    chbVerzehrvorlage.Enabled = !readOnly;
                }
                else
                {
                    chbVerzehrvorlage.Enabled = false;
                }
                cb_GVBereich.Enabled = !readOnly;
                cb_DACH.Enabled = !readOnly;
                cb_Verpflegung.Enabled = !readOnly;
                // Reads the property rather than the field, which gives the same result because
                // readOnly was assigned at the start of the setter.
                cb_PAL.Enabled = !ReadOnly;
            }
        }

        /// <summary>
        /// The value comes from int.TryParse, so empty or non-numeric text gives 0 instead of an
        /// exception. For example, "7" gives 7 and "abc" gives 0.
        /// </summary>
        public int AnzahlTage
        {
            get
            { 
                int tag = 0;
                int.TryParse(txt_Dauer.Text, out tag);
                return tag; 
            }
        }

        /// <summary>
        /// Returns the nutrient values of grid row 1 in display units, so the grid must hold at
        /// least two rows. The row's bound item must be an InhaltsstoffRow, because the cast fails
        /// otherwise.
        /// </summary>
        public Dictionary<string, double> Inhaltsstoffe
        {
            get
            {
                Dictionary<string, double> itswerte = ((InhaltsstoffRow)(ActiveGrid.ActiveGridRow)gv_Speisenplan.Rows[1].DataBoundItem).NewInhaltstoffeDictionary();
                // Only keys listed in konfigVector are scaled; every other entry keeps its stored
                // value. For example, a stored 2.5 with factor 1000 comes back as 2500.
                foreach (KeyValuePair<string, double> kvp in gv_Speisenplan.konfigVector)
                {
                    itswerte[kvp.Key] = itswerte[kvp.Key] * kvp.Value;
                }
                return itswerte;
            }
        }
        /// <summary>
        /// Same scaling as Inhaltsstoffe, but read from row 0, which holds the reference values.
        /// </summary>
        public Dictionary<string, double> Referenzwerte
        {
            get
            {
                Dictionary<string, double> itswerte = ((InhaltsstoffRow)(ActiveGrid.ActiveGridRow)gv_Speisenplan.Rows[0].DataBoundItem).NewInhaltstoffeDictionary();
                foreach (KeyValuePair<string, double> kvp in gv_Speisenplan.konfigVector)
                {
                    itswerte[kvp.Key] = itswerte[kvp.Key] * kvp.Value;
                }
                return itswerte;
            }
            set
            {
                // The values go into row 0, unscaled by the factors, so the getter reads them back.
                Dictionary<string, double> referenz = new BLS_LM_Inhaltstoffe().NewInhaltstoffeDictionary();
                // The supplied values are laid over a complete default dictionary. A caller can
                // therefore pass only some nutrients, and the others keep the values from a fresh
                // BLS_LM_Inhaltstoffe.
                foreach (KeyValuePair<string, double> kvp in value)
                {
                    referenz[kvp.Key] = kvp.Value;
                }
                foreach (KeyValuePair<string, double> kvp in gv_Speisenplan.konfigVector)
                {
                    // This division is the inverse of the getter's multiplication. With a factor
                    // of 1000, a supplied 2500 is stored as 2.5 and the getter later returns 2500
                    // again.
                    referenz[kvp.Key] = referenz[kvp.Key] / kvp.Value;
                }
                ((ActiveGrid.ActiveGridRow)gv_Speisenplan.Rows[0].DataBoundItem).InhaltstoffeSetzen(referenz);
                // The values are written straight into the bound item, so the row has to be
                // invalidated explicitly for the grid to repaint the new numbers.
                gv_Speisenplan.InvalidateRow(0);
            }
        }

        /// <summary>
        /// Returns the private speisenplan field, which starts as null; callers such as SP_Name
        /// check for that.
        /// </summary>
        public Speisenplan Speisenplan
        {
            get { return speisenplan; }
        }

        /// <summary>
        /// Builds the display caption from the plan name and tagesportionen. For example, plan
        /// "Woche" with Dauer "7" and Personenzahl "2" gives "Woche / Anzahl Portionen: 14".
        /// Without a plan the result is an empty string.
        /// </summary>
        public string SP_Name
        {
            get
            {
                if (Speisenplan != null)
                    return Speisenplan.Name + " / Anzahl Portionen: " + tagesportionen;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Joins the key and designation cells of row 0 with ", ". Both cells must hold a value,
        /// because ToString is called directly on each cell's Value.
        /// </summary>
        public string Bezeichnung
        {
            get
            {
                return gv_Speisenplan.Rows[0].Cells["schluesselDataGridViewTextBoxColumn"].Value.ToString() + ", " + gv_Speisenplan.Rows[0].Cells["bezeichnungDataGridViewTextBoxColumn"].Value.ToString();
            }
        }

        /// <summary>
        /// True when the current plan in the binding source has a GV_Bereich_ID above 0. The
        /// binding source must have a current item, because the cast and the property access are
        /// not guarded.
        /// </summary>
        public bool istGV_Referenz
        {
            get
            {
                return ((Speisenplan)bindingSource_Speisenplan.Current).GV_Bereich_ID > 0;
            }
        }

        /// <summary>
        /// Multiplies days by persons, where "0" and empty text count as 0 without being parsed.
        /// For example, Dauer "5" with an empty Personenzahl gives 0. Unlike AnzahlTage, other text
        /// goes through Convert.ToInt32, so non-numeric input raises a FormatException rather than
        /// yielding 0.
        /// </summary>
        public int tagesportionen
        {
            get
            {
                int personen = 0, tage = 0;
                if (txt_Dauer.Text != "0" && txt_Dauer.Text != string.Empty) tage = Convert.ToInt32(txt_Dauer.Text);
                if (txt_Personenzahl.Text != "0" && txt_Personenzahl.Text != string.Empty) personen = Convert.ToInt32(txt_Personenzahl.Text);
                return tage * personen;
            }
        }

        private Speisenplan speisenplan = null;

        /// <summary>
        /// Shows the GV panel only when the license allows it. istGVLizenz is nullable, and
        /// GetValueOrDefault treats a missing value as no license.
        /// </summary>
        private void init_EB_GV_Anzeige()
        {
            istGVLizenz = LizenzFeatures.IstGVlizenz;

            // The height is taken before Panel2 is collapsed, because after collapsing Panel1
            // fills the whole container and the original height would be lost.
            int tmpsplitter = splitContainerGV.Panel1.Height;
            splitContainerGV.Panel2Collapsed = !istGVLizenz.GetValueOrDefault();

            if (!istGVLizenz.GetValueOrDefault())
            {
                // Without a license, the outer splitter is moved to the height the inner Panel1
                // had before collapsing, so the header keeps its size.
                splitContainer1.SplitterDistance = tmpsplitter;
            }
        }

        /// <summary>
        /// Marks the duration and person-count labels as required. Each call appends another " *",
        /// so repeated calls stack the markers.
        /// </summary>
        private void initPflichtfelder()
        {
            lbl_Dauer.Text += " *";
            lbl_Personenzahl.Text += " *";
        }

        /// <summary>
        /// Raised through OnPropertyChanged with the name of the property that changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public string Registername
        {
            get { return registername; }
            set { registername = value; }
        }

        private int rezept_id;

        public int Rezept_id
        {
            get { return rezept_id; }
            set { rezept_id = value; }
        }

        protected void OnPropertyChanged(string name)
        {
            // The handler is copied to a local first, so a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Maps a nutrient key to its grid column name. For example, "vC" becomes
        /// "vCDataGridViewTextBoxColumn", which matches the designer field of the same name below.
        /// </summary>
        private string gv_Speisenplan_ColumnName(string inhaltsstoffName)
        {
            return inhaltsstoffName + "DataGridViewTextBoxColumn";
        }

        // DRAG AND DROP


        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Row 0 of this grid carries the reference values and row 1 the nutrient values;
        /// Referenzwerte, Inhaltsstoffe and Bezeichnung all depend on that row order.
        /// </summary>
        private ActiveGrid gv_Speisenplan;
        private Label lbl_Ueberschrift;
        private SplitContainer splitContainer1;
        private ImageList imageList_Speisenplan;
        private ImageList imageList_SP_Suche;
        /// <summary>
        /// Its current item is cast to Speisenplan by istGV_Referenz, so it must be bound to
        /// Speisenplan objects.
        /// </summary>
        private BindingSource bindingSource_Speisenplan;
        private ComboBox cb_Sammlung;
        private BindingSource bindingSource_Sammlung;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lbl_Sammlung;
        private Label lbl_Dauer;
        private Label lbl_Bereich;
        private Label lbl_PAL;
        private Label lbl_Dach;
        private Label lbl_Beschreibung;
        private Label lbl_Verpflegung;
        private ComboBox cb_GVBereich;
        private ComboBox cb_DACH;
        private ComboBox cb_Verpflegung;
        private BindingSource bindingSource_GVBereich;
        private BindingSource bindingSource_DACH;
        private BindingSource bindingSource_Verpflegung;
        /// <summary>
        /// Parsed both by AnzahlTage, which tolerates bad text, and by tagesportionen, which does
        /// not.
        /// </summary>
        private TextBox txt_Dauer;
        private TextBox txt_Beschreibung;
        private Button btn_Detailansicht;
        private Label lbl_Zeitstempel;
        private TextBox txt_Zeitstempel;
        private Panel pnlKopf;
        private Label lbl_Personenzahl;
        /// <summary>
        /// Read by tagesportionen, where "0" and empty text both count as zero persons.
        /// </summary>
        private TextBox txt_Personenzahl;
        private Label lbl_Schema;
        private ComboBox cb_Schema;
        private BindingSource bindingSource_Schema;
        private ErrorProvider errorProviderSpeisenplan;
        private BindingSource bindingSource_ActiveGridRow;
        /// <summary>
        /// Panel2 of this container is collapsed when init_EB_GV_Anzeige finds no GV license.
        /// </summary>
        private SplitContainer splitContainerGV;
        private TableLayoutPanel tableLayoutPanel2;
        private HelpProvider helpProvider1;
        private ComboBox cb_PAL;
        private BindingSource bindingSource_PAL;
        private FlowLayoutPanel panelFuss;
        /// <summary>
        /// Its Enabled state depends on both readOnly and the write-permission query run in the
        /// ReadOnly setter.
        /// </summary>
        private CheckBox chbVerzehrvorlage;
        private DataGridViewCheckBoxColumn istUeberschriftDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn istSummenzeileDataGridViewCheckBoxColumn;
        /// <summary>
        /// Each grid column field is named after the bound member with the suffix
        /// DataGridViewTextBoxColumn; for the nutrient columns this is the form
        /// gv_Speisenplan_ColumnName produces.
        /// </summary>
        private DataGridViewTextBoxColumn lMIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn lMOIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn zeilenTypDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn foregroundColorDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn backgroundColorDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn styleDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn anteilTageszufuhrDataGridViewTextBoxColumn;
        /// <summary>
        /// Looked up by name in row 0 by Bezeichnung, together with
        /// bezeichnungDataGridViewTextBoxColumn, so renaming either column breaks that property.
        /// </summary>
        private DataGridViewTextBoxColumn schluesselDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn bezeichnungDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn portionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn einheitDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mengeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn gpDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn gCALDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn gJDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn gCALZBDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn gJZBDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn zEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn zFDataGridViewTextBoxColumn;
        /// <summary>
        /// The nutrient columns from here on hold values that konfigVector can scale whenever their
        /// key appears in it.
        /// </summary>
        private DataGridViewTextBoxColumn fO3DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fO6DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn zKZBDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn zKDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn zBDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn zADataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vADataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vARDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vACDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vEATDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vKDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vB1DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vB2DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vB3ADataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vB3DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vB6DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vB9GDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vB5DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vB7DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vB12DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vCDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn zWDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mNADataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mCLDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn gMKODataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mKDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mCADataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mPDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mMGDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mFEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mJDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mFDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mSEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mZNDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mCUDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mMNDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mSDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn zMDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fPDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fSUPDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fSDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fUDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn gFPSDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f100DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f120DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f140DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f141DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f150DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f151DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f160DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f161DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f162DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f164DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f170DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f171DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f180DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f181DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f182DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f183DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f184DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f193DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f200DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f201DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f202DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f203DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f204DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f205DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f220DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f221DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f222DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f223DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f224DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f225DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f226DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f240DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f241DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f40DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f60DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn f80DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fCDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fGDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fKDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fLDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fMDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn gKBDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kADataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kAMDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kASDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kAXDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kBCDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kBHDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kBLDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kBNDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kBPDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kBUDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kBWDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kDLDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kDMDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kDSDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kMDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kMDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kMFDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kMGDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kMTDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kPDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kPGDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kPONDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kPORDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kPSDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn zODataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn eALADataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn eARGDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn eASPDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn eCYSDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn eEADataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn eGLUDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn eGLYDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn eHDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn eHISDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn eILEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn eLEUDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn eLYSDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn eMETDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn eNADataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ePDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ePHEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ePRODataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn eSERDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn eTHRDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn eTRPDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn eTYRDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn eVALDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fDHEPDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pFDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pKBDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pKDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pBDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pKDSDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pKMDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pKDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pKMDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pFPDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pFUDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pFSDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pF182DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pF183DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn qF182DataGridViewTextBoxColumn;
        /// <summary>
        /// Last of the nutrient columns; a new nutrient needs a column whose name follows the same
        /// key-plus-suffix pattern so that gv_Speisenplan_ColumnName can find it.
        /// </summary>
        private DataGridViewTextBoxColumn gMKOVDataGridViewTextBoxColumn;
    }
}
