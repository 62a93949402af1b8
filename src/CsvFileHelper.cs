/*
 * Turns a text file of codes into DataForDataMatrix items, one per line. It also saves and loads
 * Program.AppInfo as JSON in Program.pathAppData using the system default encoding. Load and save
 * errors are logged rather than thrown.
 */
using System;
using System.Text;
using System.IO;
using Newtonsoft.Json;
using log4net;
using DataLibrary;

namespace SelleRio
{
    public class CsvFileHelper
    {
        public static ILog logger = LoggerFactory.GetLogger("CsvFileHelper");
        /// <summary>
        /// Items are numbered from 1 in line order. A malformed line makes the DataForDataMatrix
        /// constructor throw, which aborts the whole read.
        /// </summary>
        public static DataForDataMatrix[] GetDataForDataMatrixFromFile(string path)
        {
            DataForDataMatrix[] result;
            string[] allRow = System.IO.File.ReadAllLines(path,Encoding.Default);
            result = new DataForDataMatrix[allRow.Length];
            for (int i = 0; i < allRow.Length; i++)
            {
                result[i] = new DataForDataMatrix(allRow[i], i + 1);
            }

            // в демо режиме только 1 этикетка.
            if (Program.AppInfo == null || !Program.AppInfo.hasLicense())
            {
                result = new[] { result[0] };
            }

            return result;
        }

        /// <summary>
        /// When the directory is missing, this call only creates it and writes no file. Otherwise
        /// it deletes any existing file and writes the whole ApplicationInfo freshly serialized.
        /// </summary>
        public static void SaveAppData()
        {
            DirectoryInfo di = new DirectoryInfo(Program.pathAppData);
            if (!di.Exists)
            {
                di.Create();
            }
            else
            {
                try
                {
                    FileInfo fi = new FileInfo(Program.pathAppData + "\\" + Program.fileAppData);

                    if (fi.Exists)
                    {
                        fi.Delete();
                    }

                    using (FileStream fs = new FileStream(Program.pathAppData + "\\" + Program.fileAppData, FileMode.OpenOrCreate))
                    {
                        string appData_json = JsonConvert.SerializeObject(Program.AppInfo);
                        byte[] array = Encoding.Default.GetBytes(appData_json);
                        fs.Write(array, 0, array.Length);
                    }
                }
                catch(Exception ex)
                {
                    logger.Error("SaveAppData: " + ex.Message, ex);
                }
            }
        }
        /// <summary>
        /// A missing directory is created, and the method then falls through to a default instance.
        /// A missing file, unreadable JSON, a rejected license key or a null result also end at the
        /// default instance.
        /// </summary>
        public static void initAppData()
        {
            DirectoryInfo di = new DirectoryInfo(Program.pathAppData);
            if (!di.Exists)
            {
                di.Create();
            }
            else
            {
                try
                {

                    using (FileStream fstream = File.OpenRead(Program.pathAppData + "\\" + Program.fileAppData))
                    {
                        byte[] array = new byte[fstream.Length];
                        fstream.Read(array, 0, array.Length);
                        string appData_json = Encoding.Default.GetString(array);


                        // Newtonsoft runs the public setters during this call, so an invalid saved
                        // key already throws here. This result is used only as a null check.
                        Program.AppInfo = JsonConvert.DeserializeObject<ApplicationInfo>(appData_json);
                        if (Program.AppInfo != null)
                        {
                            ApplicationData appData = JsonConvert.DeserializeObject<ApplicationData>(appData_json);
                            // The JSON is parsed again as the plain record and rebuilt through the
                            // constructor, so the key check and the logging setup happen
                            // explicitly.
                            Program.AppInfo = new ApplicationInfo(appData);
                            return;
                        }
                    }
                }
                catch(Exception ex)
                {
                    logger.Error("initAppData: " + ex.Message, ex);
                }
            }
            Program.AppInfo = new ApplicationInfo();

        }
    }
}
