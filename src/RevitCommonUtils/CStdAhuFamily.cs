/*
 * Describes a standard air handling unit family. Only six connector type IDs are kept, and
 * setConnectorParams gives each of them its own duct system type and flow direction, plus shape,
 * size and holder parameters. addFamilyParams adds four zero-valued fan flow and pressure
 * parameters, and setSymbolParameters sets one magiFlags bit per recognised device type. Dispose
 * frees the owned native duct size.
 */
namespace Welvidor.RevitCommonUtils
{
  using System;
  using System.Runtime.ExceptionServices;
  using System.Runtime.InteropServices;
  using Autodesk.Revit.DB;
  using Autodesk.Revit.DB.Mechanical;

  public class CStdAhuFamily : CProductFamily
  {
    private const BuiltInParameter FlowDirectionParam = (BuiltInParameter)(-1140219);
    private const BuiltInParameter FlowConfigurationParam = (BuiltInParameter)(-1140221);
    private const BuiltInParameter ProfileShapeParam = (BuiltInParameter)(-1133400);
    private const BuiltInParameter RadiusParam = (BuiltInParameter)(-1133401);
    private const BuiltInParameter WidthParam = (BuiltInParameter)(-1133403);
    private const BuiltInParameter HeightParam = (BuiltInParameter)(-1133404);
    private const ParameterType DuctSizeType = (ParameterType)116;
    private const ParameterType AirflowType = (ParameterType)115;
    private const ParameterType PressureType = (ParameterType)112;
    private const BuiltInParameterGroup ConnectorSizeGroup = (BuiltInParameterGroup)(-5000113);
    private const BuiltInParameterGroup HolderGroup = (BuiltInParameterGroup)(-5000101);
    private const BuiltInParameterGroup AirflowGroup = (BuiltInParameterGroup)(-5000127);

    /// <summary>
    /// Native duct size owned here and deleted in finalizer when it is nonnull.
    /// </summary>
    private unsafe CQpdDuctSize* m_ductSize;

    private void destructor()
    {
      finalizer();
    }

    private unsafe void finalizer()
    {
      if (this.m_ductSize != null)
      {
        Module1.delete(this.m_ductSize);
      }
    }

    public unsafe CQpdDuctSize* ductSize
    {
      get
      {
        return this.m_ductSize;
      }
    }

    /// <summary>
    /// Fills only an empty parameter string, using the duct connector range 201 to 259 and 100.0
    /// for the three numeric arguments.
    /// </summary>
    public override unsafe void setRfaParams(CQbase* qb)
    {
      if (this.m_rfaParams == "")
      {
        this.m_rfaParams = CProductFamily.addMissingRfaParams(qb, this.m_rfaParams, 201, 259, 100.0, 100.0, 100.0);
      }
    }

    /// <summary>
    /// When m_rfaConnectors holds more than one entry, suffixes follow position among all entries,
    /// counting non-duct ones too. For example, the third entry reads MC_R3 and concLocR3.
    /// </summary>
    public override void setConnectorParams()
    {
      int index;
      if (this.m_rfaConnectors.Count > 1)
      {
        index = 1;
      }
      else
      {
        index = 0;
      }
      foreach (CRevFamilyConnector connector in this.m_rfaConnectors)
      {
        string suffix;
        if (index == 0)
        {
          suffix = "";
        }
        else
        {
          suffix = Convert.ToString(index);
        }
        if (connector.qmdTypeID >= 201 && connector.qmdTypeID <= 259)
        {
          connector.creationMethod = CConnectorCreationMethod.PositionDirectionParameterized;
          connector.mepDiscipline = CMepDiscipline.Duct;
          // The switch works on the offset from 201, so cases 0, 1, 20, 30, 40 and 50 match type
          // IDs 201, 202, 221, 231, 241 and 251, the same six that skipConnector keeps. IDs 221
          // and 231 are both supply air but take flow direction 2 and 1 respectively. Any other ID
          // in 201 to 259 gets no system type or flow direction, yet still receives shape, size
          // and holder parameters.
          switch (connector.qmdTypeID - 201)
          {
            case 0:
              connector.dSystemType = DuctSystemType.ReturnAir;
              connector.connectorParamsAdd(FlowDirectionParam, new CRevParamValue(1));
              break;
            case 1:
              connector.dSystemType = DuctSystemType.SupplyAir;
              connector.connectorParamsAdd(FlowDirectionParam, new CRevParamValue(2));
              break;
            case 20:
              connector.dSystemType = DuctSystemType.SupplyAir;
              connector.connectorParamsAdd(FlowDirectionParam, new CRevParamValue(2));
              break;
            case 30:
              connector.dSystemType = DuctSystemType.SupplyAir;
              connector.connectorParamsAdd(FlowDirectionParam, new CRevParamValue(1));
              break;
            case 40:
              connector.dSystemType = DuctSystemType.ReturnAir;
              connector.connectorParamsAdd(FlowDirectionParam, new CRevParamValue(1));
              break;
            case 50:
              connector.dSystemType = DuctSystemType.ExhaustAir;
              connector.connectorParamsAdd(FlowDirectionParam, new CRevParamValue(2));
              break;
          }
          // The profile shape follows whichever of MC_R or MC_B appears in the parameter string.
          // Size parameters are bound only when isParametric is false.
          if (this.m_rfaParams.Contains("MC_R" + suffix))
          {
            connector.connectorParamsAdd(ProfileShapeParam, new CRevParamValue(0));
            if (!this.isParametric)
            {
              connector.connectorParamsAdd(RadiusParam, "MC_R" + suffix, DuctSizeType, ConnectorSizeGroup, false);
            }
          }
          if (this.m_rfaParams.Contains("MC_B" + suffix))
          {
            connector.connectorParamsAdd(ProfileShapeParam, new CRevParamValue(1));
            if (!this.isParametric)
            {
              connector.connectorParamsAdd(WidthParam, "MC_B" + suffix, DuctSizeType, ConnectorSizeGroup, false);
              connector.connectorParamsAdd(HeightParam, "MC_H" + suffix, DuctSizeType, ConnectorSizeGroup, false);
            }
          }
          // Flow configuration 0 is added for every kept connector, after the shape parameters.
          connector.connectorParamsAdd(FlowConfigurationParam, new CRevParamValue(0));
          // Holder parameters use the same suffix and are applied through the XYZconnectorHolder
          // family and symbol.
          connector.holderParamsAdd("concLocR", "concLocR" + suffix, ParameterType.Length, HolderGroup, false);
          connector.holderParamsAdd("concLocTheta", "concLocTheta" + suffix, ParameterType.Angle, HolderGroup, false);
          connector.holderParamsAdd("concLocPhi", "concLocPhi" + suffix, ParameterType.Angle, HolderGroup, false);
          connector.holderParamsAdd("concDirTheta", "concDirTheta" + suffix, ParameterType.Angle, HolderGroup, false);
          connector.holderParamsAdd("concDirPhi", "concDirPhi" + suffix, ParameterType.Angle, HolderGroup, false);
          connector.holderFamilyName = "XYZconnectorHolder";
          connector.holderSymbolName = "XYZconnectorHolder";
        }
        index++;
      }
    }

    /// <summary>
    /// Adds four family parameters, each in the airflow group with initial value 0.0 and false as
    /// the constructor's third argument. Two flows use the airflow parameter type, and two
    /// pressures use the pressure type.
    /// </summary>
    public override unsafe void addFamilyParams(CQbase* qb)
    {
      CFamilyParameter flowSupplyParam = null;
      CFamilyParameter flowExhaustParam = null;
      CFamilyParameter pressureSupplyParam = null;
      CFamilyParameter pressureExhaustParam = null;
      flowSupplyParam = new CFamilyParameter("fan_flow_supply", AirflowType, false);
      flowSupplyParam.group = AirflowGroup;
      flowSupplyParam.valueDouble = 0.0;
      this.m_familyParams.Add(flowSupplyParam);
      flowExhaustParam = new CFamilyParameter("fan_flow_exhaust", AirflowType, false);
      flowExhaustParam.group = AirflowGroup;
      flowExhaustParam.valueDouble = 0.0;
      this.m_familyParams.Add(flowExhaustParam);
      pressureSupplyParam = new CFamilyParameter("fan_pressure_supply", PressureType, false);
      pressureSupplyParam.group = AirflowGroup;
      pressureSupplyParam.valueDouble = 0.0;
      this.m_familyParams.Add(pressureSupplyParam);
      pressureExhaustParam = new CFamilyParameter("fan_pressure_exhaust", PressureType, false);
      pressureExhaustParam.group = AirflowGroup;
      pressureExhaustParam.valueDouble = 0.0;
      this.m_familyParams.Add(pressureExhaustParam);
    }

    /// <summary>
    /// Keeps only 201, 202, 221, 231, 241 and 251. Every other ID, including the rest of 201 to
    /// 259, returns true and is skipped, which matches the cases handled in setConnectorParams.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool skipConnector(int qmdConnectorTypeId)
    {
      bool result;
      switch (qmdConnectorTypeId)
      {
        case 201:
        case 202:
        case 221:
        case 231:
        case 241:
        case 251:
          result = false;
          break;
        default:
          result = true;
          break;
      }
      return result;
    }

    /// <summary>
    /// Reads the current magiFlags and ORs in one bit by exact device-type match: AHU_ANY_2 gives
    /// 8, AHU_SUP 16, AHU_EXH 32 and AHU_SUP_EXH 64. Existing bits stay, so a stored 16 with
    /// AHU_EXH becomes 48. An unrecognised type writes the value back unchanged, and the method
    /// returns true in every case.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool setSymbolParameters(FamilySymbol symbol)
    {
      int flags = 0;
      StaticUtils.getParameter(symbol, ref flags, "magiFlags");
      if (this.deviceType.CompareTo("AHU_ANY_2") == 0)
      {
        flags |= 8;
      }
      else if (this.deviceType.CompareTo("AHU_SUP") == 0)
      {
        flags |= 16;
      }
      else if (this.deviceType.CompareTo("AHU_EXH") == 0)
      {
        flags |= 32;
      }
      else if (this.deviceType.CompareTo("AHU_SUP_EXH") == 0)
      {
        flags |= 64;
      }
      StaticUtils.setParameter(symbol, flags, "magiFlags");
      return true;
    }

    /// <summary>
    /// Frees the owned duct size first, then runs base cleanup in a finally block. The attribute
    /// lets that block run even when a corrupted-state exception escapes from native deletion.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          this.destructor();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
          this.finalizer();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
  }
}
