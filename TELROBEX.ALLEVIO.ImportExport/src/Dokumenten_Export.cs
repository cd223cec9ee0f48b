/*
 * Exports a shopping list for one meal plan as an ODT or DOCX document and opens it.
 * einkaufslisteAusleiten loads the template bytes by ID and has oeffnenDokument write them to the
 * temp folder. It then checks the configured document path and looks up the meal plan. It builds a
 * per-plan output folder and file name and passes the plan ID, template path and target path to
 * ODT_Export.einkaufslisteExport. Each missing prerequisite shows an error box and returns without
 * exporting.
 */
using System;
using System.Linq;
using TELROBEX.ALLEVIO.DB_Access;
using System.Windows.Forms;
using System.IO;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using TELROBEX.ALLEVIO.TELROBEXSystem.Properties;
using System.Diagnostics;

namespace TELROBEX.ALLEVIO.ImportExport
{
    public class Dokumenten_Export
    {
        /// <summary>
        /// whereString is handed unchanged to Speisenplan.Where as a dynamic query string, so it
        /// must be valid query text for that entity.
        /// </summary>
        public static void einkaufslisteAusleiten(string whereString, string vorlagePfadEnde, int vorlageId)
        {
            using (ALLEVIO_SQL_DatabaseEntities dbALLEVIO = ALLEVIO_SQL_DatabaseEntities.New())
            {
                //Das Dokument aus der DB auslesen
                IQueryable<VorlagenMenge> vorlagenMenge = dbALLEVIO.VorlagenMenge.Where(vl => vl.Vorlage_ID == vorlageId);
                string vorlagenPfadGanz;
                // The template is written to the temp folder before the path setting and meal plan
                // are checked, so a temp copy exists even when a later check returns early.
                if (vorlagenMenge.Count() != 0)
                {
                    vorlagenPfadGanz = oeffnenDokument(vorlagenMenge.FirstOrDefault().Inhalt, vorlagenMenge.FirstOrDefault().Dateiname);
                }
                else
                {
                    MessageBox.Show("Es ist keine Vorlage für eine Einkaufsliste in der Datenbank vorhanden!", "Fehlendes Dokument", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (Settings.Default.DokumentenPfad == String.Empty)
                {
                    MessageBox.Show("Sie müssen zuerst einen Dokumentenpfad unter 'Extras -> Optionen -> Systemeinstellungen -> Allgemein' festlegen, bevor Sie fortfahren können!", "Fehlender Dokumentenpfad", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Only the first meal plan matching whereString is exported; a filter that matches
                // several plans exports just one of them.
                Speisenplan sp = dbALLEVIO.Speisenplan.Where(whereString).FirstOrDefault();
                if (sp == null)
                {
                    MessageBox.Show("Fügen Sie Lebensmittel in den Speisenplan ein und speichern Sie ihn, bevor Sie die Einkaufsliste erstellen!", "Fehlender Dokumentenpfad", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // neuen Ordner erzeugen wenn nicht vorhanden
                if (!Directory.Exists(Settings.Default.DokumentenPfad + "\\" + sp.Name + "_" + sp.PersonenAnzahl + " Person(en)"))
                {
                    Directory.CreateDirectory(Settings.Default.DokumentenPfad + "\\" + sp.Name + "_" + sp.PersonenAnzahl + " Person(en)");
                }
				// DateTime.Now.ToString() follows the current culture; dots become spaces and
				// colons underscores so that a German-style time such as "h:m:s" yields "h_m_s",
				// which is legal in a file name.
				String dokumentenPfadAndDocName = Settings.Default.DokumentenPfad + "\\" + sp.Name + "_" + sp.PersonenAnzahl + " Person(en)\\Einkaufsliste "
								+ DateTime.Now.ToString().Replace(".", " ").Replace(":", "_") + ".odt";

				// The output takes the template's format: a DOCX template produces a .docx target,
				// anything else keeps .odt.
				if (vorlagenPfadGanz.Contains(".docx")) {
					dokumentenPfadAndDocName = dokumentenPfadAndDocName.Replace(".odt", ".docx");
				}


                try
                {
                    // Process.Start opens the path returned by the exporter with its associated
                    // application. Failures in the export or the launch are reported through the
                    // logger and are not rethrown.
                    Process.Start(ODT_Export.einkaufslisteExport(sp.SP_ID, vorlagenPfadGanz,
                    dokumentenPfadAndDocName));
                }
                catch (Exception e)
                {
                    BrivoFen.TelrobexLogger.showMessage(e.Message, "Vorgang abgebrochen!", MessageBoxButtons.OK,
                        MessageBoxIcon.Error, e);
                }
            }

		}

		/// <summary>
		/// Returns the full temp path of the written template. A name without a .docx or .odt
		/// ending gets ".odt" appended, e.g. "Liste" becomes "Liste.odt". Any failure is logged as
		/// a warning and replaced by an exception with a fixed message.
		/// </summary>
		private static string oeffnenDokument(byte[] documentarray, String dokumentname) {
            try
            {
                if (!dokumentname.EndsWith(".docx") && !dokumentname.EndsWith(".odt"))
                {
                    dokumentname += ".odt";
                }

                // An earlier copy is removed first because FileInfo.OpenWrite does not truncate,
                // so shorter new content would otherwise leave trailing old bytes.
                File.Delete(Environment.ExpandEnvironmentVariables("%Temp%\\" + dokumentname));

                //Liest die Vorlage auf die Festplatte in das Temp Verzeichnis
                FileInfo doc = new FileInfo(Environment.ExpandEnvironmentVariables("%Temp%\\" + dokumentname));
                BinaryWriter writer = new BinaryWriter(doc.OpenWrite());
                writer.Write(documentarray);
                writer.Close();
                return doc.FullName;
            }
            catch (Exception e)
            {
                BrivoFen.TelrobexLogger.getInstance().logWarning(e.Message);
                throw new Exception("Vorlage konnte nicht aus der Datenbank geöffnet werden.");
            }
		}
	}
}
