/*
 * Helpers that measure a control's DPI against the 96-DPI baseline and apply that factor to sizes,
 * used to fit a form to a DevExpress layout on high-DPI screens.
 */
using DevExpress.XtraLayout;
using System.Drawing;
using System.Windows.Forms;

namespace PowerPointAddIn
{
    static class DpiScalingUtils
    {
        public static SizeF GetScaleFactor(Control control)
        {
            using (Graphics graphics = control.CreateGraphics())
            {
                // At 144 DPI both factors come out as 1.5.
                return new SizeF(graphics.DpiX / 96, graphics.DpiY / 96);
            }
        }

        public static Size Scale(this Size size, SizeF scaleFactor)
        {
            // With factor 1.5, 400x300 becomes 600x450; the int cast truncates fractions, so a
            // width of 101 becomes 151, not 152.
            return new Size((int)(size.Width * scaleFactor.Width), (int)(size.Height * scaleFactor.Height));
        }

        // From https://github.com/DevExpress-Examples/xtra-layout-scaling-for-high-dpi/blob/master/CS/XtraLayoutScalingforHighDpi/Tools/ScalingUtils.cs
        public static void ScaleLayoutForDpi(Form form, LayoutControl layoutControl)
        {
            // Control.AutoScaleMode property should be set to None
            SizeF scaleFactor = GetScaleFactor(form);
            // The client area takes the layout's preferred size as is, while the min and max
            // limits are multiplied; a zero limit stays zero.
            form.ClientSize = layoutControl.PreferredSize;
            form.MinimumSize = form.MinimumSize.Scale(scaleFactor);
            form.MaximumSize = form.MaximumSize.Scale(scaleFactor);
        }
    }
}
