namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
   using System;
   using System.Text;
   using System.Runtime.Serialization;

   using Cyretix.As.Oib.Common.Utilities;

   using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

   /// <summary>
   /// Defines the properties of an object representing a Feeder setup rule
   /// </summary>
   [DataContract(Name = "FeederSetupRule", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
   public class FeederSetupRule : Architecture.BaseClasses.NonServerObjectBase
   {
      #region data members (public)

      /// <summary>
      /// Gets or sets the <see cref="RuleType"/>
      /// </summary>
      [Obsolete]
      [DataMember]
      public FeederSetupRuleType RuleType
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="StationSoftwareVersion"/>
      /// </summary>
      [DataMember]
      public string StationSoftwareVersion
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="StartTrack"/>
      /// </summary>
      [DataMember]
      public int StartTrack
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="EndTrack"/>
      /// </summary>
      [DataMember]
      public int EndTrack
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="MountOffsetX"/>
      /// </summary>
      [DataMember(Order = 1)]
      public double MountOffsetX
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="MountOffsetY"/>
      /// </summary>
      [DataMember(Order = 1)]
      public double MountOffsetY
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="RuleType_Int"/>
      /// </summary>
      [DataMember(Order = 16)]
      public int RuleType_Int
      {
         get;
         set;
      }
      #endregion

      #region methods (public)

      /// <summary>
      /// Returns a String that represents the current Object
      /// </summary>
      ///
      /// <returns>A String that represents the current Object</returns>
      public override string ToString()
      {
         // The obsolete RuleType is left out; only RuleType_Int is printed, as a plain number.
         var sbRet = new StringBuilder();

         // The catch is empty, so the summary is cut short on a fault instead of throwing.
         try
         {
            sbRet.AppendFormatSafe("{0}, ", base.ToString());
            sbRet.AppendFormatSafe("RuleType_Int: {0}, ", this.RuleType_Int);
            sbRet.AppendFormatSafe("StationSoftwareVersion: {0}, ", this.StationSoftwareVersion);
            // StartTrack and EndTrack are printed as given; nothing here checks that the start is
            // not after the end.
            sbRet.AppendFormatSafe("StartTrack: {0}, ", this.StartTrack);
            sbRet.AppendFormatSafe("EndTrack: {0}, ", this.EndTrack);
            // MountOffsetX and MountOffsetY have Order 1 and RuleType_Int has Order 16, so the
            // serializer writes them after the unordered members; keep these orders to preserve
            // the wire layout.
            sbRet.AppendFormatSafe("MountOffsetX: {0}, ", this.MountOffsetX);
            sbRet.AppendFormatSafe("MountOffsetY: {0}, ", this.MountOffsetY);
         }
         catch
         {
         }

         return sbRet.ToString();
      }

      #endregion
   }
}
