// Stand-in for PowerPoint's start-up of the add-in: opens the deck in the object model, creates ThisAddIn and starts it, shows its ribbon and panes in the host window.
using System;
using System.Windows.Threading;
using PowerPointAddIn;
using PP = Microsoft.Office.Interop.PowerPoint;
using WinForms = System.Windows.Forms;

namespace PowerPointHost
{
    public sealed class Host : IDisposable
    {
        static bool pumping;
        readonly WinForms.Timer pump = new WinForms.Timer { Interval = 100 };
        bool shutDown;

        Host(Application application, TaskPaneCollection taskPanes, HostForm form, ThisAddIn addIn)
        {
            Application = application;
            TaskPanes = taskPanes;
            Form = form;
            AddIn = addIn;
            pump.Tick += (s, e) => PumpDispatcher();
            pump.Start();
            form.FormClosed += (s, e) => Shutdown();
        }

        public Application Application { get; }

        public TaskPaneCollection TaskPanes { get; }

        public HostForm Form { get; }

        public ThisAddIn AddIn { get; }

        public RibbonView Ribbon => Form.Ribbon;

        /// <summary>Does what PowerPoint does when started on a file (path null: no file): the add-in is created and started and its ribbon loaded, then the file opened (PresentationOpen).
        /// The window is created but not shown and no message loop runs: Main runs one, tests call DoEvents.</summary>
        public static Host Start(string path)
        {
            var application = new Application();
            var taskPanes = new TaskPaneCollection();
            var form = new HostForm(application, taskPanes);
            application.HWND = form.Handle.ToInt32();
            application.FileDialogHandler = form.ShowFileDialog;
            var addIn = new ThisAddIn(application, taskPanes);
            addIn.ThisAddIn_Startup(null, EventArgs.Empty);
            var ribbon = addIn.CreateRibbonExtensibilityObject();
            form.ShowRibbon(new RibbonView(ribbon, ribbon.GetCustomUI("Microsoft.PowerPoint.Presentation"),
                () => form.ActiveWindow, () => form.ActiveWindow?.Selection));
            if (path != null)
                application.Presentations.Open(path);
            return new Host(application, taskPanes, form, addIn);
        }

        /// <summary>Runs the onAction of a ribbon or context-menu control by id, as a click does (throws if it is hidden or disabled).</summary>
        public void ClickRibbonControl(string id) => Ribbon.Click(id);

        /// <summary>Processes the window messages and the WPF dispatcher's queue, as PowerPoint's message loop does between events.</summary>
        public void DoEvents()
        {
            // The pump timer leaves the dispatcher to the call below: Mono raises no Application.Idle (which the tests answer
            // dialogs from) in a dialog that a dispatcher operation opens inside Application.DoEvents.
            pumping = true;
            try
            {
                WinForms.Application.DoEvents();
            }
            finally
            {
                pumping = false;
            }
            PumpDispatcher();
        }

        /// <summary>Runs what was queued on this thread's WPF dispatcher: PowerPoint's message loop serves it, WinForms' loop under Mono does not.</summary>
        static void PumpDispatcher()
        {
            if (pumping)
                return;
            pumping = true;
            try
            {
                var dispatcher = Dispatcher.CurrentDispatcher;
                var frame = new DispatcherFrame();
                // Mono's Dispatcher keeps its queues' marks in one word that it doesn't update atomically, so a post from the
                // thread pool (the add-in's update checker, at ApplicationIdle) can clear another: a post from this thread marks
                // that queue again, and one from another thread ends the frame if its exit below lost its mark.
                dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, (Action)(() => { }));
                dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, (Action)(() => frame.Continue = false));
                using (new System.Threading.Timer(_ => { frame.Continue = false; dispatcher.BeginInvoke(DispatcherPriority.Send, (Action)(() => { })); }, null, 200, System.Threading.Timeout.Infinite))
                    Dispatcher.PushFrame(frame);
            }
            finally
            {
                pumping = false;
            }
        }

        /// <summary>As PowerPoint does on exit: closes the presentations (PresentationClose), then ThisAddIn_Shutdown.</summary>
        public void Shutdown()
        {
            if (shutDown)
                return;
            shutDown = true;
            pump.Stop();
            foreach (PP.Presentation pres in (Presentations)Application.Presentations)
                pres.Close();
            AddIn.ThisAddIn_Shutdown(null, EventArgs.Empty);
        }

        public void Dispose()
        {
            Shutdown();
            pump.Dispose();
            Form.Dispose();
        }
    }
}
