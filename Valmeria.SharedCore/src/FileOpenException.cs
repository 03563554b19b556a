using System;

namespace Valmeria.SharedCore
{
    /// <summary>
    /// The file opened but its content is not as the operation requires.
    /// </summary>
    public class FileOpenException : Exception
    {
        public FileOpenException(string message) : base(message)
        {
        }
    }
}
