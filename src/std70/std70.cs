using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std70
{
    /// <summary>
    /// An iterator over a host array of strings: a pointer to its current AString.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct StringArrayIterator
    {
        private long m_value;
    }
}
