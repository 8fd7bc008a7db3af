/*
 * Exception type whose single constructor hands a caller-supplied message to the base Exception.
 */
using System;

namespace minoDor
{
    public class CouldNotFoundNecessaryTagException:Exception
    {
        public CouldNotFoundNecessaryTagException(string errorMessage):base( errorMessage)
        {

        }
    }
}
