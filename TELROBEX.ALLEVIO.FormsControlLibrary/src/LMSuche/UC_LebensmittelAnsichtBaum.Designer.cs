namespace TELROBEX.ALLEVIO.FormsControlLibrary.LMSuche
{
	partial class UC_LebensmittelAnsichtBaum
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cmsAktionen = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsiOeffnen = new System.Windows.Forms.ToolStripMenuItem();
			this.tsiUebertragen = new System.Windows.Forms.ToolStripMenuItem();
			this.tssUebertragenLoeschen = new System.Windows.Forms.ToolStripSeparator();
			this.tsiLoeschen = new System.Windows.Forms.ToolStripMenuItem();
			this.tltHinweis = new System.Windows.Forms.ToolTip(this.components);
			this.trvErgebnis = new System.Windows.Forms.TreeView();
			this.pnlBaumAnsicht = new System.Windows.Forms.Panel();
			this.cmbGruppierung1 = new System.Windows.Forms.ComboBox();
			this.cmbGruppierung2 = new System.Windows.Forms.ComboBox();
			this.cmbGruppierung3 = new System.Windows.Forms.ComboBox();
			this.lblBaumGruppierung = new System.Windows.Forms.Label();
			this.cmsAktionen.SuspendLayout();
			this.pnlBaumAnsicht.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmsAktionen
			// 
			this.cmsAktionen.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmsAktionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsiOeffnen,
			this.tsiUebertragen,
			this.tssUebertragenLoeschen,
			this.tsiLoeschen});
			this.cmsAktionen.Name = "contextMenuStrip1";
			this.cmsAktionen.ShowImageMargin = false;
			this.cmsAktionen.Size = new System.Drawing.Size(165, 76);
			this.cmsAktionen.Opening += new System.ComponentModel.CancelEventHandler(this.cmsAktionen_Opening);
			// 
			// tsiOeffnen
			// 
			this.tsiOeffnen.Name = "tsiOeffnen";
			this.tsiOeffnen.ShortcutKeyDisplayString = "Eingabe";
			this.tsiOeffnen.Size = new System.Drawing.Size(164, 22);
			this.tsiOeffnen.Text = "Öffnen";
			this.tsiOeffnen.Click += new System.EventHandler(this.tsiOeffnen_Click);
			// 
			// tsiUebertragen
			// 
			this.tsiUebertragen.Name = "tsiUebertragen";
			this.tsiUebertragen.ShortcutKeyDisplayString = "Eingabe";
			this.tsiUebertragen.Size = new System.Drawing.Size(164, 22);
			this.tsiUebertragen.Text = "Übertragen";
			this.tsiUebertragen.Click += new System.EventHandler(this.tsiUebertragen_Click);
			// 
			// tssUebertragenLoeschen
			// 
			this.tssUebertragenLoeschen.Name = "tssUebertragenLoeschen";
			this.tssUebertragenLoeschen.Size = new System.Drawing.Size(161, 6);
			// 
			// tsiLoeschen
			// 
			this.tsiLoeschen.Name = "tsiLoeschen";
			this.tsiLoeschen.ShortcutKeyDisplayString = "";
			this.tsiLoeschen.Size = new System.Drawing.Size(164, 22);
			this.tsiLoeschen.Text = "Löschen";
			this.tsiLoeschen.Click += new System.EventHandler(this.tsiLoeschen_Click);
			// 
			// trvErgebnis
			// 
			this.trvErgebnis.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.trvErgebnis.CheckBoxes = true;
			this.trvErgebnis.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trvErgebnis.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.trvErgebnis.FullRowSelect = true;
			this.trvErgebnis.HideSelection = false;
			this.trvErgebnis.Location = new System.Drawing.Point(0, 0);
			this.trvErgebnis.Margin = new System.Windows.Forms.Padding(4);
			this.trvErgebnis.Name = "trvErgebnis";
			this.trvErgebnis.Size = new System.Drawing.Size(472, 345);
			this.trvErgebnis.TabIndex = 5;
			this.trvErgebnis.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.trvErgebnis_AfterCheck);
			this.trvErgebnis.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.trvErgebnis_BeforeExpand);
			this.trvErgebnis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trvErgebnis_KeyDown);
			this.trvErgebnis.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trvErgebnis_MouseDown);
			this.trvErgebnis.MouseLeave += new System.EventHandler(this.trvErgebnis_MouseLeave);
			this.trvErgebnis.MouseMove += new System.Windows.Forms.MouseEventHandler(this.trvErgebnis_MouseMove);
			this.trvErgebnis.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trvErgebnis_MouseUp);
			// 
			// pnlBaumAnsicht
			// 
			this.pnlBaumAnsicht.Controls.Add(this.cmbGruppierung1);
			this.pnlBaumAnsicht.Controls.Add(this.cmbGruppierung2);
			this.pnlBaumAnsicht.Controls.Add(this.cmbGruppierung3);
			this.pnlBaumAnsicht.Controls.Add(this.lblBaumGruppierung);
			this.pnlBaumAnsicht.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBaumAnsicht.Location = new System.Drawing.Point(0, 345);
			this.pnlBaumAnsicht.Margin = new System.Windows.Forms.Padding(0);
			this.pnlBaumAnsicht.Name = "pnlBaumAnsicht";
			this.pnlBaumAnsicht.Size = new System.Drawing.Size(472, 34);
			this.pnlBaumAnsicht.TabIndex = 6;
			// 
			// cmbGruppierung1
			// 
			this.cmbGruppierung1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGruppierung1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbGruppierung1.FormattingEnabled = true;
			this.cmbGruppierung1.Location = new System.Drawing.Point(80, 2);
			this.cmbGruppierung1.Margin = new System.Windows.Forms.Padding(4, 2, 0, 4);
			this.cmbGruppierung1.Name = "cmbGruppierung1";
			this.cmbGruppierung1.Size = new System.Drawing.Size(100, 24);
			this.cmbGruppierung1.TabIndex = 1;
			this.cmbGruppierung1.SelectedValueChanged += new System.EventHandler(this.cmbGruppierung_SelectedValueChanged);
			this.cmbGruppierung1.MouseHover += new System.EventHandler(this.cmbHover);
			// 
			// cmbGruppierung2
			// 
			this.cmbGruppierung2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGruppierung2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbGruppierung2.FormattingEnabled = true;
			this.cmbGruppierung2.Location = new System.Drawing.Point(180, 2);
			this.cmbGruppierung2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
			this.cmbGruppierung2.Name = "cmbGruppierung2";
			this.cmbGruppierung2.Size = new System.Drawing.Size(100, 24);
			this.cmbGruppierung2.TabIndex = 2;
			this.cmbGruppierung2.SelectedValueChanged += new System.EventHandler(this.cmbGruppierung_SelectedValueChanged);
			this.cmbGruppierung2.MouseHover += new System.EventHandler(this.cmbHover);
			// 
			// cmbGruppierung3
			// 
			this.cmbGruppierung3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGruppierung3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbGruppierung3.FormattingEnabled = true;
			this.cmbGruppierung3.Location = new System.Drawing.Point(280, 2);
			this.cmbGruppierung3.Margin = new System.Windows.Forms.Padding(0, 2, 4, 4);
			this.cmbGruppierung3.Name = "cmbGruppierung3";
			this.cmbGruppierung3.Size = new System.Drawing.Size(100, 24);
			this.cmbGruppierung3.TabIndex = 3;
			this.cmbGruppierung3.SelectedValueChanged += new System.EventHandler(this.cmbGruppierung_SelectedValueChanged);
			this.cmbGruppierung3.MouseHover += new System.EventHandler(this.cmbHover);
			// 
			// lblBaumGruppierung
			// 
			this.lblBaumGruppierung.AutoSize = true;
			this.lblBaumGruppierung.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBaumGruppierung.Location = new System.Drawing.Point(1, 7);
			this.lblBaumGruppierung.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblBaumGruppierung.Name = "lblBaumGruppierung";
			this.lblBaumGruppierung.Size = new System.Drawing.Size(78, 16);
			this.lblBaumGruppierung.TabIndex = 8;
			this.lblBaumGruppierung.Text = "Gruppierung";
			this.lblBaumGruppierung.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// UC_LebensmittelAnsichtBaum
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.trvErgebnis);
			this.Controls.Add(this.pnlBaumAnsicht);
			this.Name = "UC_LebensmittelAnsichtBaum";
			this.Size = new System.Drawing.Size(472, 379);
			this.cmsAktionen.ResumeLayout(false);
			this.pnlBaumAnsicht.ResumeLayout(false);
			this.pnlBaumAnsicht.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TreeView trvErgebnis;
		private System.Windows.Forms.Panel pnlBaumAnsicht;
		private System.Windows.Forms.ComboBox cmbGruppierung1;
		private System.Windows.Forms.ComboBox cmbGruppierung2;
		private System.Windows.Forms.ComboBox cmbGruppierung3;
		private System.Windows.Forms.Label lblBaumGruppierung;
		private System.Windows.Forms.ContextMenuStrip cmsAktionen;
		private System.Windows.Forms.ToolStripMenuItem tsiOeffnen;
		private System.Windows.Forms.ToolStripMenuItem tsiUebertragen;
		private System.Windows.Forms.ToolStripSeparator tssUebertragenLoeschen;
		private System.Windows.Forms.ToolStripMenuItem tsiLoeschen;
		private System.Windows.Forms.ToolTip tltHinweis;
	}
}
