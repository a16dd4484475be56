using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std70
{
    [NativeCppClass]
    internal struct alz
    {
    }
}
