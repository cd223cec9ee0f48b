namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// Rezeptsuche: hält die Rolle des Benutzers für das gerade geöffnete Rezept (Rollen_ID, 4 = Leser).
    /// </summary>
    public static class UC_RezepteSuche
    {
        public static int RolleRezept;
    }
}
