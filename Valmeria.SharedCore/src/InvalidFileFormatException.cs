using System;

namespace Valmeria.SharedCore
{
    /// <summary>
    /// The file is not of a format, or of a version, that can be read.
    /// </summary>
    public class InvalidFileFormatException : Exception
    {
        public InvalidFileFormatException(string message) : base(message)
        {
        }

        public InvalidFileFormatException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
