/*
 * Exception type that can be created with or without a message.
 */
using System;

namespace minoDor
{
    public class HMException : Exception
    {
        /// <summary>
        /// With no message given, Exception supplies its own default text.
        /// </summary>
        public HMException() { }
        public HMException(string message) : base(message) { }

    }
}
