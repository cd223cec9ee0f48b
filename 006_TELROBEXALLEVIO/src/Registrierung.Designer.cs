using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Security.Principal;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Data.Entity.Core.Objects;

using QLM;

using TELROBEX.ALLEVIO.TELROBEXSystem.Properties;
using TELROBEX.ALLEVIO.FormsControlLibrary;

namespace TELROBEX.ALLEVIO
{
  public partial class Registrierung : Form
  {
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.gv_Lizenzuebersicht = new System.Windows.Forms.DataGridView();
            this.Lizenz_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Schluessel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Computer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GV_Lizenz = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Anzahl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uebersicht_Verwendete_Lizenzen = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSchlissen = new System.Windows.Forms.Button();
            this.butDeaktivieren = new System.Windows.Forms.Button();
            this.btnComputernameLoeschen = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uebersicht_Lizenz_Aktivieren = new System.Windows.Forms.Label();
            this.btn_Aktivieren = new System.Windows.Forms.Button();
            this.lizenzTextBox1 = new TELROBEX.ALLEVIO.FormsControlLibrary.LizenzTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Lizenzuebersicht)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.gv_Lizenzuebersicht);
            this.panel3.Controls.Add(this.uebersicht_Verwendete_Lizenzen);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 100);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(10);
            this.panel3.Size = new System.Drawing.Size(639, 433);
            this.panel3.TabIndex = 8;
            // 
            // gv_Lizenzuebersicht
            // 
            this.gv_Lizenzuebersicht.AllowUserToAddRows = false;
            this.gv_Lizenzuebersicht.AllowUserToDeleteRows = false;
            this.gv_Lizenzuebersicht.AllowUserToResizeColumns = false;
            this.gv_Lizenzuebersicht.AllowUserToResizeRows = false;
            this.gv_Lizenzuebersicht.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_Lizenzuebersicht.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gv_Lizenzuebersicht.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_Lizenzuebersicht.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Lizenz_ID,
            this.Schluessel,
            this.Computer,
            this.GV_Lizenz,
            this.Anzahl});
            this.gv_Lizenzuebersicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_Lizenzuebersicht.Location = new System.Drawing.Point(10, 32);
            this.gv_Lizenzuebersicht.MultiSelect = false;
            this.gv_Lizenzuebersicht.Name = "gv_Lizenzuebersicht";
            this.gv_Lizenzuebersicht.ReadOnly = true;
            this.gv_Lizenzuebersicht.RowHeadersVisible = false;
            this.gv_Lizenzuebersicht.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv_Lizenzuebersicht.Size = new System.Drawing.Size(619, 391);
            this.gv_Lizenzuebersicht.TabIndex = 1;
            // 
            // Lizenz_ID
            // 
            this.Lizenz_ID.HeaderText = "Lizenz_ID";
            this.Lizenz_ID.Name = "Lizenz_ID";
            this.Lizenz_ID.ReadOnly = true;
            this.Lizenz_ID.Visible = false;
            // 
            // Schluessel
            // 
            this.Schluessel.FillWeight = 25F;
            this.Schluessel.HeaderText = "Schlüssel";
            this.Schluessel.Name = "Schluessel";
            this.Schluessel.ReadOnly = true;
            // 
            // Computer
            // 
            this.Computer.FillWeight = 9F;
            this.Computer.HeaderText = "Computer";
            this.Computer.Name = "Computer";
            this.Computer.ReadOnly = true;
            // 
            // GV_Lizenz
            // 
            this.GV_Lizenz.FillWeight = 9F;
            this.GV_Lizenz.HeaderText = "GV-Lizenz";
            this.GV_Lizenz.Name = "GV_Lizenz";
            this.GV_Lizenz.ReadOnly = true;
            this.GV_Lizenz.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.GV_Lizenz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Anzahl
            // 
            this.Anzahl.FillWeight = 12F;
            this.Anzahl.HeaderText = "Benutzeranzahl";
            this.Anzahl.Name = "Anzahl";
            this.Anzahl.ReadOnly = true;
            // 
            // uebersicht_Verwendete_Lizenzen
            // 
            this.uebersicht_Verwendete_Lizenzen.AutoSize = true;
            this.uebersicht_Verwendete_Lizenzen.Dock = System.Windows.Forms.DockStyle.Top;
            this.uebersicht_Verwendete_Lizenzen.Location = new System.Drawing.Point(10, 10);
            this.uebersicht_Verwendete_Lizenzen.Name = "uebersicht_Verwendete_Lizenzen";
            this.uebersicht_Verwendete_Lizenzen.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.uebersicht_Verwendete_Lizenzen.Size = new System.Drawing.Size(147, 22);
            this.uebersicht_Verwendete_Lizenzen.TabIndex = 2;
            this.uebersicht_Verwendete_Lizenzen.Text = "Verwendete Lizenzen";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnSchlissen);
            this.panel2.Controls.Add(this.butDeaktivieren);
            this.panel2.Controls.Add(this.btnComputernameLoeschen);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 533);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(639, 64);
            this.panel2.TabIndex = 7;
            // 
            // btnSchlissen
            // 
            this.btnSchlissen.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSchlissen.Location = new System.Drawing.Point(417, 16);
            this.btnSchlissen.Name = "btnSchlissen";
            this.btnSchlissen.Size = new System.Drawing.Size(177, 34);
            this.btnSchlissen.TabIndex = 5;
            this.btnSchlissen.Text = "Schließen";
            this.btnSchlissen.UseVisualStyleBackColor = true;
            this.btnSchlissen.Click += new System.EventHandler(this.btnSchlissen_Click);
            // 
            // butDeaktivieren
            // 
            this.butDeaktivieren.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.butDeaktivieren.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.butDeaktivieren.Location = new System.Drawing.Point(50, 16);
            this.butDeaktivieren.Margin = new System.Windows.Forms.Padding(4);
            this.butDeaktivieren.Name = "butDeaktivieren";
            this.butDeaktivieren.Size = new System.Drawing.Size(177, 34);
            this.butDeaktivieren.TabIndex = 3;
            this.butDeaktivieren.Text = "Lizenz deaktivieren";
            this.butDeaktivieren.UseVisualStyleBackColor = true;
            this.butDeaktivieren.Click += new System.EventHandler(this.butDeaktivieren_Click_1);
            // 
            // btnComputernameLoeschen
            // 
            this.btnComputernameLoeschen.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnComputernameLoeschen.Location = new System.Drawing.Point(234, 16);
            this.btnComputernameLoeschen.Name = "btnComputernameLoeschen";
            this.btnComputernameLoeschen.Size = new System.Drawing.Size(177, 34);
            this.btnComputernameLoeschen.TabIndex = 4;
            this.btnComputernameLoeschen.Text = "Computer löschen";
            this.btnComputernameLoeschen.UseVisualStyleBackColor = true;
            this.btnComputernameLoeschen.Click += new System.EventHandler(this.btnComputernameLoeschen_Click_1);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.uebersicht_Lizenz_Aktivieren);
            this.panel1.Controls.Add(this.btn_Aktivieren);
            this.panel1.Controls.Add(this.lizenzTextBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(639, 100);
            this.panel1.TabIndex = 6;
            // 
            // uebersicht_Lizenz_Aktivieren
            // 
            this.uebersicht_Lizenz_Aktivieren.AutoSize = true;
            this.uebersicht_Lizenz_Aktivieren.Location = new System.Drawing.Point(10, 18);
            this.uebersicht_Lizenz_Aktivieren.Name = "uebersicht_Lizenz_Aktivieren";
            this.uebersicht_Lizenz_Aktivieren.Size = new System.Drawing.Size(152, 17);
            this.uebersicht_Lizenz_Aktivieren.TabIndex = 9;
            this.uebersicht_Lizenz_Aktivieren.Text = "Neue Lizenz eingeben";
            // 
            // btn_Aktivieren
            // 
            this.btn_Aktivieren.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btn_Aktivieren.Enabled = false;
            this.btn_Aktivieren.Location = new System.Drawing.Point(473, 39);
            this.btn_Aktivieren.Name = "btn_Aktivieren";
            this.btn_Aktivieren.Size = new System.Drawing.Size(121, 32);
            this.btn_Aktivieren.TabIndex = 8;
            this.btn_Aktivieren.Text = "Aktivieren";
            this.btn_Aktivieren.UseVisualStyleBackColor = true;
            this.btn_Aktivieren.Click += new System.EventHandler(this.btn_Aktivieren_Click);
            // 
            // lizenzTextBox1
            // 
            this.lizenzTextBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lizenzTextBox1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.lizenzTextBox1.IsValid = true;
            this.lizenzTextBox1.Location = new System.Drawing.Point(10, 44);
            this.lizenzTextBox1.MaxLength = 150;
            this.lizenzTextBox1.Name = "lizenzTextBox1";
            this.lizenzTextBox1.RegEx = "^([ABCDEFGHIJKLMNPQRSTUVWXYZ0-9]{5}-)+[ABCDEFGHIJKLMNPQRSTUVWXYZ0-9]{5,9}$";
            this.lizenzTextBox1.Size = new System.Drawing.Size(442, 25);
            this.lizenzTextBox1.TabIndex = 7;
            this.lizenzTextBox1.ValidChars = "0123456789-abcdefghijklmnpqrstuvwxyzABCDEFGHIJKLMNPQRSTUVWXYZ";
            this.lizenzTextBox1.TextChanged += new System.EventHandler(this.lizenzTextBox1_TextChanged_1);
            // 
            // Registrierung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(639, 597);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 11.25F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(655, 635);
            this.Name = "Registrierung";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lizenzen verwalten";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Registrierung_FormClosed);
            this.Load += new System.EventHandler(this.Registrierung_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Lizenzuebersicht)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

    }

    #region Windows Form Designer generated code
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    private System.ComponentModel.IContainer components;
    private ErrorProvider errorProvider1;
    private Panel panel3;
    private DataGridView gv_Lizenzuebersicht;
    private DataGridViewTextBoxColumn Lizenz_ID;
    private DataGridViewTextBoxColumn Schluessel;
    private DataGridViewTextBoxColumn Computer;
    private DataGridViewCheckBoxColumn GV_Lizenz;
    private DataGridViewTextBoxColumn Anzahl;
    private Label uebersicht_Verwendete_Lizenzen;
    private Panel panel2;
    private Button butDeaktivieren;
    private Button btnComputernameLoeschen;
    private Panel panel1;
    private Button btn_Aktivieren;
    private LizenzTextBox lizenzTextBox1;
    private Label uebersicht_Lizenz_Aktivieren;
    private Button btnSchlissen;
  }
}
