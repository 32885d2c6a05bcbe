/*
 * Parameterless void handler; any state it needs must come from elsewhere.
 */
namespace MegaDotNet
{
    public delegate void NF_Free();
}
