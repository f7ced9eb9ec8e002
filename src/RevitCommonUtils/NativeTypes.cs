namespace Welvidor.RevitCommonUtils
{
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Native product record. Strings are null-terminated UTF-16, and all of its memory comes from
  /// Marshal's global heap.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public unsafe struct CQbase
  {
    public int          partClassId;
    public char*        deviceType;
    public bool         isParametric;
    /// <summary>
    /// RFA parameter text, one "name=value;" entry a parameter, sizes in millimetres.
    /// </summary>
    public char*        rfaParams;
    public int          connectorCount;
    public CQconnector* connectors;
    /// <summary>
    /// Null when the record gives no shape size.
    /// </summary>
    public CQpdSize*    shapeSize;
  }

  [StructLayout(LayoutKind.Sequential)]
  public struct CQconnector
  {
    public int typeId;
    /// <summary>
    /// 0 for round and 1 for rectangular, the profile shape values that the families bind.
    /// </summary>
    public int shape;
  }

  /// <summary>
  /// Length, width and height in millimetres.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct CQpdSize
  {
    public float length;
    public float width;
    public float height;
  }

  public struct CQpdDuctSize
  {
  }

  public struct CMcSymbolModel
  {
  }

  internal static class Module1
  {
    internal static unsafe void delete(void* block)
    {
      Marshal.FreeHGlobal((IntPtr)block);
    }

    /// <summary>
    /// Frees the model when bit 1 of flag is set, and returns it.
    /// </summary>
    internal static unsafe void* deleteSymbolModel(CMcSymbolModel* model, uint flag)
    {
      if ((flag & 1U) != 0)
      {
        Module1.delete(model);
      }
      return model;
    }
  }
}
