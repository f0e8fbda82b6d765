using System.Collections.Generic;

namespace BrataTix.Module.WebDisk.Interface
{
    /// <summary>
    /// One entry of an archive listing: ID is its full path in the archive, Type its extension with
    /// the dot ("" for a folder), Children the entries inside a folder.
    /// </summary>
    public class FileModel
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public List<FileModel> Children { get; set; } = new List<FileModel>();

        /// <summary>Builds the entry tree from the archive's paths ('/' or '\' separated).</summary>
        public static List<FileModel> Tree(IEnumerable<KeyValuePair<string, bool>> entries)
        {
            List<FileModel> roots = new List<FileModel>();
            foreach (KeyValuePair<string, bool> entry in entries)
            {
                string[] parts = entry.Key.Replace('\\', '/').Trim('/').Split('/');
                List<FileModel> level = roots;
                for (int i = 0; i < parts.Length; i++)
                {
                    bool isFolder = i < parts.Length - 1 || entry.Value;
                    string id = string.Join("/", parts, 0, i + 1);
                    FileModel model = level.Find(a => a.ID == id);
                    if (model == null)
                    {
                        model = new FileModel { ID = id, Name = parts[i], Type = isFolder ? "" : System.IO.Path.GetExtension(parts[i]).ToLower() };
                        level.Add(model);
                    }
                    level = model.Children;
                }
            }
            return roots;
        }
    }
}
