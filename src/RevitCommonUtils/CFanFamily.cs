/*
 * Describes a fan product family whose Revit category depends on its device type. init picks one
 * category for duct fans and another for the rest, and setConnectorParams reads that category to
 * choose the system type and flow parameters, so init must run before it. setSymbolParameters sets
 * one bit in the symbol's magiFlags parameter for roof and duct fans, and Dispose frees the owned
 * native duct size.
 */
namespace Welvidor.RevitCommonUtils
{
  using System;
  using System.Runtime.ExceptionServices;
  using System.Runtime.InteropServices;
  using Autodesk.Revit.DB;
  using Autodesk.Revit.DB.Mechanical;

  public class CFanFamily : CProductFamily
  {
    private const DuctSystemType GlobalDuctSystem = (DuctSystemType)29;
    private const BuiltInParameter FlowDirectionParam = (BuiltInParameter)(-1140219);
    private const BuiltInParameter FlowConfigurationParam = (BuiltInParameter)(-1140221);
    private const BuiltInParameter DuctFlowParam = (BuiltInParameter)(-1013405);
    private const BuiltInParameter ProfileShapeParam = (BuiltInParameter)(-1133400);
    private const BuiltInParameter RadiusParam = (BuiltInParameter)(-1133401);
    private const BuiltInParameter WidthParam = (BuiltInParameter)(-1133403);
    private const BuiltInParameter HeightParam = (BuiltInParameter)(-1133404);
    private const ParameterType DuctSizeType = (ParameterType)116;
    private const BuiltInParameterGroup ConnectorSizeGroup = (BuiltInParameterGroup)(-5000113);
    private const BuiltInParameterGroup HolderGroup = (BuiltInParameterGroup)(-5000101);

    /// <summary>
    /// Native duct size owned here and deleted in finalizer when it is nonnull.
    /// </summary>
    private unsafe CQpdDuctSize* m_ductSize;

    /// <summary>
    /// The category is chosen only after base initialisation succeeds; on failure it is left
    /// untouched. Any device type containing DUCTFAN, such as INLINE_DUCTFAN, gets category 103,
    /// and all others get 220.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool init(CQbase* qb)
    {
      bool result;
      if (!base.init(qb))
      {
        result = false;
      }
      else
      {
        if (this.m_deviceType.Contains("DUCTFAN"))
        {
          this.m_rfaCategory = 103;
        }
        else
        {
          this.m_rfaCategory = 220;
        }
        result = true;
      }
      return result;
    }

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
    /// Suffixes follow list position when there are several connectors, for example MC_B2 and MC_H2
    /// for the second. A single connector uses bare names.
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
          // Category 103 gets the fixed system type and flow direction 0 with no flow binding. Any
          // other category gets return air, flow direction 1 and duct flow bound to
          // magi_ducting_qv.
          if (this.m_rfaCategory == 103)
          {
            connector.dSystemType = GlobalDuctSystem;
            connector.connectorParamsAdd(FlowDirectionParam, new CRevParamValue(0));
          }
          else
          {
            connector.dSystemType = DuctSystemType.ReturnAir;
            connector.connectorParamsAdd(FlowDirectionParam, new CRevParamValue(1));
            connector.connectorParamsAdd(DuctFlowParam, "magi_ducting_qv");
          }
          // Flow configuration is 0 in both branches.
          connector.connectorParamsAdd(FlowConfigurationParam, new CRevParamValue(0));
          // Size parameters are bound only when isParametric is false; otherwise only the profile
          // shape is set.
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
          // Holder parameters use the same suffix, for example concDirPhi2, and are applied
          // through the XYZconnectorHolder family and symbol.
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
    /// Starts from the symbol's current magiFlags value and ORs in one bit, so existing bits are
    /// kept: a stored 1 becomes 5 for ROOFFAN and 3 for DUCTFAN. Matching here is exact, unlike the
    /// Contains test in init, so a type such as DUCTFAN_L changes the category but adds no bit.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool setSymbolParameters(FamilySymbol symbol)
    {
      int flags = 0;
      StaticUtils.getParameter(symbol, ref flags, "magiFlags");
      if (this.deviceType.CompareTo("ROOFFAN") == 0)
      {
        flags |= 4;
      }
      else if (this.deviceType.CompareTo("DUCTFAN") == 0)
      {
        flags |= 2;
      }
      StaticUtils.setParameter(symbol, flags, "magiFlags");
      return true;
    }

    /// <summary>
    /// Frees the owned duct size first, then runs base cleanup in a finally block. The attribute
    /// lets that block run when a corrupted-state exception escapes.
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
