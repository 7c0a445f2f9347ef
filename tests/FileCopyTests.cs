/*
 * xUnit tests for the copy routine and WAV playback: a copy returns an empty string on success and
 * a message otherwise, a timer answers the overwrite prompt, and played audio is compared with a
 * raw dump.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace UberCopy.Tests
{
    public class FileCopyTests
    {
        static string Temp(string text)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void CopiesReportsMissingSourceAndReplacesWithOvr()
        {
            string src = Temp("new"), dst = Temp("");
            // Removing the temp destination lets the first copy run without any overwrite prompt.
            File.Delete(dst);
            Assert.Equal("", msbFileCopy.FileCopy(src, dst, false));
            Assert.Equal("new", File.ReadAllText(dst));
            Assert.Equal("File not found", msbFileCopy.FileCopy(src + ".none", dst, false));
            File.WriteAllText(dst, "old old");
            Assert.Equal("", msbFileCopy.FileCopy(src, dst, true));
            Assert.Equal("new", File.ReadAllText(dst));
            // Copying a file onto itself must fail yet leave its contents intact.
            Assert.NotEqual("", msbFileCopy.FileCopy(src, src, true));
            Assert.Equal("new", File.ReadAllText(src));
            Assert.NotEqual("", msbFileCopy.FileCopy(src, dst + ".none/x", false));
        }

        [Theory]
        [InlineData(DialogResult.No, "Overwrite cancelled", "old")]
        [InlineData(DialogResult.Yes, "", "new")]
        public void AsksBeforeOverwriting(DialogResult answer, string msg, string dstText)
        {
            string src = Temp("new"), dst = Temp("old");
            // A Forms timer ticks inside the prompt's modal loop and answers it by setting the
            // first open form's DialogResult.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (Application.OpenForms.Count > 0)
                { timer.Stop(); Application.OpenForms[0].DialogResult = answer; }
            };
            timer.Start();
            Assert.Equal(msg, msbFileCopy.FileCopy(src, dst, false));
            Assert.Equal(dstText, File.ReadAllText(dst));
        }

        [Fact]
        public void PlaysClipToItsEnd()
        {
            File.Delete("sound.raw");
            WavPlayer.WavPlayS(File.OpenRead("clip.wav"));
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // Skip(44) drops the canonical 44-byte WAV header, so the raw dump must equal the
            // sample data.
            Assert.Equal(File.ReadAllBytes("clip.wav").Skip(44), File.ReadAllBytes("sound.raw"));
        }
    }
}
