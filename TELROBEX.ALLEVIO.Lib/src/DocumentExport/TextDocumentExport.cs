using System;
using System.Collections.Generic;
using System.Linq;
using TELROBEX.ALLEVIO.DB_Access;

namespace TELROBEX.ALLEVIO.Lib.DocumentExport
{
    /// <summary>
    /// Base for exports that fill text document templates. Each public overload that takes a
    /// default template or a VorlagenMenge obtains a template path with GetTemplate, calls the
    /// overload that takes a path, and passes that path to DeleteTemplate in a finally block, so
    /// the copy is removed even when generation throws. Derived classes implement only the abstract
    /// path-based methods at the end of the class and the Standard...Vorlage paths.
    /// </summary>
    public abstract class TextDocumentExport : DocumentExport
    {
        /// <summary>
        /// Title passed by the Serienbrief overloads that take no titel argument.
        /// </summary>
        protected const string STANDARD_SERIENBRIEF_TITEL = "Betreff";

        #region Properties

        /// <summary>
        /// Gets path pointing to the default Auswertung Verzehr kurz template.
        /// </summary>
        /// <value>The path to the default Auswertung Verzehr kurz template.</value>
        public abstract string StandardAuswertungVerzehrKurzVorlage { get; }

        /// <summary>
        /// Gets path pointing to the default Auswertung Verzehr template.
        /// </summary>
        /// <value>The path to the default Auswertung Verzehr template.</value>
        public abstract string StandardAuswertungVerzehrVorlage { get; }

        /// <summary>
        /// Gets path pointing to the default Auswertung Parameter template.
        /// </summary>
        /// <value>The path to the default Auswertung Parameter template.</value>
        public abstract string StandardAuswertungParameterVorlage { get; }

        /// <summary>
        /// Gets path pointing to the default Sitzungsprotokoll template.
        /// </summary>
        /// <value>The path to the default Sitzungsprotokoll template.</value>
        public abstract string StandardSitzungsprotokollVorlage { get; }

        /// <summary>
        /// Gets path pointing to the default serial letter template.
        /// </summary>
        /// <value>the path to the default serial letter template.</value>
        public abstract string StandardSerienbriefVorlage { get; }

        /// <summary>
        /// Gets path pointing to the default Menue Plan template.
        /// </summary>
        /// <value>The path to the default Menue Plan template.</value>
        public abstract string StandardMenuePlanVorlage { get; }

        /// <summary>
        /// Gets path pointing to the default Rezept Broschuere template.
        /// </summary>
        /// <value>The path to the default Rezept Broschuere template.</value>
        public abstract string StandardRezeptBroschuerenVorlage { get; }

        /// <summary>
        /// Gets path pointing to the default EinkaufsListen template.
        /// </summary>
        /// <value>The path to the default EinkaufsListen template.</value>
        public abstract string StandardEinkaufslistenVorlage { get; }

        /// <summary>
        /// Gets path pointing to the default rezept document template.
        /// </summary>
        /// <value>the path to the default rezept document template.</value>
        public abstract string StandardRezeptDokumentVorlage { get; }

        #endregion

        #region Constructors

        /// <summary>
        /// Both arguments go to the base constructor unchanged; this class adds no state of its
        /// own.
        /// </summary>
        protected TextDocumentExport(string path, bool replace) : base (path, replace)
        {}

        #endregion

        #region Methoden

        /// <summary>
        /// Erzeugt ein Aufstellung mit den Verzehrmengen je Lebensmittel des angegebenen Klienten fuer
        /// die spezifizierten Tage.
        /// </summary>
        /// <param name="klient">Der Klient für den die Aufstellung erzeugt wird.</param>
        /// <param name="von"> Erster Tag der Auswertung.</param>
        /// <param name="tage"> Anzahl der Tage der Auswertung.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeAuswertungVerzehrKurz (Klient klient, DateTime von, int tage,
                                                          bool withPageBreak = true)
        {
            string templatePath = GetTemplate (StandardAuswertungVerzehrKurzVorlage, "K");

            // The try starts only after the path exists, so the finally never runs on an
            // unassigned path.
            try
            {
                erzeugeAuswertungVerzehrKurz (templatePath, klient, von, tage, withPageBreak);
            }
            finally
            {
                // Runs on both success and exception. An exception from generation is passed on to
                // the caller after the template is deleted.
                DeleteTemplate (templatePath);
            }
        }

        /// <summary>
        /// Erzeugt ein Aufstellung mit den Verzehrmengen je Lebensmittel des angegebenen Klienten fuer
        /// die spezifizierten Tage.
        /// </summary>
        /// <param name="vorlage">Vorlage mit der die Auswertung vorgenommen Wird.</param>
        /// <param name="klient">Der Klient für den die Aufstellung erzeugt wird.</param>
        /// <param name="von"> Erster Tag der Auswertung.</param>
        /// <param name="tage"> Anzahl der Tage der Auswertung.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeAuswertungVerzehrKurz (VorlagenMenge vorlage, Klient klient,
                                                          DateTime von, int tage, bool withPageBreak = true)
        {
            // Same pattern as the default-template overload, but the template comes from the given
            // VorlagenMenge instead of a Standard...Vorlage path.
            string templatePath = GetTemplate (vorlage);

            try
            {
                erzeugeAuswertungVerzehrKurz (templatePath, klient, von, tage, withPageBreak);
            }
            finally
            {
                DeleteTemplate (templatePath);
            }
        }

        /// <summary>
        /// Erzeugt ein Aufstellung mit den Verzehrmengen je Lebensmittel des angegebenen Klienten fuer
        /// die spezifizierten Tage.
        /// </summary>
        /// <param name="vorlagenPfad">Pfad der Vorlagendatei</param>
        /// <param name="klient">Der Klient für den die Aufstellung erzeugt wird.</param>
        /// <param name="von"> Erster Tag der Auswertung.</param>
        /// <param name="tage"> Anzahl der Tage der Auswertung.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeAuswertungVerzehrKurz(string vorlagenPfad, Klient klient, DateTime von,
                                                         int tage, bool withPageBreak = true)
        {
            // bis is derived as midnight of von's date plus tage days, and von is passed on with
            // its time of day unchanged. Example: von is day 5 at 14:30 and tage is 7, so bis is
            // day 12 at 00:00 and tage stays 7. If tage is zero, bis is midnight of von's own day,
            // which lies before von whenever von has a time of day. A negative tage gives a bis
            // before von.
            erzeugeAuswertungVerzehrKurz(vorlagenPfad, klient, von, von.Date.AddDays(tage), tage,
                                         withPageBreak);
        }

        /// <summary>
        /// Erzeugt ein Aufstellung mit den Verzehrmengen je Lebensmittel des angegebenen Klienten fuer
        /// die spezifizierten Tage.
        /// </summary>
        /// <param name="klient">Der Klient für den die Aufstellung erzeugt wird.</param>
        /// <param name="von">Erster Tag der Auswertung.</param>
        /// <param name="bis">Letzter Tag Auswertung</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeAuswertungVerzehrKurz(Klient klient, DateTime von, DateTime bis,
                                                         bool withPageBreak = true)
        {
            // The von/bis overloads use the same K template as the von/tage overloads.
            string templatePath = GetTemplate(StandardAuswertungVerzehrKurzVorlage, "K");

            try
            {
                erzeugeAuswertungVerzehrKurz(templatePath, klient, von, bis, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt ein Aufstellung mit den Verzehrmengen je Lebensmittel des angegebenen Klienten fuer
        /// die spezifizierten Tage.
        /// </summary>
        /// <param name="vorlage">Verwendete Datenvorlage.</param>
        /// <param name="klient">Der Klient für den die Aufstellung erzeugt wird.</param>
        /// <param name="von">Erster Tag der Auswertung.</param>
        /// <param name="bis">Letzter Tag Auswertung</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeAuswertungVerzehrKurz(VorlagenMenge vorlage, Klient klient,
                                                         DateTime von, DateTime bis, bool withPageBreak = true)
        {
            string templatePath = GetTemplate(vorlage);

            try
            {
                erzeugeAuswertungVerzehrKurz(templatePath, klient, von, bis, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt ein Aufstellung mit den Verzehrmengen je Lebensmittel des angegebenen Klienten fuer
        /// die spezifizierten Tage.
        /// </summary>
        /// <param name="vorlagenPfad">Pfad der Vorlagendatei</param>
        /// <param name="klient">Der Klient für den die Aufstellung erzeugt wird.</param>
        /// <param name="von">Erster Tag der Auswertung.</param>
        /// <param name="bis">Letzter Tag Auswertung</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeAuswertungVerzehrKurz(string vorlagenPfad, Klient klient, DateTime von, DateTime bis,
                                                         bool withPageBreak = true)
        {
            // tage is derived as the number of whole calendar days between the dates; the time of
            // day is ignored on both sides. Example: von is day 5 at 23:00 and bis is day 12 at
            // 01:00, so tage is 7. The same date on both gives 0, and a bis before von gives a
            // negative count. This is the inverse of the von/tage overload, so day 5 plus 7 days
            // gives bis day 12 and back gives 7.
            erzeugeAuswertungVerzehrKurz(vorlagenPfad, klient, von, bis, (bis.Date - von.Date).Days,
                                         withPageBreak);
        }

        /// <summary>
        /// Erzeugt ein Aufstellung mit den Verzehrmengen je Lebensmittel des angegebenen Klienten fuer
        /// die spezifizierten Tage.
        /// </summary>
        /// <param name="klient">Der Klient für den die Aufstellung erzeugt wird.</param>
        /// <param name="von">Erster Tag der Auswertung.</param>
        /// <param name="bis">Letzter Tag Auswertung</param>
        /// <param name="tage"> Anzahl der Tage der Auswertung.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeAuswertungVerzehrKurz(Klient klient, DateTime von, DateTime bis,
                                                          int tage, bool withPageBreak = true)
        {
            // Caller supplies von, bis and tage independently. Nothing here checks that they
            // agree.
            string templatePath = GetTemplate(StandardAuswertungVerzehrKurzVorlage, "K");

            try
            {
                erzeugeAuswertungVerzehrKurz(templatePath, klient, von, bis, tage, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt ein Aufstellung mit den Verzehrmengen je Lebensmittel des angegebenen Klienten fuer
        /// die spezifizierten Tage.
        /// </summary>
        /// <param name="vorlage">Verwendete Datenvorlage.</param>
        /// <param name="klient">Der Klient für den die Aufstellung erzeugt wird.</param>
        /// <param name="von">Erster Tag der Auswertung.</param>
        /// <param name="bis">Letzter Tag Auswertung</param>
        /// <param name="tage"> Anzahl der Tage der Auswertung.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeAuswertungVerzehrKurz(VorlagenMenge vorlage, Klient klient,
                                                         DateTime von, DateTime bis, int tage, bool withPageBreak = true)
        {
            string templatePath = GetTemplate(vorlage);

            try
            {
                erzeugeAuswertungVerzehrKurz(templatePath, klient, von, bis, tage, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }


        /// <summary>
        /// Erzeugt ein Aufstellung mit den Verzehrmengen je Lebensmittel des angegebenen Klienten fuer
        /// die spezifizierten Tage.
        /// </summary>
        /// <param name="klient">Der Klient für den die Aufstellung erzeugt wird.</param>
        /// <param name="von"> Erster Tag der Auswertung.</param>
        /// <param name="tage"> Anzahl der Tage der Auswertung.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeAuswertungVerzehr (Klient klient, DateTime von, int tage,
                                                          bool withPageBreak = true)
        {
            // The full intake report uses template letter A. Apart from that, its overloads mirror
            // the short-report overloads above.
            string templatePath = GetTemplate (StandardAuswertungVerzehrVorlage, "A");

            try
            {
                erzeugeAuswertungVerzehr (templatePath, klient, von, tage, withPageBreak);
            }
            finally
            {
                DeleteTemplate (templatePath);
            }
        }

        /// <summary>
        /// Erzeugt ein Aufstellung mit den Verzehrmengen je Lebensmittel des angegebenen Klienten fuer
        /// die spezifizierten Tage.
        /// </summary>
        /// <param name="vorlage">Vorlage mit der die Auswertung vorgenommen Wird.</param>
        /// <param name="klient">Der Klient für den die Aufstellung erzeugt wird.</param>
        /// <param name="von"> Erster Tag der Auswertung.</param>
        /// <param name="tage"> Anzahl der Tage der Auswertung.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeAuswertungVerzehr (VorlagenMenge vorlage, Klient klient,
                                                          DateTime von, int tage, bool withPageBreak = true)
        {
            string templatePath = GetTemplate(vorlage);

            try
            {
                erzeugeAuswertungVerzehr (templatePath, klient, von, tage, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt ein Aufstellung mit den Verzehrmengen je Lebensmittel des angegebenen Klienten fuer
        /// die spezifizierten Tage.
        /// </summary>
        /// <param name="vorlagenPfad">Pfad der Vorlagendatei</param>
        /// <param name="klient">Der Klient für den die Aufstellung erzeugt wird.</param>
        /// <param name="von"> Erster Tag der Auswertung.</param>
        /// <param name="tage"> Anzahl der Tage der Auswertung.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeAuswertungVerzehr (string vorlagenPfad, Klient klient, DateTime von,
                                                          int tage, bool withPageBreak = true)
        {
            // bis is midnight of von's date plus tage days, and von keeps its time of day.
            // Example: tage 7 from day 5 gives bis day 12 at 00:00.
            erzeugeAuswertungVerzehr (vorlagenPfad, klient, von, von.Date.AddDays (tage), tage,
                                          withPageBreak);
        }

        /// <summary>
        /// Erzeugt ein Aufstellung mit den Verzehrmengen je Lebensmittel des angegebenen Klienten fuer
        /// die spezifizierten Tage.
        /// </summary>
        /// <param name="klient">Der Klient für den die Aufstellung erzeugt wird.</param>
        /// <param name="von">Erster Tag der Auswertung.</param>
        /// <param name="bis">Letzter Tag Auswertung</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeAuswertungVerzehr (Klient klient, DateTime von, DateTime bis,
                                                          bool withPageBreak = true)
        {
            string templatePath = GetTemplate(StandardAuswertungVerzehrVorlage, "A");

            try
            {
                erzeugeAuswertungVerzehr (templatePath, klient, von, bis, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt ein Aufstellung mit den Verzehrmengen je Lebensmittel des angegebenen Klienten fuer
        /// die spezifizierten Tage.
        /// </summary>
        /// <param name="vorlage">Verwendete Datenvorlage.</param>
        /// <param name="klient">Der Klient für den die Aufstellung erzeugt wird.</param>
        /// <param name="von">Erster Tag der Auswertung.</param>
        /// <param name="bis">Letzter Tag Auswertung</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeAuswertungVerzehr (VorlagenMenge vorlage, Klient klient,
                                                          DateTime von, DateTime bis, bool withPageBreak = true)
        {
            string templatePath = GetTemplate(vorlage);

            try
            {
                erzeugeAuswertungVerzehr (templatePath, klient, von, bis, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt ein Aufstellung mit den Verzehrmengen je Lebensmittel des angegebenen Klienten fuer
        /// die spezifizierten Tage.
        /// </summary>
        /// <param name="vorlagenPfad">Pfad der Vorlagendatei</param>
        /// <param name="klient">Der Klient für den die Aufstellung erzeugt wird.</param>
        /// <param name="von">Erster Tag der Auswertung.</param>
        /// <param name="bis">Letzter Tag Auswertung</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeAuswertungVerzehr (string vorlagenPfad, Klient klient, DateTime von,
                                                          DateTime bis, bool withPageBreak = true)
        {
            // Whole-day difference of the two dates with times ignored. It is zero for the same
            // day and negative when bis precedes von.
            erzeugeAuswertungVerzehr (vorlagenPfad, klient, von, bis, (bis.Date - von.Date).Days,
                withPageBreak);
        }

        /// <summary>
        /// Erzeugt ein Aufstellung mit den Verzehrmengen je Lebensmittel des angegebenen Klienten fuer
        /// die spezifizierten Tage.
        /// </summary>
        /// <param name="klient">Der Klient für den die Aufstellung erzeugt wird.</param>
        /// <param name="von">Erster Tag der Auswertung.</param>
        /// <param name="bis">Letzter Tag Auswertung</param>
        /// <param name="tage"> Anzahl der Tage der Auswertung.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeAuswertungVerzehr (Klient klient, DateTime von, DateTime bis,
                                                         int tage, bool withPageBreak = true)
        {
            string templatePath = GetTemplate(StandardAuswertungVerzehrVorlage, "A");

            try
            {
                erzeugeAuswertungVerzehr (templatePath, klient, von, bis, tage, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt ein Aufstellung mit den Verzehrmengen je Lebensmittel des angegebenen Klienten fuer
        /// die spezifizierten Tage.
        /// </summary>
        /// <param name="vorlage">Verwendete Datenvorlage.</param>
        /// <param name="klient">Der Klient für den die Aufstellung erzeugt wird.</param>
        /// <param name="von">Erster Tag der Auswertung.</param>
        /// <param name="bis">Letzter Tag Auswertung</param>
        /// <param name="tage"> Anzahl der Tage der Auswertung.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeAuswertungVerzehr (VorlagenMenge vorlage, Klient klient,
                                                         DateTime von, DateTime bis, int tage, bool withPageBreak = true)
        {
            string templatePath = GetTemplate(vorlage);

            try
            {
                erzeugeAuswertungVerzehr (templatePath, klient, von, bis, tage, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt eine Auswertung der Parameter des angegebenen Klienten.
        /// </summary>
        /// <param name="klient">Der Klient für den die Aufstellung erzeugt wird.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeAuswertungParameter(Klient klient, bool withPageBreak = true)
        {
            // Parameter reports use template letter M.
            string templatePath = GetTemplate(StandardAuswertungParameterVorlage, "M");

            try
            {
                erzeugeAuswertungParameter(templatePath, klient, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt eine Auswertung der Parameter des angegebenen Klienten.
        /// </summary>
        /// <param name="vorlage">Verwendete Datenvorlage.</param>
        /// <param name="klient">Der Klient für den die Aufstellung erzeugt wird.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeAuswertungParameter(VorlagenMenge vorlage, Klient klient, bool withPageBreak = true)
        {
            string templatePath = GetTemplate(vorlage);

            try
            {
                erzeugeAuswertungParameter(templatePath, klient, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt eine Auswertung der Parameter des angegebenen Klienten.
        /// </summary>
        /// <param name="vorlagenPfad">Pfad der Vorlagendatei</param>
        /// <param name="klient">Der Klient für den die Aufstellung erzeugt wird.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeAuswertungParameter(string vorlagenPfad, Klient klient, bool withPageBreak = true)
        {
            // The report date is taken from the clock at the moment of the call, including the
            // time of day, so two calls never share the same datum.
            erzeugeAuswertungParameter(vorlagenPfad, klient, DateTime.Now, withPageBreak);
        }

        /// <summary>
        /// Erzeugt eine Auswertung der Parameter des angegebenen Klienten.
        /// </summary>
        /// <param name="klient">Der Klient für den die Aufstellung erzeugt wird.</param>
        /// <param name="datum">Datum an dem die Auswertung stattfindet.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeAuswertungParameter(Klient klient, DateTime datum, bool withPageBreak = true)
        {
            string templatePath = GetTemplate(StandardAuswertungParameterVorlage, "M");

            try
            {
                erzeugeAuswertungParameter(templatePath, klient, datum, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt eine Auswertung der Parameter des angegebenen Klienten.
        /// </summary>
        /// <param name="vorlage">Verwendete Datenvorlage.</param>
        /// <param name="klient">Der Klient für den die Aufstellung erzeugt wird.</param>
        /// <param name="datum">Datum an dem die Auswertung stattfindet.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeAuswertungParameter(VorlagenMenge vorlage, Klient klient, DateTime datum, bool withPageBreak = true)
        {
            string templatePath = GetTemplate(vorlage);

            try
            {
                erzeugeAuswertungParameter(templatePath, klient, datum, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt ein Sitzungsprotokoll für den angegebenen Klienten.
        /// </summary>
        /// <param name="klient">Der Klient für den das Protokoll erzeugt wird.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeSitzungsprotokoll(Klient klient, bool withPageBreak = true)
        {
            // Session protocols use template letter Z.
            string templatePath = GetTemplate(StandardSitzungsprotokollVorlage, "Z");

            try
            {
                erzeugeSitzungsprotokoll(templatePath, klient, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt ein Sitzungsprotokoll für den angegebenen Klienten.
        /// </summary>
        /// <param name="vorlage">Verwendete Datenvorlage.</param>
        /// <param name="klient">Der Klient für den das Protokoll erzeugt wird.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeSitzungsprotokoll(VorlagenMenge vorlage, Klient klient, bool withPageBreak = true)
        {
            string templatePath = GetTemplate(vorlage);

            try
            {
                erzeugeSitzungsprotokoll(templatePath, klient, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt ein Sitzungsprotokoll für den angegebenen Klienten.
        /// </summary>
        /// <param name="vorlagenPfad">Pfad der Vorlagendatei</param>
        /// <param name="klient">Der Klient für den das Protokoll erzeugt wird.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeSitzungsprotokoll(string vorlagenPfad, Klient klient, bool withPageBreak = true)
        {
            // MinValue and MaxValue as bounds mean the protocol is not limited by date.
            erzeugeSitzungsprotokoll(vorlagenPfad, klient, DateTime.MinValue, DateTime.MaxValue, withPageBreak);
        }

        /// <summary>
        /// Erzeugt ein Sitzungsprotokoll für den angegebenen Klienten.
        /// </summary>
        /// <param name="klient">Der Klient für den das Protokoll erzeugt wird.</param>
        /// <param name="von">Erster Tag der Auswertung.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeSitzungsprotokoll(Klient klient, DateTime von, bool withPageBreak = true)
        {
            string templatePath = GetTemplate(StandardSitzungsprotokollVorlage, "Z");

            try
            {
                erzeugeSitzungsprotokoll(templatePath, klient, von, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt ein Sitzungsprotokoll für den angegebenen Klienten.
        /// </summary>
        /// <param name="vorlage">Verwendete Datenvorlage.</param>
        /// <param name="klient">Der Klient für den das Protokoll erzeugt wird.</param>
        /// <param name="von">Erster Tag der Auswertung.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeSitzungsprotokoll(VorlagenMenge vorlage, Klient klient, DateTime von, bool withPageBreak = true)
        {
            string templatePath = GetTemplate(vorlage);

            try
            {
                erzeugeSitzungsprotokoll(templatePath, klient, von, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt ein Sitzungsprotokoll für den angegebenen Klienten.
        /// </summary>
        /// <param name="vorlagenPfad">Pfad der Vorlagendatei</param>
        /// <param name="klient">Der Klient für den das Protokoll erzeugt wird.</param>
        /// <param name="von">Erster Tag der Auswertung.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeSitzungsprotokoll(string vorlagenPfad, Klient klient, DateTime von, bool withPageBreak = true)
        {
            // Only the lower bound is set; MaxValue leaves the range open to the end.
            erzeugeSitzungsprotokoll(vorlagenPfad, klient, von, DateTime.MaxValue, withPageBreak);
        }

        /// <summary>
        /// Erzeugt ein Sitzungsprotokoll für den angegebenen Klienten.
        /// </summary>
        /// <param name="klient">Der Klient für den das Protokoll erzeugt wird.</param>
        /// <param name="von">Erster Tag der Auswertung.</param>
        /// <param name="bis">Letzter Tag der Auswertung.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeSitzungsprotokoll(Klient klient, DateTime von, DateTime bis, bool withPageBreak = true)
        {
            string templatePath = GetTemplate(StandardSitzungsprotokollVorlage, "Z");

            try
            {
                erzeugeSitzungsprotokoll(templatePath, klient, von, bis, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt ein Sitzungsprotokoll für den angegebenen Klienten.
        /// </summary>
        /// <param name="vorlage">Verwendete Datenvorlage.</param>
        /// <param name="klient">Der Klient für den das Protokoll erzeugt wird.</param>
        /// <param name="von">Erster Tag der Auswertung.</param>
        /// <param name="bis">Letzter Tag der Auswertung.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeSitzungsprotokoll(VorlagenMenge vorlage, Klient klient, DateTime von, DateTime bis, bool withPageBreak = true)
        {
            string templatePath = GetTemplate(vorlage);

            try
            {
                erzeugeSitzungsprotokoll(templatePath, klient, von, bis, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt einen Serienbrief für den Empfänger.
        /// </summary>
        /// <param name="klient">Der Empfänger des Serienbriefes.</param>
        /// <param name="absender">Der abendende Kontakt</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeSerienbrief(Klient klient, Kontakt absender,
                                               bool withPageBreak = true)
        {
            // Serial letters use template letter S.
            string templatePath = GetTemplate(StandardSerienbriefVorlage, "S");

            try
            {
                erzeugeSerienbrief(templatePath, klient, absender, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt einen Serienbrief für den Empfänger.
        /// </summary>
        /// <param name="vorlage">Die verwendete Vorlage.</param>
        /// <param name="klient">Der Empfänger des Serienbriefes.</param>
        /// <param name="absender">Der abendende Kontakt</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeSerienbrief(VorlagenMenge vorlage, Klient klient, Kontakt absender,
                                               bool withPageBreak = true)
        {
            string templatePath = GetTemplate(vorlage);

            try
            {
                erzeugeSerienbrief(templatePath, klient, absender, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt einen Serienbrief für den Empfänger.
        /// </summary>
        /// <param name="vorlagenPfad">Pfad zur Vorlage...</param>
        /// <param name="klient">Der Empfänger des Serienbriefes.</param>
        /// <param name="absender">Der abendende Kontakt</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeSerienbrief(string vorlagenPfad, Klient klient, Kontakt absender,
                                               bool withPageBreak = true)
        {
            // Without a titel argument the letter gets the default title constant.
            erzeugeSerienbrief(vorlagenPfad, klient, absender, STANDARD_SERIENBRIEF_TITEL,
                withPageBreak);
        }

        /// <summary>
        /// Erzeugt einen Serienbrief für den Empfänger.
        /// </summary>
        /// <param name="klient">Der Empfänger des Serienbriefes.</param>
        /// <param name="absender">Der abendende Kontakt</param>
        /// <param name="titel">Der Titel des Serienbriefes.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeSerienbrief(Klient klient, Kontakt absender, string titel,
                                               bool withPageBreak = true)
        {
            string templatePath = GetTemplate(StandardSerienbriefVorlage, "S");

            try
            {
                erzeugeSerienbrief(templatePath, klient, absender, titel, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt einen Serienbrief für den Empfänger.
        /// </summary>
        /// <param name="vorlage">Die verwendete Vorlage.</param>
        /// <param name="klient">Der Empfänger des Serienbriefes.</param>
        /// <param name="absender">Der abendende Kontakt</param>
        /// <param name="titel">Der Titel des Serienbriefes.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeSerienbrief(VorlagenMenge vorlage, Klient klient, Kontakt absender, string titel,
                                               bool withPageBreak = true)
        {
            string templatePath = GetTemplate(vorlage);

            try
            {
                erzeugeSerienbrief(templatePath, klient, absender, titel, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt ein Menue Plan für den angegebenen Speisenplan
        /// </summary>
        /// <param name="speisenplan">Der Speisenplan für den ein Menueplan erzeugt werden soll.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeMenuePlan(Speisenplan speisenplan, bool withPageBreak = true)
        {
            // Menu plans use template letter P.
            string templatePath = GetTemplate(StandardMenuePlanVorlage, "P");

            try
            {
                erzeugeMenuePlan(templatePath, speisenplan, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt ein Menue Plan für den angegebenen Speisenplan
        /// </summary>
        /// <param name="vorlage">Die verwendete Vorlage.</param>
        /// <param name="speisenplan">Der Speisenplan für den ein Menueplan erzeugt werden soll.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeMenuePlan(VorlagenMenge vorlage, Speisenplan speisenplan, bool withPageBreak = true)
        {
            string templatePath = GetTemplate(vorlage);

            try
            {
                erzeugeMenuePlan(templatePath, speisenplan, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt ein Menue Plan für den angegebenen Speisenplan
        /// </summary>
        /// <param name="vorlagenPfad">Pfad zur Vorlage...</param>
        /// <param name="speisenplan">Der Speisenplan für den ein Menueplan erzeugt werden soll.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeMenuePlan(string vorlagenPfad, Speisenplan speisenplan, bool withPageBreak = true)
        {
            // The single plan is wrapped in a one-element array so the collection overload handles
            // it. beginn is the current clock time, including the time of day.
            erzeugeMenuePlan(vorlagenPfad, DateTime.Now, new[] {speisenplan}, withPageBreak);
        }

        /// <summary>
        /// Erzeugt ein Menue Plan für den angegebenen Speisenplan
        /// </summary>
        /// <param name="speisenplaene">Die Speisenplaene für die ein Menueplan erzeugt werden soll.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeMenuePlan(IEnumerable<Speisenplan> speisenplaene, bool withPageBreak = true)
        {
            string templatePath = GetTemplate(StandardMenuePlanVorlage, "P");

            try
            {
                erzeugeMenuePlan(templatePath, speisenplaene, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt ein Menue Plan für den angegebenen Speisenplan
        /// </summary>
        /// <param name="vorlage">Die verwendete Vorlage.</param>
        /// <param name="speisenplaene">Die Speisenplaene für die ein Menueplan erzeugt werden soll.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeMenuePlan(VorlagenMenge vorlage, IEnumerable<Speisenplan> speisenplaene, bool withPageBreak = true)
        {
            string templatePath = GetTemplate(vorlage);

            try
            {
                erzeugeMenuePlan(templatePath, speisenplaene, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt ein Menue Plan für den angegebenen Speisenplan
        /// </summary>
        /// <param name="vorlagenPfad">Pfad zur Vorlage...</param>
        /// <param name="speisenplaene">Die Speisenplaene für die ein Menueplan erzeugt werden soll.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeMenuePlan(string vorlagenPfad, IEnumerable<Speisenplan> speisenplaene, bool withPageBreak = true)
        {
            // beginn is the current clock time at the call.
            erzeugeMenuePlan(vorlagenPfad, DateTime.Now, speisenplaene, withPageBreak);
        }

        /// <summary>
        /// Erzeugt ein Menue Plan für den angegebenen Speisenplan
        /// </summary>
        /// <param name="beginn">Der Startzeitpunkt des Planes.</param>
        /// <param name="speisenplan">Der Speisenplan für den ein Menueplan erzeugt werden soll.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeMenuePlan(DateTime beginn, Speisenplan speisenplan, bool withPageBreak = true)
        {
            string templatePath = GetTemplate(StandardMenuePlanVorlage, "P");

            try
            {
                erzeugeMenuePlan(templatePath, beginn, speisenplan, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt ein Menue Plan für den angegebenen Speisenplan
        /// </summary>
        /// <param name="vorlage">Die verwendete Vorlage.</param>
        /// <param name="beginn">Der Startzeitpunkt des Planes.</param>
        /// <param name="speisenplan">Der Speisenplan für den ein Menueplan erzeugt werden soll.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeMenuePlan(VorlagenMenge vorlage, DateTime beginn,
                                             Speisenplan speisenplan, bool withPageBreak = true)
        {
            string templatePath = GetTemplate(vorlage);

            try
            {
                erzeugeMenuePlan(templatePath, beginn, speisenplan, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt ein Menue Plan für den angegebenen Speisenplan
        /// </summary>
        /// <param name="vorlagenPfad">Pfad zur Vorlage...</param>
        /// <param name="beginn">Der Startzeitpunkt des Planes.</param>
        /// <param name="speisenplan">Der Speisenplan für den ein Menueplan erzeugt werden soll.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeMenuePlan(string vorlagenPfad, DateTime beginn,
                                             Speisenplan speisenplan, bool withPageBreak = true)
        {
            // A one-element array lets single-plan and multi-plan calls share one abstract
            // implementation.
            erzeugeMenuePlan(vorlagenPfad, beginn, new[] {speisenplan}, withPageBreak);
        }

        /// <summary>
        /// Erzeugt ein Menue Plan für den angegebenen Speisenplan
        /// </summary>
        /// <param name="beginn">Der Startzeitpunkt des Planes.</param>
        /// <param name="speisenplaene">Die Speisenplaene für die ein Menueplan erzeugt werden soll.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeMenuePlan(DateTime beginn, IEnumerable<Speisenplan> speisenplaene, bool withPageBreak = true)
        {
            string templatePath = GetTemplate(StandardMenuePlanVorlage, "P");

            try
            {
                erzeugeMenuePlan(templatePath, beginn, speisenplaene, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt ein Menue Plan für den angegebenen Speisenplan
        /// </summary>
        /// <param name="vorlage">Die verwendete Vorlage.</param>
        /// <param name="beginn">Der Startzeitpunkt des Planes.</param>
        /// <param name="speisenplaene">Die Speisenplaene für die ein Menueplan erzeugt werden soll.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeMenuePlan(VorlagenMenge vorlage, DateTime beginn, IEnumerable<Speisenplan> speisenplaene, bool withPageBreak = true)
        {
            string templatePath = GetTemplate(vorlage);

            try
            {
                erzeugeMenuePlan(templatePath, beginn, speisenplaene, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeuge eine Rezept Broschüre.
        /// </summary>
        /// <param name="rezepte">Die enhaltenen Rezepte.</param>
        /// <param name="speisenplaene">Die Speisenplaene deren Rezepte enthalten sein sollen.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeRezeptBroschuere(IEnumerable<Speisenplan> speisenplaene, IEnumerable<Rezept> rezepte,
                                                    bool withPageBreak = true)
        {
            string broschuerenTemplatePath = GetTemplate(StandardRezeptBroschuerenVorlage, "I");

            // The outer try begins as soon as the brochure template exists, so it is deleted even
            // if fetching the recipe template fails.
            try
            {
                // The recipe template is fetched inside the outer try. If this call throws, only
                // the brochure template has to be removed, and the outer finally does that.
                string rezeptTemplatePath = GetTemplate(StandardRezeptDokumentVorlage, "R");

                try
                {
                    erzeugeRezeptBroschuere(broschuerenTemplatePath, rezeptTemplatePath, 
                                            speisenplaene, rezepte, withPageBreak);
                }
                finally
                {
                    // Deleted before the brochure template. Each template is removed exactly once,
                    // in reverse order of creation.
                    DeleteTemplate(rezeptTemplatePath);
                }
            }
            finally
            {
                // Runs after the inner finally, whether generation succeeded, threw, or the second
                // GetTemplate threw.
                DeleteTemplate(broschuerenTemplatePath);
            }
        }

        /// <summary>
        /// Erzeuge eine Rezept Broschüre.
        /// </summary>
        /// <param name="vorlageBroschuere">Die verwendete Vorlage für die Broschuere.</param>
        /// <param name="vorlageRezept">Die verwendete Vorlage für die enthaltenen Rezepte.</param>
        /// <param name="speisenplaene">Die Speisenplaene deren Rezepte enthalten sein sollen.</param>
        /// <param name="rezepte">Die enhaltenen Rezepte.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeRezeptBroschuere(VorlagenMenge vorlageBroschuere, VorlagenMenge vorlageRezept,
                                                    IEnumerable<Speisenplan> speisenplaene, IEnumerable<Rezept> rezepte,
                                                    bool withPageBreak = true)
        {
            // Same two-template nesting as the default overload, with both templates taken from
            // the given VorlagenMenge instances.
            string broschuerenTemplatePath = GetTemplate(vorlageBroschuere);

            try
            {
                string rezeptTemplatePath = GetTemplate(vorlageRezept);

                try
                {
                    erzeugeRezeptBroschuere(broschuerenTemplatePath, rezeptTemplatePath,
                                            speisenplaene, rezepte, withPageBreak);
                }
                finally
                {
                    DeleteTemplate(rezeptTemplatePath);
                }
            }
            finally
            {
                DeleteTemplate(broschuerenTemplatePath);
            }
        }

        /// <summary>
        /// Erzeuge eine Rezept Broschüre.
        /// </summary>
        /// <param name="vorlagenPfadBroschuere">Der Pfad zur Vorlage für die Broschuere.</param>
        /// <param name="vorlagenPfadRezept">Der Pfad zur Vorlage für die enthaltenen Rezepte.</param>
        /// <param name="speisenplaene">Die Speisenplaene deren Rezepte enthalten sein sollen.</param>
        /// <param name="rezepte">Die enhaltenen Rezepte.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeRezeptBroschuere(string vorlagenPfadBroschuere, string vorlagenPfadRezept,
                                                    IEnumerable<Speisenplan> speisenplaene,
                                                    IEnumerable<Rezept> rezepte, bool withPageBreak = true)
        {
            // Only SP_Aufbau_Lebensmittel entries whose BLS_LebensmittelMenge is marked IstRezept
            // contribute a recipe; other SP_Aufbau entries are skipped. Recipes from the plans
            // come first, followed by the explicit rezepte. No duplicates are removed, so a recipe
            // used twice in a plan, or also given in rezepte, appears more than once. The query is
            // deferred and is evaluated only when the abstract implementation enumerates it,
            // possibly more than once. A null rezepte makes Concat throw ArgumentNullException
            // right here.
            erzeugeRezeptBroschuere(vorlagenPfadBroschuere, vorlagenPfadRezept,
                    speisenplaene
                            .SelectMany(speisenplan => speisenplan.SP_Aufbau)
                            .OfType<SP_Aufbau_Lebensmittel>()
                            .Select(aufbau => aufbau.BLS_LebensmittelMenge)
                            .Where(lebensmittel => lebensmittel.IstRezept)
                            .Select(lebensmittel => lebensmittel.Rezept).Concat(rezepte),
                    withPageBreak);
        }

        /// <summary>
        /// Erzeuge eine Rezept Broschüre.
        /// </summary>
        /// <param name="speisenplaene">Die Speisenplaene deren Rezepte enthalten sein sollen.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeRezeptBroschuere(IEnumerable<Speisenplan> speisenplaene, bool withPageBreak = true)
        {
            // Same nested template handling as the overload that also takes explicit recipes.
            string broschuerenTemplatePath = GetTemplate(StandardRezeptBroschuerenVorlage, "I");

            try
            {
                string rezeptTemplatePath = GetTemplate(StandardRezeptDokumentVorlage, "R");

                try
                {
                    erzeugeRezeptBroschuere(broschuerenTemplatePath, rezeptTemplatePath,
                                            speisenplaene, withPageBreak);
                }
                finally
                {
                    DeleteTemplate(rezeptTemplatePath);
                }
            }
            finally
            {
                DeleteTemplate(broschuerenTemplatePath);
            }
        }

        /// <summary>
        /// Erzeuge eine Rezept Broschüre.
        /// </summary>
        /// <param name="vorlageBroschuere">Die verwendete Vorlage für die Broschuere.</param>
        /// <param name="vorlageRezept">Die verwendete Vorlage für die enthaltenen Rezepte.</param>
        /// <param name="speisenplaene">Die Speisenplaene deren Rezepte enthalten sein sollen.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeRezeptBroschuere(VorlagenMenge vorlageBroschuere, VorlagenMenge vorlageRezept,
                                                    IEnumerable<Speisenplan> speisenplaene, bool withPageBreak = true)
        {
            string broschuerenTemplatePath = GetTemplate(vorlageBroschuere);

            try
            {
                string rezeptTemplatePath = GetTemplate(vorlageRezept);

                try
                {
                    erzeugeRezeptBroschuere(broschuerenTemplatePath, rezeptTemplatePath,
                                            speisenplaene, withPageBreak);
                }
                finally
                {
                    DeleteTemplate(rezeptTemplatePath);
                }
            }
            finally
            {
                DeleteTemplate(broschuerenTemplatePath);
            }
        }

        /// <summary>
        /// Erzeuge eine Rezept Broschüre.
        /// </summary>
        /// <param name="vorlagenPfadBroschuere">Der Pfad zur Vorlage für die Broschuere.</param>
        /// <param name="vorlagenPfadRezept">Der Pfad zur Vorlage für die enthaltenen Rezepte.</param>
        /// <param name="speisenplaene">Die Speisenplaene deren Rezepte enthalten sein sollen.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeRezeptBroschuere(string vorlagenPfadBroschuere, string vorlagenPfadRezept,
                                                    IEnumerable<Speisenplan> speisenplaene,
                                                    bool withPageBreak = true)
        {
            // Same selection as the overload with explicit rezepte, without anything appended.
            // Duplicates are kept and the sequence is deferred. Plans with no recipe entries give
            // an empty sequence, which is still passed on.
            erzeugeRezeptBroschuere(vorlagenPfadBroschuere, vorlagenPfadRezept,
                    speisenplaene
                            .SelectMany(speisenplan => speisenplan.SP_Aufbau)
                            .OfType<SP_Aufbau_Lebensmittel>()
                            .Select(aufbau => aufbau.BLS_LebensmittelMenge)
                            .Where(lebensmittel => lebensmittel.IstRezept)
                            .Select(lebensmittel => lebensmittel.Rezept),
                    withPageBreak);
        }

        /// <summary>
        /// Erzeuge eine Rezept Broschüre.
        /// </summary>
        /// <param name="speisenplan">Der Speisenplan dessen Rezepte enthalten sein sollen.</param>
        /// <param name="rezepte">Die enthaltenen Rezepte.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeRezeptBroschuere(Speisenplan speisenplan, IEnumerable<Rezept> rezepte, bool withPageBreak = true)
        {
            // Single-plan variant with the same two-template nesting.
            string broschuerenTemplatePath = GetTemplate(StandardRezeptBroschuerenVorlage, "I");

            try
            {
                string rezeptTemplatePath = GetTemplate(StandardRezeptDokumentVorlage, "R");

                try
                {
                    erzeugeRezeptBroschuere(broschuerenTemplatePath, rezeptTemplatePath,
                                            speisenplan, rezepte, withPageBreak);
                }
                finally
                {
                    DeleteTemplate(rezeptTemplatePath);
                }
            }
            finally
            {
                DeleteTemplate(broschuerenTemplatePath);
            }
        }

        /// <summary>
        /// Erzeuge eine Rezept Broschüre.
        /// </summary>
        /// <param name="vorlageBroschuere">Die verwendete Vorlage für die Broschuere.</param>
        /// <param name="vorlageRezept">Die verwendete Vorlage für die enthaltenen Rezepte.</param>
        /// <param name="speisenplan">Der Speisenplan dessen Rezepte enthalten sein sollen.</param>
        /// <param name="rezepte">Die enhaltenen Rezepte.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeRezeptBroschuere(VorlagenMenge vorlageBroschuere, VorlagenMenge vorlageRezept,
                                                    Speisenplan speisenplan, IEnumerable<Rezept> rezepte,
                                                    bool withPageBreak = true)
        {
            string broschuerenTemplatePath = GetTemplate(vorlageBroschuere);

            try
            {
                string rezeptTemplatePath = GetTemplate(vorlageRezept);

                try
                {
                    erzeugeRezeptBroschuere(broschuerenTemplatePath, rezeptTemplatePath,
                                            speisenplan, rezepte, withPageBreak);
                }
                finally
                {
                    DeleteTemplate(rezeptTemplatePath);
                }
            }
            finally
            {
                DeleteTemplate(broschuerenTemplatePath);
            }
        }

        /// <summary>
        /// Erzeuge eine Rezept Broschüre.
        /// </summary>
        /// <param name="vorlagenPfadBroschuere">Der Pfad zur Vorlage für die Broschuere.</param>
        /// <param name="vorlagenPfadRezept">Der Pfad zur Vorlage für die enthaltenen Rezepte.</param>
        /// <param name="speisenplan">Der Speisenplan dessen Rezepte enthalten sein sollen.</param>
        /// <param name="rezepte">Die enhaltenen Rezepte.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeRezeptBroschuere(string vorlagenPfadBroschuere, string vorlagenPfadRezept,
                                                  Speisenplan speisenplan,
                                                  IEnumerable<Rezept> rezepte, bool withPageBreak = true)
        {
            // Uses the SP_Aufbau of one plan instead of flattening several. The plan's recipes
            // come first, then rezepte, with duplicates kept and evaluation deferred. A null
            // rezepte makes Concat throw at once.
            erzeugeRezeptBroschuere(vorlagenPfadBroschuere, vorlagenPfadRezept,
                    speisenplan
                            .SP_Aufbau
                            .OfType<SP_Aufbau_Lebensmittel>()
                            .Select(aufbau => aufbau.BLS_LebensmittelMenge)
                            .Where(lebensmittel => lebensmittel.IstRezept)
                            .Select(lebensmittel => lebensmittel.Rezept).Concat(rezepte),
                    withPageBreak);
        }

        /// <summary>
        /// Erzeuge eine Rezept Broschüre.
        /// </summary>
        /// <param name="speisenplan">Der Speisenplan dessen Rezepte enthalten sein sollen.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeRezeptBroschuere(Speisenplan speisenplan, bool withPageBreak = true)
        {
            string broschuerenTemplatePath = GetTemplate(StandardRezeptBroschuerenVorlage, "I");

            try
            {
                string rezeptTemplatePath = GetTemplate(StandardRezeptDokumentVorlage, "R");

                try
                {
                    erzeugeRezeptBroschuere(broschuerenTemplatePath, rezeptTemplatePath,
                                            speisenplan, withPageBreak);
                }
                finally
                {
                    DeleteTemplate(rezeptTemplatePath);
                }
            }
            finally
            {
                DeleteTemplate(broschuerenTemplatePath);
            }
        }

        /// <summary>
        /// Erzeuge eine Rezept Broschüre.
        /// </summary>
        /// <param name="vorlageBroschuere">Die verwendete Vorlage für die Broschuere.</param>
        /// <param name="vorlageRezept">Die verwendete Vorlage für die enthaltenen Rezepte.</param>
        /// <param name="speisenplan">Der Speisenplan dessen Rezepte enthalten sein sollen.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeRezeptBroschuere(VorlagenMenge vorlageBroschuere, VorlagenMenge vorlageRezept,
                                                    Speisenplan speisenplan, bool withPageBreak = true)
        {
            string broschuerenTemplatePath = GetTemplate(vorlageBroschuere);

            try
            {
                string rezeptTemplatePath = GetTemplate(vorlageRezept);

                try
                {
                    erzeugeRezeptBroschuere(broschuerenTemplatePath, rezeptTemplatePath,
                                            speisenplan, withPageBreak);
                }
                finally
                {
                    DeleteTemplate(rezeptTemplatePath);
                }
            }
            finally
            {
                DeleteTemplate(broschuerenTemplatePath);
            }
        }

        /// <summary>
        /// Erzeuge eine Rezept Broschüre.
        /// </summary>
        /// <param name="vorlagenPfadBroschuere">Der Pfad zur Vorlage für die Broschuere.</param>
        /// <param name="vorlagenPfadRezept">Der Pfad zur Vorlage für die enthaltenen Rezepte.</param>
        /// <param name="speisenplan">Der Speisenplan dessen Rezepte enthalten sein sollen.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeRezeptBroschuere(string vorlagenPfadBroschuere, string vorlagenPfadRezept,
                                                  Speisenplan speisenplan, bool withPageBreak = true)
        {
            // Recipes of one plan only, in SP_Aufbau order. The result is empty if no entry is
            // marked IstRezept.
            erzeugeRezeptBroschuere(vorlagenPfadBroschuere, vorlagenPfadRezept,
                    speisenplan
                            .SP_Aufbau
                            .OfType<SP_Aufbau_Lebensmittel>()
                            .Select(aufbau => aufbau.BLS_LebensmittelMenge)
                            .Where(lebensmittel => lebensmittel.IstRezept)
                            .Select(lebensmittel => lebensmittel.Rezept),
                    withPageBreak);
        }

        /// <summary>
        /// Erzeuge eine Rezept Broschüre.
        /// </summary>
        /// <param name="rezepte">Die enhaltenen Rezepte.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeRezeptBroschuere(IEnumerable<Rezept> rezepte,
                                                    bool withPageBreak = true)
        {
            // Explicit recipes only; the brochure and recipe templates are nested as in the other
            // brochure overloads.
            string broschuerenTemplatePath = GetTemplate(StandardRezeptBroschuerenVorlage, "I");

            try
            {
                string rezeptTemplatePath = GetTemplate(StandardRezeptDokumentVorlage, "R");

                try
                {
                    erzeugeRezeptBroschuere(broschuerenTemplatePath, rezeptTemplatePath,
                                            rezepte, withPageBreak);
                }
                finally
                {
                    DeleteTemplate(rezeptTemplatePath);
                }
            }
            finally
            {
                DeleteTemplate(broschuerenTemplatePath);
            }
        }

        /// <summary>
        /// Erzeuge eine Rezept Broschüre.
        /// </summary>
        /// <param name="vorlageBroschuere">Die verwendete Vorlage für die Broschuere.</param>
        /// <param name="vorlageRezept">Die verwendete Vorlage für die enthaltenen Rezepte.</param>
        /// <param name="rezepte">Die enhaltenen Rezepte.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeRezeptBroschuere(VorlagenMenge vorlageBroschuere, VorlagenMenge vorlageRezept,
                                                    IEnumerable<Rezept> rezepte,
                                                    bool withPageBreak = true)
        {
            string broschuerenTemplatePath = GetTemplate(vorlageBroschuere);

            try
            {
                string rezeptTemplatePath = GetTemplate(vorlageRezept);

                try
                {
                    erzeugeRezeptBroschuere(broschuerenTemplatePath, rezeptTemplatePath,
                                            rezepte, withPageBreak);
                }
                finally
                {
                    DeleteTemplate(rezeptTemplatePath);
                }
            }
            finally
            {
                DeleteTemplate(broschuerenTemplatePath);
            }
        }

        /// <summary>
        /// Erzeugt eine Einkaufsliste für den angegebenen Speisenplan
        /// </summary>
        /// <param name="speisenplan">Der Speisenplan für den eine Einkaufsliste erzeugt werden soll.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeEinkaufsliste(Speisenplan speisenplan, bool withPageBreak = true)
        {
            // Shopping lists use template letter E and take a single plan only.
            string templatePath = GetTemplate(StandardEinkaufslistenVorlage, "E");

            try
            {
                erzeugeEinkaufsliste(templatePath, speisenplan, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt eine Einkaufsliste für den angegebenen Speisenplan
        /// </summary>
        /// <param name="vorlage">Die verwendete Vorlage.</param>
        /// <param name="speisenplan">Der Speisenplan für den eine Einkaufsliste erzeugt werden soll.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeEinkaufsliste(VorlagenMenge vorlage, Speisenplan speisenplan, bool withPageBreak = true)
        {
            string templatePath = GetTemplate(vorlage);

            try
            {
                erzeugeEinkaufsliste(templatePath, speisenplan, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt ein Dokument für das angegebene Rezept.
        /// </summary>
        /// <param name="rezept">Das Rezept für das ein Dokument erzeugt werden soll.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeRezeptDokument(Rezept rezept, bool withPageBreak = true)
        {
            // Single recipe documents use the same R template that brochures use for their
            // recipes.
            string templatePath = GetTemplate(StandardRezeptDokumentVorlage, "R");

            try
            {
                erzeugeRezeptDokument(templatePath, rezept, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }

        /// <summary>
        /// Erzeugt ein Dokument für das angegebene Rezept.
        /// </summary>
        /// <param name="vorlage">Die verwendete Vorlage.</param>
        /// <param name="rezept">Das Rezept für das ein Dokument erzeugt werden soll.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public virtual void erzeugeRezeptDokument(VorlagenMenge vorlage, Rezept rezept, bool withPageBreak = true)
        {
            string templatePath = GetTemplate(vorlage);

            try
            {
                erzeugeRezeptDokument(templatePath, rezept, withPageBreak);
            }
            finally
            {
                DeleteTemplate(templatePath);
            }
        }
        #endregion

        #region Document Auswertung Parameter 

        /// <summary>
        /// Erzeugt eine Auswertung der Parameter des angegebenen Klienten.
        /// </summary>
        /// <param name="vorlagenPfad">Pfad zur Vorlage zu verwendende Vorlage.</param>
        /// <param name="klient">Der Klient für den die Aufstellung erzeugt wird.</param>
        /// <param name="datum">Datum wann die Auswertung stattfindet.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public abstract void erzeugeAuswertungParameter(string vorlagenPfad, Klient klient, DateTime datum, bool withPageBreak = true);

        #endregion

        #region Document Auswertung Verzehr kurz 

        /// <summary>
        /// Erzeugt ein Aufstellung mit den Verzehrmengen je Lebensmittel des angegebenen Klienten fuer
        /// die spezifizierten Tage.
        /// </summary>
        /// <param name="vorlagenPfad">Pfad zur Vorlage zu verwendende Vorlage.</param>
        /// <param name="klient">Der Klient für den die Aufstellung erzeugt wird.</param>
        /// <param name="von">Erster Tag der Auswertung.</param>
        /// <param name="bis">Letzter Tag Auswertung</param>
        /// <param name="tage"> Anzahl der Tage der Auswertung.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public abstract void erzeugeAuswertungVerzehrKurz (string vorlagenPfad, Klient klient, DateTime von,
                                                           DateTime bis, int tage, bool withPageBreak = true);

        #endregion

        #region Document Auswertung Verzehr 

        /// <summary>
        /// Erzeugt ein Aufstellung mit den Verzehrmengen je Lebensmittel des angegebenen Klienten fuer
        /// die spezifizierten Tage.
        /// </summary>
        /// <param name="vorlagenPfad">Pfad zur Vorlage zu verwendende Vorlage.</param>
        /// <param name="klient">Der Klient für den die Aufstellung erzeugt wird.</param>
        /// <param name="von">Erster Tag der Auswertung.</param>
        /// <param name="bis">Letzter Tag Auswertung</param>
        /// <param name="tage"> Anzahl der Tage der Auswertung.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public abstract void erzeugeAuswertungVerzehr (string vorlagenPfad, Klient klient, DateTime von,
                                                       DateTime bis, int tage, bool withPageBreak = true);

        #endregion

        #region Document Sitzungsprotokoll

        /// <summary>
        /// Erzeugt ein Sitzungsprotokoll für den angegebenen Klienten.
        /// </summary>
        /// <param name="vorlagenPfad">Pfad zur Vorlage zu verwendende Vorlage.</param>
        /// <param name="klient">Der Klient für den das Protokoll erzeugt wird.</param>
        /// <param name="von">Erster Tag der Auswertung.</param>
        /// <param name="bis">Letzter Tag der Auswertung.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public abstract void erzeugeSitzungsprotokoll(string vorlagenPfad, Klient klient, DateTime von, DateTime bis, bool withPageBreak = true);
        #endregion

        #region Document Serienbrief
        /// <summary>
        /// Erzeugt einen Serienbrief für den Empfänger.
        /// </summary>
        /// <param name="vorlagenPfad">Pfad zur Vorlage zu verwendende Vorlage.</param>
        /// <param name="klient">Der Empfänger des Serienbriefes.</param>
        /// <param name="absender">Der abendende Kontakt</param>
        /// <param name="titel">Der Titel des Serienbriefes.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public abstract void erzeugeSerienbrief(string vorlagenPfad, Klient klient, Kontakt absender, string titel, bool withPageBreak = true);
        #endregion

        #region Document Menue Plan
        /// <summary>
        /// Erzeugt ein Menue Plan für den angegebenen Speisenplan
        /// </summary>
        /// <param name="vorlagenPfad">Pfad zur Vorlage zu verwendende Vorlage.</param>
        /// <param name="beginn">Der Startzeitpunkt des Planes.</param>
        /// <param name="speisenplaene">Die Speisenplaene für die ein Menueplan erzeugt werden soll.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public abstract void erzeugeMenuePlan(string vorlagenPfad, DateTime beginn,
                                              IEnumerable<Speisenplan> speisenplaene, bool withPageBreak = true);
        #endregion

        #region Document Rezept Broschuere
        /// <summary>
        /// Erzeuge eine Rezept-Broschuere.
        /// </summary>
        /// <param name="vorlagenPfadBroschuere">Pfad zur Vorlage die verwendet wird.</param>
        /// <param name="vorlagenPfadRezept">Pfad zur Vorlage die für die Rezepte verwendet wird.</param>
        /// <param name="rezepte">Die enthaltenen Rezepte.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public abstract void erzeugeRezeptBroschuere(string vorlagenPfadBroschuere, string vorlagenPfadRezept,
            IEnumerable<Rezept> rezepte, bool withPageBreak = true);
        #endregion

        #region Document Einkaufstliste 
        /// <summary>
        /// Erzeugt eine Einkaufsliste für den angegebenen Speisenplan
        /// </summary>
        /// <param name="vorlagenPfad">Pfad zur Vorlage zu verwendende Vorlage.</param>
        /// <param name="speisenplan">Der Speisenplan für den eine Einkaufsliste erzeugt werden soll.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public abstract void erzeugeEinkaufsliste(string vorlagenPfad, Speisenplan speisenplan, bool withPageBreak = true);
        #endregion

        #region Document Rezept
        /// <summary>
        /// Erzeugt ein Dokument für das angegebene Rezept.
        /// </summary>
        /// <param name="vorlagenPfad">Pfad zur Vorlage zu verwendende Vorlage.</param>
        /// <param name="rezept">Das Rezept für das ein Dokument erzeugt werden soll.</param>
        /// <param name="withPageBreak"><c>true</c> falls nur ein Datensatz im Dokument enthalten
        /// sein aber auf mehrere Seiten geteilt werden soll, <c>false</c> falls jeder einzelne Datensatz
        /// auf einer Seite enthalten sein soll.</param>
        public abstract void erzeugeRezeptDokument(string vorlagenPfad, Rezept rezept, bool withPageBreak = true);
        #endregion
    }
}
