/*
 * Output format choices numbered zero to four, with Boolean as zero.
 */
using System;

namespace elbelia.common.Schematron
{
    public enum OutputFormatting
    {
        Boolean = 0,

        Log = 1,

        Simple = 2,

        Default = 3,

        XML = 4
    }
}
