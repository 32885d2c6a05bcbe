/*
 * Groups three CRefinement values, reg, spl and wire. None is created here, so each stays null
 * until a caller assigns it.
 */
namespace MegaDotNet
{
    public class CRefSets
    {
        CRefinement _reg;
        CRefinement _spl;
        CRefinement _wire;

        public CRefinement reg
        {
            get { return _reg; }
            set { _reg = value; }
        }

        public CRefinement spl
        {
            get { return _spl; }
            set { _spl = value; }
        }

        public CRefinement wire
        {
            get { return _wire; }
            set { _wire = value; }
        }
    }
}
