/*
 * Lets the user pick an exported ALLEVIO file, reads it in the background, shows its contents as a
 * checkable tree and imports the checked entries into the target database. A
 * zeigeDateienAusALLEVIO overload picks the file and opens the form modally. Form load starts
 * backgroundWorkerDatenAnzeigen, which fills deserializeObject; its completion handler checks file
 * type and password and then builds the tree. The import button gathers checked nodes into four
 * node lists and starts backgroundWorker1, which imports group by group, reports progress and
 * leaves the outcome in the result lists for the protocol dialog. deserializeObject, the node
 * lists, the result lists and contextExport are shared by every step and by the import methods of
 * the other partial file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;

using System.Data.SqlClient;
using System.Data.OleDb;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using Ionic.Zip;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class ALLEVIO_ImportExport_Form : Form
    {
        private Delegate aktualisiereSeiteFunctionPointer;
        /// <summary>
        /// Holds the deserialized export file. It is replaced when backgroundWorkerDatenAnzeigen
        /// finishes reading, and every import method reads its source rows from here.
        /// </summary>
        private ObjectToSerialize deserializeObject = new ObjectToSerialize();
        /// <summary>
        /// The four node lists are refilled from the checked tree nodes on each import click. A
        /// node's Name is the ID of its entry in the export file.
        /// </summary>
        List<TreeNode> nodeListKlienten = new List<TreeNode> { };
        List<TreeNode> nodeListLebensmittel = new List<TreeNode> { };
        List<TreeNode> nodeListRezepte = new List<TreeNode> { };
        List<TreeNode> nodeListSpeisenplaene = new List<TreeNode> { };
        /// <summary>
        /// Result lists for the import protocol. They are cleared on each import click and shown
        /// after the run when any of them has entries.
        /// </summary>
        List<string> elementImportiertList = new List<string>();    // Import
        Dictionary<int, int> LM_ID_zugeordnet = new Dictionary<int, int>();    
        List<string> elementExistiertList = new List<string>();    // Import
        List<string> elementImportiertArchiveList = new List<string>();
        Dictionary<object, object> imported_LM_Rezept_SP_Var_dict = new Dictionary<object, object>();
        List<string> elementUnbekanntLMList = new List<string>();    // Import
        string unbekannteLebensmittelImRezept = string.Empty;    // Import
        /// <summary>
        /// Despite its name, this context points at the target database. Every lookup, AddObject
        /// and SaveChanges during the import goes through it.
        /// </summary>
        ALLEVIO_SQL_DatabaseEntities contextExport;
        private KlientContext klientContext;
        private List<Klient> klienten = new List<Klient>();
        /// <summary>
        /// Selects the file filter, the file type that is accepted, which tree sections are built
        /// and whether importStammdaten runs.
        /// </summary>
        private string sicherheitsTyp = string.Empty;
        /// <summary>
        /// Decides the form width, whether the collections panel can be hidden, and whether
        /// external contacts are imported.
        /// </summary>
        private bool isAdministrativ = true;
        private bool isPasswort;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.BindingSource klientBindingSource;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFiledialog;
        private System.Windows.Forms.Button btn_Abbrechen;
        private System.Windows.Forms.TreeView tvALLEVIO_Import;
        private System.Windows.Forms.DataGridView gvSammlung;
        private System.Windows.Forms.BindingSource bsLebensmittelSammlungen;
        private System.Windows.Forms.DataGridViewTextBoxColumn Typ;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sicherung;
        private System.Windows.Forms.DataGridViewComboBoxColumn Programm;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.BindingSource bsRezeptSammlung;
        private System.Windows.Forms.Label lblSicherungstyp;
        private System.Windows.Forms.Label lblSicherungsdatum;
        private System.Windows.Forms.Label lblAllevioVersion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.CheckBox chkSammlungenAnzeigen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.BindingSource bsSpeisenplanSammlung;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label lblSammlungenAnzeigen;
        private System.ComponentModel.BackgroundWorker backgroundWorkerDatenAnzeigen;

        public ALLEVIO_ImportExport_Form(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientcontext)
        {
            // The import writes through a context created here with
            // ALLEVIO_SQL_DatabaseEntities.New().
            this.contextExport = ALLEVIO_SQL_DatabaseEntities.New();
            this.klientContext = klientcontext;
            InitializeComponent();
        }
        /// <summary>
        /// Administrative entry point. The form is shown only after a file is chosen, and its Load
        /// handler then reads that file.
        /// </summary>
        public void zeigeDateienAusALLEVIO(string sicherheitstyp, bool isAdministrativ)
        {
            this.sicherheitsTyp = sicherheitstyp;
            this.isAdministrativ = isAdministrativ;
            bindSammlungenToBindingsources();
            setFilterToOpenfileDialog();
            // The tree is emptied before the form opens, so sections from an earlier file do not
            // stay in view.
            tvALLEVIO_Import.Nodes.Clear();
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // FileName contains the full path and Contains is case-sensitive. For example,
                // C:\Daten\ALLEVIO_Klient.NWBKL passes, but C:\Daten\Klient.NWBKL is rejected and
                // the form never opens.
                if (!openFileDialog.FileName.Contains("ALLEVIO"))
                {
                    MessageBox.Show("Bitte eine Datei mit zulässigem Dateiformat auswählen");
                    return;
                }
                this.ShowDialog();
            }
        }
        /// <summary>
        /// Non-administrative entry point. It has no check for ALLEVIO in the file name and always
        /// runs with the collections panel shown.
        /// </summary>
        public void zeigeDateienAusALLEVIO(string sicherheitstyp, string initialDirectory, string initialFilename)
        {
            this.sicherheitsTyp = sicherheitstyp;
            this.isAdministrativ = false;
            bindSammlungenToBindingsources();
            setFilterToOpenfileDialog();
            // These are set after setFilterToOpenfileDialog so that the caller's directory and
            // file name replace the defaults set there.
            openFileDialog.InitialDirectory = initialDirectory;
            openFileDialog.FileName = initialFilename;
            tvALLEVIO_Import.Nodes.Clear();
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.ShowDialog();
            }
        }
        /// <summary>
        /// "Sicherung" is tested in a separate if, and the other types form an else-if chain. Any
        /// type not listed keeps the dialog's current filter and file name.
        /// </summary>
        private void setFilterToOpenfileDialog() {

            if (sicherheitsTyp == "Sicherung") {
                openFileDialog.Filter = "Sicherungs Datei (*.NWBBACKUP)|*.NWBBACKUP|All files (*.*)|*.*";
                openFileDialog.FileName = "Sicherung";
            }
            if (sicherheitsTyp == "Klient") {
                openFileDialog.Filter = "Klient Datei (*.NWBKL)|*.NWBKL|All files (*.*)|*.*";
                openFileDialog.FileName = "Klient";
            } else if (sicherheitsTyp == "Rezept") {
                openFileDialog.Filter = "Rezept Datei (*.NWBRE)|*.NWBRE|All files (*.*)|*.*";
                openFileDialog.FileName = "Rezept";
            } else if (sicherheitsTyp == "Lebensmittel") {
                openFileDialog.Filter = "Lebensmittel Datei (*.NWBLE)|*.NWBLE|All files (*.*)|*.*";
                openFileDialog.FileName = "Lebensmittel";
            } else if (sicherheitsTyp == "Speisenplan") {
                openFileDialog.Filter = "Speisenplan Datei (*.NWBSP)|*.NWBSP|All files (*.*)|*.*";
                openFileDialog.FileName = "Speisenplan";
            }
        }
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Only one import run at a time is allowed; a second click while the worker is busy is
            // refused.
            if (backgroundWorker1.IsBusy) { MessageBox.Show("Es wird bereits ein Datenimport ausgeführt","Import abgebrochen!", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

            elementImportiertList.Clear();
            elementExistiertList.Clear();
            elementUnbekanntLMList.Clear();
            nodeListKlienten.Clear();
            nodeListLebensmittel.Clear();
            nodeListRezepte.Clear();
            nodeListSpeisenplaene.Clear();

            TreeNodeCollection nodesClientCollection = tvALLEVIO_Import.Nodes;
            foreach (TreeNode tmpNode in nodesClientCollection)
            {
                GetNodeRecursive(tmpNode);
            }
            // The same total is used in backgroundWorker1_DoWork as the divisor for progress
            // percentages. Refusing zero here keeps that division valid.
            int count = nodeListLebensmittel.Count + nodeListRezepte.Count + nodeListKlienten.Count + nodeListSpeisenplaene.Count;
            if (count == 0)
            {
                MessageBox.Show("Bitte wählen Sie die zu importierenden Lebensmittel, Rezepte Kienten aus.", "Import abgebrochen!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.backgroundWorker1.RunWorkerAsync();
        }
        private void btn_Abbrechen_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// The file is read again each time the form loads. Tree building waits for
        /// backgroundWorkerDatenAnzeigen to complete.
        /// </summary>
        private void ALLEVIO_ImportExport_Form_Load(object sender, EventArgs e)
        {
            gvSammlung.Rows.Clear();
            backgroundWorkerDatenAnzeigen.RunWorkerAsync();
            imported_LM_Rezept_SP_Var_dict.Clear();
            elementImportiertArchiveList.Clear();
            // Administrative mode opens at 450 pixels wide with the collections panel collapsed
            // and a checkbox to show it. Otherwise the form is 720 pixels wide and the panel is
            // always visible.
            if (isAdministrativ)
            {
                lblSammlungenAnzeigen.Visible = true;
                splitContainer1.Panel2Collapsed = true;
                this.Width = 450;
                chkSammlungenAnzeigen.Visible = true;
            }
            else
            {
                lblSammlungenAnzeigen.Visible = false;
                splitContainer1.Panel2Collapsed = false;
                this.Width = 720;
                chkSammlungenAnzeigen.Visible = false;
            }
        }
        private void chkSammlungenAnzeigen_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSammlungenAnzeigen.Checked)
            {
                splitContainer1.Panel2Collapsed = false;
            }
            else
            {
                splitContainer1.Panel2Collapsed = true;
            }
        }
        /// <summary>
        /// Groups are imported in a fixed order: master data (for "Sicherung" only), foods,
        /// recipes, meal plans, clients, then external contacts. Foods and recipes come before
        /// clients, whose meal protocols look foods up again.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            int count = nodeListKlienten.Count + nodeListRezepte.Count + nodeListLebensmittel.Count + nodeListSpeisenplaene.Count;
            int i = 0;
            if (this.sicherheitsTyp == "Sicherung")
            {
                importStammdaten();
            }
            if (nodeListLebensmittel.Count > 0)
            {
                foreach (TreeNode node in nodeListLebensmittel)
                {
                    // Cancellation is checked before each item. A break leaves only the current
                    // group, and each later loop checks again and stops at once.
                    if (backgroundWorker1.CancellationPending) { break; }
                    // Percent is computed as i*100/count before the item is imported. For 2 foods
                    // and 3 clients, count is 5 and the reports are 0, 20, 40, 60 and 80, followed
                    // by 100 at the end.
                    backgroundWorker1.ReportProgress(i * 100 / count, "BLS-Erweiterung importieren");
                    List<BLS_LM_Inhaltstoffe>  x = deserializeObject.Lebensmittel;
                    // The node's Name holds the LM_ID that was set when the food tree was built.
                    BLS_LM_Inhaltstoffe lm = x.Where(l => l.LM_ID == Convert.ToInt32(node.Name)).FirstOrDefault();
                        pruefeLebensmittel(lm);
                        i++;
                }
            }
            if (nodeListRezepte.Count > 0)
            {
                foreach (TreeNode node in nodeListRezepte)
                {
                    if (backgroundWorker1.CancellationPending) { break; }
                    backgroundWorker1.ReportProgress(i * 100 / count, "Rezepte importieren");
                    List<BLS_LM_Inhaltstoffe> x = deserializeObject.LM_Rezepte;
                    BLS_LM_Inhaltstoffe rezept = x.Where(r => r.LM_ID == Convert.ToInt32(node.Name)).FirstOrDefault();
                    importRezept(rezept);
                    i++;
                }
            }
            if (nodeListSpeisenplaene.Count > 0)
            {
                foreach (TreeNode node in nodeListSpeisenplaene)
                {
                    if (backgroundWorker1.CancellationPending) { break; }
                    backgroundWorker1.ReportProgress(i * 100 / count, "Speisenpläne importieren");
                    // A failing meal plan is reported and skipped, and the loop goes on.
                    // Exceptions from the other groups end the worker and reach RunWorkerCompleted
                    // as e.Error.
                    try
                    {
                        List<Speisenplan> x = deserializeObject.Speisenplan;
                        Speisenplan speisenplan = x.Where(s => s.SP_ID == Convert.ToInt32(node.Name)).FirstOrDefault();
                        importSpeisenplan(speisenplan);
                    }
                    catch (Exception ex) { MessageBox.Show("Speisenplan " + node.Text + " konnte nicht importiert werden: " + ex.Message, "Import", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    i++;
                }
            }
            if (nodeListKlienten.Count > 0)
            {
                foreach (TreeNode node in nodeListKlienten)
                {
                    if (backgroundWorker1.CancellationPending) { break; }
                    backgroundWorker1.ReportProgress(i * 100 / count, "Klienten importieren");
                    // Clients are passed as their tree node, and pruefe_Klient resolves the node
                    // itself.
                    pruefe_Klient(node);
                    i++;
                }
            }
            // External contacts are imported in administrative mode only, and only when the run
            // was not cancelled.
            if (isAdministrativ && !backgroundWorker1.CancellationPending)
            {
                importExterneKontakte();
            }
            if (!backgroundWorker1.CancellationPending)
            {
                backgroundWorker1.ReportProgress(100, "Import beendet");
                if (elementImportiertList.Count > 0 || elementExistiertList.Count > 0 || elementUnbekanntLMList.Count > 0)
                {
                    Import_Protokoll protokoll = new Import_Protokoll(elementImportiertList, elementExistiertList, elementUnbekanntLMList);
                }
            }
        }
        /// <summary>
        /// Runs on the UI thread. UserState carries the status text passed to ReportProgress.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
            txtStatus.Text = e.UserState.ToString();
        }
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Errors thrown in DoWork arrive here and are shown through the logger along with the
            // exception.
            if (e.Error != null)
            {
                BrivoFen.TelrobexLogger.showMessage("Import abgebrochen.", e.Error.Message, MessageBoxButtons.OK, MessageBoxIcon.Information, e.Error);
            }
            if (e.Cancelled)
            {
                MessageBox.Show("Der Datenimport wurde abgebrochen");
                nodeListRezepte.Clear();
            }
            // The protocol dialog is shown only when at least one result list has entries.
            if (elementImportiertList.Count > 0 || elementExistiertList.Count > 0 || elementUnbekanntLMList.Count > 0) {
                Import_Protokoll importProtokoll = new Import_Protokoll(elementImportiertList, elementExistiertList, elementUnbekanntLMList);
                importProtokoll.ShowDialog();
            }
            // After every run, successful or not, the host is asked through the stored delegate to
            // refresh its meal plan search.
            List<Aktualisieren> aktualisieren = new List<Aktualisieren>();
            aktualisieren.Add(Aktualisieren.SpeisenplanSuche );
            AktualisiereSeiteFunctionPointer.DynamicInvoke(this, aktualisieren);
        }
        /// <summary>
        /// Any failure while reading the file sets e.Cancel, which makes the completion handler
        /// close the form.
        /// </summary>
        private void backgroundWorkerDatenAnzeigen_DoWork(object sender, DoWorkEventArgs e)
        {
            string fileName = openFileDialog.FileName;
            Serializer formatter = new Serializer();
            Serializer.reportProgressDelegate progress = new Serializer.reportProgressDelegate(reportDatenAnzeigenProgress);
            try
            {
                deserializeObject = (ObjectToSerialize)formatter.DeSerializeObject(fileName, progress);
            }
            catch (Exception) {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Adapts the Serializer progress callback to the worker, so that reports reach the UI
        /// thread through ProgressChanged.
        /// </summary>
        private void reportDatenAnzeigenProgress(int percentage, string mitteilung)
        {
            backgroundWorkerDatenAnzeigen.ReportProgress(percentage, mitteilung);
        }
        private void backgroundWorkerDatenAnzeigen_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
            txtStatus.Text = e.UserState.ToString();
        }
        private void backgroundWorkerDatenAnzeigen_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                MessageBox.Show("Das Laden der Daten wurde abgebrochen!");
                this.Close();
                return;
            }
            progressBar1.Value = 0;
                lblSicherungstyp.Text = "Sicherungstyp: " + deserializeObject.Sicherungstyp;
                lblSicherungsdatum.Text = "Sicherungsdatum: " + deserializeObject.Sicherungsdatum;
                lblAllevioVersion.Text = "ALLEVIO-Version: " + deserializeObject.AllevioVersion;
            // Outside "Sicherung" mode the file's own type must equal the requested type. In
            // "Sicherung" mode a file of any type is accepted.
            if (deserializeObject.Sicherungstyp != sicherheitsTyp && sicherheitsTyp != "Sicherung")
            {
                MessageBox.Show("Keine " + sicherheitsTyp + " vorhanden.", "Import abgebrochen!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning here leaves the tree empty, so a later import click stops with the
                // nothing-selected message.
                return;
            }
            bool isPasswort = false; 
            // An empty EncryptedPasswort means no check. "GV-ONLY" requires a GV licence. Any
            // other value requires a password prompt.
            if (deserializeObject.EncryptedPasswort != string.Empty)
            {
                if (deserializeObject.EncryptedPasswort == "GV-ONLY") {
                    Queries.gibLizenz(contextExport);
                    if (!LizenzFeatures.IstGVlizenz) {
                        MessageBox.Show("Diese Speisenpläne und Rezepte können nur von der SolriNix Gemeinschaftsverpflegung verwendet werden.", "Import abgebrochen!", MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                    }
                } else {
                    isPasswort = true; 
                }
                if (isPasswort)
                {
                    string passwort = string.Empty;
                    DialogResult result = InputBox.Show("Export", "Bitte geben Sie zum Importieren ein Passwort ein", ref passwort, true);
                    if (result == DialogResult.OK)
                    {
                        // The input is compared with the stored EncryptedPasswort string as is.
                        // The prompt repeats until the two are equal or the dialog is closed
                        // without OK.
                        while (passwort != deserializeObject.EncryptedPasswort && result == DialogResult.OK)
                        {
                            MessageBox.Show("Eingegebenes Passwort stimmt nicht mit dem aus der Datei überein.", "Import abgebrochen!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            passwort = string.Empty;
                            result = InputBox.Show("Export", "Bitte geben Sie zum Importieren ein Passwort ein", ref passwort, true);
                        }
                    }
                    if (result != DialogResult.OK)
                    {
                        MessageBox.Show("Das Kennwort wird zum Importieren benötigt.", "Import abgebrochen!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
                // Which tree sections are built depends on the type. "Sicherung" and "Klient" get
                // all four sections, "Speisenplan" gets foods, recipes and plans, "Rezept" gets
                // foods and recipes, and "Lebensmittel" gets foods only.
                sammlungenZuweisen();
                if (sicherheitsTyp == "Sicherung" || sicherheitsTyp == "Klient")
                {
                    buildKlientNodeInTreeView();
                }
                buildLebensmittelNodeInTreeview();
                if (sicherheitsTyp == "Sicherung" || sicherheitsTyp == "Klient" || sicherheitsTyp == "Speisenplan" || sicherheitsTyp == "Rezept")
                {
                    buildRezeptNodeInTreeview();
                }
                if (sicherheitsTyp == "Sicherung" || sicherheitsTyp == "Klient" || sicherheitsTyp == "Speisenplan")
                {
                    buildSpeisenplanNodeInTreeview();
                }
        }
        /// <summary>
        /// Sorts each checked node by the root name at the start of its FullPath. For clients and
        /// meal plans, any checked node below the root counts. For foods and recipes, only leaves
        /// count, because category nodes have children. For example, "Lebensmittel\Obst\Apfel" is
        /// added, while "Lebensmittel\Obst" is not.
        /// </summary>
        private void GetNodeRecursive(TreeNode treeNode)
        {
            if (treeNode.Checked)
            {
                if (treeNode.FullPath.StartsWith("Klienten\\") && treeNode.Text != "Klienten" )
                {
                    nodeListKlienten.Add(treeNode);
                }
                if ( treeNode.FullPath.StartsWith("Rezepte\\") && treeNode.Nodes.Count == 0 )
                {
                    nodeListRezepte.Add(treeNode);
                }
                if (treeNode.FullPath.StartsWith("Lebensmittel\\") && treeNode.Nodes.Count == 0)
                {
                    nodeListLebensmittel.Add(treeNode);
                }
                if ( treeNode.FullPath.StartsWith("Speisenpläne\\") && treeNode.Text != "Speisenpläne" )
                {
                    nodeListSpeisenplaene.Add(treeNode);
                }
            }
            // The walk goes into every child, checked or not, so a checked item under an unchecked
            // category is still found.
            foreach (TreeNode tmpNode in treeNode.Nodes)
            {
                GetNodeRecursive(tmpNode);
            }
        }
        /// <summary>
        /// Checking or unchecking a node applies the same state to all of its descendants.
        /// </summary>
        private void tvALLEVIO_Import_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e != null && e.Node != null && e.Node.Nodes.Count > 0)
            {
                CheckTreeNodeRecursive(e.Node, e.Node.Checked);
            }
        }
        private void CheckTreeNodeRecursive(TreeNode parent, bool fCheck)
        {
            foreach (TreeNode tmpNode in parent.Nodes)
            {
                // Setting Checked raises AfterCheck for that child as well. Skipping nodes that
                // already have the target state avoids needless repeat events.
                if (tmpNode.Checked != fCheck)
                {
                    tmpNode.Checked = fCheck;
                }
                if (tmpNode.Nodes.Count > 0) 
                {
                    CheckTreeNodeRecursive(tmpNode, fCheck);
                }
            }
        }
        private void buildKlientNodeInTreeView()
        {
            if (deserializeObject.Klient.Count > 0)
            {
                TreeNode KlientNode = tvALLEVIO_Import.Nodes.Add("Klienten", "Klienten");
                foreach (TELROBEX.ALLEVIO.DB_Access.Klient klient in deserializeObject.Klient)
                {
                    // The key is the client's Kontakt_ID, and the text joins first name, last name
                    // and birthday with underscores.
                    KlientNode.Nodes.Add(klient.Kontakt_ID.ToString(), klient.Vorname + "_" + klient.Nachname + "_" + klient.Geburtstag);
                    KlientNode.Tag = klient;
                }
            }
        }
        /// <summary>
        /// Groups foods by subgroup. Recipes and foods of collection 4 are left out. Subgroups with
        /// no matching food get no category node.
        /// </summary>
        private void buildLebensmittelNodeInTreeview()
        {
            if (deserializeObject.Lebensmittel.Count > 0)
            {
                TreeNode parentNode = tvALLEVIO_Import.Nodes.Add("Lebensmittel", "Lebensmittel");
                TreeNode KategorieNode = null;
                
                foreach (BLS_Untergruppe gruppe in deserializeObject.Untergruppe)
                {
                    IEnumerable<BLS_LM_Inhaltstoffe> Untergruppenliste = deserializeObject.Lebensmittel.Where(u => u.LM_Ugruppe_ID == gruppe.LM_Ugruppe_ID).Where(l => l.LM_Sammlung_ID != 4).Where(l => l.IstRezept == false);
                    if (Untergruppenliste.Count() > 0)
                    {
                        // Category nodes get an empty key. Being inner nodes, GetNodeRecursive
                        // never adds them as foods.
                        KategorieNode = parentNode.Nodes.Add(string.Empty, gruppe.LM_UgruppeName); 
                        foreach (BLS_LM_Inhaltstoffe Lebensmittel in Untergruppenliste)
                        {
                            // A food that appears twice in the same subgroup is listed once, keyed
                            // by its LM_ID.
                            if (!KategorieNode.Nodes.ContainsKey(Lebensmittel.LM_ID.ToString())) {
                                KategorieNode.Nodes.Add(Lebensmittel.LM_ID.ToString(), Lebensmittel.LM_Name);
                                parentNode.Tag = Lebensmittel;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Groups recipes by subgroup in the same way as foods, but without the collection or
        /// recipe filters.
        /// </summary>
        private void buildRezeptNodeInTreeview()
        {
            if (deserializeObject.LM_Rezepte.Count > 0)
            {
                TreeNode parentNode = tvALLEVIO_Import.Nodes.Add("Rezepte", "Rezepte");
                TreeNode KategorieNode = null;
                foreach (BLS_Untergruppe gruppe in deserializeObject.Untergruppe)
                {
                    IEnumerable<BLS_LM_Inhaltstoffe> Untergruppenliste = deserializeObject.LM_Rezepte.Where(u => u.LM_Ugruppe_ID == gruppe.LM_Ugruppe_ID);
                    if (Untergruppenliste.Count() > 0)
                    {
                        KategorieNode = parentNode.Nodes.Add(string.Empty, gruppe.LM_UgruppeName);
                        foreach (BLS_LM_Inhaltstoffe Rezept in Untergruppenliste)
                        {
                            if (!KategorieNode.Nodes.ContainsKey(Rezept.LM_ID.ToString())) {
                                KategorieNode.Nodes.Add(Rezept.LM_ID.ToString(), Rezept.LM_Name);
                                parentNode.Tag = Rezept;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Meal plans form a flat list under one root, keyed by SP_ID, which DoWork uses to find
        /// the plan again.
        /// </summary>
        private void buildSpeisenplanNodeInTreeview()
        {
            if (deserializeObject.Speisenplan.Count > 0)
            {
                TreeNode parentNode = tvALLEVIO_Import.Nodes.Add("Speisenpläne", "Speisenpläne");
                foreach (Speisenplan speiseplan in deserializeObject.Speisenplan)
                {
                    parentNode.Nodes.Add(speiseplan.SP_ID.ToString(), speiseplan.Name);
                }
            }
        }
        /// <summary>
        /// Master data for a full backup consists of the energy schema import only.
        /// </summary>
        private void importStammdaten()
        {
            importEnergieschema();
        }
    }
}
