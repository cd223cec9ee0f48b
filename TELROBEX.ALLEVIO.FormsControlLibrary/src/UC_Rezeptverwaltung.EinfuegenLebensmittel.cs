namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Rezeptverwaltung : UC_Vorlage
    {
        /// <summary>
        /// Fügt ein Lebensmittel ohne Variation ein.
        /// </summary>
        private void einfuegenLebensmittel(int lebensmittel_ID)
        {
            einfuegenLebensmittel(lebensmittel_ID, null);
        }
    }
}
