/*
 * A modal dialog collects a name, a portion and a unit for a variant of one food item. The
 * ShowDialog overload loads the units from the database context, remembers the item id, shows the
 * form and then writes the entered values back through its ref parameters, whether the result is
 * OK or Cancel. The OK handler runs both validation handlers itself and sets OK only when neither
 * text box carries an error text.
 */
namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;

	using TELROBEX.ALLEVIO.DB_Access;

	public class LM_Override_Eingabe : Form
	{
		private int lebensmittel_id;

		private ALLEVIO_SQL_DatabaseEntities context;

		private IContainer components;
		private TableLayoutPanel tableLayoutPanel1;
		private Label lbl_Name;
		private Label lbl_Portion;
		private Label lbl_Einheit;
		private TextBox txt_Name;
		private TextBox txt_Portion;
		private ComboBox cb_Einheit;
		private BindingSource bindingSource_Einheiten;
		private Button btn_OK;
		private Button btn_Abbrechen;
		private ErrorProvider errorProvider_Eingabe;

		public LM_Override_Eingabe()
		{
			context = ALLEVIO_SQL_DatabaseEntities.New();
			InitializeComponent();
		}

		public DialogResult ShowDialog(int lm_id, ref string name, ref double menge, ref int gp_Einheit_ID)
		{
			// The unit list is reloaded on every call, which replaces the type-only data source
			// set in the designer.
			bindingSource_Einheiten.DataSource = context.GP_Einheit.Select(enh => enh).ToList();
			lebensmittel_id = lm_id;
			DialogResult result = ShowDialog();
			name = txt_Name.Text;
			double parsedMenge;
			// If the text is empty or does not parse, the caller's menge is left unchanged.
			if (txt_Portion.Text != string.Empty && double.TryParse(txt_Portion.Text, out parsedMenge))
			{
				menge = parsedMenge;
			}
			gp_Einheit_ID = (int)cb_Einheit.SelectedValue;
			return result;
		}

		#region EventHandler

		private void btn_OK_Click(object sender, EventArgs e)
		{
			// The handlers are called directly, so the check also runs when focus never left the
			// boxes. Their Cancel flag is ignored, and the decision reads the error texts instead.
			txt_Name_Validating(txt_Name, new CancelEventArgs());
			txt_Portion_Validating(txt_Portion, new CancelEventArgs());

			if (errorProvider_Eingabe.GetError(txt_Name) == string.Empty && errorProvider_Eingabe.GetError(txt_Portion) == string.Empty)
			{
				DialogResult = DialogResult.OK;
			}
		}

		private void btn_Abbrechen_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void txt_Name_Validating(object sender, CancelEventArgs e)
		{
			// prüfen, ob bereits eine LM_Override Variante dieses Lebensmittels mit dem gegebenen Namen existiert
			BLS_LebensmittelOverride override_temp = context.BLS_LebensmittelOverride.Where(ovr => ovr.LM_ID == lebensmittel_id && ovr.LM_Name == txt_Name.Text).FirstOrDefault();
			// The duplicate check comes before the empty check, so an existing variant with an
			// empty stored name shows the duplicate message.
			if (override_temp != null)
			{
				errorProvider_Eingabe.SetError(txt_Name, "Es ist bereits eine Variation mit diesem Namen vorhanden");
				e.Cancel = true;
			}
			else if (txt_Name.Text == string.Empty)
			{
				errorProvider_Eingabe.SetError(txt_Name, "Der Name für die Variation darf nicht leer gelassen werden");
				e.Cancel = true;
			}
			else
			{
				errorProvider_Eingabe.SetError(txt_Name, null);
			}
		}

		private void txt_Portion_Validating(object sender, CancelEventArgs e)
		{
			double parsedValue = 0.0;
			// The text is parsed with the current culture. An empty box fails to parse, so a
			// portion is required for OK.
			if (double.TryParse(txt_Portion.Text, out parsedValue))
			{
				errorProvider_Eingabe.SetError(txt_Portion, null);
			}
			else
			{
				errorProvider_Eingabe.SetError(txt_Portion, "Die Eingabe besitzt das falsche Format");
				e.Cancel = true;
			}
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			// This releases the binding source and the error provider, which were both created
			// with components as their container.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Inputs sit in rows 1, 3 and 5 and the buttons in row 7. The outer columns and the even
		/// rows are fixed spacers. EnableAllowFocusChange lets focus leave an invalid box while its
		/// error icon stays.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(LM_Override_Eingabe));
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.lbl_Name = new Label();
			this.lbl_Portion = new Label();
			this.lbl_Einheit = new Label();
			this.txt_Name = new TextBox();
			this.txt_Portion = new TextBox();
			this.cb_Einheit = new ComboBox();
			this.bindingSource_Einheiten = new BindingSource(this.components);
			this.btn_OK = new Button();
			this.btn_Abbrechen = new Button();
			this.errorProvider_Eingabe = new ErrorProvider(this.components);
			this.tableLayoutPanel1.SuspendLayout();
			((ISupportInitialize)this.bindingSource_Einheiten).BeginInit();
			((ISupportInitialize)this.errorProvider_Eingabe).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Controls.Add(this.lbl_Name, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.lbl_Portion, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.lbl_Einheit, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.txt_Name, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.txt_Portion, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.cb_Einheit, 2, 5);
			this.tableLayoutPanel1.Controls.Add(this.btn_OK, 1, 7);
			this.tableLayoutPanel1.Controls.Add(this.btn_Abbrechen, 2, 7);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.Margin = new Padding(4);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 9;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Size = new Size(369, 239);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// lbl_Name
			// 
			this.lbl_Name.AutoSize = true;
			this.lbl_Name.Dock = DockStyle.Fill;
			this.lbl_Name.Location = new Point(24, 20);
			this.lbl_Name.Margin = new Padding(4, 0, 4, 0);
			this.lbl_Name.Name = "lbl_Name";
			this.lbl_Name.Size = new Size(82, 30);
			this.lbl_Name.TabIndex = 0;
			this.lbl_Name.Text = "Name";
			this.lbl_Name.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lbl_Portion
			// 
			this.lbl_Portion.AutoSize = true;
			this.lbl_Portion.Dock = DockStyle.Fill;
			this.lbl_Portion.Location = new Point(24, 80);
			this.lbl_Portion.Margin = new Padding(4, 0, 4, 0);
			this.lbl_Portion.Name = "lbl_Portion";
			this.lbl_Portion.Size = new Size(82, 30);
			this.lbl_Portion.TabIndex = 1;
			this.lbl_Portion.Text = "Portion [g]";
			this.lbl_Portion.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lbl_Einheit
			// 
			this.lbl_Einheit.AutoSize = true;
			this.lbl_Einheit.Dock = DockStyle.Fill;
			this.lbl_Einheit.Location = new Point(24, 140);
			this.lbl_Einheit.Margin = new Padding(4, 0, 4, 0);
			this.lbl_Einheit.Name = "lbl_Einheit";
			this.lbl_Einheit.Size = new Size(82, 30);
			this.lbl_Einheit.TabIndex = 2;
			this.lbl_Einheit.Text = "Einheit";
			this.lbl_Einheit.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// txt_Name
			// 
			this.txt_Name.Dock = DockStyle.Fill;
			this.txt_Name.Location = new Point(114, 24);
			this.txt_Name.Margin = new Padding(4);
			this.txt_Name.MaxLength = 100;
			this.txt_Name.Name = "txt_Name";
			this.txt_Name.Size = new Size(231, 25);
			this.txt_Name.TabIndex = 3;
			this.txt_Name.Validating += new CancelEventHandler(this.txt_Name_Validating);
			// 
			// txt_Portion
			// 
			this.txt_Portion.Dock = DockStyle.Fill;
			this.txt_Portion.Location = new Point(114, 84);
			this.txt_Portion.Margin = new Padding(4);
			this.txt_Portion.Name = "txt_Portion";
			this.txt_Portion.Size = new Size(231, 25);
			this.txt_Portion.TabIndex = 5;
			this.txt_Portion.Validating += new CancelEventHandler(this.txt_Portion_Validating);
			// 
			// cb_Einheit
			// 
			this.cb_Einheit.DataSource = this.bindingSource_Einheiten;
			this.cb_Einheit.DisplayMember = "EinheitEZ";
			this.cb_Einheit.Dock = DockStyle.Fill;
			this.cb_Einheit.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_Einheit.FormattingEnabled = true;
			this.cb_Einheit.Location = new Point(114, 144);
			this.cb_Einheit.Margin = new Padding(4);
			this.cb_Einheit.Name = "cb_Einheit";
			this.cb_Einheit.Size = new Size(231, 25);
			this.cb_Einheit.TabIndex = 6;
			this.cb_Einheit.ValueMember = "GP_Einheit_ID";
			// 
			// bindingSource_Einheiten
			// 
			this.bindingSource_Einheiten.DataSource = typeof(GP_Einheit);
			// 
			// btn_OK
			// 
			this.btn_OK.Dock = DockStyle.Fill;
			this.btn_OK.Location = new Point(20, 190);
			this.btn_OK.Margin = new Padding(0);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new Size(90, 30);
			this.btn_OK.TabIndex = 7;
			this.btn_OK.Text = "OK";
			this.btn_OK.UseVisualStyleBackColor = true;
			this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
			// 
			// btn_Abbrechen
			// 
			this.btn_Abbrechen.DialogResult = DialogResult.Cancel;
			this.btn_Abbrechen.Dock = DockStyle.Right;
			this.btn_Abbrechen.Location = new Point(252, 190);
			this.btn_Abbrechen.Margin = new Padding(0);
			this.btn_Abbrechen.Name = "btn_Abbrechen";
			this.btn_Abbrechen.Size = new Size(97, 30);
			this.btn_Abbrechen.TabIndex = 8;
			this.btn_Abbrechen.Text = "Abbrechen";
			this.btn_Abbrechen.UseVisualStyleBackColor = true;
			this.btn_Abbrechen.Click += new EventHandler(this.btn_Abbrechen_Click);
			// 
			// errorProvider_Eingabe
			// 
			this.errorProvider_Eingabe.ContainerControl = this;
			// 
			// LM_Override_Eingabe
			// 
			this.AcceptButton = this.btn_OK;
			this.AutoScaleDimensions = new SizeF(8F, 17F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoValidate = AutoValidate.EnableAllowFocusChange;
			this.CancelButton = this.btn_Abbrechen;
			this.ClientSize = new Size(369, 239);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new Padding(4);
			this.Name = "LM_Override_Eingabe";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Lebensmittel Variation";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((ISupportInitialize)this.bindingSource_Einheiten).EndInit();
			((ISupportInitialize)this.errorProvider_Eingabe).EndInit();
			this.ResumeLayout(false);
		}
	}
}
