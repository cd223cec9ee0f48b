namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    using System.Windows.Forms;

    partial class UC_Rezeptverwaltung
    {
        bool Benutzer_Recept(TELROBEX.ALLEVIO.DB_Access.Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen s)
        {
            // True only for the current user's own entry with the owner or contribute role. A
            // read-only role does not count. && binds tighter than ||.
            if (s.Benutzer_ID == klientcontext.Benutzer_ID && s.Rollen_ID == TELROBEX.ALLEVIO.DB_Access.TelrobexConstants.BESITZER_ROLLE || s.Benutzer_ID == klientcontext.Benutzer_ID && s.Rollen_ID == TELROBEX.ALLEVIO.DB_Access.TelrobexConstants.MITWIRKEN_ROLLE)
            {
                return true;
            }
            return false;
        }

        public delegate void reportProgressDelegate(int Percentage, string mitteilung);
    }
}
