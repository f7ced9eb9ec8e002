namespace Welvidor.RevitCommonUtils
{
  using System.Collections.Generic;
  using Autodesk.Revit.DB;
  using Autodesk.Revit.DB.Mechanical;

  public enum CConnectorCreationMethod
  {
    PositionDirectionParameterized
  }

  public enum CMepDiscipline
  {
    Duct
  }

  /// <summary>
  /// One connector of a product family: how it is created, its system type, the values and family
  /// parameter bindings of its built-in parameters, in the order they were added, and the
  /// parameters of the holder family that places it.
  /// </summary>
  public class CRevFamilyConnector
  {
    private int                                                   m_qmdTypeID;
    private CConnectorCreationMethod                              m_creationMethod;
    private CMepDiscipline                                        m_mepDiscipline;
    private DuctSystemType                                        m_dSystemType;
    private string                                                m_holderFamilyName;
    private string                                                m_holderSymbolName;
    private List<KeyValuePair<BuiltInParameter, CRevParamValue>>   m_connectorParamValues;
    private List<KeyValuePair<BuiltInParameter, CFamilyParameter>> m_connectorParamBindings;
    private List<KeyValuePair<string, CFamilyParameter>>           m_holderParams;

    public CRevFamilyConnector()
    {
      this.m_connectorParamValues   = new List<KeyValuePair<BuiltInParameter, CRevParamValue>>();
      this.m_connectorParamBindings = new List<KeyValuePair<BuiltInParameter, CFamilyParameter>>();
      this.m_holderParams           = new List<KeyValuePair<string, CFamilyParameter>>();
    }

    public int qmdTypeID
    {
      get { return this.m_qmdTypeID; }
      set { this.m_qmdTypeID = value; }
    }

    public CConnectorCreationMethod creationMethod
    {
      get { return this.m_creationMethod; }
      set { this.m_creationMethod = value; }
    }

    public CMepDiscipline mepDiscipline
    {
      get { return this.m_mepDiscipline; }
      set { this.m_mepDiscipline = value; }
    }

    public DuctSystemType dSystemType
    {
      get { return this.m_dSystemType; }
      set { this.m_dSystemType = value; }
    }

    public string holderFamilyName
    {
      get { return this.m_holderFamilyName; }
      set { this.m_holderFamilyName = value; }
    }

    public string holderSymbolName
    {
      get { return this.m_holderSymbolName; }
      set { this.m_holderSymbolName = value; }
    }

    public List<KeyValuePair<BuiltInParameter, CRevParamValue>> connectorParamValues
    {
      get { return this.m_connectorParamValues; }
    }

    public List<KeyValuePair<BuiltInParameter, CFamilyParameter>> connectorParamBindings
    {
      get { return this.m_connectorParamBindings; }
    }

    public List<KeyValuePair<string, CFamilyParameter>> holderParams
    {
      get { return this.m_holderParams; }
    }

    /// <summary>
    /// Sets the connector's built-in parameter to a fixed value.
    /// </summary>
    public void connectorParamsAdd(BuiltInParameter param, CRevParamValue value)
    {
      this.m_connectorParamValues.Add(new KeyValuePair<BuiltInParameter, CRevParamValue>(param, value));
    }

    /// <summary>
    /// Binds the connector's built-in parameter to a family parameter that the family gets.
    /// </summary>
    public void connectorParamsAdd(BuiltInParameter param, string familyParamName, ParameterType type, BuiltInParameterGroup group, bool isInstance)
    {
      CFamilyParameter familyParameter = new CFamilyParameter(familyParamName, type, isInstance);
      familyParameter.group = group;
      this.m_connectorParamBindings.Add(new KeyValuePair<BuiltInParameter, CFamilyParameter>(param, familyParameter));
    }

    /// <summary>
    /// Binds the connector's built-in parameter to a family parameter that the family already has.
    /// </summary>
    public void connectorParamsAdd(BuiltInParameter param, string familyParamName)
    {
      this.connectorParamsAdd(param, familyParamName, ParameterType.Invalid, BuiltInParameterGroup.INVALID, false);
    }

    /// <summary>
    /// Binds the holder family's parameter holderParamName to a family parameter that the family gets.
    /// </summary>
    public void holderParamsAdd(string holderParamName, string familyParamName, ParameterType type, BuiltInParameterGroup group, bool isInstance)
    {
      CFamilyParameter familyParameter = new CFamilyParameter(familyParamName, type, isInstance);
      familyParameter.group = group;
      this.m_holderParams.Add(new KeyValuePair<string, CFamilyParameter>(holderParamName, familyParameter));
    }
  }
}
