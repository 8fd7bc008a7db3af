
namespace elbelia.common.Enums
{
    /// <summary>
    /// Status for the actions of e-document processing
    /// </summary>
    public enum ActionStatus
    {
        /// <summary>
        /// Action is new and waiting in action chain.
        /// </summary>
        [EnumDescription("Bekliyor..")]
        New = 0,
        /// <summary>
        /// Action is being processed.
        /// </summary>
        [EnumDescription("Çalışıyor..")]
        Confirmed = 1,
        /// <summary>
        /// Action is querying for another action to complete.
        /// </summary>
        [EnumDescription("Sorguluyor..")]
        Querying = 5,
        /// <summary>
        /// Action is processed without any error.
        /// </summary>
        [EnumDescription("Tamamlandı")]
        Success = 10,
        /// <summary>
        /// Action is processed with some meaningful warnings
        /// </summary>
        [EnumDescription("Uyarılarla Tamamlandı")]
        CompletedWithWarnings = 50,
        /// <summary>
        /// Action is failed.
        /// </summary>
        [EnumDescription("Hata")]
        Failed = 100
    }
}
