/*
 * Declares one more native ATL type, empty and opaque, for pointer use.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL.ATLImplementationDetails
{
    [NativeCppClass]
    internal struct CAtlStringMgrStaticInitializer
    {
    }
}
