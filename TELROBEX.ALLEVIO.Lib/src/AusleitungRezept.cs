/*
 * Exports a recipe to Excel. Recipe rows and heading values come back from
 * RezeptEintrag.RezeptExcel as a table and a dictionary, are written into a copy of a template
 * workbook, and the result is then opened.
 */
using System.Collections.Generic;
using System.Data;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.Lib.DocumentExport;

namespace TELROBEX.ALLEVIO.Lib
{
    public class AusleitungRezept 
    {
        public static void AusleitungRezeptExcel(int rezept_ID, int schema_ID, string vorlagePfad, string ausgabePfad, Bezugsmenge bezugsmenge)
        {
            DataTable lmDataTable = new DataTable();

            Dictionary<string, string> rezeptUeberschrift = new Dictionary<string, string>();

            RezeptEintrag.RezeptExcel(rezept_ID, schema_ID, bezugsmenge, out lmDataTable, out rezeptUeberschrift);

            AusleitenRezept(lmDataTable, vorlagePfad, ausgabePfad, rezeptUeberschrift);
        }

        private static void AusleitenRezept(DataTable lmDataTable, string vorlagePfad, string ausgabePfad, Dictionary<string, string> rezeptUeberschrift)
        {
            string outname = ausgabePfad;

            // Overwrites any existing file at the output path, so the export writes into the copy
            // and leaves the template untouched.
            System.IO.File.Copy(vorlagePfad, outname, true);
            ExcelHelper eh = new ExcelHelper();
            eh.Rezept_Export(outname, lmDataTable, "", "", rezeptUeberschrift);
            // Opens the finished file with the system's default program for its type.
            System.Diagnostics.Process.Start(outname);
        }

    }
}
