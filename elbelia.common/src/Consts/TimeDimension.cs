using System.Configuration;

namespace elbelia.common.Consts
{
    /// <summary>
    /// Provides time related definitions
    /// </summary>
    public static class TimeDimension
    {
        /// <summary>
        /// What Date is number of month
        /// </summary>
        public static string[] Months
        {
            // A new array is built per call, so a caller editing it affects no one else. The index
            // is the month number minus one.
            get { return new string[] { "Ocak", "Şubat", "Mart", "Nisan", "Mayıs", "Haziran", "Temmuz", "Ağustos", "Eylül", "Ekim", "Kasım", "Aralık" }; }
        }

        /// <summary>
        /// Maximum Date Difference For Acceptance What is Invoice Date And Now is Current Date
        /// </summary>
        public static int ResponseDayLimit
        {
            get
            {
                string _ResponseDayLimit = System.Configuration.ConfigurationManager.AppSettings["acceptafterdays"];
                int nResponseDayLimit = _ResponseDayLimit.ToNumber();
                 
                // Zero is treated as unset, so a limit of 0 cannot be configured and becomes 8
                // days.
                if (nResponseDayLimit == 0)
                {
                    nResponseDayLimit = 8;//EMP-3879
                }
                return nResponseDayLimit;
            }
        }
    }
}
