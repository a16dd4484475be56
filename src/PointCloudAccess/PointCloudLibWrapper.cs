#region Namespaces
using System.Runtime.InteropServices;
#endregion // Namespaces

namespace PointCloudAccess
{
  #region dll export wrapper structs

  /// <summary>
  /// Trf structure 12 doubles for Transform 3x3 + p 3x1
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 96)]
  internal struct Trf
  {
    private double data;
  }


  /// <summary>
  /// project point in the acquisition pixels
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 32)]
  internal struct ProjPt
  {
    /// <summary>
    /// Only the first 8 bytes are named; the remaining 24 of the 32-byte Size are opaque padding
    /// that keeps the native layout intact.
    /// </summary>
    private double data;
  }

  /// <summary>
  /// 128 bytes is 16 doubles, the 4x4 matrix size; managed code never reads past the first field.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 128)]
  internal struct Trf4
  {
    private double data;
  }
  #endregion // dll export wrapper structs
}
