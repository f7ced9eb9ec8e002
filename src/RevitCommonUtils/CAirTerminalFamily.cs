/*
 * Describes an air terminal product family for Revit. It fills in missing family parameters,
 * configures each duct connector with flow, shape, size and holder parameters, and marks the
 * family with one built-in parameter. Only connectors whose type ID lies in 201 to 259 are kept
 * and configured, and the part class ID picks the duct system type and flow direction. The family
 * owns two native objects, a duct size and an air-arrow symbol model, and Dispose frees both
 * before handing over to the base class.
 */
namespace Welvidor.RevitCommonUtils
{
  using System;
  using System.Runtime.ExceptionServices;
  using System.Runtime.InteropServices;
  using Autodesk.Revit.DB;
  using Autodesk.Revit.DB.Mechanical;

  public class CAirTerminalFamily : CProductFamily
  {
    private const BuiltInParameter FlowDirectionParam = (BuiltInParameter)(-1140219);
    private const BuiltInParameter FlowConfigurationParam = (BuiltInParameter)(-1140221);
    private const BuiltInParameter DuctFlowParam = (BuiltInParameter)(-1013405);
    private const BuiltInParameter ProfileShapeParam = (BuiltInParameter)(-1133400);
    private const BuiltInParameter RadiusParam = (BuiltInParameter)(-1133401);
    private const BuiltInParameter WidthParam = (BuiltInParameter)(-1133403);
    private const BuiltInParameter HeightParam = (BuiltInParameter)(-1133404);
    private const BuiltInParameter TerminalFamilyParam = (BuiltInParameter)(-1114399);
    private const ParameterType DuctSizeType = (ParameterType)116;
    private const ParameterType AirflowType = (ParameterType)115;
    private const BuiltInParameterGroup ConnectorSizeGroup = (BuiltInParameterGroup)(-5000113);
    private const BuiltInParameterGroup HolderGroup = (BuiltInParameterGroup)(-5000101);
    private const BuiltInParameterGroup AirflowGroup = (BuiltInParameterGroup)(-5000127);

    /// <summary>
    /// Native duct size owned by this family. The finalizer deletes it when it is nonnull, and the
    /// ductSize getter hands out the raw pointer without giving up ownership.
    /// </summary>
    private unsafe CQpdDuctSize* m_ductSize;

    /// <summary>
    /// Native symbol model owned by this family and released through Module1.deleteSymbolModel. A
    /// pointer taken from airArrowSymbol must not be used after Dispose.
    /// </summary>
    private unsafe CMcSymbolModel* m_airArrowSymbol;

    /// <summary>
    /// Deterministic-dispose path. It shares all cleanup with finalizer, so both Dispose branches
    /// free the same native objects.
    /// </summary>
    private void destructor()
    {
      finalizer();
    }

    private unsafe void finalizer()
    {
      // Each pointer is checked first, so a family that never got a duct size or arrow symbol
      // disposes without touching native memory.
      if (this.m_ductSize != null)
      {
        Module1.delete(this.m_ductSize);
      }
      if (this.m_airArrowSymbol != null)
      {
        CMcSymbolModel* airArrowSymbol = this.m_airArrowSymbol;
        void* deleted;
        if (airArrowSymbol != null)
        {
          deleted = Module1.deleteSymbolModel(airArrowSymbol, 1U);
        }
        else
        {
          deleted = null;
        }
      }
    }

    public unsafe CQpdDuctSize* ductSize
    {
      get
      {
        return this.m_ductSize;
      }
    }

    public override bool hexDataForAllSizes
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return false;
      }
    }

    public unsafe CMcSymbolModel* airArrowSymbol
    {
      get
      {
        return this.m_airArrowSymbol;
      }
    }

    /// <summary>
    /// Only an empty parameter string is filled in. addMissingRfaParams receives the connector type
    /// range 201 to 259 and 100.0 for its three numeric arguments, and a nonempty string is left as
    /// it is.
    /// </summary>
    public override unsafe void setRfaParams(CQbase* qb)
    {
      if (this.m_rfaParams == "")
      {
        this.m_rfaParams = CProductFamily.addMissingRfaParams(qb, this.m_rfaParams, 201, 259, 100.0, 100.0, 100.0);
      }
    }

    /// <summary>
    /// Parameter names carry a numeric suffix that follows the connector's position in
    /// m_rfaConnectors when it holds more than one entry. For example, three connectors read MC_R1,
    /// MC_R2 and MC_R3, while a single connector reads plain MC_R.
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
      // This count runs first because the flow parameter name depends on how many duct connectors
      // exist in total, not on the current one.
      int ductConnectorCount = 0;
      foreach (CRevFamilyConnector connector in m_rfaConnectors)
      {
        if (connector.qmdTypeID >= 201 && connector.qmdTypeID <= 259)
        {
          ductConnectorCount++;
        }
      }
      foreach (CRevFamilyConnector connector in m_rfaConnectors)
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
        // Connectors outside 201 to 259 get no parameters but still advance index, so numbering
        // stays tied to list position.
        if (connector.qmdTypeID >= 201 && connector.qmdTypeID <= 259)
        {
          connector.creationMethod = CConnectorCreationMethod.PositionDirectionParameterized;
          connector.mepDiscipline  = CMepDiscipline.Duct;
          connector.connectorParamsAdd(FlowConfigurationParam, new CRevParamValue(1));
          // Part classes 201 and 208 set flow direction 1, and 202 and 207 set 2. Any other class
          // leaves system type and flow direction unset, while the flow configuration of 1 above
          // applies to all.
          if (201 == this.m_partClassId)
          {
            connector.dSystemType = DuctSystemType.SupplyAir;
            connector.connectorParamsAdd(FlowDirectionParam, new CRevParamValue(1));
          }
          else if (207 == this.m_partClassId)
          {
            connector.dSystemType = DuctSystemType.SupplyAir;
            connector.connectorParamsAdd(FlowDirectionParam, new CRevParamValue(2));
          }
          else if (202 == this.m_partClassId)
          {
            connector.dSystemType = DuctSystemType.ReturnAir;
            connector.connectorParamsAdd(FlowDirectionParam, new CRevParamValue(2));
          }
          else if (208 == this.m_partClassId)
          {
            connector.dSystemType = DuctSystemType.ExhaustAir;
            connector.connectorParamsAdd(FlowDirectionParam, new CRevParamValue(1));
          }
          // A round profile is detected by MC_R plus the suffix appearing in the family's
          // parameter string. The radius is bound to that parameter only when isParametric is
          // false.
          if (this.m_rfaParams.Contains("MC_R" + suffix))
          {
            connector.connectorParamsAdd(ProfileShapeParam, new CRevParamValue(0));
            if (!this.isParametric)
            {
              connector.connectorParamsAdd(RadiusParam, "MC_R" + suffix, DuctSizeType, ConnectorSizeGroup, false);
            }
          }
          // For a rectangular profile, MC_B drives width and MC_H drives height, again bound only
          // when isParametric is false.
          if (this.m_rfaParams.Contains("MC_B" + suffix))
          {
            connector.connectorParamsAdd(ProfileShapeParam, new CRevParamValue(1));
            if (!this.isParametric)
            {
              connector.connectorParamsAdd(WidthParam, "MC_B" + suffix, DuctSizeType, ConnectorSizeGroup, false);
              connector.connectorParamsAdd(HeightParam, "MC_H" + suffix, DuctSizeType, ConnectorSizeGroup, false);
            }
          }
          // A single duct connector binds the whole Flow value. With two or more duct connectors,
          // each binds to Flow_Per_Connector instead.
          if (1 == ductConnectorCount)
          {
            connector.connectorParamsAdd(DuctFlowParam, "Flow", AirflowType, AirflowGroup, true);
          }
          if (ductConnectorCount > 1)
          {
            connector.connectorParamsAdd(DuctFlowParam, "Flow_Per_Connector", AirflowType, AirflowGroup, true);
          }
          // The five holder parameters are bound to suffixed family parameters, for example
          // concLocR2 for the second connector. They are applied through the XYZconnectorHolder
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
    /// Returns true, meaning the connector is dropped, for every type ID outside 201 to 259. For
    /// example, 200 and 260 are skipped, while 201 and 259 are kept.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool skipConnector(int qmdConnectorTypeId)
    {
      bool result;
      if (qmdConnectorTypeId < 201 || qmdConnectorTypeId > 259)
      {
        result = true;
      }
      else
      {
        result = false;
      }
      return result;
    }

    /// <summary>
    /// Adds a single built-in family parameter with integer value 1, the same for every part class.
    /// </summary>
    public override void setBuiltInFamilyParams()
    {
      CBuiltInParam cBuiltInParam = null;
      cBuiltInParam          = new CBuiltInParam(TerminalFamilyParam);
      cBuiltInParam.valueInt = 1;
      this.m_builtInFamilyParams.Add(cBuiltInParam);
    }

    /// <summary>
    /// When disposing, this runs destructor; on the finalization path it runs finalizer. In both
    /// cases the finally block makes base cleanup run even if freeing native memory throws. The
    /// attribute lets that finally block run on .NET Framework when a corrupted-state exception
    /// such as an access violation escapes.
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
