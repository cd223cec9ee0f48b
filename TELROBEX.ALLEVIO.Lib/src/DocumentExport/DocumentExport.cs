using System;
using System.IO;
using System.Linq;
using TELROBEX.ALLEVIO.DB_Access;

namespace TELROBEX.ALLEVIO.Lib.DocumentExport
{
    /// <summary>
    /// Basis aller Dokumentexporte: Zielpfad, Ersetzen-Flag und die Vorlagen, die aus der Datenbank
    /// in temporäre Dateien geschrieben und nach dem Export wieder gelöscht werden.
    /// </summary>
    public abstract class DocumentExport
    {
        private readonly string path;
        private readonly bool replace;

        protected DocumentExport(string path, bool replace)
        {
            this.path = path;
            this.replace = replace;
        }

        /// <summary>
        /// Die Dateiendung der erzeugten Dokumente (z.B. ".docx").
        /// </summary>
        public abstract string StandardSuffix { get; }

        /// <summary>
        /// Schließt das erzeugte Dokument ab.
        /// </summary>
        public abstract void Finish();

        /// <summary>
        /// Schreibt die Vorlage mit dem Dateinamen der Standardvorlage (und der Kategorie, sofern nicht leer)
        /// mit der kleinsten Vorlage_ID in eine temporäre Datei und gibt deren Pfad zurück.
        /// </summary>
        protected string GetTemplate(string standardVorlage, string kategorie)
        {
            using (ALLEVIO_SQL_DatabaseEntities context = ALLEVIO_SQL_DatabaseEntities.New())
            {
                string dateiname = standardVorlage.ToLower();
                VorlagenMenge vorlage = context.VorlagenMenge
                    .Where(v => (kategorie == string.Empty || v.Kategorie == kategorie) && v.Dateiname.ToLower() == dateiname)
                    .OrderBy(v => v.Vorlage_ID).FirstOrDefault();
                if (vorlage == null)
                {
                    throw new FileNotFoundException("Die Vorlage \"" + standardVorlage + "\" wurde nicht gefunden!", standardVorlage);
                }
                return GetTemplate(vorlage);
            }
        }

        /// <summary>
        /// Schreibt den Inhalt der Vorlage in eine temporäre Datei und gibt deren Pfad zurück.
        /// </summary>
        protected string GetTemplate(VorlagenMenge vorlage)
        {
            string templatePath = System.IO.Path.GetTempFileName();
            File.WriteAllBytes(templatePath, vorlage.Inhalt);
            return templatePath;
        }

        /// <summary>
        /// Löscht eine mit GetTemplate angelegte temporäre Vorlage.
        /// </summary>
        protected void DeleteTemplate(string templatePath)
        {
            if (File.Exists(templatePath))
            {
                File.Delete(templatePath);
            }
        }
    }
}
