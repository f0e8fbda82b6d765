/*
 * Opens the rar file and pairs each entry's key with its folder flag. FileModel.Tree nests these
 * pairs while the archive is still open, and the archive is closed on return.
 */
using System.Collections.Generic;
using System.Linq;
using BrataTix.Module.WebDisk.Interface;
using SharpCompress.Archives.Rar;

namespace BrataTix.Module.WebDisk.RAR
{
    /// <summary>Lists the entries of a rar package.</summary>
    public class RarDecompress
    {
        public List<FileModel> List(string path)
        {
            using (RarArchive rar = RarArchive.Open(path))
            {
                return FileModel.Tree(rar.Entries.Select(a => new KeyValuePair<string, bool>(a.Key, a.IsDirectory)).ToList());
            }
        }
    }
}
