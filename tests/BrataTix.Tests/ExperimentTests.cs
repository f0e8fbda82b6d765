/*
 * Builds small zip archives with SharpZipLib in a per-instance temp folder and unpacks them with
 * zipClass.Extract. The tests check where the entries land and what the completion callback
 * receives. Types reached through the exe extern alias come from the referenced assembly given
 * that alias.
 */
extern alias exe;
using System;
using System.IO;
using System.Text;
using exe::BrataTix.Module.Experiment.Enum;
using ICSharpCode.SharpZipLib.Zip;
using exe::VELRINIX.OnlinePreview.Service.zip;
using Xunit;

namespace BrataTix.Tests
{
    /// <summary>Unpacking an experiment package.</summary>
    public class ExperimentTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "bratatix-zip-" + Guid.NewGuid().ToString("N"));

        public ExperimentTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Every call writes lab.zip in the same folder, so each test builds one archive. Each
        /// entry holds "content of " plus its name, which the reads below compare against.
        /// </summary>
        private string MakeZip(params string[] entryNames)
        {
            string archive = Path.Combine(folder, "lab.zip");
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(archive)))
            {
                foreach (string name in entryNames)
                {
                    zip.PutNextEntry(new ZipEntry(name));
                    byte[] data = Encoding.UTF8.GetBytes("content of " + name);
                    zip.Write(data, 0, data.Length);
                }
            }
            return archive;
        }

        [Fact]
        public void EntriesLandInTheFolderAndTheCallbackReportsTheTool()
        {
            // The third entry's name climbs out of the target folder, and the test expects it not
            // to be written next to that folder.
            string archive = MakeZip("a.txt", "sub/b.txt", "../escaped.txt");
            string target = Path.Combine(folder, "out", "lab");
            string reported = null;

            new zipClass().Extract(archive, target, "", ToolsEnum.App3, (s, percent, tool) => reported = s + "|" + percent + "|" + tool);

            Assert.Equal("content of a.txt", File.ReadAllText(Path.Combine(target, "a.txt")));
            Assert.Equal("content of sub/b.txt", File.ReadAllText(Path.Combine(target, "sub", "b.txt")));
            Assert.False(File.Exists(Path.Combine(folder, "out", "escaped.txt")));
            // The callback receives an empty first argument, 100 and the tool value, which the
            // concatenation turns into "|100|App3".
            Assert.Equal("|100|App3", reported);
        }

        [Fact]
        public void MissingArchiveGivesNoCallback()
        {
            bool called = false;
            // A missing archive must make Extract return without throwing and without calling
            // back, since the test has to reach the assertion.
            new zipClass().Extract(Path.Combine(folder, "none.zip"), "", "", ToolsEnum.None, (s, percent, tool) => called = true);
            Assert.False(called);
        }
    }
}
