// Stand-in for the platform (host program): the main frame's progress window, here a line on
// standard error for each call.

using System;

namespace TGS.ModuleInterface.UI.FrameEnvironment
{
    public static class UIFrame
    {
        public static void StartProgress(string caption, string text)
        {
            Console.Error.WriteLine("progress start: {0} {1}", caption, text);
        }

        public static void ReportProgressInfo(int percent, string caption, string text)
        {
            Console.Error.WriteLine("progress {0}%: {1} {2}", percent, caption, text);
        }

        public static void EndProgress(string text)
        {
            Console.Error.WriteLine("progress end: {0}", text);
        }
    }
}
