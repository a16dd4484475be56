/*
 * Declares one empty native-class type, which is distinct from g.__clr_placement_new_t even though
 * the names match.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace l
{
    [NativeCppClass]
    internal struct __clr_placement_new_t
    {
    }
}
