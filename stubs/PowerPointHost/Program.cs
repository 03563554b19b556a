// Stand-in for PowerPoint's start: `PowerPointHost.exe [deck.pptx]` starts the add-in on the deck and runs the host window.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace PowerPointHost
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            // An add-in's exception in a UI event is reported and the host goes on, as PowerPoint does.
            System.Windows.Forms.Application.ThreadException += (s, e) => Console.Error.WriteLine(e.Exception);
            Host host;
            try
            {
                host = Host.Start(args.Length > 0 ? Path.GetFullPath(args[0]) : null);
            }
            catch (COMException e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
            using (host)
                System.Windows.Forms.Application.Run(host.Form);
            return 0;
        }
    }
}
