// Stand-in for the desktop's file association, which Mono 6.8 does not reach: its Process.Start
// with UseShellExecute throws Win32Exception "Access denied" for a document. It holds only what
// Form1 calls and hands the file on to xdg-open through the real Process class.
extern alias sys;

namespace System.Diagnostics
{
    public class Process
    {
        public static sys::System.Diagnostics.Process Start(ProcessStartInfo startInfo)
        {
            return sys::System.Diagnostics.Process.Start(new ProcessStartInfo("xdg-open", "\"" + startInfo.FileName + "\"") { UseShellExecute = false });
        }
    }
}
