/*
 * Callback given a name string, a value string and an untyped object; it returns a CB_Return.
 */
using System;

namespace MegaDotNet
{
    public delegate CB_Return ReadStrAttrCallback(
        String strName,
        String strValue,
        object objPara);
}
