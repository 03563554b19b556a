using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Threading;

namespace Valmeria.SharedAddIn
{
    /// <summary>
    /// Must be used from the Office UI thread: each method captures that thread's Dispatcher to
    /// return results to it.
    /// </summary>
    public class UpdateCheckerService
    {
        private AddInServices addin;
        private UpdateCheckerProduct product;
        private ISharedSettings settings;

        public Boolean IsUpdateAvailable { get; private set; }

        public UpdateCheckerService(AddInServices addin, UpdateCheckerProduct product, ISharedSettings settings)
        {
            this.addin = addin;
            this.product = product;
            this.settings = settings;
        }

        public void Initialise()
        {
            // Need a sync context to marshall life into the main thread when the check's ready
            var mainThreadDispatcher = Dispatcher.CurrentDispatcher;

            // Asynchronously check if an update is available
            var checker = MakeUpdateChecker();
            // With auto-updates disabled, only the cached result is used and no request is made.
            var cacheOnly = !settings.EnableAutoUpdates;
            checker.CheckForUpdateAsync(cacheOnly).ContinueWith(
                (task) =>
                {
                    // Faults and cancellations are ignored here, so a failed background check at
                    // startup shows nothing.
                    if (TaskStatus.RanToCompletion == task.Status) {
                        if (task.Result) {
                            mainThreadDispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, (Action)delegate () {
                                IsUpdateAvailable = true;
                                // Invalidate makes the ribbon query its callbacks again, so it can
                                // show that an update is available.
                                addin.OfficeRibbon.Invalidate();
                            });
                        }
                    }
                }
                , TaskScheduler.Default
            );
        }

        // Check for updates and prompt the user when there's one pending
        public void CheckForUpdatesAndPromptIfNotYetNotified()
        {
            var checker = MakeUpdateChecker();
            // Returns null if no newer version is cached or the user was already told about it.
            var version = checker.GetCachedUpdateVersionOnce();

            if (version != null)
            {
                using (var form = new UpdateNotificationForm(addin))
                {
                    var res = addin.OwnerWindow.ShowDialog(form, null);
                    if (DialogResult.OK == res)
                        ViewUpdates();
                }

            }

        }

        // Asynchronously check for updates and prompt the user whether or not one is available
        public void CheckForUpdates()
        {
            // Need a sync context to marshall life into the main thread when the check is complete
            var mainThreadDispatcher = Dispatcher.CurrentDispatcher;

            // Asynchronously check if an update is available
            var checker = MakeUpdateChecker();
            checker.CheckForUpdateAsync(false).ContinueWith(
                (task) =>
                {
                    if (task.IsFaulted) {
                        // Shown on the UI thread, like the other paths: the message box is owned
                        // by the host's window.
                        mainThreadDispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, (Action)delegate () {
                            addin.OwnerWindow.ShowError(Properties.Resources.UpdateError);
                        });
                    } else if (!task.IsCanceled) {
                        // Handle the result on the UI thread
                        mainThreadDispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, (Action)delegate () 
                        {
                            if (task.Result)
                            {
                                // If there's an update is available mark the fact so that the ribbon control
                                // will update, update the IsUpdateAvailable so that we'll skip 
                                // future checks and prompt the user to open an update page
                                IsUpdateAvailable = true;
                                addin.OfficeRibbon.Invalidate();
                                DialogResult result = DialogResult.None;
                                // The result is assigned inside the callback, so it stays None if
                                // no native window is provided.
                                addin.OwnerWindow.WithNativeWindow(wnd => result = MessageBox.Show(wnd, Properties.Resources.UpdateAvailableMessage, addin.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question), null);

                                if (DialogResult.Yes == result) {
                                    ViewUpdates();
                                }
                            } // No update available
                            else
                            {
                                addin.OwnerWindow.WithNativeWindow(wnd => MessageBox.Show(wnd, Properties.Resources.UpdateNotAvailableMessage, addin.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information), null);
                            }
                        });
                    }
                }, TaskScheduler.Default);
        }

        // Asynchronously view the update page
        public void ViewUpdates()
        {
            // Need a sync context to marshall life into the main thread when the check's complete
            var mainThreadDispatcher = Dispatcher.CurrentDispatcher;

            var checker = MakeUpdateChecker();

            // The feed is fetched again so the download URL is current, not cached.
            checker.GetDownloadUrlAsync().ContinueWith(
                (task) => 
                {
                    if (task.IsFaulted) {
                        mainThreadDispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, (Action)delegate () {
                            addin.OwnerWindow.ShowError(Properties.Resources.UpdateError);
                        });
                    } else if (!task.IsCanceled) {
                        // Runs on a thread-pool thread. The URL was checked to be http or https,
                        // so the shell opens it in the default browser.
                        Process.Start(task.Result);
                    }
                }, TaskScheduler.Default);
        }

        // Create an asynchronous update checker
        UpdateChecker MakeUpdateChecker()
        {
            // A new checker each time picks up the current version, settings and free-mode state.
            return new UpdateChecker(product, addin.VersionNumber, addin.SharedSettings, addin.TrialAndRegistration.IsFreeMode);
        }
    }

}
