
namespace elbelia.common.Enums
{
    /// <summary>
    /// type of the account retry
    /// </summary>
    public enum AccountSendRetryType
    {
        /// <summary>
        /// Re sign
        /// </summary>
        [EnumDescription("Tekrar İmzala")]
        ReSign = 2,

        /// <summary>
        /// Re envelop
        /// </summary>
        [EnumDescription("Tekrar Zarfla")]
        ReEnvelope = 3
    }
}
