using System;
using System.Windows.Forms;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class ALLEVIO_ImportExport_Form
    {
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.klientBindingSource = new BindingSource(this.components);
            this.btnImport = new Button();
            this.openFileDialog = new OpenFileDialog();
            this.saveFiledialog = new SaveFileDialog();
            this.btn_Abbrechen = new Button();
            this.tvALLEVIO_Import = new TreeView();
            this.gvSammlung = new DataGridView();
            this.bsLebensmittelSammlungen = new BindingSource(this.components);
            this.Typ = new DataGridViewTextBoxColumn();
            this.Sicherung = new DataGridViewTextBoxColumn();
            this.Programm = new DataGridViewComboBoxColumn();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.bsRezeptSammlung = new BindingSource(this.components);
            this.lblSicherungstyp = new Label();
            this.lblSicherungsdatum = new Label();
            this.lblAllevioVersion = new Label();
            this.label1 = new Label();
            this.splitContainer1 = new SplitContainer();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.chkSammlungenAnzeigen = new CheckBox();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.bsSpeisenplanSammlung = new BindingSource(this.components);
            this.txtStatus = new TextBox();
            this.progressBar1 = new ProgressBar();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.lblSammlungenAnzeigen = new Label();
            this.backgroundWorkerDatenAnzeigen = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            this.gvSammlung.Columns.AddRange(new DataGridViewColumn[] { this.Typ, this.Sicherung, this.Programm });
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.btnImport.Name = "btnImport";
            this.btnImport.Text = "Importieren";
            this.btn_Abbrechen.Name = "btn_Abbrechen";
            this.btn_Abbrechen.Text = "Abbrechen";
            this.tvALLEVIO_Import.Name = "tvALLEVIO_Import";
            this.tvALLEVIO_Import.Dock = DockStyle.Fill;
            this.tvALLEVIO_Import.CheckBoxes = true;
            this.gvSammlung.Name = "gvSammlung";
            this.gvSammlung.Dock = DockStyle.Fill;
            this.gvSammlung.AllowUserToAddRows = false;
            this.gvSammlung.AllowUserToDeleteRows = false;
            this.gvSammlung.RowHeadersVisible = false;
            this.gvSammlung.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.Typ.Name = "Typ";
            this.Typ.HeaderText = "Typ";
            this.Typ.ReadOnly = true;
            this.Sicherung.Name = "Sicherung";
            this.Sicherung.HeaderText = "Sammlung in der Sicherung";
            this.Sicherung.ReadOnly = true;
            this.Programm.Name = "Programm";
            this.Programm.HeaderText = "Sammlung im Programm";
            this.Programm.DisplayMember = "SammlungName";
            this.Programm.ValueMember = "LM_Sammlung_ID";
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.lblSicherungstyp.Name = "lblSicherungstyp";
            this.lblSicherungstyp.AutoSize = true;
            this.lblSicherungsdatum.Name = "lblSicherungsdatum";
            this.lblSicherungsdatum.AutoSize = true;
            this.lblAllevioVersion.Name = "lblAllevioVersion";
            this.lblAllevioVersion.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.chkSammlungenAnzeigen.Name = "chkSammlungenAnzeigen";
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.progressBar1.Name = "progressBar1";
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.lblSammlungenAnzeigen.Name = "lblSammlungenAnzeigen";
            this.lblSammlungenAnzeigen.Text = "Sammlungen zuordnen";
            this.lblSammlungenAnzeigen.AutoSize = true;
            this.backgroundWorkerDatenAnzeigen.WorkerReportsProgress = true;
            this.backgroundWorkerDatenAnzeigen.WorkerSupportsCancellation = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1);
            this.tableLayoutPanel1.Controls.Add(this.splitContainer1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4);
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Controls.Add(this.lblSicherungstyp);
            this.flowLayoutPanel1.Controls.Add(this.lblSicherungsdatum);
            this.flowLayoutPanel1.Controls.Add(this.lblAllevioVersion);
            this.splitContainer1.Panel1.Controls.Add(this.tvALLEVIO_Import);
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel2);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel2);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3);
            this.flowLayoutPanel2.Controls.Add(this.chkSammlungenAnzeigen);
            this.flowLayoutPanel2.Controls.Add(this.lblSammlungenAnzeigen);
            this.tableLayoutPanel3.Controls.Add(this.gvSammlung);
            this.tableLayoutPanel4.Controls.Add(this.txtStatus);
            this.tableLayoutPanel4.Controls.Add(this.progressBar1);
            this.tableLayoutPanel4.Controls.Add(this.btnImport);
            this.tableLayoutPanel4.Controls.Add(this.btn_Abbrechen);
            this.btnImport.Click += this.btnImport_Click;
            this.btn_Abbrechen.Click += this.btn_Abbrechen_Click;
            this.Load += this.ALLEVIO_ImportExport_Form_Load;
            this.chkSammlungenAnzeigen.CheckedChanged += this.chkSammlungenAnzeigen_CheckedChanged;
            this.backgroundWorker1.DoWork += this.backgroundWorker1_DoWork;
            this.backgroundWorker1.ProgressChanged += this.backgroundWorker1_ProgressChanged;
            this.backgroundWorker1.RunWorkerCompleted += this.backgroundWorker1_RunWorkerCompleted;
            this.backgroundWorkerDatenAnzeigen.DoWork += this.backgroundWorkerDatenAnzeigen_DoWork;
            this.backgroundWorkerDatenAnzeigen.ProgressChanged += this.backgroundWorkerDatenAnzeigen_ProgressChanged;
            this.backgroundWorkerDatenAnzeigen.RunWorkerCompleted += this.backgroundWorkerDatenAnzeigen_RunWorkerCompleted;
            this.tvALLEVIO_Import.AfterCheck += this.tvALLEVIO_Import_AfterCheck;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Text = "Import";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}

