namespace Cyretix.As.Oib.Common.Utilities
{
  using System;
  using System.Runtime.Serialization;

  /// <summary>
  /// Base class for doing strong typed enumerations which can be serialized using WCF.
  /// </summary>
  [Serializable]
  [DataContract]
  public abstract class EnumBase
  {
    /// <summary>
    /// Base constructor
    /// </summary>
    /// <param name="val">enumeration value</param>
    /// <param name="name">enumeration string</param>
    protected EnumBase(int val, string name)
    {
      // Value and Name are not checked for uniqueness across instances; callers must keep them
      // distinct.
      this.Value = val;
      this.Name = name;
    }

    #region Public Properties

    /// <summary>
    /// Gets the value for a given enumeration
    /// </summary>
    [DataMember]
    public int Value { get; protected set; }

    /// <summary>
    /// Gets the string for a given enumeration.
    /// </summary>
    [DataMember]
    public string Name { get; protected set; }
    #endregion Public Properties

    /// <summary>
    /// Gives "Name (Value)", e.g. "Running (3)".
    /// </summary>
    public override string ToString()
    {
      return String.Format("{0} ({1})", Name, Value);

    }
  }
}
