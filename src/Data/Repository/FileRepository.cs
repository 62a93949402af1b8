using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;

namespace SelleRio.Data.Repository
{
    /// <summary>
    /// Keeps the list as JSON in a file under Program.pathAppData. While there is no file, the
    /// default items are given, or an empty list.
    /// </summary>
    public class FileRepository<T> : Repository<T>
    {
        private readonly string fileName;
        private readonly List<T> defaultItems;

        public FileRepository(string fileName, List<T> defaultItems = null)
        {
            this.fileName = fileName;
            this.defaultItems = defaultItems;
        }

        private string path
        {
            get { return Program.pathAppData + "\\" + fileName; }
        }

        public List<T> getItems()
        {
            if (!File.Exists(path))
            {
                return defaultItems ?? new List<T>();
            }
            return JsonConvert.DeserializeObject<List<T>>(File.ReadAllText(path, Encoding.UTF8)) ?? new List<T>();
        }

        public void saveItems(List<T> items)
        {
            Directory.CreateDirectory(Program.pathAppData);
            File.WriteAllText(path, JsonConvert.SerializeObject(items, Formatting.Indented), Encoding.UTF8);
        }
    }
}
