/*
 * Opens a zip archive with SharpZipLib and passes each entry's name and directory flag to
 * FileModel.Tree, which builds the entry tree. ToList runs inside the using block, so the entries
 * are read before the archive is closed.
 */
using System.Collections.Generic;
using System.Linq;
using BrataTix.Module.WebDisk.Interface;
using ICSharpCode.SharpZipLib.Zip;

namespace BrataTix.Module.WebDisk.ZIP
{
    /// <summary>Lists the entries of a zip package.</summary>
    public class zipClass
    {
        public List<FileModel> List(string path)
        {
            using (ZipFile zip = new ZipFile(path))
            {
                return FileModel.Tree(zip.Cast<ZipEntry>().Select(a => new KeyValuePair<string, bool>(a.Name, a.IsDirectory)).ToList());
            }
        }
    }
}
