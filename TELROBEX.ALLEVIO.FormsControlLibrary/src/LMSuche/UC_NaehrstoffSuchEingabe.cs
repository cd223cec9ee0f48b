/*
 * A one-row search input in which the user picks a nutrient by short code or by name, then a
 * comparison operator, an amount and a unit. Both nutrient combo boxes hold the same objects, so a
 * choice in either one goes through the Naehrstoff property. That property mirrors the choice into
 * the other box, refills the unit list and shows or hides the operator, amount and unit fields. A
 * unit change converts the typed amount and is pushed to sibling controls in the same parent that
 * hold the same nutrient. Amount edits that are not empty and not a non-negative number are
 * undone.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.Lib.Einheiten;

namespace TELROBEX.ALLEVIO.FormsControlLibrary.LMSuche
{
    /// <summary>
    /// Only the nutrient and the unit are kept in fields. The amount and the operator live in the
    /// text box and the combo box and are parsed again on each read.
    /// </summary>
    internal class UC_NaehrstoffSuchEingabe : UC_Vorlage
    {
        #region Konstanten

        /// <summary>   
        /// Infotext der bei Tooltip angezeigt wird, falls der Operatorwert auf '>' steht 
        /// </summary>
        private const string GROESSER_INFO = "Größer oder gleich";

        /// <summary>    
        /// Infotext der bei Tooltip angezeigt wird, falls der Operatorwert auf '<' steht
        /// </summary>
        private const string KLEINER_INFO = "Kleiner oder gleich";

        #endregion

        /// <summary>
        /// Tritt ein, wenn der Naehrstoff sich ändert
        /// </summary>
        public event EventHandler NaehrstoffGeandert;

        /// <summary>
        /// Tritt ein, wenn die Einheit sich ändert
        /// </summary>
        public event EventHandler EinheitGeandert;

        /// <summary>
        /// Aktualisiert die Daten des Sucheingabecontrols
        /// </summary>
        public NaehrstoffDaten Naehrstoff
        {
            get
            {
                return naehrstoff;
            }
            set
            {
                // This check ends re-entry. Selecting the nutrient in a combo box below runs that
                // box's SelectedValueChanged handler, which assigns Naehrstoff again with the same
                // object and returns here without raising NaehrstoffGeandert a second time.
                if (value == Naehrstoff)
                {
                    return;
                }

                #region Eventhandler

                // The field is written before the combo boxes are touched, so the re-entrant
                // assignments from their handlers already see the new value and stop at the check
                // above.
                naehrstoff = value;

                #endregion

                if (value == null)
                {
                    // The guard selects the empty row added in the constructor only when it is not
                    // already shown, which avoids a needless selection change and handler call.
                    if (cmbKuerzel.SelectedItem == null || cmbKuerzel.SelectedItem.ToString() != string.Empty)
                        cmbKuerzel.SelectedItem = string.Empty;
                    if (cmbNaehrstoff.SelectedItem == null || cmbNaehrstoff.SelectedItem.ToString() != string.Empty)
                        cmbNaehrstoff.SelectedItem = string.Empty;
                    // The hidden inputs are reset to amount "0", no unit and ">". The unit field
                    // is cleared directly, so no EinheitGeandert is raised.
                    Menge = 0.0;
                    einheit = null;
                    Vergleich = ">";
                    cmbOperator.Hide();
                    tbMenge.Hide();
                    cmbEinheit.Hide();
                    // This drops tooltips that still show the previous nutrient or unit.
                    tltHinweis.RemoveAll();
                }
                else
                {
                    if (cmbKuerzel.SelectedItem != value)
                        cmbKuerzel.SelectedItem = value;
                    if (cmbNaehrstoff.SelectedItem != value)
                        cmbNaehrstoff.SelectedItem = value;
                    cmbEinheit.Items.Clear();
                    // The unit list is rebuilt from the units compatible with the nutrient's base
                    // unit, minus KiloGramm instances.
                    foreach (Einheit tmp in EinheitenFabrik.Instanz.getKompatibleEinheit(value.Einheit))
                    {
                        if (!(tmp is KiloGramm))
                        {
                            cmbEinheit.Items.Add(tmp);
                        }
                    }
                    einheit = value.Einheit;
                    // Selects the stored unit (Einheit_TELROBEX) while the field holds
                    // value.Einheit; when the two differ, the selection change handler converts
                    // Menge from value.Einheit into the selected unit and raises EinheitGeandert.
                    cmbEinheit.SelectedItem = value.Einheit_TELROBEX;
                    cmbOperator.Show();
                    tbMenge.Show();
                    cmbEinheit.Show();
                }

                // The event fires after the boxes, the unit and the visibility are all updated,
                // for a cleared nutrient as well as a set one.
                if (NaehrstoffGeandert != null)
                {
                    NaehrstoffGeandert(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Aktualisiert die Einheit des Sucheingabecontrols
        /// </summary>
        public Einheit Einheit
        {
            get
            {
                return einheit;
            }
            set
            {
                // Null is refused here. An empty unit selection in the handler writes the field
                // directly instead.
                if (value == null)
                {
                    throw new ArgumentNullException("Einheit darf nicht null sein!");
                }
                // When value is one of the listed units, this selection runs
                // cmbEinheit_SelectedValueChanged, which calls this setter again. That inner call
                // converts the amount, stores the unit and raises the event. When control returns,
                // the check below finds Einheit == value and exits, so the conversion happens only
                // once.
                if (cmbEinheit.SelectedItem != value)
                    cmbEinheit.SelectedItem = value;
                if (Einheit == value)
                {
                    return;
                }
                if (Einheit != null && Einheit.istKompatibel(value))
                {
                    // The amount is read from the text box, converted by value.aus from the
                    // current unit into the new one, and written back as text.
                    Menge = value.aus(Einheit, Menge);
                }
                else
                {
                    // With no previous unit, or one that is not compatible, the old amount has no
                    // meaning in the new unit, so it is reset to 0.
                    Menge = 0;
                }
                einheit = value;
                if (EinheitGeandert != null)
                {
                    EinheitGeandert(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Den Wert aus dem Textfeld auslesen.
        /// Ist die Eingabe keine Zahl, wird 0 geliefert.
        /// </summary>
        public double Menge
        {
            get
            {
                double tmp;
                // Parsing uses the current culture. Empty or non-numeric text gives 0.
                bool erfolg = double.TryParse(tbMenge.Text, out tmp);
                if (!erfolg)
                {
                    return 0;
                }
                return tmp;
            }
            set
            {
                // Writing the text runs tbMenge_TextChanged, so a negative value is rejected there
                // and the previous accepted text comes back.
                tbMenge.Text = value.ToString();
            }
        }

        /// <summary>
        /// Lese den ausgewählten Operator aus.
        /// Gültige Eingaben sind: ">", ">=", "<", "<="
        /// </summary>
        public string Vergleich
        {
            get
            {
                // The box holds only ">" and "<". They are reported as the inclusive forms, which
                // matches the tooltip texts, so any item other than ">" reads as "<=".
                if (cmbOperator.SelectedItem.ToString() == ">")
                    return ">=";
                else
                    return "<=";
            }
            set
            {
                // Strict and inclusive forms map to the same box entry. For example, setting ">"
                // reads back as ">=".
                if (value == null)
                {
                    throw new ArgumentNullException("Der Vergleich darf nicht null sein!");
                }
                else if (value == ">" || value == ">=")
                {
                    cmbOperator.SelectedItem = ">";
                }
                else if (value == "<" || value == "<=")
                {
                    cmbOperator.SelectedItem = "<";
                }
                else
                {
                    throw new ArgumentException("Ungültiger Vergleich!");
                }
            }
        }

        #region Konstruktor

        /// <summary>
        /// Legt Vorauswahl der ComboBox fest
        /// Packt Namen der Nährstoffe in die Combobox
        /// </summary>
        public UC_NaehrstoffSuchEingabe()
        {
            // This must run first because it creates the combo boxes and the text box used below.
            InitializeComponent();

            // Packt Namenswert in die Comboboxen
            cmbKuerzel.ValueMember = "Kuerzel";
            cmbNaehrstoff.ValueMember = "Bezeichnung";
            cmbEinheit.ValueMember = "Kuerzel";
            // Fügt eine leere Zeile in die Combobox ein
            cmbKuerzel.Items.Add(string.Empty);
            cmbNaehrstoff.Items.Add(string.Empty);
            // Fügt <, > in Combobox ein
            cmbOperator.Items.Add(">");
            cmbOperator.Items.Add("<");
            // A preset operator gives the Vergleich getter a selected item before the user picks
            // one.
            cmbOperator.SelectedItem = ">";

            // Only nutrients with a non-negative Position_TELROBEX are offered, in ascending order
            // of that position. The same array fills both boxes so that the same object can be
            // selected in each.
            NaehrstoffDaten[] naehrstoffe =
                NaehrstoffDatenFabrik.Instanz.getAlleInhaltsstoffe().Values.Where(n => n.Position_TELROBEX >= 0).OrderBy(n => n.Position_TELROBEX).ToArray();
            // alle Inhaltsstoffe aufsteigend sortiert in Liste schreiben.
            cmbKuerzel.Items.AddRange(naehrstoffe);
            cmbNaehrstoff.Items.AddRange(naehrstoffe);
        }
        #endregion

        #region cmb_selected

        /// <summary>
        /// Nach der Auswahl der Kürzelkombobox wird der
        /// Textfokus auf dem dazugehörigen Textfeld gesetzt
        /// und Combobox auf Naehrstoff gesetzt sowie Eintrag in
        /// Naehrstoff geschrieben
        /// </summary>
        private void cmbKuerzel_SelectedValueChanged(object sender, EventArgs e)
        {
            // This handler also runs when the Naehrstoff setter changes the selection in code, so
            // focus moves to the amount box in that case too.
            tbMenge.Focus();
            object value = cmbKuerzel.SelectedItem;
            // Typed text that matches no item, and the empty row, both count as "no nutrient".
            if (value is NaehrstoffDaten)
            {
                Naehrstoff = (NaehrstoffDaten)value;
            }
            else
            {
                Naehrstoff = null;
            }
        }

        /// <summary>
        /// Nach der Auswahl der Naehrstoffcombobox wird der
        /// Textfokus auf dem dazugehörigen Textfeld gesetzt 
        /// und Combobox auf Kuerzel gesetzt sowie Eintrag in
        /// Naehrstoff geschrieben
        /// </summary>
        private void cmbNaehrstoff_SelectedValueChanged(object sender, EventArgs e)
        {
            tbMenge.Focus();
            object value = cmbNaehrstoff.SelectedItem;
            if (value is NaehrstoffDaten)
            {
                Naehrstoff = (NaehrstoffDaten)value;
            }
            else
            {
                Naehrstoff = null;
            }
        }

        /// <summary>
        /// Nach der Auswahl der Operatorencombobox wird der
        /// Textfokus auf dem dazugehörigen Textfeld gesetzt 
        /// Eintrag in Combobox wird beibehalten
        /// </summary>
        private void cmbOperator_SelectedValueChanged(object sender, EventArgs e)
        {
            tbMenge.Focus();
        }

        /// <summary>
        /// Nach der Auswahl der Einheitscombobox wird der
        /// Textfokus auf dem dazugehörigen Textfeld gesetzt 
        /// und die Einheit an alle Eingaben mit gleichem
        /// Naehrstoff weitergegeben
        /// </summary>
        private void cmbEinheit_SelectedValueChanged(object sender, EventArgs e)
        {
            tbMenge.Focus();
            object value = cmbEinheit.SelectedItem;
            // A cleared or empty unit selection goes to the field, not the property, because the
            // property refuses null. No conversion and no event happen in that case.
            if (value == null || value.ToString() == string.Empty)
            {
                einheit = null;
            }
            else
            {
                Einheit = (Einheit)cmbEinheit.SelectedItem;
            }

            // Each sibling whose nutrient is the same object gets this unit. The sibling's setter
            // runs its own handler, which pushes the unit back to this control. That call stops at
            // the Einheit == value check, so the propagation ends.
            if (Parent != null)
            {
                foreach (Control item in Parent.Controls)
                {
                    if (item != this && item is UC_NaehrstoffSuchEingabe && ((UC_NaehrstoffSuchEingabe)item).Naehrstoff == Naehrstoff)
                    {
                        ((UC_NaehrstoffSuchEingabe)item).Einheit = Einheit;
                    }
                }
            }
        }
        #endregion

        #region naehrstoff_keydown

        /// <summary>
        /// löst Event aus, wenn enter gedrückt wurde
        /// </summary>
        private void tbMenge_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the amount box is raised as this control's own KeyDown, so the container
            // can react to it.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                OnKeyDown(e);
            }
        }

        /// <summary>
        /// Verifiziert Eingabe des Textfeldes 
        /// </summary>
        private void tbMenge_TextChanged(object sender, EventArgs e)
        {
            double tmp;
            // The && is evaluated before the ||. Accepted text is either empty or a number >= 0,
            // and it is remembered. Text such as "-3" or "abc" is replaced by the last accepted
            // text. That replacement raises TextChanged again, and this time the text passes the
            // check.
            if (tbMenge.Text == string.Empty || double.TryParse(tbMenge.Text, out tmp) && tmp >= 0)
            {
                ursprungsMengenEingabe = tbMenge.Text;
            }
            else
            {
                tbMenge.Text = ursprungsMengenEingabe;
            }
        }
        #endregion

        #region ToolTips

        /// <summary>
        /// Erzeugt Infotext auf Combobox Naehrstoff
        /// </summary>
        private void cmNaehrstoff_MouseHover(object sender, EventArgs e)
        {
            // The full name is shown because the name box can be too narrow to show it completely.
            // The tooltip is set only while a nutrient is chosen.
            if (Naehrstoff != null)
            { tltHinweis.SetToolTip(cmbNaehrstoff, Naehrstoff.Bezeichnung); }
        }

        /// <summary>
        /// Erzeugt Infotext auf Combobox Kuerzel
        /// </summary>
        private void cmbKuerzel_MouseHover(object sender, EventArgs e)
        {
            if (Naehrstoff != null)
            { tltHinweis.SetToolTip(cmbKuerzel, Naehrstoff.Bezeichnung); }
        }

        /// <summary>
        /// Erzeugt Infotext auf Combobox Einheit
        /// </summary>
        private void cmbEinheit_MouseHover(object sender, EventArgs e)
        {
            if (Einheit != null)
            {
                tltHinweis.SetToolTip(cmbEinheit, Einheit.ToString());
            }
        }

        /// <summary>
        /// Erzeugt Infotext auf Combobox Operator abhängig vom AuswalhWert
        /// </summary>
        private void cmbOperator_MouseHover(object sender, EventArgs e)
        {
            // For this DropDownList box, Text is the string of the selected item, ">" or "<".
            if (cmbOperator.Text != null)
            {
                if (cmbOperator.Text == ">")
                { tltHinweis.SetToolTip(cmbOperator, GROESSER_INFO); }

                else if (cmbOperator.Text == "<")
                { tltHinweis.SetToolTip(cmbOperator, KLEINER_INFO); }
            }
        }


        #endregion

        #region Designer

        // <summary> 
        // Required designer variable.
        // </summary>
        private IContainer components;

        // <summary> 
        // Clean up any resources being used.
        // </summary>
        // <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container owns the tooltip component, so disposing it releases the tooltip as
            // well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // <summary> 
        // Required method for Designer support - do not modify 
        // the contents of this method with the code editor.
        // </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tltHinweis = new System.Windows.Forms.ToolTip(this.components);
            this.cmbEinheit = new System.Windows.Forms.ComboBox();
            this.cmbKuerzel = new System.Windows.Forms.ComboBox();
            this.tbMenge = new System.Windows.Forms.TextBox();
            this.cmbNaehrstoff = new System.Windows.Forms.ComboBox();
            this.cmbOperator = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cmbEinheit
            // 
            this.cmbEinheit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbEinheit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEinheit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEinheit.FormattingEnabled = true;
            this.cmbEinheit.Location = new System.Drawing.Point(294, 2);
            this.cmbEinheit.Margin = new System.Windows.Forms.Padding(2);
            this.cmbEinheit.Name = "cmbEinheit";
            this.cmbEinheit.Size = new System.Drawing.Size(55, 24);
            this.cmbEinheit.TabIndex = 5;
            this.cmbEinheit.Visible = false;
            this.cmbEinheit.SelectedValueChanged += new System.EventHandler(this.cmbEinheit_SelectedValueChanged);
            this.cmbEinheit.MouseHover += new System.EventHandler(this.cmbEinheit_MouseHover);
            // 
            // cmbKuerzel
            // 
            this.cmbKuerzel.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbKuerzel.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbKuerzel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbKuerzel.FormattingEnabled = true;
            this.cmbKuerzel.Location = new System.Drawing.Point(2, 2);
            this.cmbKuerzel.Margin = new System.Windows.Forms.Padding(2);
            this.cmbKuerzel.Name = "cmbKuerzel";
            this.cmbKuerzel.Size = new System.Drawing.Size(76, 24);
            this.cmbKuerzel.TabIndex = 1;
            this.cmbKuerzel.SelectedValueChanged += new System.EventHandler(this.cmbKuerzel_SelectedValueChanged);
            this.cmbKuerzel.MouseHover += new System.EventHandler(this.cmbKuerzel_MouseHover);
            // 
            // tbMenge
            // 
            this.tbMenge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMenge.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMenge.Location = new System.Drawing.Point(226, 3);
            this.tbMenge.Margin = new System.Windows.Forms.Padding(2);
            this.tbMenge.Name = "tbMenge";
            this.tbMenge.Size = new System.Drawing.Size(64, 22);
            this.tbMenge.TabIndex = 4;
            this.tbMenge.Text = "0";
            this.tbMenge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMenge.Visible = false;
            this.tbMenge.TextChanged += new System.EventHandler(this.tbMenge_TextChanged);
            this.tbMenge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbMenge_KeyDown);
            // 
            // cmbNaehrstoff
            // 
            this.cmbNaehrstoff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbNaehrstoff.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbNaehrstoff.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbNaehrstoff.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbNaehrstoff.FormattingEnabled = true;
            this.cmbNaehrstoff.Location = new System.Drawing.Point(82, 2);
            this.cmbNaehrstoff.Margin = new System.Windows.Forms.Padding(2);
            this.cmbNaehrstoff.Name = "cmbNaehrstoff";
            this.cmbNaehrstoff.Size = new System.Drawing.Size(104, 24);
            this.cmbNaehrstoff.TabIndex = 2;
            this.cmbNaehrstoff.SelectedValueChanged += new System.EventHandler(this.cmbNaehrstoff_SelectedValueChanged);
            this.cmbNaehrstoff.MouseHover += new System.EventHandler(this.cmNaehrstoff_MouseHover);
            // 
            // cmbOperator
            // 
            this.cmbOperator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperator.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbOperator.FormattingEnabled = true;
            this.cmbOperator.Location = new System.Drawing.Point(190, 2);
            this.cmbOperator.Margin = new System.Windows.Forms.Padding(2);
            this.cmbOperator.Name = "cmbOperator";
            this.cmbOperator.Size = new System.Drawing.Size(32, 24);
            this.cmbOperator.TabIndex = 3;
            this.cmbOperator.Visible = false;
            this.cmbOperator.SelectedValueChanged += new System.EventHandler(this.cmbOperator_SelectedValueChanged);
            this.cmbOperator.MouseHover += new System.EventHandler(this.cmbOperator_MouseHover);
            // 
            // UC_NaehrstoffSuchEingabe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbEinheit);
            this.Controls.Add(this.cmbKuerzel);
            this.Controls.Add(this.tbMenge);
            this.Controls.Add(this.cmbNaehrstoff);
            this.Controls.Add(this.cmbOperator);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC_NaehrstoffSuchEingabe";
            this.Size = new System.Drawing.Size(351, 28);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Variablen

        /// <summary>
        /// This is the unit the amount is expressed in. It is null when no nutrient or no unit is
        /// selected.
        /// </summary>
        private Einheit einheit;

        /// <summary>
        /// Null means no nutrient is chosen, and then the operator, amount and unit fields stay
        /// hidden.
        /// </summary>
        private NaehrstoffDaten naehrstoff;

        /// <summary>   
        /// Original Nährstoffeingabe 
        /// </summary>
        private String ursprungsMengenEingabe;

        private ComboBox cmbNaehrstoff;
        private TextBox tbMenge;
        private ComboBox cmbOperator;
        private ComboBox cmbKuerzel;
        private ToolTip tltHinweis;
        private ComboBox cmbEinheit;

        #endregion
    }
}
