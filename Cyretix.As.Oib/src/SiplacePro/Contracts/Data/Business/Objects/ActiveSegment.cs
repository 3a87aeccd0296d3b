using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.Common.Utilities;
using System.Text;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
  /// <summary>
	/// Defines active segment. This structure defines non fixed machine hardware components which can change
	/// positions during the processing.
	/// </summary>
	[DataContract(Name = "ActiveSegment", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")] 

  public class ActiveSegment : NonServerObjectBase
  {
    #region Properties

    /// <summary>
    /// The coordinate positions of the active segment. Never use a concrete one but use the Active-Segment-Property.
    /// </summary>
    [DataMember]
    public Point3d Point3 { get; set; }

    #endregion

    /// <summary>
    /// Logs the base values and Point3; a formatting failure yields a partial string instead of an
    /// exception.
    /// </summary>
    public override string ToString()
    {
      var sb = new StringBuilder();
      try
      {
        // append base-properties
        sb.AppendFormatSafe(@"{0}, ", base.ToString());
        // append each property which should be logged
        sb.AppendFormatSafe(@"Point3: {0}, ", Point3);

      }
      catch
      {
      }
      return sb.ToString();
    }
  }
}
