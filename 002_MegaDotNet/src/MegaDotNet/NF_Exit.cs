/*
 * Parameterless void handler; it carries no data, only the fact of the call.
 */
namespace MegaDotNet
{
    public delegate void NF_Exit();
}
