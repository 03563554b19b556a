/*
 * Formats integer arguments as whole kilobytes when passed as the provider with format "k".
 * GetFormat returns itself for any type, so string.Format sends each argument through Format.
 */
using System;
using System.Globalization;

namespace PowerPointAddIn
{
    class SizeFormatter : IFormatProvider, ICustomFormatter
    {
        public object GetFormat(Type type)
        {
            return this;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg is byte || arg is sbyte || arg is short || arg is ushort || arg is int || arg is uint || arg is long || arg is ulong)
            {
                double d = Convert.ToDouble(arg, CultureInfo.InvariantCulture);
                if (format == "k")
                {
                    if (0.0 == d) { return ""; }
                    // Nonzero sizes under 1024 show as 1 KB, and zero shows as empty. For 1536,
                    // d/1024 is 1.5, which rounds to even, giving 2 KB.
                    double sizeK = (d < 1024) ? 1 : Math.Round(d /1024);
                    return string.Format("{0:n0} KB", sizeK);
                }
            }
            // Other formats and non-integer arguments use ToString.
            return arg.ToString();
        }
    }
}
