/*
 * Declares two empty native-class types that managed code can use only through pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace crs
{
    [NativeCppClass]
    internal struct ama
    {
    }

    [NativeCppClass]
    internal struct amk
    {
    }
}
