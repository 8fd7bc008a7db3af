/*
 * Cancel and undo actions for four document kinds. Each cancel has an odd number and its undo the
 * next even number; for example, CancelSmm 3 is followed by UndoSmm 4, so a cancel value plus one
 * gives its undo.
 */
namespace elbelia.common.Enums
{
    public enum InvoiceChangeLog
    {
        [EnumDescription("Fatura İptal Et")] CancelInvoice = 1,
        [EnumDescription("Fatura İptalden Geri Al")] UndoInvoice = 2,
        [EnumDescription("Smm İptal Et")] CancelSmm = 3,
        [EnumDescription("Smm İptalden Geri Al")] UndoSmm = 4,
        [EnumDescription("İrsaliye İptal Et")] CancelDespatch = 5,
        [EnumDescription("İrsaliye İptalden Geri Al")] UndoDespatch = 6,
        [EnumDescription("MM İptal Et")] CancelMm = 7,
        [EnumDescription("MM İptalden Geri Al")] UndoMm = 8,
    }
}
