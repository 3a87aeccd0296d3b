/*
 * Carries one custom data entry as a WCF data contract. It holds a display text, an Int32 code for
 * the display text's type, a string value and an Int32 checksum. ToString prints all four after
 * the base text.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;


using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;



namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "CustomDataExtension", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class CustomDataExtension : NonServerObjectBase
	{
    #region Fields !!! All fields of this class are given by attribute information of schema file !!!

		[DataMember]
		public String DisplayText { get; set; }

		/// <summary>
		/// DisplayTextType_Int is a plain Int32; no enum is bound to it in this class.
		/// </summary>
		[DataMember]
		public Int32 DisplayTextType_Int { get; set; }

		[DataMember]
		public String Value { get; set; }

		/// <summary>
		/// Checksum is stored and serialized as given. Nothing here computes it or compares it with
		/// Value.
		/// </summary>
		[DataMember]
		public Int32 Checksum { get; set; }

		#endregion	// member variables
	
		#region Methods
	
		public override String
		ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			try
			{
				// An exception from any step is swallowed and the partial text is returned.
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("DisplayText: {0}, ", this.DisplayText);
				sb.AppendFormatSafe("DisplayTextType_Int: {0}, ", this.DisplayTextType_Int);
				sb.AppendFormatSafe("Value: {0}, ", this.Value);
				sb.AppendFormatSafe("Checksum: {0}, ", this.Checksum);
			}
			catch
			{
			}
			return sb.ToString();
		}

        #endregion	//	Methods

	}
}
