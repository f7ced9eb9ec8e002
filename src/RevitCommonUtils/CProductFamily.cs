namespace Welvidor.RevitCommonUtils
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.Runtime.InteropServices;
  using Autodesk.Revit.DB;

  /// <summary>
  /// Base of the product families. The caller runs init, setRfaParams, setConnectorParams,
  /// setBuiltInFamilyParams, addFamilyParams and setSymbolParameters in that order, and reads back
  /// what they collected.
  /// </summary>
  public class CProductFamily : IDisposable
  {
    protected string                    m_deviceType;
    protected int                       m_partClassId;
    protected int                       m_rfaCategory;
    protected string                    m_rfaParams;
    protected List<CRevFamilyConnector> m_rfaConnectors;
    protected List<CBuiltInParam>       m_builtInFamilyParams;
    protected List<CFamilyParameter>    m_familyParams;
    private bool                        m_isParametric;

    public CProductFamily()
    {
      this.m_deviceType          = "";
      this.m_rfaParams           = "";
      this.m_rfaConnectors       = new List<CRevFamilyConnector>();
      this.m_builtInFamilyParams = new List<CBuiltInParam>();
      this.m_familyParams        = new List<CFamilyParameter>();
    }

    ~CProductFamily()
    {
      this.Dispose(false);
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    public string deviceType
    {
      get
      {
        return this.m_deviceType;
      }
    }

    public bool isParametric
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return this.m_isParametric;
      }
    }

    public int rfaCategory
    {
      get
      {
        return this.m_rfaCategory;
      }
    }

    public string rfaParams
    {
      get
      {
        return this.m_rfaParams;
      }
    }

    public List<CRevFamilyConnector> rfaConnectors
    {
      get
      {
        return this.m_rfaConnectors;
      }
    }

    public List<CBuiltInParam> builtInFamilyParams
    {
      get
      {
        return this.m_builtInFamilyParams;
      }
    }

    public List<CFamilyParameter> familyParams
    {
      get
      {
        return this.m_familyParams;
      }
    }

    public virtual bool hexDataForAllSizes
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Reads the product record, with one connector for each of its connectors that skipConnector
    /// keeps. A null record gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool init(CQbase* qb)
    {
      if (qb == null)
      {
        return false;
      }
      this.m_deviceType   = new string(qb->deviceType);
      this.m_partClassId  = qb->partClassId;
      this.m_isParametric = qb->isParametric;
      this.m_rfaParams    = new string(qb->rfaParams);
      for (int i = 0; i < qb->connectorCount; i++)
      {
        int typeId = qb->connectors[i].typeId;
        if (!this.skipConnector(typeId))
        {
          CRevFamilyConnector connector = new CRevFamilyConnector();
          connector.qmdTypeID = typeId;
          this.m_rfaConnectors.Add(connector);
        }
      }
      return true;
    }

    public virtual unsafe void setRfaParams(CQbase* qb)
    {
    }

    public virtual void setConnectorParams()
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool skipConnector(int qmdConnectorTypeId)
    {
      return false;
    }

    public virtual void setBuiltInFamilyParams()
    {
    }

    public virtual unsafe void addFamilyParams(CQbase* qb)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool setSymbolParameters(FamilySymbol symbol)
    {
      return true;
    }

    /// <summary>
    /// Adds the size parameters of each record connector whose type ID lies in minTypeId to
    /// maxTypeId and that the text lacks: MC_R for a round one, MC_B and MC_H for a rectangular
    /// one, numbered as setConnectorParams numbers them (no number for a single connector, else
    /// 1, 2, ...), with the given defaults in millimetres.
    /// </summary>
    public static unsafe string addMissingRfaParams(CQbase* qb, string rfaParams, int minTypeId, int maxTypeId, double defaultR, double defaultB, double defaultH)
    {
      List<CQconnector> connectors = new List<CQconnector>();
      for (int i = 0; i < qb->connectorCount; i++)
      {
        if (qb->connectors[i].typeId >= minTypeId && qb->connectors[i].typeId <= maxTypeId)
        {
          connectors.Add(qb->connectors[i]);
        }
      }
      string text = rfaParams;
      for (int i = 0; i < connectors.Count; i++)
      {
        string suffix = connectors.Count > 1 ? Convert.ToString(i + 1) : "";
        if (connectors[i].shape == 0)
        {
          text = CProductFamily.addMissingRfaParam(text, "MC_R" + suffix, defaultR);
        }
        else
        {
          text = CProductFamily.addMissingRfaParam(text, "MC_B" + suffix, defaultB);
          text = CProductFamily.addMissingRfaParam(text, "MC_H" + suffix, defaultH);
        }
      }
      return text;
    }

    private static string addMissingRfaParam(string rfaParams, string name, double value)
    {
      if (rfaParams.Contains(name + "="))
      {
        return rfaParams;
      }
      return rfaParams + name + "=" + value.ToString(CultureInfo.InvariantCulture) + ";";
    }
  }
}
