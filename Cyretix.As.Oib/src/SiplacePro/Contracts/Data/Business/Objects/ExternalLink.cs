namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
   using System;
   using System.Text;
   using System.Runtime.Serialization;

   using Cyretix.As.Oib.Common.Utilities;

   using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

   /// <summary>
   /// Defines the properties of an object representing an External link
   /// </summary>
   [DataContract(Name = "ExternalLink", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
   public class ExternalLink : Architecture.BaseClasses.NonServerObjectBase
   {
      #region data members (public)

      /// <summary>
      /// Gets or sets the <see cref="Description"/>
      /// </summary>
      [DataMember]
      public string Description
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="ExternalReference"/>
      /// </summary>
      [DataMember]
      public string ExternalReference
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
         // Description and ExternalReference are written as given; a null string gives an empty
         // value after its label.
         var sbRet = new StringBuilder();

         // Formatting faults are swallowed rather than thrown.
         try
         {
            sbRet.AppendFormatSafe("{0}, ", base.ToString());
            sbRet.AppendFormatSafe("Description: {0}, ", this.Description);
            sbRet.AppendFormatSafe("ExternalReference: {0}, ", this.ExternalReference);
         }
         catch
         {
         }

         return sbRet.ToString();
      }

      #endregion
   }
}
