namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
   using System;
   using System.Text;
   using System.Runtime.Serialization;

   using Cyretix.As.Oib.Common.Utilities;

   using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

   /// <summary>
   /// Defines the properties of an object representing Dip Flux Material Parameters
   /// </summary>
   [DataContract(Name = "DipFluxMaterialParameters", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
   public class DipFluxMaterialParameters : Architecture.BaseClasses.NonServerObjectBase
   {
      #region data members (public)

      /// <summary>
      /// Gets or sets the <see cref="CicatrizationTime"/>
      /// </summary>
      [DataMember]
      public int CicatrizationTime
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="CuringTime"/>
      /// </summary>
      [DataMember]
      public int CuringTime
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="DipMargin"/>
      /// </summary>
      [DataMember(Order = 26)]
      public double DipMargin
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="FluxLevelSensorEnabled"/>
      /// </summary>
      [DataMember(Order = 26)]
      public bool FluxLevelSensorEnabled
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="FluxLevelWarningLimit"/>
      /// </summary>
      [DataMember(Order = 26)]
      public double FluxLevelWarningLimit
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="FluxLevelEmptyLimit"/>
      /// </summary>
      [DataMember(Order = 26)]
      public double FluxLevelEmptyLimit
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="WarmUpCycleCountAfterRefill"/>
      /// </summary>
      [DataMember(Order = 31)]
      public int WarmUpCycleCountAfterRefill
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="RefillVolume"/>
      /// </summary>
      [DataMember(Order = 31)]
      public double RefillVolume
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
         // Built piece by piece, so that a fault part way through still returns the pairs already
         // appended.
         var sbRet = new StringBuilder();

         // The empty catch means ToString never throws; a failed step cuts the summary short
         // instead of raising an error.
         try
         {
            // The base summary comes first, so every field summary starts with the inherited
            // values.
            sbRet.AppendFormatSafe("{0}, ", base.ToString());
            sbRet.AppendFormatSafe("CicatrizationTime: {0}, ", this.CicatrizationTime);
            sbRet.AppendFormatSafe("CuringTime: {0}, ", this.CuringTime);
            // DipMargin, the flux level limits and the refill values carry Order 26 or 31, so the
            // serializer writes them after the unordered members; changing an Order changes the
            // wire layout.
            sbRet.AppendFormatSafe("DipMargin: {0}, ", this.DipMargin);
            sbRet.AppendFormatSafe("FluxLevelSensorEnabled: {0}, ", this.FluxLevelSensorEnabled);
            sbRet.AppendFormatSafe("FluxLevelWarningLimit: {0}, ", this.FluxLevelWarningLimit);
            sbRet.AppendFormatSafe("FluxLevelEmptyLimit: {0}, ", this.FluxLevelEmptyLimit);
            sbRet.AppendFormatSafe("WarmUpCycleCountAfterRefill: {0}, ", this.WarmUpCycleCountAfterRefill);
            // Each pair ends with ", ", so the text always ends in a trailing separator; parsers
            // of this text must allow for it.
            sbRet.AppendFormatSafe("RefillVolume: {0}, ", this.RefillVolume);
         }
         catch
         {
         }

         return sbRet.ToString();
      }

      #endregion
   }
}
