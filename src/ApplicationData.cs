/*
 * Plain settings record that initAppData fills from the saved JSON and hands to the
 * ApplicationInfo constructor.
 */
using DataLibrary;

namespace SelleRio
{
    public class ApplicationData
    {
        /// <summary>
        /// These defaults stay when the saved JSON omits this property.
        /// </summary>
        public SettingsLoggingData SettingsLoggingData { get; set; } = new SettingsLoggingData() { Logging=true,LoggingPath=null, LoggingBeside = true };
        public string PathAppLabelFolder { get; set; }
        public LabelSettings LabelSettings { get; set; }
        public string PrinterChoosed { get; set; }
        public string LicenseKey { get; set; }
    }
}
