using System;
using System.Linq;
using SelleRio.Common;
using Newtonsoft.Json;
using log4net;
using System.Windows.Forms;
using DataLibrary;
using Microsoft.Win32;
using Newtonsoft.Json.Serialization;

namespace SelleRio
{
    static class Program
    {

        public static ApplicationInfo AppInfo { get; set; } = new ApplicationInfo();
        /// <summary>
        /// Per-user data folder under the roaming application data directory; files named below are
        /// resolved against it.
        /// </summary>
        public static readonly string pathAppData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\LabelPrintApp";
        public static readonly string fileAppData = "appdata4.txt";

        public static readonly string fileCommodityNomenclature = "CommodityNomenclature.json";

        public static readonly string fileProductType = "ProductType.json";

        /// <summary>
        /// Checks the 64-bit uninstall hive first, then the WOW6432Node hive where 32-bit
        /// installers register on 64-bit Windows.
        /// </summary>
        public static bool IsSoftwareInstalled(string displayName)
        {

            bool res;
            res = GetVersion(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", displayName) != null;
            if (!res)
            {
                res = GetVersion(@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall", displayName) != null;

            }
            return res;

        }
        /// <summary>
        /// Same two-hive lookup as IsSoftwareInstalled; returns null when neither hive has a match
        /// or the match has no DisplayVersion.
        /// </summary>
        public static string GetVersionSoftwareInstalled(string displayName)
        {
            string res;
            res = GetVersion(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", displayName);
            if (res == null)
            {
                res = GetVersion(@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall", displayName);

            }
            return res;

        }
        /// <summary>
        /// Matches by substring of DisplayName, so the first subkey containing displayName wins,
        /// even a longer product name. Returns null if the key is absent.
        /// </summary>
        static string GetVersion(string path, string displayName)
        {
            string res = null;
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path))
            {
                if (key == null)
                {
                    return res;
                }

                foreach (string subkey_name in key.GetSubKeyNames())
                {
                    using (RegistryKey subkey = key.OpenSubKey(subkey_name))
                    {
                        // Subkeys can fail to open or lack DisplayName; both are skipped.
                        object value = subkey?.GetValue("DisplayName");
                        if (value != null && value.ToString().Contains(displayName))
                        {
                            res = subkey.GetValue("DisplayVersion")?.ToString();
                            break;
                        }
                    }
                }

            }
            return res;

        }
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {

            // App data must be loaded before the form is built, since the form may read it.
            CsvFileHelper.initAppData();


            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var form = new LabelPrint();
            Application.Run(form);

            // Runs only after the main form closes, so changes made during the session are
            // persisted once on exit.
            CsvFileHelper.SaveAppData();

        }

    }

    /// <summary>
    /// Carries a progress index plus an optional error message.
    /// </summary>
    public class ProgressWork
    {
        public int index;
        public string errMsg;
    }


}
