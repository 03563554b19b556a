using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Valmeria.SharedAddIn
{
    /// <summary>
    /// Modal dialog with the wait animation and a Cancel button, shown over a screen area while a
    /// task runs. It closes when the task ends; Cancel stops the wait.
    /// </summary>
    internal sealed class WaitDialog : IDisposable
    {
        // A task that ends within this time never shows the dialog.
        private const int ShowDelayMilliseconds = 500;

        private readonly WaitAnimation animation = new WaitAnimation();
        private readonly Form form;
        private readonly PictureBox animationBox;
        private readonly Timer timer = new Timer { Interval = 40 };

        public WaitDialog(string productName)
        {
            form = new Form
            {
                Text = productName,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                ControlBox = false,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                ClientSize = new Size(220, 110)
            };
            animationBox = new PictureBox { Bounds = new Rectangle(60, 5, 100, 60) };
            animationBox.Paint += (s, e) => animation.Paint(e.Graphics, animationBox.ClientRectangle);
            var cancelButton = new Button
            {
                Text = Properties.Resources.WaitDialogCancelButtonText, DialogResult = DialogResult.Cancel, Bounds = new Rectangle(72, 75, 76, 26)
            };
            form.Controls.Add(animationBox);
            form.Controls.Add(cancelButton);
            form.CancelButton = cancelButton;
            timer.Tick += (s, e) =>
            {
                animation.Step();
                animationBox.Invalidate();
            };
        }

        /// <summary>
        /// Blocks until the task ends. Throws OperationCanceledException when the user cancels
        /// first; the task itself keeps running.
        /// </summary>
        public void ShowAndWait(Task task, IWin32Window owner, Rectangle screenBounds, Action afterShown)
        {
            if (Task.WaitAny(new[] { task }, ShowDelayMilliseconds) == 0)
                return;

            // Centred under the given area, e.g. the status icon that the caller updates.
            form.Location = new Point(screenBounds.Left + (screenBounds.Width - form.Width) / 2, screenBounds.Bottom);
            form.Shown += (s, e) =>
            {
                timer.Start();
                afterShown?.Invoke();
                task.ContinueWith(t => form.DialogResult = DialogResult.OK,
                    TaskScheduler.FromCurrentSynchronizationContext());
            };

            if (form.ShowDialog(owner) != DialogResult.OK && !task.IsCompleted)
                throw new OperationCanceledException();
        }

        public void Dispose()
        {
            timer.Dispose();
            form.Dispose();
        }
    }
}
