namespace elbelia.common.Enums
{
    /// <summary>
    /// The invoice profile as stored in senario_id: 1 is the basic invoice and 2 the commercial
    /// one, which can be answered.
    /// </summary>
    public enum InvoiceScenario
    {
        [EnumDescription("Ticari Fatura")] Commercial = 2,
    }
}
