using System;
using System.IO;
using System.Reflection;
using System.Text;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace DataLibrary
{
    public class LoggerFactory
    {
        public static readonly string fileLog = "LabelPrint.log";

        /// <summary>
        /// Loggers can be taken before Init; they write nothing until Init gives them a file.
        /// </summary>
        public static ILog GetLogger(string name)
        {
            return LogManager.GetLogger(Assembly.GetExecutingAssembly(), name);
        }

        /// <summary>
        /// Replaces the whole configuration: a log file beside the program, or in LoggingPath when
        /// LoggingBeside is off, or no output at all when Logging is off.
        /// </summary>
        public static void Init(SettingsLoggingData settings)
        {
            Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository(Assembly.GetExecutingAssembly());
            hierarchy.ResetConfiguration();
            if (!settings.Logging)
            {
                hierarchy.Configured = true;
                return;
            }

            string folder = settings.LoggingBeside || string.IsNullOrEmpty(settings.LoggingPath) ? AppDomain.CurrentDomain.BaseDirectory : settings.LoggingPath;
            PatternLayout layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline%exception");
            layout.ActivateOptions();
            FileAppender appender = new FileAppender()
            {
                File = Path.Combine(folder, fileLog),
                AppendToFile = true,
                Encoding = Encoding.UTF8,
                Layout = layout,
                LockingModel = new FileAppender.MinimalLock()
            };
            appender.ActivateOptions();
            BasicConfigurator.Configure(hierarchy, appender);
        }
    }
}
