/*
 * Holds the settings that the rest of the program reads through Program.AppInfo. Setting AppMode
 * or LicenseKey recomputes the license state and raises the notify events. Assigning
 * SettingsLoggingData re-initialises logging on every assignment. The constructor taking
 * ApplicationData copies a deserialized record through these setters, so the key is checked and
 * logging is set up during construction.
 */
using DataLibrary;
using log4net;
using SelleRio.Files;
using System;

namespace SelleRio
{
    public class ApplicationInfo
    {
        private AppMode fieldAppMode;
        private string licenseKey;
        SettingsLoggingData settingsLoggingData = SettingsLoggingData.Default();

        public delegate void EditAppMode(AppMode newAppMode);
        public event EditAppMode EditAppModeNotify;

        public delegate void EditLicense(bool hasLicense);
        public event EditLicense EditLizenseNotify;

        public SelleRio.UI.Models.SettingsConnectionOMS SettingsConnectionOMS { get; set; }
        /// <summary>
        /// The license event fires before the mode event, because hasLicense reads the mode that
        /// has just been stored.
        /// </summary>
        public AppMode AppMode
        {
            get { return fieldAppMode; }
            set 
            {
                fieldAppMode = value;
                EditLizenseNotify?.Invoke(hasLicense());
                EditAppModeNotify?.Invoke(fieldAppMode);
            }
        }
        public string PathAppLabelFolder { get; set; }
        public LabelSettings LabelSettings { get; set; }

        public SettingsLoggingData SettingsLoggingData
        {
            get
            {
                return settingsLoggingData;
            }
            set
            {
                if (value == null)
                {
                    settingsLoggingData = SettingsLoggingData.Default();
                }
                else
                {
                    settingsLoggingData = value;
                }
                LoggerFactory.Init(settingsLoggingData);
            }
        }
        public string PrinterChoosed { get; set; }
        /// <summary>
        /// Null clears the key and raises no event. An invalid key clears the stored key and
        /// throws, also without an event. Only a valid key reaches the notification at the end.
        /// </summary>
        public string LicenseKey 
        { 
            get 
            { return licenseKey; } 
            set 
            {
                if (value is null)
                {
                    licenseKey = null;                  
                    return;
                }

                if (Security.CheckActivation(value))
                {
                    licenseKey = value;
                }
                else
                {
                    licenseKey= null;
                    throw new Exception("Лицензионный ключ не верен!");
                }
                EditLizenseNotify?.Invoke(hasLicense());
            }
        }

        /// <summary>
        /// DirectlyPrintMode counts as licensed even with no key; any other mode needs a non-empty
        /// stored key.
        /// </summary>
        public bool hasLicense()
        {
            if (AppMode == AppMode.DirectlyPrintMode)
            {
                return true;
            }
            return !String.IsNullOrEmpty(licenseKey);
        }

        public ApplicationInfo()
        {
            AppMode = AppMode.DirectlyPrintMode;
            // licenseKey is still null here, so the setter takes the null branch and skips
            // Security.CheckActivation.
            LicenseKey = licenseKey;
        }
        /// <summary>
        /// Chains to the default constructor first, so the mode is set twice. An invalid saved key
        /// throws out of this constructor, and initAppData then falls back to a default instance.
        /// </summary>
        public ApplicationInfo(ApplicationData applicationData):this()
        {
            AppMode = AppMode.DirectlyPrintMode;
            LicenseKey = applicationData.LicenseKey;
            PathAppLabelFolder = applicationData.PathAppLabelFolder;
            PrinterChoosed = applicationData.PrinterChoosed;
            LabelSettings = applicationData.LabelSettings;
            // A null value here is replaced by SettingsLoggingData.Default() before
            // LoggerFactory.Init runs.
            SettingsLoggingData = applicationData.SettingsLoggingData;
        }
    }
}
