/*
 * Shows dialogs and message boxes owned by the host application's window. WithNativeWindow wraps
 * the host HWND in a temporary NativeWindow when no owner is given. ShowDialog and the message
 * helpers all run through it, and the message boxes use host.ProductName as their caption.
 */
using System;
using System.Windows.Forms;

namespace Valmeria.SharedAddIn {
    public class OwnerWindow {
        private IAddInServiceHost host;

        public OwnerWindow(IAddInServiceHost host) {
            this.host = host;
        }

        public DialogResult ShowDialog(Form dlg, IWin32Window owner = null) {
            DialogResult result = DialogResult.None;

            WithNativeWindow(window => {
                result = dlg.ShowDialog(window);
            }, owner);

            return result;
        }

        /// <summary>
        /// The handle is attached only when this method creates the wrapper. The finally block
        /// detaches it even if fn throws; a caller-supplied owner is never touched.
        /// </summary>
        public void WithNativeWindow(Action<IWin32Window> fn, IWin32Window owner = null) {
            NativeWindow nw = null;
            if (owner == null) {
                nw = new NativeWindow();
                nw.AssignHandle(new IntPtr(host.GetOwnerWindowHwnd()));
                owner = nw;
            }
            try {
                fn(owner);
            }
            finally {
                nw?.ReleaseHandle();
            }
        }

        public DialogResult ShowMessage(string text, MessageBoxIcon icon = MessageBoxIcon.None, MessageBoxButtons buttons = MessageBoxButtons.OK) {
            DialogResult result = DialogResult.None;

            // No owner is passed through here, so message boxes are always owned by the host
            // window.
            WithNativeWindow(wnd => {
                result = MessageBox.Show(wnd, text, host.ProductName, buttons, icon);
            });

            return result;
        }

        public void ShowError(string text) {
            ShowMessage(text, MessageBoxIcon.Error);
        }

        public void ShowInfo(string text) {
            ShowMessage(text, MessageBoxIcon.None);
        }

        public void ShowWarning(string text) {
            ShowMessage(text, MessageBoxIcon.Warning);
        }
    }
}
