/*
 * Lets the user pick a food collection, enter a name and choose a date range, and shows how many
 * distinct days in a client's consumption log have a quantity in that range. The static ShowDialog
 * sets up the database context, client, pickers, day count and collection list, shows the form
 * modally, and on OK passes the chosen values back through ref and out parameters. Date changes
 * recount the days through the shared context and then revalidate. Text changes only revalidate.
 * Revalidating sets whether the OK button is enabled.
 */
#region
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;

#endregion

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public class Verzehrprotokoll_Zu_SpeisenplanZeitraum : Form
    {
        #region controls

        private System.ComponentModel.IContainer components;
        private Button btnUebernehmen;
        private Button btnAbbrechen;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label2;
        private DateTimePicker dpVon;
        private Label label1;
        private DateTimePicker dpBis;
        private Label label4;
        private Label lbl_Beschreibung;
        private ComboBox cbSammlungen;
        public TextBox txt_Eingabe;
        private BindingSource lMSammlungBindingSource;
        private ErrorProvider errorProviderEingabe;
        private TextBox txtAnzahlTage;
        private Label lb_TageAnzahl;
        private FlowLayoutPanel flowLayoutPanel2;

        #endregion

        #region private properties

        /// <summary>
        /// Set only by ShowDialog. Both picker handlers read it without a null check, so a date
        /// change on a form built with the bare constructor fails before this field and
        /// klientContext are assigned.
        /// </summary>
        private ALLEVIO_SQL_DatabaseEntities contextVerzehrZuSpeisenplanZeitraum;
        private KlientContext klientContext;
        private DateTime verzehrBeginn;

        #endregion

        #region Constructor

        public Verzehrprotokoll_Zu_SpeisenplanZeitraum()
        {
            InitializeComponent();
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnUebernehmen = new Button();
            this.btnAbbrechen = new Button();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.dpBis = new DateTimePicker();
            this.dpVon = new DateTimePicker();
            this.txt_Eingabe = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.lbl_Beschreibung = new Label();
            this.lb_TageAnzahl = new Label();
            this.label4 = new Label();
            this.cbSammlungen = new ComboBox();
            this.lMSammlungBindingSource = new BindingSource(this.components);
            this.txtAnzahlTage = new TextBox();
            this.errorProviderEingabe = new ErrorProvider(this.components);
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lMSammlungBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderEingabe)).BeginInit();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUebernehmen
            // 
            this.btnUebernehmen.AutoSize = true;
            this.btnUebernehmen.DialogResult = DialogResult.OK;
            this.btnUebernehmen.Font = new Font("Arial", 11.25F);
            this.btnUebernehmen.Location = new Point(10, 10);
            this.btnUebernehmen.Margin = new Padding(10);
            this.btnUebernehmen.Name = "btnUebernehmen";
            this.btnUebernehmen.Padding = new Padding(4);
            this.btnUebernehmen.Size = new Size(140, 40);
            this.btnUebernehmen.TabIndex = 5;
            this.btnUebernehmen.Text = "Übernehmen";
            this.btnUebernehmen.UseVisualStyleBackColor = true;
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.AutoSize = true;
            this.btnAbbrechen.DialogResult = DialogResult.Cancel;
            this.btnAbbrechen.Font = new Font("Arial", 11.25F);
            this.btnAbbrechen.Location = new Point(170, 10);
            this.btnAbbrechen.Margin = new Padding(10);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Padding = new Padding(4);
            this.btnAbbrechen.Size = new Size(140, 40);
            this.btnAbbrechen.TabIndex = 6;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.dpBis, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.dpVon, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.txt_Eingabe, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label1, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lbl_Beschreibung, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lb_TageAnzahl, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbSammlungen, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtAnzahlTage, 1, 3);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(0, 0);
            this.tableLayoutPanel2.Margin = new Padding(6, 5, 6, 5);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new Size(492, 265);
            this.tableLayoutPanel2.TabIndex = 10;
            // 
            // dpBis
            // 
            this.dpBis.CalendarFont = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dpBis.Dock = DockStyle.Fill;
            this.dpBis.Font = new Font("Arial", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dpBis.Format = DateTimePickerFormat.Short;
            this.dpBis.Location = new Point(337, 95);
            this.dpBis.Margin = new Padding(7, 8, 7, 8);
            this.dpBis.Name = "dpBis";
            this.dpBis.Size = new Size(123, 29);
            this.dpBis.TabIndex = 9;
            this.dpBis.Value = new DateTime(2012, 6, 27, 0, 0, 0, 0);
            this.dpBis.ValueChanged += new EventHandler(this.dpBis_ValueChanged);
            // 
            // dpVon
            // 
            this.dpVon.CalendarFont = new Font("Arial", 11F);
            this.dpVon.Dock = DockStyle.Fill;
            this.dpVon.Font = new Font("Arial", 10.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dpVon.Format = DateTimePickerFormat.Short;
            this.dpVon.Location = new Point(169, 95);
            this.dpVon.Margin = new Padding(7, 8, 7, 8);
            this.dpVon.Name = "dpVon";
            this.dpVon.Size = new Size(124, 28);
            this.dpVon.TabIndex = 11;
            this.dpVon.Value = new DateTime(2012, 6, 27, 0, 0, 0, 0);
            this.dpVon.ValueChanged += new EventHandler(this.dpVon_ValueChanged);
            // 
            // txt_Eingabe
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.txt_Eingabe, 4);
            this.txt_Eingabe.Dock = DockStyle.Fill;
            this.txt_Eingabe.Location = new Point(169, 50);
            this.txt_Eingabe.Margin = new Padding(7, 8, 30, 8);
            this.txt_Eingabe.Name = "txt_Eingabe";
            this.txt_Eingabe.Size = new Size(293, 29);
            this.txt_Eingabe.TabIndex = 20;
            this.txt_Eingabe.TextChanged += new EventHandler(this.txt_Eingabe_TextChanged);
            this.txt_Eingabe.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Eingabe_Validating);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(307, 95);
            this.label1.Margin = new Padding(7, 8, 7, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(16, 24);
            this.label1.TabIndex = 10;
            this.label1.Text = "-";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Fill;
            this.label2.Font = new Font("Arial", 11.25F);
            this.label2.ImageAlign = ContentAlignment.TopLeft;
            this.label2.Location = new Point(7, 99);
            this.label2.Margin = new Padding(7, 12, 7, 8);
            this.label2.Name = "label2";
            this.label2.Size = new Size(148, 25);
            this.label2.TabIndex = 12;
            this.label2.Text = "Zeitraum";
            // 
            // lbl_Beschreibung
            // 
            this.lbl_Beschreibung.AutoSize = true;
            this.lbl_Beschreibung.Font = new Font("Arial", 11.25F);
            this.lbl_Beschreibung.Location = new Point(7, 54);
            this.lbl_Beschreibung.Margin = new Padding(7, 12, 7, 8);
            this.lbl_Beschreibung.Name = "lbl_Beschreibung";
            this.lbl_Beschreibung.Size = new Size(60, 22);
            this.lbl_Beschreibung.TabIndex = 18;
            this.lbl_Beschreibung.Text = "Name";
            // 
            // lb_TageAnzahl
            // 
            this.lb_TageAnzahl.AutoSize = true;
            this.lb_TageAnzahl.Font = new Font("Arial", 11.25F);
            this.lb_TageAnzahl.Location = new Point(7, 144);
            this.lb_TageAnzahl.Margin = new Padding(7, 12, 7, 8);
            this.lb_TageAnzahl.Name = "lb_TageAnzahl";
            this.lb_TageAnzahl.Size = new Size(148, 22);
            this.lb_TageAnzahl.TabIndex = 22;
            this.lb_TageAnzahl.Text = "Anzahl der Tage";
            this.lb_TageAnzahl.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Arial", 11.25F);
            this.label4.Location = new Point(7, 12);
            this.label4.Margin = new Padding(7, 12, 7, 8);
            this.label4.Name = "label4";
            this.label4.Size = new Size(100, 22);
            this.label4.TabIndex = 17;
            this.label4.Text = "Sammlung";
            // 
            // cbSammlungen
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.cbSammlungen, 4);
            this.cbSammlungen.DataSource = this.lMSammlungBindingSource;
            this.cbSammlungen.DisplayMember = "SammlungName";
            this.cbSammlungen.Dock = DockStyle.Fill;
            this.cbSammlungen.FormattingEnabled = true;
            this.cbSammlungen.Location = new Point(169, 8);
            this.cbSammlungen.Margin = new Padding(7, 8, 30, 8);
            this.cbSammlungen.Name = "cbSammlungen";
            this.cbSammlungen.Size = new Size(293, 30);
            this.cbSammlungen.TabIndex = 19;
            this.cbSammlungen.ValueMember = "LM_Sammlung_ID";
            // 
            // lMSammlungBindingSource
            // 
            this.lMSammlungBindingSource.DataSource = typeof(LM_Sammlung);
            this.lMSammlungBindingSource.Filter = "";
            // 
            // txtAnzahlTage
            // 
            this.txtAnzahlTage.Location = new Point(169, 140);
            this.txtAnzahlTage.Margin = new Padding(7, 8, 7, 8);
            this.txtAnzahlTage.Name = "txtAnzahlTage";
            this.txtAnzahlTage.Size = new Size(62, 29);
            this.txtAnzahlTage.TabIndex = 21;
            this.txtAnzahlTage.TextChanged += new EventHandler(this.txtAnzahlTage_TextChanged);
            this.txtAnzahlTage.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnzahlTage_Validating);
            // 
            // errorProviderEingabe
            // 
            this.errorProviderEingabe.ContainerControl = this;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.btnUebernehmen);
            this.flowLayoutPanel2.Controls.Add(this.btnAbbrechen);
            this.flowLayoutPanel2.Dock = DockStyle.Bottom;
            this.flowLayoutPanel2.Location = new Point(0, 205);
            this.flowLayoutPanel2.Margin = new Padding(2);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new Size(492, 60);
            this.flowLayoutPanel2.TabIndex = 11;
            // 
            // Verzehrprotokoll_Zu_SpeisenplanZeitraum
            // 
            this.AcceptButton = this.btnUebernehmen;
            this.AutoScaleDimensions = new SizeF(11F, 22F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.CancelButton = this.btnAbbrechen;
            this.ClientSize = new Size(492, 265);
            this.Controls.Add(this.flowLayoutPanel2);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(6, 5, 6, 5);
            this.MaximumSize = new Size(1000, 305);
            this.MinimumSize = new Size(500, 305);
            this.Name = "Verzehrprotokoll_Zu_SpeisenplanZeitraum";
            this.Text = "Speisenplan aus einem Verzehrprotokoll erstellen";
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lMSammlungBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderEingabe)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region ZeitraumAuswahl

        /// <summary>
        /// Loads every matching timestamp into memory and formats it on the client, then overwrites
        /// any day count the user typed, so a date change always replaces a manual edit.
        /// </summary>
        private void dpVon_ValueChanged(object sender, EventArgs e)
        {
            var tage =
                contextVerzehrZuSpeisenplanZeitraum.VP_Aufbau.Where(
                    v => v.Klient_ID == klientContext.Kontakt_ID && v.Datum >= dpVon.Value && v.Datum <= dpBis.Value && v.Menge != null).
                    Select(s => s.Datum).ToList();
            var list = new List<string>();

            foreach (var datum in tage)
            {
                list.Add(datum.ToShortDateString());
            }
            verzehrBeginn = dpVon.Value;
            // Dates become short date strings before Distinct, so several entries on one day count
            // once. Entries at 08:00 and 12:00 on one day plus one entry the next day give 2.
            txtAnzahlTage.Text = list.Distinct().Count().ToString();
            btn_Anzeigen();
        }

        /// <summary>
        /// Runs the same query and count as dpVon_ValueChanged, so either picker yields the same
        /// number for the same range.
        /// </summary>
        private void dpBis_ValueChanged(object sender, EventArgs e)
        {
            verzehrBeginn = dpVon.Value;
            var tage =
                contextVerzehrZuSpeisenplanZeitraum.VP_Aufbau.Where(
                    v => v.Klient_ID == klientContext.Kontakt_ID && v.Datum >= dpVon.Value && v.Datum <= dpBis.Value && v.Menge != null).
                    Select(s => s.Datum).ToList();
            var list = new List<string>();

            foreach (var datum in tage)
            {
                list.Add(datum.ToShortDateString());
            }
            txtAnzahlTage.Text = list.Distinct().Count().ToString();
            btn_Anzeigen();
        }

        public static Dictionary<object, double> lebensmittelMitMengenDict = new Dictionary<object, double>();

        /// <summary>
        /// On cancel, zeitraumVon and zeitraumBis keep the values passed in, because they are
        /// written back only on OK.
        /// </summary>
        public static DialogResult ShowDialog(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientContext, ref DateTime zeitraumVon,
                                           ref DateTime zeitraumBis, out int anzahlTage, out int sammlung_ID, out String Name)
        {
            var form = new Verzehrprotokoll_Zu_SpeisenplanZeitraum();

            // Out parameters must be assigned on every path, so on cancel they stay 0 or empty.
            sammlung_ID = 0;
            Name = String.Empty;
            anzahlTage = 0;

            // The context must be assigned before the picker values, because setting a changed
            // Value raises ValueChanged, whose handlers query this context.
            form.contextVerzehrZuSpeisenplanZeitraum = context;
            form.klientContext = klientContext;
            // These assignments raise ValueChanged only when the value differs from the current
            // one, so the handlers may or may not have filled the count by now.
            form.dpVon.Value = zeitraumVon;
            form.dpBis.Value = zeitraumBis;

            // Counts distinct dates in the client's log between both picker values, inclusive,
            // that have a non-null Menge. For example, five entries spread over three dates gives
            // 3.
            anzahlTage = context.VP_Aufbau.Where(p => p.Klient_ID == klientContext.Kontakt_ID && p.Datum >= form.dpVon.Value && p.Datum <= form.dpBis.Value && p.Menge != null).Select(d => EntityFunctions.TruncateTime(d.Datum)).Distinct().Count();
            // Overwrites whatever the handlers wrote. Here the dates are truncated in the database
            // query instead of formatted in memory.
            form.txtAnzahlTage.Text = anzahlTage.ToString();

            // Only collections of type "S" that are not marked as blocked are offered.
            form.lMSammlungBindingSource.DataSource = context.LM_Sammlung.Where(s => s.Typ == "S" && s.Gesperrt != true);

            DialogResult ret = form.ShowDialog();

            if (ret == DialogResult.OK)
            {
                zeitraumVon = form.dpVon.Value;
                zeitraumBis = form.dpBis.Value;
                // The count is read back from the text box, so a number the user typed after the
                // last date change is returned instead of the computed one.
                anzahlTage = Int32.Parse(form.txtAnzahlTage.Text);
                Name = form.txt_Eingabe.Text;
                // SelectedValue holds LM_Sammlung_ID through ValueMember. Convert.ToInt32 turns
                // null into 0.
                sammlung_ID = Convert.ToInt32(form.cbSammlungen.SelectedValue);
            }

            // Every value is copied out before disposal, because the controls must not be read
            // afterwards.
            form.Dispose();
            return ret;
        }

        #endregion

        #region Eventhandling

        private void txt_Eingabe_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Whitespace-only names pass this check.
            if (txt_Eingabe.Text == null || txt_Eingabe.Text == String.Empty)
            {
                // With AutoValidate set to EnableAllowFocusChange, cancelling does not hold focus
                // here. It only marks the failure and shows the error icon.
                e.Cancel = true;
                this.errorProviderEingabe.SetError(txt_Eingabe, "Bitte geben Sie ein Namen ein.");
            }
            else
            {
                this.errorProviderEingabe.SetError(txt_Eingabe, "");
            }
        }

        /// <summary>
        /// Text such as "abc" or an empty string makes Int32.Parse throw, and the exception message
        /// becomes the error icon's text.
        /// </summary>
        private void txtAnzahlTage_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The value is parsed only to check it, so any Int32 passes, including zero and
                // negative numbers.
                Int32.Parse(txtAnzahlTage.Text);
                this.errorProviderEingabe.SetError(txtAnzahlTage, "");
            }
            catch (Exception ex)
            {
                this.errorProviderEingabe.SetError(txtAnzahlTage, ex.Message);
                e.Cancel = true;
            }
        }

        #endregion

        #region button

        private void btn_Anzeigen()
        {
            // ValidateChildren runs every Validating handler and sets their error icons, so OK is
            // enabled only while the name is non-empty and the day count parses as Int32.
            btnUebernehmen.Enabled = this.ValidateChildren();
        }

        #endregion

        /// <summary>
        /// Keeps the OK button's state in step with edits to the day count.
        /// </summary>
        private void txtAnzahlTage_TextChanged(object sender, EventArgs e)
        {
            btn_Anzeigen();
        }

        /// <summary>
        /// Keeps the OK button's state in step with edits to the name.
        /// </summary>
        private void txt_Eingabe_TextChanged(object sender, EventArgs e)
        {
            btn_Anzeigen();
        }
    }
}
