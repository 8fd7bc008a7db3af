/*
 * Exception type with one constructor, which requires a message and passes it unchanged to
 * Exception.
 */
using System;

namespace minoDor
{
    public class DidNotAddTagForAttributeException : Exception
    {
        public DidNotAddTagForAttributeException(string errorMessage)
            : base(errorMessage)
        {

        }
    }
}
