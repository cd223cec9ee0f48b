/*
 * Partial code of the recipe management control that puts content into the open recipe and reads
 * recipe collections. Pasted or dropped data objects are routed by format to ingredient, variation
 * or heading-line insertion, all of which end in the activeRezeptGrid. Selected ingredient rows
 * can be swapped for a variation or for their base food through a selection dialog, after which
 * the recipe quantities are recalculated from the person count. Two picture boxes hold a recipe
 * photo and a plating photo that can be loaded, scaled down and deleted. Permission checks read
 * the role in UC_RezepteSuche.RolleRezept and the current user in klientcontext, and database
 * queries run through contextRezeptverwaltung.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using TELROBEX.ALLEVIO.Lib;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using System.ComponentModel;
using static TELROBEX.ALLEVIO.Lib.CopyPasteObjects;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using TELROBEX.ALLEVIO.CTAPI;
using TELROBEX.ALLEVIO.DB_Access;
using System.Data.Entity.Core.Objects;
using System.Linq;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Rezeptverwaltung : UC_Vorlage
    {

        #region Events

        #endregion

        #region Methoden

        /// <summary>
        /// Processes every selected row in turn and skips heading rows; quantity and key are read
        /// before the dialog because the original row is removed after its replacement is added.
        /// </summary>
        public void ersetzen_Lebensmittel()
        {
            if (activeRezeptGrid.SelectedRows.Count != 0)
            {
                foreach (DataGridViewRow row in activeRezeptGrid.SelectedRows)
                {
                    if (!(bool)row.Cells[istUeberschriftDataGridViewCheckBoxColumn.Index].Value)
                    {
                        var gridrow = (ActiveRezeptGrid.ActiveRezeptGridRow)row.DataBoundItem;

                        int? lm_id = gridrow.LM_ID;
                        
                        double? menge = gridrow.Menge;

                        string schluessel = gridrow.Schluessel;

                        int index = row.Index;

                        BLS_LebensmittelOverride ersetzendLebensmittel = null;
                        // The dialog shows the current food's name and fills ersetzendLebensmittel
                        // by ref when the user picks a variation; it stays null when the base food
                        // is chosen.
                        Auswahl_Variation auswahl = new Auswahl_Variation(gridrow.Bezeichnung); 
                                        
                        DialogResult result = auswahl.ShowDialog(lm_id.Value, ref ersetzendLebensmittel);

                        if (result == System.Windows.Forms.DialogResult.OK)
                        {
                            // Case where the row currently holds a variation (its LMO_ID cell has
                            // a value) and the user went back to the base food: the base record is
                            // looked up by LM_ID and added without an LMO_ID.
                            if ((row.Cells[lMOIDDataGridViewTextBoxColumn.Index].Value != null) && (ersetzendLebensmittel == null)) // wenn gewähltes Lebensmittel kein Variation ist...
                            {
                                //wenn ausgewähltes Lebensmittel Variation ist (ausgewählte Ausgangszeile ist Variation)...
                                BLS_Lebensmittel ueberargumentierendLebensmittel = contextRezeptverwaltung.BLS_LebensmittelMenge.Where(bls => bls.LM_ID == lm_id).FirstOrDefault();
                                
                                // The fourth-from-last argument is the number of portions,
                                // quantity divided by the food's GP, for example 200 divided by a
                                // GP of 50 gives 4.
                                activeRezeptGrid.addActiveRezeptGridRow(lm_id, null, ueberargumentierendLebensmittel.LM_Schluessel, ueberargumentierendLebensmittel.LM_Name, menge, menge/ueberargumentierendLebensmittel.GP, ueberargumentierendLebensmittel.GP_Einheit.EinheitEZ, false);

                                // The replacement is added first and the old row is then removed
                                // by the index saved before the dialog.
                                activeRezeptGrid.removeActiveGridRow(index);
                            }
                            else if(ersetzendLebensmittel != null)
                            {
                                // Keeps the original LM_ID and key but takes the variation's
                                // LMO_ID, name, GP and unit.
                                activeRezeptGrid.addActiveRezeptGridRow(lm_id, ersetzendLebensmittel.LMO_ID, schluessel, ersetzendLebensmittel.LM_Name, menge, menge / ersetzendLebensmittel.GP, ersetzendLebensmittel.GP_Einheit.EinheitEZ, false);

                                activeRezeptGrid.removeActiveGridRow(index);
                            }
                            // Recalculates all amounts for the person count in txt_Personen; a
                            // non-numeric entry makes Convert.ToInt32 throw.
                            try
                            {
                                rechneRezeptmengen(Convert.ToInt32(txt_Personen.Text));
                            }
                            catch (Exception ex)
                            {
                                BrivoFen.TelrobexLogger.showMessage("Werte konnten nicht geändert werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ex);
                                // After an error the method returns, so any further selected rows
                                // are not processed.
                                return;
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Loads the recipe photo into pb_Bild; an existing photo is only replaced after the user
        /// answers Yes.
        /// </summary>
        public void einfuegenBild()
        {
            // Commits pending edits in the bound recipe data before the modal file dialog opens.
            bindingSource_RezeptMenge.EndEdit();
   
            // The filter lists upper and lower case extensions separately for each format.
            openFileDialog_Rezept.Filter = "Bild-Dateien (.jpg, .bmp, .png)|*.jpg; *.JPG; *.BMP; *.bmp; *.png; *.PNG";

            if (openFileDialog_Rezept.ShowDialog() != DialogResult.Cancel)
            {
                if (pb_Bild.Image != null)
                {
                    DialogResult daten = MessageBox.Show("Es ist bereits ein Bild in diesem Rezept vorhanden, möchten Sie dieses überschreiben?", "Warnung",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                    if (daten == System.Windows.Forms.DialogResult.Yes)
                    {
                        Image bild = Image.FromFile(this.openFileDialog_Rezept.FileName);
                       
                        //Wenn das Bild größer als 1024 x 768 ist, dann verkleinern!!
                        if ((bild.Size.Height > 768) && (bild.Size.Width > 1024))
                        {
                            System.Drawing.Size size = new Size(1024, 768);

                            Image smallimage = resizeImage(bild, size);

                            pb_Bild.Image = smallimage;
                        }
                        else
                        {
                            pb_Bild.Image = bild;
                        }

   
                    }
                        
                }
                else
                {
                    Image bild = Image.FromFile(this.openFileDialog_Rezept.FileName);

                    //Wenn das Bild größer als 1024 x 768 ist, dann verkleinern!!
                    if ((bild.Size.Height > 768) && (bild.Size.Width > 1024))
                    {
                        System.Drawing.Size size = new Size(1024, 768);

                        Image smallimage = resizeImage(bild, size);

                        pb_Bild.Image = smallimage;
                    }
                    else
                    {
                        pb_Bild.Image = bild;
                    }
                }

                // Runs after any file was picked, including when the overwrite question was
                // answered No.
                bild_Vorhanden = false;
            } 
        }

        /// <summary>
        /// Same flow as einfuegenBild, but for the plating photo in pb_GVBild and its flag
        /// gvbild_Vorhanden.
        /// </summary>
        public void einfuegenGVBild()
        {
            bindingSource_RezeptMenge.EndEdit();

            openFileDialog_Rezept.Filter = "Bild-Dateien (.jpg, .bmp, .png)|*.jpg; *.JPG; *.BMP; *.bmp; *.png; *.PNG";

            if (openFileDialog_Rezept.ShowDialog() != DialogResult.Cancel)
            {
                if (pb_GVBild.Image != null)
                {
                    DialogResult daten = MessageBox.Show("Es ist bereits ein Anricht-Foto in diesem Rezept vorhanden, möchten Sie dieses überschreiben?", "Warnung",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                    if (daten == System.Windows.Forms.DialogResult.Yes)
                    {
                        Image bild = Image.FromFile(this.openFileDialog_Rezept.FileName);

                        //Wenn das Bild größer als 1024 x 768 ist, dann verkleinern!!
                        if ((bild.Size.Height > 768) && (bild.Size.Width > 1024))
                        {
                            System.Drawing.Size size = new Size(1024, 768);

                            Image smallimage = resizeImage(bild, size);

                            pb_GVBild.Image = smallimage;
                        }
                        else
                        {
                            pb_GVBild.Image = bild;
                        }
                    }

                }
                else
                {
                    Image bild = Image.FromFile(this.openFileDialog_Rezept.FileName);

                    //Wenn das Bild größer als 1024 x 768 ist, dann verkleinern!!
                    if ((bild.Size.Height > 768) && (bild.Size.Width > 1024))
                    {
                        System.Drawing.Size size = new Size(1024, 768);

                        Image smallimage = resizeImage(bild, size);

                        pb_GVBild.Image = smallimage;
                    }
                    else
                    {
                        pb_GVBild.Image = bild;
                    }
                }

                gvbild_Vorhanden = false;
            }
        }

        /// <summary>
        /// Inserts a special row through addKommentar; only the code "ue" yields a text
        /// ("Überschrift"), any other code such as "lz" passes an empty string.
        /// </summary>
        public void einfuegenSonderZeile(string zeilenkuerzel)
        {
            // Users with role 4 cannot change the recipe, so nothing is inserted.
            if (UC_RezepteSuche.RolleRezept == 4) //Rechte überprüfen: Leser
            {
                return;
            }

            try
            {
                String kuerzel = String.Empty;

                if (zeilenkuerzel == "ue")
                    kuerzel = "Überschrift";
    
                activeRezeptGrid.addKommentar(kuerzel);
            }
            catch (Exception ex)
            {
                BrivoFen.TelrobexLogger.showMessage("Sonderzeile konnte nicht eingefügt werden !", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ex);          
            }
        }

        /// <summary>
        /// Returns true when the current user holds at least one role entry for any recipe
        /// collection (type "R"); Count() runs the join as a database query.
        /// </summary>
        public bool pruefeSammlung()
        {
            bool treffer = false;

            IQueryable<LM_Sammlung> sammlungswv = from sammlung in contextRezeptverwaltung.LM_Sammlung
                                         join r in contextRezeptverwaltung.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen>() on sammlung.LM_Sammlung_ID equals r.Sammlung_ID
                                         where (r.Benutzer_ID == klientcontext.Benutzer_ID) && (sammlung.Typ == "R") //Sammlungen = Rezepte
                         select sammlung;

            if (sammlungswv.Count()!=0)
                treffer = true;

            return treffer;
        }

        /// <summary>
        /// Handles pasted or dropped data: the formats are checked in a fixed order and only the
        /// first one present is processed.
        /// </summary>
        public override void einfuegen_DataObject(DataObject dataObject)
        {
            if (dataObject.GetDataPresent(typeof(Lebensmittel).ToString(), false))
            {
                // A Lebensmittel object is enumerated as a set of LM_IDs, and each is inserted on
                // its own.
                Lebensmittel listTelrobexEintrag = (Lebensmittel)dataObject.GetData(typeof(Lebensmittel));

                foreach (int lm_id in listTelrobexEintrag)
                {
                    einfuegenLebensmittel(lm_id);
                }
            }
            else if (dataObject.GetDataPresent(typeof(DataGridViewRow).ToString(), false))
            {
                // Grid rows are ignored here.
                return;
            }
            else if (dataObject.GetDataPresent(typeof(Sonderzeile).ToString(), false))
            {
                Sonderzeile szeile = (Sonderzeile)dataObject.GetData(typeof(Sonderzeile));
                // The line type is compared by its name; every type other than Ueberschrift goes
                // in as "lz", i.e. a row with empty text.
                if (szeile.Zeilentyp.ToString() == "Ueberschrift")
                    einfuegenSonderZeile("ue");
                else
                    einfuegenSonderZeile("lz");
            }
            else if (dataObject.GetDataPresent(typeof(int).ToString(), false))
            {
                // A bare integer is treated as a single LM_ID.
                einfuegenLebensmittel((int)dataObject.GetData(typeof(int)));
            }
            else if (dataObject.GetDataPresent(typeof(UniversalCopyPasteObject).ToString(), false))
            {
                einfuegen_UniversalCopyPasteObject(dataObject);
            }
            else if (dataObject.GetDataPresent(typeof(UniversalCopyPasteObjects).ToString(), false))
            {
                UniversalCopyPasteObjects ucpos = (UniversalCopyPasteObjects)dataObject.GetData(typeof(UniversalCopyPasteObjects));

                foreach (var ucpo in ucpos)
                {
                    // Each entry is wrapped in its own DataObject so the single-object handler can
                    // read it through GetData.
                    DataObject curObject = new DataObject(ucpo);
                    einfuegen_UniversalCopyPasteObject(curObject);
                }
            }
        }

        /// <summary>
        /// Chooses the insert by Typ_ID: 1 inserts the food by Lm_ID, 2 inserts a variation with
        /// Lm_ID and Lmo_ID, other values are ignored.
        /// </summary>
        private void einfuegen_UniversalCopyPasteObject(DataObject dataObject)
        {
            switch (((UniversalCopyPasteObject)dataObject.GetData(typeof(UniversalCopyPasteObject))).Typ_ID.Value)
            {
                // Lebensmittel:
                case 1:
                    einfuegenLebensmittel(((UniversalCopyPasteObject)dataObject.GetData(typeof(UniversalCopyPasteObject))).Lm_ID);
                    break;

                // Lebensmittelvariation:
                case 2:
                    einfuegenLebensmittel(((UniversalCopyPasteObject)dataObject.GetData(typeof(UniversalCopyPasteObject))).Lm_ID, ((UniversalCopyPasteObject)dataObject.GetData(typeof(UniversalCopyPasteObject))).Lmo_ID);
                    break;
            }
        }

        /// <summary>
        /// Disposes the chosen image before clearing the picture box, which releases the image
        /// resources that Image.FromFile keeps open, including the lock on the file.
        /// </summary>
        public void loescheBild(bool gvBild)
        {
            try
            {
                // true selects the plating photo, false the recipe photo.
                if (gvBild == true)
                {
                    pb_GVBild.Image.Dispose();

                    pb_GVBild.Image = null;

                    gvbild_Vorhanden = false;
                }
                else
                {
                    pb_Bild.Image.Dispose();

                    pb_Bild.Image = null;

                    bild_Vorhanden = false;
                }
            }
            catch (Exception ex)
            {
                // Also reached when no image is loaded, because Dispose is then called on null.
                BrivoFen.TelrobexLogger.showMessage("Das Bild konnte nicht gelöscht werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ex);
            }
        }

        /// <summary>
        /// Without a GV license, the plating-info tab page is removed from tabControl1 and false is
        /// returned.
        /// </summary>
        public bool istGVLizenz()
        {
            bool lizenz = LizenzFeatures.IstGVlizenz;

            if (lizenz==false)
            {
                tabControl1.TabPages.Remove(tabPageAnrichtinfo);
            }

            return lizenz;
        }

        /// <summary>
        /// Returns the recipe collections (type "R") available in the current role.
        /// </summary>
        private List<LM_Sammlung> getSammlungenInList()
        {
            // For role 4, every collection of type "R" is returned without checking user roles.
            if (UC_RezepteSuche.RolleRezept == 4) //Wenn Rolle Leser so dürfen nur die freigegebenen Sammlungen ausgewählt werden
            {     
                var result = from s in contextRezeptverwaltung.LM_Sammlung
                             where (s.Typ == "R")
                             select s;

                return result.ToList();
            }
            else
            {
                var result = from s in contextRezeptverwaltung.LM_Sammlung
                             where (s.Typ == "R")
                             select s;

                String eSQL = String.Empty;

                // Each collection is loaded and its role entries are checked one by one for an
                // owner or contributor role of the current user.
                foreach (var singlesammlung in result)
                { 
                    var order = (from r in singlesammlung.Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen
                                 where (((r.Benutzer_ID == klientcontext.Benutzer_ID) && (r.Rollen_ID == TelrobexConstants.BESITZER_ROLLE)) || ((r.Benutzer_ID == klientcontext.Benutzer_ID) && (r.Rollen_ID == TelrobexConstants.MITWIRKEN_ROLLE))) // admin or editor?                              
                                 select r);

                    if (order.Any())
                    {
                        if (eSQL.Length > 0) { eSQL += " OR "; }
                        // Builds a text filter such as "it.LM_Sammlung_ID = 3 OR it.LM_Sammlung_ID
                        // = 7" that matches the permitted collections.
                        eSQL += "it.LM_Sammlung_ID = " + singlesammlung.LM_Sammlung_ID;
                    }
                }

                // With no matching collection, an empty list is returned instead of running a
                // query with an empty filter.
                if (eSQL.Length == 0) { return new List<LM_Sammlung>(); }
                // Runs the collected filter as a string predicate against the LM_Sammlung set and
                // materializes the result.
                return contextRezeptverwaltung.LM_Sammlung.Where(eSQL).ToList();
            }
        }

        #endregion

    }
}
