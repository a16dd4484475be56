/*
 * Declares four empty native-class types that are usable only through pointers;
 * g.__clr_placement_new_t is a different type from the same-named one in l.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace g
{
    [NativeCppClass]
    internal struct IPointCloudAccessBridgeCreatorConstructor
    {
    }

    [NativeCppClass]
    internal struct IPointCloudEngineBridgeCreatorConstructor
    {
    }

    [NativeCppClass]
    internal struct IPointSetIteratorBridgeCreatorConstructor
    {
    }

    [NativeCppClass]
    internal struct __clr_placement_new_t
    {
    }
}
