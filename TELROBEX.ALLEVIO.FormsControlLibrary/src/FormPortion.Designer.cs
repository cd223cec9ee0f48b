using System;
using System.Windows.Forms;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public class FormPortion : System.Windows.Forms.Form
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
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
            this.lbl_Beschriftung = new System.Windows.Forms.Label();
            this.lbl_Gesamtmenge = new System.Windows.Forms.Label();
            this.lbl_Personen = new System.Windows.Forms.Label();
            this.txb_Gesamtmenge = new System.Windows.Forms.TextBox();
            this.btn_Abbrechen = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.lbl_Portion = new System.Windows.Forms.Label();
            this.txb_Personen = new System.Windows.Forms.TextBox();
            this.txb_Portion = new System.Windows.Forms.TextBox();
            this.errorProvider_FormPortion = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_FormPortion)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Beschriftung
            // 
            this.lbl_Beschriftung.AutoSize = true;
            this.lbl_Beschriftung.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Beschriftung.Location = new System.Drawing.Point(15, 9);
            this.lbl_Beschriftung.Name = "lbl_Beschriftung";
            this.lbl_Beschriftung.Size = new System.Drawing.Size(283, 20);
            this.lbl_Beschriftung.TabIndex = 0;
            this.lbl_Beschriftung.Text = "Portion und Personenanzahl anpassen";
            // 
            // lbl_Gesamtmenge
            // 
            this.lbl_Gesamtmenge.AutoSize = true;
            this.lbl_Gesamtmenge.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Gesamtmenge.Location = new System.Drawing.Point(26, 62);
            this.lbl_Gesamtmenge.Name = "lbl_Gesamtmenge";
            this.lbl_Gesamtmenge.Size = new System.Drawing.Size(126, 18);
            this.lbl_Gesamtmenge.TabIndex = 1;
            this.lbl_Gesamtmenge.Text = "Gesamtmenge [g]";
            // 
            // lbl_Personen
            // 
            this.lbl_Personen.AutoSize = true;
            this.lbl_Personen.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Personen.Location = new System.Drawing.Point(26, 103);
            this.lbl_Personen.Name = "lbl_Personen";
            this.lbl_Personen.Size = new System.Drawing.Size(120, 18);
            this.lbl_Personen.TabIndex = 2;
            this.lbl_Personen.Text = "Anzahl Personen";
            // 
            // txb_Gesamtmenge
            // 
            this.txb_Gesamtmenge.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txb_Gesamtmenge.Location = new System.Drawing.Point(303, 62);
            this.txb_Gesamtmenge.Name = "txb_Gesamtmenge";
            this.txb_Gesamtmenge.ReadOnly = true;
            this.txb_Gesamtmenge.Size = new System.Drawing.Size(100, 20);
            this.txb_Gesamtmenge.TabIndex = 4;
            // 
            // btn_Abbrechen
            // 
            this.btn_Abbrechen.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Abbrechen.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_Abbrechen.Location = new System.Drawing.Point(59, 221);
            this.btn_Abbrechen.Name = "btn_Abbrechen";
            this.btn_Abbrechen.Size = new System.Drawing.Size(87, 35);
            this.btn_Abbrechen.TabIndex = 8;
            this.btn_Abbrechen.Text = "Abbrechen";
            this.btn_Abbrechen.CausesValidation = false;
            this.btn_Abbrechen.UseVisualStyleBackColor = true;
            this.btn_Abbrechen.Click += new System.EventHandler(this.btn_Abbrechen_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_OK.Location = new System.Drawing.Point(199, 221);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(204, 35);
            this.btn_OK.TabIndex = 9;
            this.btn_OK.Text = "Gesamtmenge übernehmen";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // lbl_Portion
            // 
            this.lbl_Portion.AutoSize = true;
            this.lbl_Portion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Portion.Location = new System.Drawing.Point(26, 144);
            this.lbl_Portion.Name = "lbl_Portion";
            this.lbl_Portion.Size = new System.Drawing.Size(129, 18);
            this.lbl_Portion.TabIndex = 10;
            this.lbl_Portion.Text = "Portion, Menge [g]";
            // 
            // txb_Personen
            // 
            this.errorProvider_FormPortion.SetIconPadding(this.txb_Personen, 3);
            this.txb_Personen.Location = new System.Drawing.Point(303, 101);
            this.txb_Personen.MaxLength = 6;
            this.txb_Personen.Name = "txb_Personen";
            this.txb_Personen.Size = new System.Drawing.Size(100, 20);
            this.txb_Personen.TabIndex = 11;
            this.txb_Personen.TextChanged += new System.EventHandler(this.txb_Personen_TextChanged);
            this.txb_Personen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txb_Personen_KeyDown);
            this.txb_Personen.Validating += new System.ComponentModel.CancelEventHandler(this.txb_Personen_Validating);
            // 
            // txb_Portion
            // 
            this.errorProvider_FormPortion.SetIconPadding(this.txb_Portion, 3);
            this.txb_Portion.Location = new System.Drawing.Point(303, 142);
            this.txb_Portion.MaxLength = 6;
            this.txb_Portion.Name = "txb_Portion";
            this.txb_Portion.Size = new System.Drawing.Size(100, 20);
            this.txb_Portion.TabIndex = 12;
            this.txb_Portion.TextChanged += new System.EventHandler(this.txb_Portion_TextChanged);
            this.txb_Portion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txb_Portion_KeyDown);
            this.txb_Portion.Validating += new System.ComponentModel.CancelEventHandler(this.txb_Portion_Validating);
            // 
            // errorProvider_FormPortion
            // 
            this.errorProvider_FormPortion.ContainerControl = this;
            // 
            // FormPortion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(441, 268);
            this.Controls.Add(this.txb_Portion);
            this.Controls.Add(this.txb_Personen);
            this.Controls.Add(this.lbl_Portion);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Abbrechen);
            this.Controls.Add(this.txb_Gesamtmenge);
            this.Controls.Add(this.lbl_Personen);
            this.Controls.Add(this.lbl_Gesamtmenge);
            this.Controls.Add(this.lbl_Beschriftung);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormPortion";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Mengen umrechnen";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_FormPortion)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region "propertys"
        public double Gesamtgewicht
        {
            get
            {
                double gGewicht = 0;
                double.TryParse(txb_Gesamtmenge.Text, out gGewicht);
                return gGewicht;
            }


            set
            {
                txb_Gesamtmenge.Text = value.ToString();
            }
        }

        public int Personenanzahl
        {
            get
            {
                int anzPersonen = 1;
                int.TryParse(txb_Personen.Text, out anzPersonen);
                return anzPersonen;
            }
            set
            {
                txb_Personen.Text = value.ToString();

            }
        }

        public double Portion
        {
            get
            {
                double dPortion = 0;
                double.TryParse(txb_Portion.Text, out dPortion);
                return dPortion;
            }
            set
            {
                txb_Portion.Text = value.ToString();
            }
        }
        #endregion
        public int personenAktuell;
        public double portionAktuell;
        #region constructor
        public FormPortion()
        {
            InitializeComponent();
        }
        #endregion
        #region eventhandling

        private void btn_Abbrechen_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void txb_Personen_KeyDown(object sender, KeyEventArgs e)
        {
            int.TryParse(txb_Personen.Text, out personenAktuell);
            txb_Gesamtmenge.Text = (personenAktuell * Portion).ToString();
            if ((e.KeyCode == System.Windows.Forms.Keys.Enter) ||
            (e.KeyCode == System.Windows.Forms.Keys.Return))
                this.txb_Portion.Focus();
        }

        private void txb_Portion_KeyDown(object sender, KeyEventArgs e)
        {

            double.TryParse(txb_Portion.Text, out portionAktuell);
            txb_Gesamtmenge.Text = (portionAktuell * Personenanzahl).ToString();
            if ((e.KeyCode == System.Windows.Forms.Keys.Enter) ||
            (e.KeyCode == System.Windows.Forms.Keys.Return))
                this.txb_Personen.Focus();

        }

        private void txb_Personen_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            System.Text.RegularExpressions.Regex regEx = new System.Text.RegularExpressions.Regex(@"^[1-9]{1}\d*$");
            Control texteingabe = (Control)sender;

            if ((texteingabe.Text != "0") && (texteingabe.Text != string.Empty))
            {
                if (!regEx.IsMatch(texteingabe.Text))
                {
                    errorProvider_FormPortion.SetError(texteingabe, "Die Eingabezeichenfolge hat das falsche Format.");
                    e.Cancel = true;
                    txb_Personen.Focus();
                    btn_OK.Enabled = false;
                }
                else if (Convert.ToDouble(texteingabe.Text) == 0)
                {
                    errorProvider_FormPortion.SetError(texteingabe, "0 Anzahl der Personen ist nicht erlaubt.");
                    txb_Portion.Focus();
                    btn_OK.Enabled = false;
                }
                else if (Convert.ToInt32(texteingabe.Text)> Convert.ToDouble(txb_Gesamtmenge.Text))
                {
                    errorProvider_FormPortion.SetError(texteingabe, "Die Anzahl der Personen ist zu groß. Bitte geben Sie eine Zahl ein, die kleiner als die Gesamtmenge des Rezeptes ist.");
                    e.Cancel = true;
                    txb_Personen.Focus();
                    btn_OK.Enabled = false;
                }
                else
                {
                    errorProvider_FormPortion.SetError(texteingabe, null);
                    btn_OK.Enabled = string.IsNullOrEmpty(errorProvider_FormPortion.GetError(txb_Portion));
                }
            }
            else
            {
                errorProvider_FormPortion.SetError(texteingabe, "Keine leere Angaben sind möglich. ");
                e.Cancel = true;
                txb_Personen.Focus();
                btn_OK.Enabled = false;
            }
                   
        }

        private void txb_Portion_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            System.Text.RegularExpressions.Regex regEx = new System.Text.RegularExpressions.Regex(@"^[0-9]+[,]?[0-9]*$");

            Control texteingabe = (Control)sender;
            if (texteingabe.Text != string.Empty)
            {
                if (!regEx.IsMatch(texteingabe.Text))
                {
                    //ist die Eingabe gültig?
                    errorProvider_FormPortion.SetError(texteingabe, "Die Eingabezeichenfolge hat das falsche Format.");
                    txb_Portion.Focus();
                    btn_OK.Enabled = false;
                }
                else if (Convert.ToDouble(texteingabe.Text) == 0)
                {
                    errorProvider_FormPortion.SetError(texteingabe, "Menge 0 ist nicht erlaubt.");
                    txb_Portion.Focus();
                    btn_OK.Enabled = false;
                }
                else
                {
                    errorProvider_FormPortion.SetError(texteingabe, null);
                    btn_OK.Enabled = true;
                }
            }
            else
            {
                errorProvider_FormPortion.SetError(texteingabe, "Keine leere Eingaben sind möglich.");
                e.Cancel = true;
                txb_Portion.Focus();
                btn_OK.Enabled = false;
            }
        }

        private void txb_Personen_TextChanged(object sender, EventArgs e)
        {
            double.TryParse(txb_Portion.Text, out portionAktuell);
            int.TryParse(txb_Personen.Text, out personenAktuell);
            txb_Gesamtmenge.Text = (personenAktuell * Portion).ToString();
        }

        private void txb_Portion_TextChanged(object sender, EventArgs e)
        {
            double.TryParse(txb_Portion.Text, out portionAktuell);
            int.TryParse(txb_Personen.Text, out personenAktuell);
            txb_Gesamtmenge.Text = (personenAktuell * Portion).ToString();
        }

        #endregion

        private System.Windows.Forms.Label lbl_Beschriftung;
        private System.Windows.Forms.Label lbl_Gesamtmenge;
        private System.Windows.Forms.Label lbl_Personen;
        private System.Windows.Forms.TextBox txb_Gesamtmenge;
        private System.Windows.Forms.Button btn_Abbrechen;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Label lbl_Portion;
        private System.Windows.Forms.TextBox txb_Personen;
        private System.Windows.Forms.TextBox txb_Portion;
        private System.Windows.Forms.ErrorProvider errorProvider_FormPortion;


    }




}
