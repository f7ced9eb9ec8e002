namespace Welvidor.RevitCommonUtils
{
  using Autodesk.Revit.DB;

  /// <summary>
  /// A family parameter that the family gets: its name, type, group, whether it is an instance
  /// parameter, and its starting value.
  /// </summary>
  public class CFamilyParameter
  {
    private string                m_name;
    private ParameterType         m_parameterType;
    private bool                  m_isInstance;
    private BuiltInParameterGroup m_group;
    private double                m_valueDouble;

    public CFamilyParameter(string name, ParameterType parameterType, bool isInstance)
    {
      this.m_name          = name;
      this.m_parameterType = parameterType;
      this.m_isInstance    = isInstance;
    }

    public string name
    {
      get { return this.m_name; }
    }

    public ParameterType parameterType
    {
      get { return this.m_parameterType; }
    }

    public bool isInstance
    {
      get { return this.m_isInstance; }
    }

    public BuiltInParameterGroup group
    {
      get { return this.m_group; }
      set { this.m_group = value; }
    }

    public double valueDouble
    {
      get { return this.m_valueDouble; }
      set { this.m_valueDouble = value; }
    }
  }
}
