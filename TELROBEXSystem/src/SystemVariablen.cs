namespace TELROBEX.ALLEVIO.TELROBEXSystem
{
    /// <summary>
    /// Values of the running session that every part reads: the user who is signed in and the kind
    /// of database the connection points at.
    /// </summary>
    public static class SystemVariablen
    {
        /// <summary>Benutzer_ID of the signed-in user; the start sets it after the licence check.</summary>
        public static int Benutzer_ID { get; set; }

        /// <summary>True when the connection setting points at a SQL Server Compact file (.sdf).</summary>
        public static bool Ist_SQLCE
        {
            get
            {
                string verbindung = Properties.Settings.Default.ALLEVIOConnectionString ?? string.Empty;
                return System.Array.Exists(verbindung.ToLower().Replace("\"", string.Empty).Split(';'), s => s.Trim().EndsWith(".sdf"));
            }
        }
    }
}
