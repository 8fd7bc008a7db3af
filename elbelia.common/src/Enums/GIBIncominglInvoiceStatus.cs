namespace elbelia.common.Enums
{
    /// <summary>
    /// The incoming invoice states of the data layer. The shared ones carry the values of the
    /// GIBIncomingInvoiceStatus in minoDor's Globals (5, 13, 14, 15); IncomingReceived, an invoice that
    /// needs no answer, takes 16.
    /// </summary>
    public enum GIBIncominglInvoiceStatus
    {
        [EnumDescription("Yanıt bekliyor")] IncomingAvailable = 13,
        [EnumDescription("Alındı")] IncomingReceived = 16,
        [EnumDescription("Kabul edildi")] AcceptedWaitingSend = 14,
        [EnumDescription("Red edildi")] RejectedWaitingSend = 15,
        [EnumDescription("İade edildi")] ReturnedWaitingSend = 5,
    }
}
