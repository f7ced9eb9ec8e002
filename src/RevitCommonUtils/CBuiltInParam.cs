namespace Welvidor.RevitCommonUtils
{
  using Autodesk.Revit.DB;

  /// <summary>
  /// A built-in family parameter and the integer value that the family gets.
  /// </summary>
  public class CBuiltInParam
  {
    private BuiltInParameter m_builtInParameter;
    private int              m_valueInt;

    public CBuiltInParam(BuiltInParameter builtInParameter)
    {
      this.m_builtInParameter = builtInParameter;
    }

    public BuiltInParameter builtInParameter
    {
      get { return this.m_builtInParameter; }
    }

    public int valueInt
    {
      get { return this.m_valueInt; }
      set { this.m_valueInt = value; }
    }
  }
}
