/*
 * Shows one row per additive: its abbreviation and name, two radio buttons for contained or not
 * contained, and a remove button. The remove button only raises an event; the host decides what to
 * do with the row. The constructor builds the child controls before setting Zusatzstoff and
 * Enthalten, because both setters write into those controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;

namespace TELROBEX.ALLEVIO.FormsControlLibrary.LMSuche
{
    public class UC_ZusatzstoffAuswahl : UserControl
    {
        private Zusatzstoffe zusatzstoff;
        /// <summary>
        /// Rejects null, so constructing the control with a null additive throws
        /// ArgumentNullException. The full name goes into both tooltips because lblName is cut off
        /// with an ellipsis.
        /// </summary>
        public Zusatzstoffe Zusatzstoff {
            get { return zusatzstoff; }
            set {
                if(value == null)
                {
                    throw new ArgumentNullException("value", "Der Zusatzstoff dar nicht null sein!");
                }

                zusatzstoff = value;
                lblKuerzel.Text = value.Kuerzel;
                lblName.Text = value.Zusatzstoff_Bez;

                tltHinweis.SetToolTip(lblKuerzel, value.Zusatzstoff_Bez);
                tltHinweis.SetToolTip(lblName, value.Zusatzstoff_Bez);
            }
        }

        /// <summary>
        /// Only rbMit is read. Setting false checks rbOhne, which clears rbMit because the two
        /// radio buttons share one container.
        /// </summary>
        public bool Enthalten {
            get { return rbMit.Checked; }
            set {
                if (value)
                    rbMit.Checked = true;
                else
                    rbOhne.Checked = true;
            }
        }

        private IContainer components;
        private Button btnEntfernen;
        private Label lblName;
        private RadioButton rbOhne;
        private RadioButton rbMit;
        private Label lblKuerzel;
        private ToolTip tltHinweis;

        public UC_ZusatzstoffAuswahl(Zusatzstoffe zusatzstoff, bool enthalten = true)
        {
            InitializeComponent();
            
            this.Zusatzstoff = zusatzstoff;
            this.Enthalten = enthalten;
        }

        private void btnEntfernen_Click(object sender, EventArgs e)
        {
            // Passes the control itself rather than the button as sender, so subscribers know
            // which row to remove.
            onEntfernenClick(this, e);
        }

        private void onEntfernenClick(object sender, EventArgs e)
        {
            // The check skips the call when no handler is attached.
            if (entfernenClick != null)
                entfernenClick(sender, e);
        }


        private event EventHandler entfernenClick;

        /// <summary>
        /// Public add and remove forward to the private event that onEntfernenClick raises.
        /// </summary>
        public event EventHandler EntfernenCLick
        {
            add { entfernenClick += value; }
            remove { entfernenClick -= value; }
        }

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
            this.components = new Container();
            this.btnEntfernen = new Button();
            this.lblName = new Label();
            this.rbOhne = new RadioButton();
            this.rbMit = new RadioButton();
            this.lblKuerzel = new Label();
            this.tltHinweis = new ToolTip(this.components);
            this.SuspendLayout();
            // 
            // btnEntfernen
            // 
            this.btnEntfernen.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnEntfernen.Location = new Point(3, 2);
            this.btnEntfernen.Name = "btnEntfernen";
            this.btnEntfernen.Size = new Size(71, 23);
            this.btnEntfernen.TabIndex = 0;
            this.btnEntfernen.Text = "Entfernen";
            this.btnEntfernen.UseVisualStyleBackColor = true;
            this.btnEntfernen.Click += new EventHandler(this.btnEntfernen_Click);
            // 
            // lblName
            // 
            this.lblName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblName.AutoEllipsis = true;
            this.lblName.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new Point(115, 5);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(65, 13);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Name";
            this.tltHinweis.SetToolTip(this.lblName, "test");
            // 
            // rbOhne
            // 
            this.rbOhne.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.rbOhne.AutoSize = true;
            this.rbOhne.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbOhne.Location = new Point(271, 3);
            this.rbOhne.Name = "rbOhne";
            this.rbOhne.Size = new Size(111, 20);
            this.rbOhne.TabIndex = 3;
            this.rbOhne.TabStop = true;
            this.rbOhne.Text = "nicht enthalten";
            this.rbOhne.UseVisualStyleBackColor = true;
            // 
            // rbMit
            // 
            this.rbMit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.rbMit.AutoSize = true;
            this.rbMit.Checked = true;
            this.rbMit.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbMit.Location = new Point(186, 3);
            this.rbMit.Name = "rbMit";
            this.rbMit.Size = new Size(79, 20);
            this.rbMit.TabIndex = 4;
            this.rbMit.TabStop = true;
            this.rbMit.Text = "enthalten";
            this.rbMit.UseVisualStyleBackColor = true;
            // 
            // lblKuerzel
            // 
            this.lblKuerzel.AutoSize = true;
            this.lblKuerzel.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblKuerzel.Location = new Point(80, 5);
            this.lblKuerzel.Name = "lblKuerzel";
            this.lblKuerzel.Size = new Size(29, 16);
            this.lblKuerzel.TabIndex = 5;
            this.lblKuerzel.Text = "Z88";
            // 
            // UC_ZusatzstoffAuswahl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblKuerzel);
            this.Controls.Add(this.rbMit);
            this.Controls.Add(this.rbOhne);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.btnEntfernen);
            this.Margin = new Padding(0);
            this.Name = "UC_ZusatzstoffAuswahl";
            this.Size = new Size(385, 26);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
