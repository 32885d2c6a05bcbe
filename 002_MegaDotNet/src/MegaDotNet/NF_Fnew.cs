/*
 * Parameterless void handler with the same shape as NF_Exit and NF_Load.
 */
namespace MegaDotNet
{
    public delegate void NF_Fnew();
}
