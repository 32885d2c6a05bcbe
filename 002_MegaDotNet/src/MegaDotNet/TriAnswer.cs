/*
 * int answers in which Maybe and DontKnow share the value 2, so they compare equal.
 */
namespace MegaDotNet
{
    public enum TriAnswer : int
    {
        No = 0,
        Yes = 1,
        Maybe = 2,
        DontKnow = 2,
    }
}
