/*
 * Defines an internal exception whose constructors take a message directly or build one with
 * string.Format from a format string and its arguments, optionally wrapping an inner exception.
 */
using System;
using System.Runtime.Serialization;

namespace Drarirel.Internal.Notify.Integration
{
    internal class NotifyException : Exception
    {
        public NotifyException() {}

        public NotifyException(string message) : base(message) {}

        public NotifyException(string format, params object[] args) : base(string.Format(format, args)) {}

        public NotifyException(string message, Exception innerException) : base(message, innerException) {}

        /// <summary>
        /// The inner exception comes before the params array so that it is not taken in as a format
        /// argument.
        /// </summary>
        public NotifyException(string format, Exception innerException, params object[] args) : base(string.Format(format, args), innerException) {}

        protected NotifyException(SerializationInfo info, StreamingContext context) : base(info, context) {}
    }
}
