using System;

namespace EncompassAutoStart
{
    public class Program
    {
        public static void Main()
        {
            string sFile = Utils2.ParseCommandLineParam("-file");
            // An empty result means the option was absent; nothing else runs then.
            if (sFile == "")
            {
                Utils2.MsgBox_ErrorOK("The -file option is missing.");
                return;
            }
            Console.WriteLine(Utils2.FileDir(sFile));
            Console.WriteLine(Utils2.AppPath());
        }
    }
}
