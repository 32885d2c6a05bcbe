/*
 * Callback taking only an untyped object and returning a CB_Return.
 */
namespace MegaDotNet
{
    public delegate CB_Return StandardCallback(object obj);
}
