using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils.Extensions;

namespace Valmeria.SharedAddIn
{
    // Stepper and painter

    internal class WaitAnimation
    {
        private Color startColor = Color.FromArgb(0xF0F0F0);
        private Color endColor = Color.FromArgb(0x0D3F56);

        // Current step, 0 - 359 to make calculations easier
        private int step = 0;

        private void DrawEllipse(Graphics g, float x, float y, float diameter, Color color)
        {
            using (SolidBrush brush = new SolidBrush(color))
                g.FillEllipse(brush, new RectangleF(x - diameter / 2, y - diameter / 2, diameter, diameter));
        }

        private Color InterpolateColor(Color start, Color end, float distance)
        {
            int r = (int)(((float)end.R - start.R) * distance + start.R);
            int g = (int)(((float)end.G - start.G) * distance + start.G);
            int b = (int)(((float)end.B - start.B) * distance + start.B);

            return Color.FromArgb(r, g, b);
        }

        public void Paint(Graphics g, Rectangle rect)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Point center = rect.GetCenterPoint();

            // The dot size limit is maxDiameter. A 100-pixel-wide rectangle gives
            // 100*0.8/3*0.9 = 24, so the outer dot centres sit 36 pixels either side of the middle.
            float maxDiameter = rect.Width * 0.8f / 3 * 0.9f;

            // Each diameter is |sin| times maxDiameter, so it stays within 0..maxDiameter. The ±120
            // step offsets are ±15 radians of phase, which keeps the three dots pulsing out of step.
            float d1 = Math.Abs((float)Math.Sin((step - 120) / 8f) * maxDiameter);
            float d2 = Math.Abs((float)Math.Sin((step) / 8f) * maxDiameter);
            float d3 = Math.Abs((float)Math.Sin((step + 120) / 8f) * maxDiameter);

            // d/maxDiameter runs from 0 to 1, so a small dot takes startColor and a full-size dot
            // takes endColor.
            DrawEllipse(g, center.X - maxDiameter * 1.5f, center.Y, d1, InterpolateColor(startColor, endColor, d1 / maxDiameter));
            DrawEllipse(g, center.X, center.Y, d2, InterpolateColor(startColor, endColor, d2 / maxDiameter));
            DrawEllipse(g, center.X + maxDiameter * 1.5f, center.Y, d3, InterpolateColor(startColor, endColor, d3 / maxDiameter));
        }

        public void Step()
        {
            // The step wraps at 360 so the counter never grows without bound.
            step = (step + 1) % 360;
        }
    }
}
