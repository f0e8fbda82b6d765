/*
 * Checks the command lines that RecordHelper hands to its outside program, which is replaced here
 * by a shell script. The constructor writes the script into MediaActive under the base directory
 * and marks it executable. The script appends each argument list to calls.txt beside itself and
 * creates any .jpg or .mp4 argument that does not yet exist. Each test calls the helper, then
 * polls calls.txt through Calls until the expected number of lines appears.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using BrataTix.Module.CaptureScreen.Utils;
using Xunit;

namespace BrataTix.Tests
{
    /// <summary>
    /// The recorder's outside program, replaced by a script that notes each command line and
    /// creates the .mp4/.jpg files it names that do not exist yet. MergeVideo is followed by reading:
    /// its wait loop pumps WinForms messages, which under Mono needs a display.
    /// </summary>
    public class CaptureScreenTests : IDisposable
    {
        /// <summary>
        /// Each instance gets its own temp folder, so output files of separate tests stay apart;
        /// Dispose deletes the folder with everything in it.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "capture-" + Guid.NewGuid().ToString("N"));
        private readonly string calls;
        private readonly RecordHelper helper = new RecordHelper();

        public CaptureScreenTests()
        {
            // The script path sits under the shared base directory, so every constructor rewrites
            // the same file.
            string program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MediaActive", "ZalreLinCaptureActive.exe");
            Directory.CreateDirectory(Path.GetDirectoryName(program));
            Directory.CreateDirectory(dir);
            calls = Path.Combine(Path.GetDirectoryName(program), "calls.txt");
            // calls.txt outlives earlier instances, and deleting it makes the line counts start
            // from zero; File.Delete does nothing when the file is absent.
            File.Delete(calls);
            File.WriteAllText(program, "#!/bin/sh\nfor a; do case \"$a\" in *.jpg|*.mp4) [ -e \"$a\" ] || : > \"$a\";; esac; done\n" +
                "echo \"$*\" >> \"$(dirname \"$0\")/calls.txt\"\n");
            // WaitForExit makes sure the script is executable before any test can start it.
            Process.Start("chmod", "+x \"" + program + "\"").WaitForExit();
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private string[] Calls(int count)
        {
            // Waits up to 100 × 50 ms = 5 s for the script, which runs in another process, to
            // write at least count lines. After that it reads whatever is there, so a
            // still-missing file throws and a short file fails the caller's assertion.
            for (int i = 0; i < 100 && (!File.Exists(calls) || File.ReadAllLines(calls).Length < count); i++)
                Thread.Sleep(50);
            return File.ReadAllLines(calls);
        }

        [Fact]
        public void Record_grabs_the_desktop_into_the_file_with_the_sound_device_named_whole()
        {
            string video = Path.Combine(dir, "new", "a_0.mp4");
            helper.Start(video);
            // Single() fails if more than one call was recorded, so one Start must launch the
            // program exactly once.
            Assert.Equal("-f gdigrab -framerate 15 -i desktop -vcodec libx264 -b 800k -s 720x480 -profile:v baseline -level 3.0 -crf 20 -pix_fmt yuv420p " + video, Calls(1).Single());

            helper.Start("Mic \"A\"", Path.Combine(dir, "a_1.mp4"));
            // The device name goes in right after audio= exactly as given, quotes and space
            // included.
            Assert.StartsWith("-f gdigrab -framerate 15 -i desktop -f dshow -i audio=Mic \"A\" -vcodec", Calls(2)[1]);
            // The script creates files but not folders, so this passes only if the new subfolder
            // existed when the script ran.
            Assert.True(File.Exists(video));
        }

        [Fact]
        public void Video_thumbnail_is_the_jpg_beside_the_video()
        {
            string video = Path.Combine(dir, "v.mp4");
            helper.GetVideoSnapshot(video);

            // The .jpg path is the video path with its extension swapped, and the script creates
            // that file too.
            Assert.Equal("-hide_banner -ss 00:00:00.06 -i " + video + " -r 1 -t 1 -y -f image2 -s 240x180 " + Path.Combine(dir, "v.jpg") + " -ss 2 -vframes 1", Calls(1).Single());
        }
    }
}
