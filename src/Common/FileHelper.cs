using System.IO;
using System.Text;

namespace SelleRio.Common
{
    public class FileHelper
    {
        public static string readAllData(string path)
        {
            return File.ReadAllText(path, Encoding.UTF8);
        }

        public static void writeInfoToFile(string path, string info, FileMode fileMode)
        {
            using (StreamWriter writer = new StreamWriter(new FileStream(path, fileMode), new UTF8Encoding(false)))
            {
                writer.Write(info);
            }
        }
    }
}
