/*
 * Keeps a caller-supplied database context next to its own TELROBEX_PC_Import instance, and offers
 * an export call that returns true.
 */
using TELROBEX.ALLEVIO.DB_Access;

namespace TELROBEX.ALLEVIO.ImportExport
{
    public class LM_Rezept_ImportExport
    {
        TELROBEX_PC_Import import = new TELROBEX_PC_Import();
        ALLEVIO_SQL_DatabaseEntities contextRezept_ImportExport;

        public LM_Rezept_ImportExport(ALLEVIO_SQL_DatabaseEntities context)
        {
            // The caller's context object is stored by reference, so later changes made through it
            // are seen here.
            this.contextRezept_ImportExport = context;
        }


        public bool rezeptExportieren(string whereString, string FileName)
        {

            return true;
        }

    }
}
