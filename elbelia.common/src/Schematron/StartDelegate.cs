/*
 * Parameterless void delegate, for any callback that needs no arguments and returns nothing.
 */
namespace elbelia.common.Schematron
{
    public delegate void StartDelegate();
}
