/*
 * Shows the categories for external contacts in a Windows Forms dialog and lets the user add new
 * ones or delete unused ones. All reads and writes go through a context the form creates itself.
 * After each save or delete, the context passed in by the caller is refreshed from the database.
 * The public delegate is then invoked so the calling page can reload. Button states follow a fixed
 * sequence: Neu unlocks the text box and Speichern, a successful save locks them again, and
 * selecting a list entry unlocks Löschen. Save and delete invoke the delegate directly, so it has
 * to be assigned before either runs.
 */
using TELROBEX.ALLEVIO.DB_Access;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity.Core.Objects;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public class KategorienverwaltungExterneKontakte : Form
    {
        #region Deklarationen
        /// <summary>
        /// Context supplied by the caller; this form only refreshes it and never writes through it.
        /// </summary>
        private ALLEVIO_SQL_DatabaseEntities contextKategorienExterneKontakte; //enthält alle aktuell in der Datenquelle vorhandenen Kategorien

        /// <summary>
        /// Private context from ALLEVIO_SQL_DatabaseEntities.New(); every query, insert and delete
        /// in this form uses it.
        /// </summary>
        private ALLEVIO_SQL_DatabaseEntities contextTemporary;
        /// <summary>
        /// Called via DynamicInvoke(this, aktualisierungen), so its target must accept a sender and
        /// a List&lt;Aktualisieren&gt;.
        /// </summary>
        public Delegate aktualisiereSeiteFunctionPointer; //bei Änderungen an der Datenquelle über diesen Delegate die Seite aktualisieren
        /// <summary>
        /// Flags handed to the delegate; each flag is added at most once and the list keeps its
        /// entries for the form's lifetime.
        /// </summary>
        private List<Aktualisieren> aktualisierungen = new List<Aktualisieren>();

        private IContainer components;
        private TextBox txtKategorieEingabe;
        private Button btnNeu;
        private Button btnSpeichern;
        private Button btnLoeschen;
        private ListBox listBox1;
        private BindingSource bindingSourceKategorien;
        private Button btnSchliessen;
        #endregion
        #region Konstruktor
        public KategorienverwaltungExterneKontakte(ALLEVIO_SQL_DatabaseEntities context)
        {
            this.contextTemporary = ALLEVIO_SQL_DatabaseEntities.New();
            contextKategorienExterneKontakte = context;

            InitializeComponent();
            // Needs the binding source from InitializeComponent and contextTemporary, so it runs
            // after both exist.
            zeigeKategorien();
        } 
        #endregion
        #region Task für die Methoden
        /// <summary>
        /// löschen berechtigung anzeigen
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stays enabled once anything was selected; btnLoeschen_Click guards against an empty
            // selection itself.
            btnLoeschen.Enabled = true;
        }
        /// <summary>
        /// Neue Kategorie anlegen.
        /// </summary>
        private void btnNeu_Click(object sender, EventArgs e)
        {
            // Neu stays disabled until a save succeeds, so only one new entry is in progress at a
            // time.
            btnNeu.Enabled = false;
            txtKategorieEingabe.Text = string.Empty;
            txtKategorieEingabe.Enabled = true;
            txtKategorieEingabe.Focus();
            btnSpeichern.Enabled = true;
        }

        /// <summary>
        /// Kategorie speichern
        /// </summary>
        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            // Vorhandene Kategorien
            IQueryable<Kategorie_ExterneKontakte> vorhandene = contextTemporary.Kategorie_ExterneKontakte.Where(kg => kg.Kategoriename == txtKategorieEingabe.Text);

            // Wenn zu speichernde Kategorie noch nicht vorhanden,
            if (vorhandene.Count() == 0)
            {
                // Neue Kategorie mit Menüeintrag aus Textfeld erstellen
                Kategorie_ExterneKontakte kontaktKategorie = new Kategorie_ExterneKontakte()
                {
                    Kategoriename = txtKategorieEingabe.Text,
                };

                // Only the insert, refreshes, notification and UI reset are guarded. The duplicate
                // query above runs outside the try, and an empty text box is not rejected: with no
                // category named "", an empty name is saved.
                try
                {
                    //Neue Kategorie zum Context Hinzufügen.
                    contextTemporary.Kategorie_ExterneKontakte.AddObject(kontaktKategorie);
                    contextTemporary.SaveChanges();
                    // The caller's category set is enumerated against the store, so its context
                    // sees the row just written; ClientWins keeps any unsaved edits there.
                    contextKategorienExterneKontakte.Refresh(RefreshMode.ClientWins, contextKategorienExterneKontakte.Kategorie_ExterneKontakte);

                    if (!aktualisierungen.Contains(Aktualisieren.Kontaktgruppen))
                    {
                        aktualisierungen.Add(Aktualisieren.Kontaktgruppen);
                    }
                    // The caller is notified only after both contexts hold the new state, so it
                    // reloads current data.
                    aktualisiereSeiteFunctionPointer.DynamicInvoke(this, aktualisierungen);

                    txtKategorieEingabe.Text = string.Empty;
                    txtKategorieEingabe.Enabled = false;
                    btnNeu.Enabled = true;
                    btnSpeichern.Enabled = false;

                    // Erfolgsmeldung
                    MessageBox.Show("Kategorie wurde erfolgreich gespeichert.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Reloads the list from contextTemporary, which now contains the added entity.
                    zeigeKategorien();
                }
                catch (Exception ex) //falls ein fehler beim DB insert oder refresh des context auftritt - diese ausgaben getätigt
                {
                    // Any exception from insert, refresh or callback lands here; if it happens
                    // before the reset lines, the text box keeps its text for another try.
                    BrivoFen.TelrobexLogger.showMessage("Kategorie konnte nicht gespeichert werden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, ex);
                }
            }
            else
            {
                MessageBox.Show("Kategorie konnte nicht gespeichert werden, da der Name bereits vorhanden ist.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Alle Kategorien ins DataBinding schieben
        /// </summary>
        private void zeigeKategorien()
        {
            // ToList takes a snapshot, so the list box does not follow later context changes; that
            // is why this is called again after every save and delete.
            bindingSourceKategorien.DataSource = contextTemporary.Kategorie_ExterneKontakte.ToList();
        }
        /// <summary>
        /// Kategorie löschen
        /// </summary>
        private void btnLoeschen_Click(object sender, EventArgs e)
        {
            // Löschen can be enabled while nothing is selected, so this return covers that case.
            if (listBox1.SelectedItem == null)
            {
                return;
            }
            // Vorhandene Kontakte aus ausgewählter Kategorie holen
            IQueryable<Externe_Kontakte> vorhandene_kontakte = contextTemporary.KontaktMenge.OfType<Externe_Kontakte>().Where(ek => ek.Ext_Kontakte_Kategorie_ID == ((Kategorie_ExterneKontakte)(listBox1.SelectedItem)).Kategorie_ID);

            // Wenn keine Kontakte zu ausgewählter Kategorie gefunden            
            if (vorhandene_kontakte.Count() == 0)
            {
                // Nachfrage ob Kategorie gelöscht werden soll
                DialogResult result = MessageBox.Show("Wollen Sie die Kategorie wirklich löschen?", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Only Yes deletes; No and Cancel both leave the category untouched.
                if (result == DialogResult.Yes)
                {
                    //bei Ja löschen
                    Kategorie_ExterneKontakte entfernenKategorie = contextTemporary.Kategorie_ExterneKontakte.Where(k => k.Kategorie_ID == (int)(listBox1.SelectedValue)).FirstOrDefault();
                    contextTemporary.Kategorie_ExterneKontakte.DeleteObject(entfernenKategorie);

                    contextTemporary.SaveChanges();
                    // Same order as saving: write, refresh the caller's context, notify, then
                    // reload the list.
                    contextKategorienExterneKontakte.Refresh(RefreshMode.ClientWins, contextKategorienExterneKontakte.Kategorie_ExterneKontakte);

                    if (!aktualisierungen.Contains(Aktualisieren.Kontaktgruppen))
                    {
                        aktualisierungen.Add(Aktualisieren.Kontaktgruppen);
                    }
                    aktualisiereSeiteFunctionPointer.DynamicInvoke(this, aktualisierungen);

                    zeigeKategorien();
                }
            }
            else
            {
                // Reached when at least one external contact still references the selected
                // category ID.
                MessageBox.Show("Kategorie konnte nicht gelöscht werden, da sie bereits verwendet wird.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Formular schließen
        /// </summary>
        private void btnSchliessen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Kategorie-Speicher-Task beim Drücken der Eingabetaste
        /// </summary>
        private void speichernKategorie_Enter(object sender, KeyEventArgs e)
        {
            // KeyDown only reaches this while the text box is enabled, i.e. after Neu, which is
            // also when btnSpeichern is enabled.
            if (e.KeyCode == Keys.Enter)
            {
                btnSpeichern_Click(sender, new EventArgs());
            }
        } 
    #endregion
        #region Designer
        /// <summary>
        /// The components container owns the binding source created in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list box shows Kategoriename and yields Kategorie_ID through the binding source; the
        /// text box, Speichern and Löschen start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(KategorienverwaltungExterneKontakte));
            this.txtKategorieEingabe = new TextBox();
            this.bindingSourceKategorien = new BindingSource(this.components);
            this.btnNeu = new Button();
            this.btnSpeichern = new Button();
            this.btnLoeschen = new Button();
            this.listBox1 = new ListBox();
            this.btnSchliessen = new Button();
            ((ISupportInitialize)(this.bindingSourceKategorien)).BeginInit();
            this.SuspendLayout();
            // 
            // txtKategorieEingabe
            // 
            this.txtKategorieEingabe.Enabled = false;
            this.txtKategorieEingabe.Location = new Point(13, 13);
            this.txtKategorieEingabe.Margin = new Padding(4);
            this.txtKategorieEingabe.Name = "txtKategorieEingabe";
            this.txtKategorieEingabe.Size = new Size(398, 24);
            this.txtKategorieEingabe.TabIndex = 1;
            this.txtKategorieEingabe.KeyDown += new KeyEventHandler(this.speichernKategorie_Enter);
            // 
            // bindingSourceKategorien
            // 
            this.bindingSourceKategorien.DataSource = typeof(Kategorie_ExterneKontakte);
            // 
            // btnNeu
            // 
            this.btnNeu.AutoSize = true;
            this.btnNeu.Location = new Point(13, 484);
            this.btnNeu.Margin = new Padding(4);
            this.btnNeu.Name = "btnNeu";
            this.btnNeu.Size = new Size(54, 32);
            this.btnNeu.TabIndex = 2;
            this.btnNeu.Text = "Neu";
            this.btnNeu.UseVisualStyleBackColor = true;
            this.btnNeu.Click += new EventHandler(this.btnNeu_Click);
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.AutoSize = true;
            this.btnSpeichern.Enabled = false;
            this.btnSpeichern.Location = new Point(71, 484);
            this.btnSpeichern.Margin = new Padding(4);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new Size(106, 32);
            this.btnSpeichern.TabIndex = 3;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new EventHandler(this.btnSpeichern_Click);
            // 
            // btnLoeschen
            // 
            this.btnLoeschen.AutoSize = true;
            this.btnLoeschen.Enabled = false;
            this.btnLoeschen.Location = new Point(201, 484);
            this.btnLoeschen.Margin = new Padding(4);
            this.btnLoeschen.Name = "btnLoeschen";
            this.btnLoeschen.Size = new Size(93, 32);
            this.btnLoeschen.TabIndex = 4;
            this.btnLoeschen.Text = "Löschen";
            this.btnLoeschen.UseVisualStyleBackColor = true;
            this.btnLoeschen.Click += new EventHandler(this.btnLoeschen_Click);
            // 
            // listBox1
            // 
            this.listBox1.DataSource = this.bindingSourceKategorien;
            this.listBox1.DisplayMember = "Kategoriename";
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 17;
            this.listBox1.Location = new Point(13, 47);
            this.listBox1.Margin = new Padding(4);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(398, 412);
            this.listBox1.TabIndex = 5;
            this.listBox1.ValueMember = "Kategorie_ID";
            this.listBox1.SelectedIndexChanged += new EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // btnSchliessen
            // 
            this.btnSchliessen.AutoSize = true;
            this.btnSchliessen.Location = new Point(298, 484);
            this.btnSchliessen.Margin = new Padding(4);
            this.btnSchliessen.Name = "btnSchliessen";
            this.btnSchliessen.Size = new Size(113, 32);
            this.btnSchliessen.TabIndex = 6;
            this.btnSchliessen.Text = "Schließen";
            this.btnSchliessen.UseVisualStyleBackColor = true;
            this.btnSchliessen.Click += new EventHandler(this.btnSchliessen_Click);
            // 
            // KategorienverwaltungExterneKontakte
            // 
            this.AutoScaleDimensions = new SizeF(8F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 529);
            this.Controls.Add(this.btnSchliessen);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.btnLoeschen);
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.btnNeu);
            this.Controls.Add(this.txtKategorieEingabe);
            this.Font = new Font("Arial", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4);
            this.MinimumSize = new Size(443, 567);
            this.Name = "KategorienverwaltungExterneKontakte";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Kategorienverwaltung Externe Kontakte";
            ((ISupportInitialize)(this.bindingSourceKategorien)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
