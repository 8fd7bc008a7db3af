namespace elbelia.common.Enums
{
    /// <summary>
    /// The WorkFlowAction of a workflow request: first the answer to an incoming invoice is
    /// checked, then the invoice is accounted.
    /// </summary>
    public enum WorkFlowParamValidationType
    {
        [EnumDescription("Gelen fatura kontrol edildi")] ValidateIncomingInvoice = 1,
        [EnumDescription("Gelen fatura muhasebeleşti")] AccountIncomingInvoice = 2,
    }
}
