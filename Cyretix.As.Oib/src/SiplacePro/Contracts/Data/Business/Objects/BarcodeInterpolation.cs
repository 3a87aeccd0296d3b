/*
 * Holds barcode interpolation settings as a data contract. These are an on/off flag, the pickup
 * count between barcode readings, the allowed count of reading misses and the Barcode itself, and
 * ToString writes them to one log line.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.Common.Utilities;
using System.Text;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
  [DataContract(Name = "BarcodeInterpolation", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]

  public class BarcodeInterpolation : NonServerObjectBase
  {
    #region Properties

    [DataMember]
    public bool  UseBarcodeInterpolation { get; set; }
    /// <summary>
    /// Both counts are plain ints with no range check here, so zero or negative values pass through
    /// unchanged.
    /// </summary>
    [DataMember]
    public int  PickupCountBetweenBarcodeReading { get; set; }
    [DataMember]
    public int  AllowedCountOfBarcodeReadingMisses { get; set; }
    [DataMember]
    public Barcode  Barcode { get; set; }

    #endregion

    public override string ToString()
    {
      var sb = new StringBuilder();
      try
      {
        // append base-properties
        sb.AppendFormatSafe(@"{0}, ", base.ToString());
        // append each property which should be logged
        sb.AppendFormatSafe(@"UseBarcodeInterpolation: {0}, ", UseBarcodeInterpolation);
        sb.AppendFormatSafe(@"PickupCountBetweenBarcodeReading: {0}, ", PickupCountBetweenBarcodeReading);
        sb.AppendFormatSafe(@"AllowedCountOfBarcodeReadingMisses: {0}, ", AllowedCountOfBarcodeReadingMisses);
        sb.AppendFormatSafe(@"Barcode: {0}, ", Barcode);

      }
      catch
      {
      }
      // If formatting fails partway, only the text appended before the failure is returned.
      return sb.ToString();
    }
  }
}
