/*
 * Portal language choice: Turkish is 0, so it is the default.
 */
namespace elbelia.common.Enums
{
    public enum PortalCultures
    {
        Turkish = 0,
        English = 1
    }
}
