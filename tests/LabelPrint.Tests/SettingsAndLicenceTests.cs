/*
 * Tests the licence check, settings persistence and log routing, all through the shared static
 * Program.AppInfo and LoggerFactory state. Each test changes that global state and puts it back in
 * finally, so tests that run later see the defaults again.
 */
using System;
using System.IO;
using DataLibrary;
using SelleRio;
using Xunit;

namespace LabelPrint.Tests
{
    public class SettingsAndLicenceTests
    {
        [Fact]
        public void MadeUpKeyIsRefusedAndTheDemoLimitHolds()
        {
            string path = Path.GetTempFileName();
            // The file holds two codes, yet the assertion below expects one back, which is the
            // demo cap for an unlicensed app.
            File.WriteAllLines(path, new[] { CodesFileTests.Code, "01046012345678932100002\u001d91EE06" });
            // The mode is switched for this test only and set back to DirectlyPrintMode in
            // finally.
            Program.AppInfo.AppMode = AppMode.BarTenderMode;
            try
            {
                // A made-up key must be refused with the exact message that the setter throws.
                var error = Assert.Throws<Exception>(() => Program.AppInfo.LicenseKey = Convert.ToBase64String(new byte[256]));
                Assert.Equal("Лицензионный ключ не верен!", error.Message);
                Assert.Throws<Exception>(() => Program.AppInfo.LicenseKey = "AAAA-BBBB-CCCC-DDDD");
                // Empty and whitespace-only keys get the same refusal.
                foreach (string empty in new[] { "", "   " })
                {
                    Assert.Equal("Лицензионный ключ не верен!", Assert.Throws<Exception>(() => Program.AppInfo.LicenseKey = empty).Message);
                }

                // None of the refused assignments store a key, so the app stays unlicensed.
                Assert.Null(Program.AppInfo.LicenseKey);
                Assert.False(Program.AppInfo.hasLicense());
                Assert.Single(CsvFileHelper.GetDataForDataMatrixFromFile(path));
            }
            finally
            {
                Program.AppInfo.AppMode = AppMode.DirectlyPrintMode;
            }
        }

        [Fact]
        public void SettingsAreSavedAndReadBackWithTheLoggingChoice()
        {
            // pathAppData uses backslashes, so swapping the separator lets the path resolve on any
            // OS.
            string file = Path.Combine(Program.pathAppData.Replace('\\', Path.DirectorySeparatorChar), Program.fileAppData);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // Any existing settings file is kept as bytes so finally can restore it, or delete the
            // file if there was none.
            byte[] saved = File.Exists(file) ? File.ReadAllBytes(file) : null;
            ApplicationInfo before = Program.AppInfo;
            string logFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(logFolder);
            try
            {
                Program.AppInfo = new ApplicationInfo() { PrinterChoosed = "HPRT_HT330", PathAppLabelFolder = "/tmp/formats" };
                Program.AppInfo.SettingsLoggingData = new SettingsLoggingData() { Logging = true, LoggingBeside = false, LoggingPath = logFolder };
                CsvFileHelper.SaveAppData();
                // Clearing AppInfo means the values checked below can only have come from the
                // saved file.
                Program.AppInfo = null;

                CsvFileHelper.initAppData();

                Assert.Equal("HPRT_HT330", Program.AppInfo.PrinterChoosed);
                Assert.Equal("/tmp/formats", Program.AppInfo.PathAppLabelFolder);
                Assert.False(Program.AppInfo.SettingsLoggingData.LoggingBeside);
                Assert.Equal(logFolder, Program.AppInfo.SettingsLoggingData.LoggingPath);
            }
            finally
            {
                if (saved == null)
                {
                    File.Delete(file);
                }
                else
                {
                    File.WriteAllBytes(file, saved);
                }
                Program.AppInfo = before;
                // Logging goes back to its defaults after the settings pointed it at the temporary
                // folder.
                LoggerFactory.Init(SettingsLoggingData.Default());
            }
        }

        [Fact]
        public void ChosenFolderGetsTheLogAndLoggingOffWritesNone()
        {
            string chosen = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string off = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(chosen);
            Directory.CreateDirectory(off);
            try
            {
                LoggerFactory.Init(new SettingsLoggingData() { Logging = true, LoggingBeside = false, LoggingPath = chosen });
                LoggerFactory.GetLogger("Test").Error("в выбранную папку");
                // Re-initialising with logging off must send the next message nowhere, neither to
                // the old folder nor the new one.
                LoggerFactory.Init(new SettingsLoggingData() { Logging = false, LoggingBeside = false, LoggingPath = off });
                LoggerFactory.GetLogger("Test").Error("никуда");

                Assert.Contains("в выбранную папку", File.ReadAllText(Path.Combine(chosen, LoggerFactory.fileLog)));
                Assert.DoesNotContain("никуда", File.ReadAllText(Path.Combine(chosen, LoggerFactory.fileLog)));
                // The folder given while logging was off must stay empty.
                Assert.Empty(Directory.GetFiles(off));
            }
            finally
            {
                LoggerFactory.Init(SettingsLoggingData.Default());
            }
        }
    }
}
