namespace Welvidor.RevitCommonUtils
{
  /// <summary>
  /// A fixed integer value for a built-in parameter.
  /// </summary>
  public class CRevParamValue
  {
    private int m_valueInt;

    public CRevParamValue(int value)
    {
      this.m_valueInt = value;
    }

    public int valueInt
    {
      get
      {
        return this.m_valueInt;
      }
    }
  }
}
