using System;
using System.Globalization;

namespace Valmeria.SharedAddIn
{
    /// <summary>
    /// Implementation of IFormatProvider and ICustomFormatter that allows an address property to be displayed as a normal size like 4096 or an abbreviated size like 4k
    /// </summary>
    public class SizeFormatter : IFormatProvider, ICustomFormatter
    {
        /// <summary>
        /// Returns this instance of the custom formatter
        /// </summary>
        /// <param name="type">Not used</param>
        /// <returns>This instance</returns>
        public object GetFormat(Type type)
        {
            return this;
        }

        /// <summary>
        /// Formats the requested format, provided it is recognised as a size. If not, it returns the default number format.
        /// </summary>
        /// <param name="format">normal (not abbreviated) or "k" (1024 bytes = 1 KB and format)</param>
        /// <param name="arg">Value to format</param>
        /// <param name="formatProvider">Not used</param>
        /// <returns>Formatted string, or default string for the number</returns>
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            // Only integral types get size formatting. Floating-point, decimal and all other
            // values fall through to ToString.
            if (arg is byte || arg is sbyte ||
                arg is short || arg is ushort ||
                arg is int || arg is uint ||
                arg is long || arg is ulong)
            {
                var value = Convert.ToDouble(arg, CultureInfo.InvariantCulture);

                if (format == "k")
                {
                    // Under "k", zero shows as blank rather than "0 KB".
                    if (0 == value)
                    {
                        return "";
                    }

                    // Nonzero values below 1024 show as 1 KB, never 0. Larger values use
                    // Math.Round's default banker's rounding, so 1536 gives 2 and 2560 gives 2.
                    var rounded = value < 1024 ? 1 : Math.Round(value / 1024);

                    // n0 takes the current culture's group separator, e.g. 2097152 gives "2,048
                    // KB" in en-US.
                    return string.Format("{0:n0} KB", rounded);
                }
            }

            // Any format other than "k" is ignored and the value's own ToString is used.
            return arg.ToString();
        }
    }
}
