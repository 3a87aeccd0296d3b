/*
 * Carries the recipe state of one conveyor lane as a WCF data contract: the lane, stopper,
 * processing area and barcode reader positions, the processing mode, the board barcode, the board
 * and recipe paths, an individual board id and the board side. Each property is a serialized data
 * member. The only behaviour is a ToString for logging that writes every value with its name.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
   /// <summary>
   /// The namespace is part of the wire format, so both sides of the service must use the same
   /// value for these members to deserialize.
   /// </summary>
   [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
   public class ActiveRecipe
   {
      [DataMember]
      public int ConveyorLanePosition { get; set; }
      [DataMember]
      public int ConveyorStopperPosition { get; set; }
      [DataMember]
      public int ProcessingAreaPosition { get; set; }
      [DataMember]
      public int ProcessingMode { get; set; }
      [DataMember]
      public string PcbBarcode { get; set; }
      [DataMember]
      public int BarcodeReaderPosition { get; set; }
      [DataMember]
      public string PcbPath { get; set; }
      [DataMember]
      public string RecipePath { get; set; }
      [DataMember]
      public int PcbIndividualId { get; set; }
      [DataMember]
      public int PcbSide { get; set; }

      /// <summary>
      /// Writes each property as a name and quoted value; RecipePath is written before PcbPath, so
      /// the text order differs from the declaration order.
      /// </summary>
      public override string ToString()
      {
         StringBuilder sb = new StringBuilder();
         // An exception while formatting is caught and swallowed, and the text built before it is
         // returned, so logging a recipe does not throw to the caller.
         try
         {
            sb.AppendFormatSafe("ConveyorLanePosition: '{0}', ", ConveyorLanePosition);
            sb.AppendFormatSafe(", ConveyorStopperPosition: '{0}', ", ConveyorStopperPosition);
            sb.AppendFormatSafe(", ProcessingAreaPosition: '{0}', ", ProcessingAreaPosition);
            sb.AppendFormatSafe(", ProcessingMode: '{0}', ", ProcessingMode);
            sb.AppendFormatSafe(", PcbBarcode: '{0}', ", PcbBarcode);
            sb.AppendFormatSafe(", BarcodeReaderPosition: '{0}', ", BarcodeReaderPosition);
            sb.AppendFormatSafe(", RecipePath: '{0}', ", RecipePath);
            sb.AppendFormatSafe(", PcbPath: '{0}', ", PcbPath);
            sb.AppendFormatSafe(", PcbIndividualId: '{0}', ", PcbIndividualId);
            sb.AppendFormatSafe(", PcbSide: '{0}', ", PcbSide);
         }
         catch{}
         return sb.ToString();
      }
   }
}
