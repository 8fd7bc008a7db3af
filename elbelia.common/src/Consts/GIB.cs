namespace elbelia.common.Consts
{
    /// <summary>
    /// Fixed fields of the revenue administration
    /// </summary>
    public static class GIB
    {
        /// <summary>
        /// Tax number of the revenue administration
        /// </summary>
        public static string Identifier
        {
            // Hard-coded, unlike Integrator.Identifier, so no config key can change it.
            get { return "3900383669"; }
        }

        /// <summary>
        /// Name of the revenue administration
        /// </summary>
        public static string Name
        {
            get { return "Gelir İdaresi Başkanlığı"; }
        }
    }
}
