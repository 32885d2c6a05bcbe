/*
 * uint codes 1 through 3; zero has no name, so the default value is unnamed.
 */
namespace MegaDotNet
{
    public enum SelInfoActions : uint
    {
        SELINF_Move = 1,
        SELINF_LDown = 2,
        SELINF_Draw = 3,
    }
}
