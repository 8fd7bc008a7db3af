/*
 * Two-state phase flag; the default value zero means NotCompleted.
 */
namespace elbelia.common.Enums
{
    public enum SimpleProcessPhase
    {
        [EnumDescription("Devam ediyor")]
        NotCompleted = 0,
        [EnumDescription("Tamamlandı")]
        Completed = 1
    }
}
