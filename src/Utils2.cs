using System.Windows.Automation;
using System.Windows.Forms;
using System;
using Microsoft.Win32;

namespace EncompassAutoStart
{
    public class Utils2
    {
        /// <summary>
        /// Result keeps the trailing backslash, so a file name can be appended directly.
        /// </summary>
        public static string AppPath()
        {
            return FileDir(Application.ExecutablePath);
        }

        public static string FileDir(string sFile)
        {
            // Only backslash is treated as a separator; with none found the input is returned
            // unchanged, e.g. "C:\App\x.exe" gives "C:\App\".
            int p = sFile.LastIndexOf('\\');
            if (p >= 0) return sFile.Substring(0, p + 1);
            else return sFile;
        }

        public static void MsgBox_ErrorOK(string s)
        {
            MessageBox.Show(s, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);        
        }

        public static string ParseCommandLineParam(string sParam)
        {
            var sCmds = Environment.GetCommandLineArgs();
            // Index 0 is the executable and the last argument cannot have a value after it, so
            // both are skipped.
            for (int i = 1; i < sCmds.Length - 1; i++)
            {
                if (sCmds[i].Equals(sParam, StringComparison.OrdinalIgnoreCase))
                {
                    return sCmds[i + 1];
                }
            }
            // Empty string, not null, means the option is absent or has no value.
            return "";
        }

        public static void SetText(AutomationElement element, string s)
        {
            object pattern;
            if (element.TryGetCurrentPattern(ValuePattern.Pattern, out pattern))
            {
                var valuePattern = (ValuePattern)pattern;
                if (valuePattern != null)
                {
                    valuePattern.SetValue(s);
                    return;
                }
            }
            throw new Exception("Cannot set element value '" + element.Current.Name + "'");
        }

        public static AutomationElement FindElement(AutomationElement elRoot, string sNameOrID)
        {
            var ts  = TreeScope.Descendants;
            // Automation id is tried first; the caption is only searched when no id matches, and
            // null is returned if neither does.
            Condition cond = new PropertyCondition(AutomationElement.AutomationIdProperty, sNameOrID, PropertyConditionFlags.IgnoreCase);
            var el = elRoot.FindFirst(ts, cond);
            if (el == null)
            {
                cond = new PropertyCondition(AutomationElement.NameProperty, sNameOrID, PropertyConditionFlags.IgnoreCase);
                el = elRoot.FindFirst(ts, cond);
            }
            return el;
        }

        public static void InvokeClick(AutomationElement el)
        {
            InvokePattern ip = el
                    .GetCurrentPattern(InvokePattern.Pattern) as InvokePattern;
            // Throws if the element does not support the invoke pattern.
            ip.Invoke();
        }
    }
}
