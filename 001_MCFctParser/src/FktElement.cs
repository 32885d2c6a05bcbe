/*
 * Pairs a function name with its count of sightings; constructing with a name counts the first
 * sighting.
 */
namespace MCFctParser
{
    public class FktElement
    {
        public string Name;
        public int Count;

        public FktElement()
        {
            Name = "";
            Count = 0;
        }

        public FktElement(string n)
        {
            Name = n;
            Count = 1;
        }
    }
}
