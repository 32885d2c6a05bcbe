using System;

namespace MegaDotNet
{
    public partial class CMaterialLib
    {
        public static CMaterialLib ReadMatLib(string fname)
        {
            throw new NotImplementedException("issue [D] fills this");
        }

        public string MaterialName(uint idx)
        {
            throw new NotImplementedException("issue [D] fills this");
        }
    }
}
