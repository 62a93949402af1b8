namespace DataLibrary
{
    public class SettingsLoggingData
    {
        public bool Logging { get; set; }
        public bool LoggingBeside { get; set; }
        public string LoggingPath { get; set; }

        /// <summary>
        /// Logging on, into a file beside the program.
        /// </summary>
        public static SettingsLoggingData Default()
        {
            return new SettingsLoggingData() { Logging = true, LoggingBeside = true, LoggingPath = null };
        }
    }
}
