namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
   using System;
   using System.Text;
   using System.Runtime.Serialization;

   using Cyretix.As.Oib.Common.Utilities;

   using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

   /// <summary>
   /// Defines the properties of an object representing an Electrical entity
   /// </summary>
   [DataContract(Name = "ElectricalEntity", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
   public class ElectricalEntity : Architecture.BaseClasses.NonServerObjectBase
   {
      #region data members (public)

      /// <summary>
      /// Gets or sets the <see cref="Orientation_Int"/>
      /// </summary>
      [DataMember]
      public int Orientation_Int
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="Resistor"/>
      /// </summary>
      [DataMember]
      public ElectricalEntityResistor Resistor
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="CapacitorStandard"/>
      /// </summary>
      [DataMember]
      public ElectricalEntityCapacitorStandard CapacitorStandard
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="CapacitorPolarized"/>
      /// </summary>
      [DataMember]
      public ElectricalEntityCapacitorPolarized CapacitorPolarized
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="Inductor"/>
      /// </summary>
      [DataMember]
      public ElectricalEntityInductor Inductor
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="Diode"/>
      /// </summary>
      [DataMember]
      public ElectricalEntityDiode Diode
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="Type_Int"/>
      /// </summary>
      [DataMember]
      public int Type_Int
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
         // Orientation_Int and Type_Int stay plain integers in the summary; they are not mapped to
         // names.
         var sbRet = new StringBuilder();

         // The nested entity objects may be null; formatting a null argument gives an empty value,
         // and any other fault is swallowed by the catch.
         try
         {
            sbRet.AppendFormatSafe("{0}, ", base.ToString());
            sbRet.AppendFormatSafe("Orientation_Int: {0}, ", this.Orientation_Int);
            // Every nested entity summary includes its own base text, so the output can become
            // long when several are set.
            sbRet.AppendFormatSafe("Resistor: {0}, ", this.Resistor);
            sbRet.AppendFormatSafe("CapacitorStandard: {0}, ", this.CapacitorStandard);
            sbRet.AppendFormatSafe("CapacitorPolarized: {0}, ", this.CapacitorPolarized);
            sbRet.AppendFormatSafe("Inductor: {0}, ", this.Inductor);
            sbRet.AppendFormatSafe("Diode: {0}, ", this.Diode);
            sbRet.AppendFormatSafe("Type_Int: {0}, ", this.Type_Int);
         }
         catch
         {
         }

         return sbRet.ToString();
      }

      #endregion
   }
}
