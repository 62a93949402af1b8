// Stand-in for the BarTender SDK (Seagull.BarTender.Print): a plain replacement of the host program,
// with only the members LabelPrint calls. A format (*.btw) is a text file naming its substrings, one
// a line. Print appends one record (each substring's name and value, and the copies) to the spool
// file of the printer, in the folder of the spooler stand-in (stubs/winspool).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace Seagull.BarTender.Print
{
    public enum SaveOptions
    {
        DoNotSaveChanges,
        SaveChanges
    }

    public enum MessageSeverity
    {
        Info,
        Warning,
        Error
    }

    public class PrintEngineException : Exception
    {
        public PrintEngineException(string message) : base(message)
        {
        }
    }

    public class Message
    {
        public MessageSeverity Severity { get; internal set; }
        public string Category { get; internal set; }
        public string Text { get; internal set; }
    }

    public class Messages : IEnumerable
    {
        internal readonly List<Message> items = new List<Message>();

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class SubString
    {
        public string Name { get; internal set; }
        public string Value { get; set; }
    }

    public class SubStrings
    {
        private readonly List<SubString> items;

        internal SubStrings(IEnumerable<string> names)
        {
            items = names.Select(name => new SubString { Name = name, Value = "" }).ToList();
        }

        internal IEnumerable<SubString> All { get { return items; } }

        public SubString this[string name]
        {
            get
            {
                SubString found = items.FirstOrDefault(item => item.Name == name);
                if (found == null)
                {
                    throw new PrintEngineException($"The format has no substring named \"{name}\".");
                }
                return found;
            }
        }
    }

    public class PrintSetup
    {
        public string PrinterName { get; set; }
        public int IdenticalCopiesOfLabel { get; set; } = 1;
        public int NumberOfSerializedLabels { get; set; } = 1;
    }

    public class LabelFormatDocument
    {
        private readonly string path;
        private bool closed;

        internal LabelFormatDocument(string path)
        {
            this.path = path;
            SubStrings = new SubStrings(Format.ReadNames(path));
        }

        public SubStrings SubStrings { get; private set; }
        public PrintSetup PrintSetup { get; } = new PrintSetup();

        public void Print(string printJobName, int waitForCompletionTimeout, out Messages messages)
        {
            // Messages always stays empty, and waitForCompletionTimeout is ignored; the record is
            // written at once.
            messages = new Messages();
            if (closed)
            {
                throw new PrintEngineException("The format is closed.");
            }
            var record = new StringBuilder();
            record.Append($"BTW {Path.GetFileName(path)} job=\"{printJobName}\" copies={PrintSetup.IdenticalCopiesOfLabel} serialized={PrintSetup.NumberOfSerializedLabels}\n");
            foreach (SubString subString in SubStrings.All)
            {
                record.Append($"{subString.Name}={subString.Value}\n");
            }
            record.Append("\n");
            Format.AppendToSpool(PrintSetup.PrinterName, record.ToString());
        }

        public void Close(SaveOptions saveOptions)
        {
            // saveOptions is ignored and nothing is saved, unlike BarTender, where SaveChanges
            // writes the format back.
            closed = true;
        }
    }

    public class Documents
    {
        public LabelFormatDocument Open(string fileName)
        {
            return new LabelFormatDocument(fileName);
        }
    }

    public class Engine
    {
        /// <summary>
        /// The start argument is ignored and no BarTender engine process is launched; Stop below
        /// does nothing either.
        /// </summary>
        public Engine(bool start)
        {
            Documents = new Documents();
        }

        public Documents Documents { get; private set; }

        public void Stop(SaveOptions saveOptions)
        {
        }
    }

    public static class LabelFormatThumbnail
    {
        public static Image Create(string fileName, Color backgroundColor, int width, int height)
        {
            Format.ReadNames(fileName);
            // Gives a blank image of the background colour, not a drawing of the label as
            // BarTender renders it.
            var image = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                graphics.Clear(backgroundColor);
            }
            return image;
        }
    }

    internal static class Format
    {
        /// <summary>
        /// The names of a format file, or the COMException BarTender gives for a file that is no
        /// format.
        /// </summary>
        public static List<string> ReadNames(string path)
        {
            List<string> names;
            try
            {
                names = File.ReadAllLines(path).Select(line => line.Trim()).Where(line => line.Length > 0).ToList();
            }
            catch (IOException ex)
            {
                throw new COMException(ex.Message);
            }
            if (names.Count == 0 || names.Any(name => !Regex.IsMatch(name, @"^\w+$")))
            {
                throw new COMException($"\"{path}\" is not a BarTender format.");
            }
            return names;
        }

        /// <summary>
        /// The spool folder is LABELPRINT_SPOOL, as for the spooler stand-in; one file a printer.
        /// </summary>
        public static void AppendToSpool(string printerName, string record)
        {
            if (string.IsNullOrEmpty(printerName))
            {
                throw new PrintEngineException("No printer is set.");
            }
            string folder = Environment.GetEnvironmentVariable("LABELPRINT_SPOOL");
            if (string.IsNullOrEmpty(folder))
            {
                folder = "/tmp/labelprint-spool";
            }
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, printerName + ".prn"), record, new UTF8Encoding(false));
        }
    }
}
