/*
 * Declares a serializable exception type whose constructors all pass the message and inner
 * exception straight to the base Exception without extra state.
 */
using System;
using System.Runtime.Serialization;

namespace PowerPointAddIn
{
    [Serializable]
    public class CloudFileMapperException : Exception
    {
        public CloudFileMapperException()
        {
        }

        public CloudFileMapperException(string message) : base(message)
        {
        }

        /// <summary>
        /// Keeps the underlying failure as InnerException.
        /// </summary>
        public CloudFileMapperException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Rebuilds the exception from serialized data, working with the [Serializable] attribute.
        /// </summary>
        protected CloudFileMapperException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
