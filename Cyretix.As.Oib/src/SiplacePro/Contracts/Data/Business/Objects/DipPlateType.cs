namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
   using System;
   using System.Collections.Generic;
   using System.Text;
   using System.Runtime.Serialization;

   using Cyretix.As.Oib.Common.Utilities;

   using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

   /// <summary>
   /// Defines the properties of an object representing a Dip Plate Type
   /// </summary>
   [DataContract(Name = "DipPlateType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
   public class DipPlateType : Architecture.BaseClasses.NamedObjectBase
   {
      #region data members (public)

      /// <summary>
      /// Gets or sets the <see cref="Comments_CR"/>
      /// </summary>
      [Obsolete("Please use the new Comments_CR_Long property instead.", false)]
      [DataMember]
      public Dictionary<int, KeyValuePair<int, string>> Comments_CR
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="ExternalLinks"/>
      /// </summary>
      [DataMember]
      public List<ExternalLink> ExternalLinks
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="Species_Int"/>
      /// </summary>
      [DataMember]
      public int Species_Int
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="MultipleFixedDepthDipPlate"/>
      /// </summary>
      [DataMember]
      public MultipleFixedDepthDipPlate MultipleFixedDepthDipPlate
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="RoundDipPlate"/>
      /// </summary>
      [DataMember]
      public RoundDipPlate RoundDipPlate
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="AutomaticallyAdjustableDipDepthPlate"/>
      /// </summary>
      [DataMember]
      public AutomaticallyAdjustableDipDepthPlate AutomaticallyAdjustableDipDepthPlate
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="Comments_CR_Long"/> -> Key = 64 bit version of <see cref="Comments_CR"/>
      /// </summary>
      [DataMember]
      public Dictionary<int, KeyValuePair<long, string>> Comments_CR_Long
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
         // Comments_CR is left out of the summary; only its 64 bit successor Comments_CR_Long is
         // written.
         var sbRet = new StringBuilder();

         // Errors here are swallowed, so a null collection cuts the text short rather than
         // throwing out of ToString.
         try
         {
            sbRet.AppendFormatSafe("{0}, ", base.ToString());
            // Log is an extension method, so it is called even when the dictionary is null; what
            // it prints then depends on Log.
            sbRet.AppendFormatSafe("Comments_CR_Long: {0}, ", this.Comments_CR_Long.Log());
            // ExternalLinks goes through Log as well, unlike the nested plate objects below, which
            // use their own ToString.
            sbRet.AppendFormatSafe("ExternalLinks: {0}, ", this.ExternalLinks.Log());
            sbRet.AppendFormatSafe("Species_Int: {0}, ", this.Species_Int);
            // The three plate members are formatted directly, so a null member gives an empty
            // value, and a set one gives its own full summary nested inline.
            sbRet.AppendFormatSafe("MultipleFixedDepthDipPlate: {0}, ", this.MultipleFixedDepthDipPlate);
            sbRet.AppendFormatSafe("RoundDipPlate: {0}, ", this.RoundDipPlate);
            sbRet.AppendFormatSafe("AutomaticallyAdjustableDipDepthPlate: {0}, ", this.AutomaticallyAdjustableDipDepthPlate);
         }
         catch
         {
         }

         return sbRet.ToString();
      }

      #endregion
   }
}
