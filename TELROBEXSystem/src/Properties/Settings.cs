using System.Configuration;

namespace TELROBEX.ALLEVIO.TELROBEXSystem.Properties
{
    /// <summary>
    /// The program's settings. The defaults stand here and in the program's App.config; what the
    /// user changes is saved per user by Save().
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono's settings provider saves every setting that was not assigned in this run as
        /// empty; assigning each its own value first keeps the values that were not changed.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty eigenschaft in Properties)
            {
                this[eigenschaft.Name] = this[eigenschaft.Name];
            }
            base.Save();
        }

        [UserScopedSetting]
        [DefaultSettingValue("Host=127.0.0.1;Port=5432;Database=allevio;Username=allevio;Password=allevio;")]
        public string ALLEVIOConnectionString
        {
            get { return (string)this["ALLEVIOConnectionString"]; }
            set { this["ALLEVIOConnectionString"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DokumentenPfad
        {
            get { return (string)this["DokumentenPfad"]; }
            set { this["DokumentenPfad"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Rezept_SpeisenplanPfad
        {
            get { return (string)this["Rezept_SpeisenplanPfad"]; }
            set { this["Rezept_SpeisenplanPfad"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("200")]
        public int SuchtrefferMax
        {
            get { return (int)this["SuchtrefferMax"]; }
            set { this["SuchtrefferMax"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SmtpServer
        {
            get { return (string)this["SmtpServer"]; }
            set { this["SmtpServer"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("25")]
        public int SmtpPort
        {
            get { return (int)this["SmtpPort"]; }
            set { this["SmtpPort"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SmtpUserName
        {
            get { return (string)this["SmtpUserName"]; }
            set { this["SmtpUserName"] = value; }
        }

        /// <summary>Stored encrypted (TELROBEX.Secure.Access.Cryptography).</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SmtpPasswort
        {
            get { return (string)this["SmtpPasswort"]; }
            set { this["SmtpPasswort"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool UseDefaultCredentials
        {
            get { return (bool)this["UseDefaultCredentials"]; }
            set { this["UseDefaultCredentials"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool EnableSsl
        {
            get { return (bool)this["EnableSsl"]; }
            set { this["EnableSsl"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("blau")]
        public string Layoutfarbe
        {
            get { return (string)this["Layoutfarbe"]; }
            set { this["Layoutfarbe"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ProxyServer
        {
            get { return (string)this["ProxyServer"]; }
            set { this["ProxyServer"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("8080")]
        public int ProxyPort
        {
            get { return (int)this["ProxyPort"]; }
            set { this["ProxyPort"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool IEProxySettings
        {
            get { return (bool)this["IEProxySettings"]; }
            set { this["IEProxySettings"] = value; }
        }

        /// <summary>The card terminal's CT-API library (KVK); by default the stand-in beside the program.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("libctapi_kartenterminal.so")]
        public string CTAPI_Pfad
        {
            get { return (string)this["CTAPI_Pfad"]; }
            set { this["CTAPI_Pfad"] = value; }
        }

        /// <summary>Card terminal number (ctn) for the CT-API.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public ushort CTAPI_Ctn
        {
            get { return (ushort)this["CTAPI_Ctn"]; }
            set { this["CTAPI_Ctn"] = value; }
        }

        /// <summary>Port number (pn) of the card terminal.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public ushort CTAPI_Pn
        {
            get { return (ushort)this["CTAPI_Pn"]; }
            set { this["CTAPI_Pn"] = value; }
        }
    }
}
