/*
 * Reads a document file into memory and stores it as a new template row, returning the database
 * key of that row. import gets the bytes through leseDokument, builds the template entity and a
 * role entry that names the given user as owner, and saves within its own context, which it
 * disposes afterwards. A file that cannot be read yields 0 and nothing is written.
 */
using System;
using TELROBEX.ALLEVIO.DB_Access;


namespace TELROBEX.ALLEVIO.ImportExport
{
    public static class DokumentVorlagen_Import
    {
        /// <summary>
        /// <para/>24.06.2013
        /// Importiere Datensatz in Tabelle "DokumentenTabelle"
        /// Name = Auswahl im fileDialog.Filter
        /// </summary>
        public static int import(string dokumentname, string dokumentPath, string kategorie, bool oeffentlich, bool gesperrt, int besitzer_id)
        {
            // Stays 0 when leseDokument returns null, so an unreadable file gives 0 and no row is
            // saved.
            int returnvalue = 0;
                ALLEVIO_SQL_DatabaseEntities contextNew = ALLEVIO_SQL_DatabaseEntities.New();

                try
                {

                    byte[] dokument = leseDokument(dokumentPath);

                    if (dokument != null)
                    {
                        // The template is stored with the visibility given by the oeffentlich
                        // parameter.
                        VorlagenMenge dvMenge = new VorlagenMenge()
                        {
                            Dateiname = dokumentname,
                            Inhalt = dokument,
                            Besitzer_ID = besitzer_id,
                            Kategorie = kategorie,
                            ZeitStempel = Convert.ToDateTime(DateTime.Now.ToShortDateString()),

                            Oeffentlich = oeffentlich,
                            Gesperrt = gesperrt
                        };

                        Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen newBenutzerRolle = new Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen();

                        newBenutzerRolle.Benutzer_ID = besitzer_id;
                        newBenutzerRolle.Rollen_ID = TelrobexConstants.BESITZER_ROLLE;
                        newBenutzerRolle.VorlagenMenge = dvMenge;
                        try
                        {
                            contextNew.VorlagenMenge.AddObject(dvMenge);
                            contextNew.SaveChanges();

                            // Read after SaveChanges, once the key given to the new row has been
                            // set on the entity.
                            returnvalue = dvMenge.Vorlage_ID; //ID erhalten für BA/VA
                        }
                        catch (Exception ex)
                        {
                            // A failed save is rethrown keeping only the message, so callers get
                            // an exception rather than a 0 result.
                            throw new Exception(ex.Message); //mailing.exportiereSerienbrief hat Probleme bei leerer Rückgabe   
                        }
                    }
                }
                finally
                {
                    // Runs whether saving succeeded or threw, so the context is released in both
                    // cases.
                    contextNew.Dispose();
                }
                return returnvalue;
        }
        /// <summary>
        /// <para/>24.06.2013
        /// Liest gegebenes Dokumenten ein und liefert dieses als Byte-Array wieder;
        /// </summary>
        private static byte[] leseDokument(String pfad)
        {
            byte[] dokumentInBytes = null;
            try
            {
                using (System.IO.FileStream dokumentStream = new System.IO.FileStream(pfad, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    // The buffer is sized to the file length; any failure to open or read is
                    // caught below and makes the result null.
                    dokumentInBytes = new byte[dokumentStream.Length];
                    dokumentStream.Read(dokumentInBytes, 0, System.Convert.ToInt32(dokumentStream.Length));
                }
            }
            catch (Exception)
            {
                dokumentInBytes = null;
            }
            return dokumentInBytes;
        }
    }
}
