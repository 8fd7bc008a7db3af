/*
 * Two page kinds numbered from 1, so the default value 0 names neither.
 */
using System.Collections.Generic;

namespace elbelia.common.Enums
{
    public enum ConfirmResultPageType
    {
        List = 1,
        Draft = 2
    }
}
