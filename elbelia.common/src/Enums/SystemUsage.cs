/*
 * Two usage modes; the default zero is Integration and one is Integrator.
 */
namespace elbelia.common.Enums
{
    public enum SystemUsage
    {
        [EnumDescription("Entegrasyon")]
        Integration = 0,
        [EnumDescription("Özel entegrasyon")]
        Integrator = 1
    }
}
