/*
 * Describes a duct component product family. Every duct connector gets a fixed system type, zero
 * flow direction and configuration, and shape, size and holder parameters, while the part-type
 * built-in parameter depends on the part class. init copies the source record's shape size into
 * memory held by this object, and setSymbolParameters later writes its length, width and height to
 * the family symbol. Dispose frees that copy together with the duct size, and connectors with type
 * IDs outside 201 to 259 are skipped.
 */
namespace Welvidor.RevitCommonUtils
{
  using System;
  using System.Runtime.ExceptionServices;
  using System.Runtime.InteropServices;
  using Autodesk.Revit.DB;
  using Autodesk.Revit.DB.Mechanical;

  public class CDuctComponentFamily : CProductFamily
  {
    private const DuctSystemType GlobalDuctSystem = (DuctSystemType)29;
    private const BuiltInParameter FlowDirectionParam = (BuiltInParameter)(-1140219);
    private const BuiltInParameter FlowConfigurationParam = (BuiltInParameter)(-1140221);
    private const BuiltInParameter ProfileShapeParam = (BuiltInParameter)(-1133400);
    private const BuiltInParameter RadiusParam = (BuiltInParameter)(-1133401);
    private const BuiltInParameter WidthParam = (BuiltInParameter)(-1133403);
    private const BuiltInParameter HeightParam = (BuiltInParameter)(-1133404);
    private const BuiltInParameter PartTypeParam = (BuiltInParameter)(-1114206);
    private const ParameterType DuctSizeType = (ParameterType)116;
    private const BuiltInParameterGroup ConnectorSizeGroup = (BuiltInParameterGroup)(-5000113);
    private const BuiltInParameterGroup HolderGroup = (BuiltInParameterGroup)(-5000101);

    /// <summary>
    /// Native duct size owned here and deleted in finalizer when it is nonnull.
    /// </summary>
    private unsafe CQpdDuctSize* m_ductSize;

    /// <summary>
    /// Private copy of qb-&gt;shapeSize made by init. It stays null when the record has no shape
    /// size, and setSymbolParameters then writes nothing.
    /// </summary>
    private unsafe CQpdSize* m_shapeSize;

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
      if (this.m_shapeSize != null)
      {
        Module1.delete(this.m_shapeSize);
      }
    }

    public unsafe CQpdDuctSize* ductSize
    {
      get
      {
        return this.m_ductSize;
      }
    }

    public unsafe CQpdSize* shapeSize
    {
      get
      {
        return this.m_shapeSize;
      }
    }

    /// <summary>
    /// Copies the record's shape size into a CQpdSize that this family owns and Dispose releases.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool init(CQbase* qb)
    {
      bool result;
      // If base initialisation fails, no shape size is copied and the caller gets false.
      if (!base.init(qb))
      {
        result = false;
      }
      else
      {
        // The struct is copied by value, so later changes to the record's size do not reach this
        // family.
        if (qb->shapeSize != null)
        {
          this.m_shapeSize  = (CQpdSize*)Marshal.AllocHGlobal(sizeof(CQpdSize));
          *this.m_shapeSize = *qb->shapeSize;
        }
        result = true;
      }
      return result;
    }

    /// <summary>
    /// Unlike the terminal family, every kept connector gets the same system type and flow
    /// direction and configuration 0, whatever the part class. Suffixes follow list position: with
    /// two connectors the second reads MC_R2 and concLocR2, while a single connector uses no
    /// suffix.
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
        // Non-duct connectors get nothing but still advance index.
        if (connector.qmdTypeID >= 201 && connector.qmdTypeID <= 259)
        {
          connector.creationMethod = CConnectorCreationMethod.PositionDirectionParameterized;
          connector.mepDiscipline = CMepDiscipline.Duct;
          connector.dSystemType = GlobalDuctSystem;
          connector.connectorParamsAdd(FlowDirectionParam, new CRevParamValue(0));
          connector.connectorParamsAdd(FlowConfigurationParam, new CRevParamValue(0));
          // The profile shape comes from whichever of MC_R or MC_B appears in the parameter
          // string. Size parameters are bound only when isParametric is false.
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
    /// Returns true, meaning skip, for any type ID below 201 or above 259.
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
    /// Part classes 203 and 204 get part type 23. Every other class, including any unrecognised
    /// one, gets 4.
    /// </summary>
    public override void setBuiltInFamilyParams()
    {
      CBuiltInParam cBuiltInParam = null;
      cBuiltInParam = new CBuiltInParam(PartTypeParam);
      if (this.m_partClassId == 203 || this.m_partClassId == 204)
      {
        cBuiltInParam.valueInt = 23;
      }
      else
      {
        cBuiltInParam.valueInt = 4;
      }
      m_builtInFamilyParams.Add(cBuiltInParam);
    }

    /// <summary>
    /// Writes the copied size in Revit's internal feet, since dividing by 304.8 turns millimetres
    /// into feet; a 609.6 length becomes 2.0 in magi_length. Without a shape size it writes nothing
    /// and still returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool setSymbolParameters(FamilySymbol symbol)
    {
      if (this.shapeSize != null)
      {
        StaticUtils.setParameter(symbol, this.shapeSize->length / 304.8, "magi_length");
        StaticUtils.setParameter(symbol, this.shapeSize->width / 304.8, "magi_width");
        StaticUtils.setParameter(symbol, this.shapeSize->height / 304.8, "magi_height");
      }
      bool result = true;
      return result;
    }

    /// <summary>
    /// Frees this family's own native memory first, then runs base cleanup in a finally block. The
    /// attribute lets that block run when a corrupted-state exception escapes.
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
