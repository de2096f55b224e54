using System.Configuration;

namespace DalvoRio.Basic
{
    /// <summary>
    /// Program settings from the appSettings of the program's config file (App.config). RuesterNr
    /// and WaageOid are written back to that file whenever they are set, so the next start
    /// prefills the last picker and scale.
    /// </summary>
    public class Settings
    {
        private static Settings instance;
        private readonly Configuration config;

        public static Settings Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Settings();
                }
                return instance;
            }
        }

        private Settings()
        {
            config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            DalvorioServiceRuestUrl = read("DalvorioServiceRuestUrl");
            DalvorioServiceWaagenUrl = read("DalvorioServiceWaagenUrl");
            MandantOid = read("MandantOid");
            DemoPosOid = read("DemoPosOid");
        }

        public string DalvorioServiceRuestUrl { get; set; }

        public string DalvorioServiceWaagenUrl { get; set; }

        public string MandantOid { get; set; }

        /// <summary>
        /// Position opened on the scanning page when no barcode reader starts; empty to show the
        /// error instead.
        /// </summary>
        public string DemoPosOid { get; set; }

        public string RuesterNr
        {
            get { return read("RuesterNr"); }
            set { write("RuesterNr", value); }
        }

        public string WaageOid
        {
            get { return read("WaageOid"); }
            set { write("WaageOid", value); }
        }

        private string read(string key)
        {
            KeyValueConfigurationElement setting = config.AppSettings.Settings[key];
            return setting == null ? string.Empty : setting.Value;
        }

        private void write(string key, string value)
        {
            if (config.AppSettings.Settings[key] == null)
            {
                config.AppSettings.Settings.Add(key, value);
            }
            else
            {
                config.AppSettings.Settings[key].Value = value;
            }
            config.Save(ConfigurationSaveMode.Modified);
        }
    }
}
