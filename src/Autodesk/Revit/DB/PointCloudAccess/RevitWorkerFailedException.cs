/*
 * Declares an opaque 48-byte value type with the layout of a native C++ class.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Autodesk.Revit.DB.PointCloudAccess
{
  [StructLayout(LayoutKind.Sequential, Size = 48)]
  [NativeCppClass]
  internal struct RevitWorkerFailedException
  {
    /// <summary>
    /// The long sets 8-byte alignment, and Size pads the struct out to 48 bytes.
    /// </summary>
    private long alignmentMember;
  }
}
