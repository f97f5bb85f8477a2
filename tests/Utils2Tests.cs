using System;
using System.Windows.Forms;
using Xunit;

namespace EncompassAutoStart
{
    public class Utils2Tests
    {
        [Fact]
        public void FileDir_KeepsTrailingBackslash_OrReturnsPathWithoutOne()
        {
            Assert.Equal(@"C:\App\", Utils2.FileDir(@"C:\App\x.exe"));
            Assert.Equal("/usr/x.exe", Utils2.FileDir("/usr/x.exe"));
        }

        [Fact]
        public void ParseCommandLineParam_ReadsTheProcessArguments()
        {
            var sCmds = Environment.GetCommandLineArgs();
            // Upper-casing the name tests case-insensitive matching; the value is the next
            // argument.
            Assert.Equal(sCmds[2], Utils2.ParseCommandLineParam(sCmds[1].ToUpperInvariant()));
            Assert.Equal("", Utils2.ParseCommandLineParam("-no-such-option"));
            // The last argument has nothing after it, so it yields an empty string.
            Assert.Equal("", Utils2.ParseCommandLineParam(sCmds[sCmds.Length - 1]));
        }

        [Fact]
        public void MsgBox_ErrorOK_OpensBoxCaptionedError()
        {
            string sCaption = null;
            var timer = new Timer { Interval = 200 };
            // The box blocks, so the timer reads its caption and closes it.
            timer.Tick += (o, e) =>
            {
                if (Application.OpenForms.Count == 0) return;
                timer.Stop();
                sCaption = Application.OpenForms[0].Text;
                Application.OpenForms[0].Close();
            };
            timer.Start();
            Utils2.MsgBox_ErrorOK("test");
            Assert.Equal("Error", sCaption);
        }
    }
}
