/*
 * Extension methods that scale sizes and points by the screen DPI relative to 96.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraLayout;

namespace Valmeria.SharedAddIn
{
	/// <summary>
	/// Utility methods for scaling dialogs appropriately where the system DPI setting is not 96.
	/// </summary>
	public static class DpiScalingUtils
	{
		public static SizeF GetScaleFactor(this Control control)
		{
			using (var graphics = control.CreateGraphics())
			{
				// At 144 DPI the factor is 1.5 on that axis.
				return new SizeF(graphics.DpiX / 96, graphics.DpiY / 96);
			}
		}

		public static Size Scale(this Size size, SizeF scaleFactor)
		{
			// The cast truncates, so 101 × 1.5 = 151.5 gives 151.
			return new Size((int)(size.Width * scaleFactor.Width),
				(int)(size.Height * scaleFactor.Height));
		}

		public static Point Scale(this Point point, SizeF scaleFactor)
		{
			return new Point((int)(point.X * scaleFactor.Width),
				(int)(point.Y * scaleFactor.Height));
		}

		public static void ScaleLayoutForDpi(this Form form, LayoutControl layoutControl)
		{
			var scaleFactor = GetScaleFactor(form);
			// The client size comes from the layout's preferred size, unscaled; only the minimum
			// and maximum sizes are multiplied, so a zero limit stays zero.
			form.ClientSize = layoutControl.PreferredSize;
			form.MinimumSize = form.MinimumSize.Scale(scaleFactor);
			form.MaximumSize = form.MaximumSize.Scale(scaleFactor);
		}
	}
}
