/*
 * Wraps parameter access so that callers test a bool instead of checking for null. The name
 * overloads search with LookupParameter, the BuiltInParameter overloads use get_Parameter, and
 * each forwards the value to Parameter.Set.
 */
namespace Welvidor.RevitCommonUtils
{
  using Autodesk.Revit.DB;

  /// <summary>
  /// Reads and writes an element's parameters. Each call returns false when the element lacks the
  /// parameter.
  /// </summary>
  public static class StaticUtils
  {
    /// <summary>
    /// When the parameter is missing, value keeps what the caller passed in, so a caller can
    /// preload a default.
    /// </summary>
    public static bool getParameter(Element element, ref int value, string name)
    {
      Parameter parameter = element.LookupParameter(name);
      if (parameter == null)
      {
        return false;
      }
      value = parameter.AsInteger();
      return true;
    }

    public static bool setParameter(Element element, int value, string name)
    {
      Parameter parameter = element.LookupParameter(name);
      // When the parameter exists, the result is Set's own result, so a parameter that refuses the
      // value also gives false.
      return parameter != null && parameter.Set(value);
    }

    public static bool setParameter(Element element, double value, string name)
    {
      Parameter parameter = element.LookupParameter(name);
      return parameter != null && parameter.Set(value);
    }

    public static bool setParameter(Element element, int value, BuiltInParameter parameterId)
    {
      Parameter parameter = element.get_Parameter(parameterId);
      return parameter != null && parameter.Set(value);
    }

    public static bool setParameter(Element element, double value, BuiltInParameter parameterId)
    {
      Parameter parameter = element.get_Parameter(parameterId);
      return parameter != null && parameter.Set(value);
    }
  }
}
