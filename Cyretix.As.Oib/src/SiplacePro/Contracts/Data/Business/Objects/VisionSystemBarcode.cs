/*
 * Describes a barcode read by a vision system: width, length, X and Y size tolerances, module
 * size, type name, a list of filters, an output format, a reserved string and a condition object.
 * All members are unvalidated automatic properties exchanged as a data contract. ToString logs
 * every one of them in declaration order.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	using System.Collections.Generic;
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.Text;
	using Cyretix.As.Oib.Common.Utilities;
	using System.ServiceModel;

[DataContract(Name = @"VisionSystemBarcode" , Namespace=@"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class  VisionSystemBarcode : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
	{
		[DataMember]
		public double Width {get;
		set;
		}

		[DataMember]
		public double Length {get;
		set;
		}

		/// <summary>
		/// The tolerances are plain doubles; the class does not relate them to Width or Length and
		/// does not reject negative values.
		/// </summary>
		[DataMember]
		public double SizeTolX {get;
		set;
		}

		[DataMember]
		public double SizeTolY {get;
		set;
		}

		[DataMember]
		public double ModuleSize {get;
		set;
		}

		[DataMember]
		public string Type {get;
		set;
		}

		[DataMember]
		public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter> BarcodeFilters {get;
		set;
		}

		[DataMember]
		public string OutputFormat {get;
		set;
		}

		[DataMember]
		public string Reserved {get;
		set;
		}

		[DataMember]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeCondition Conditions {get;
		set;
		}

		/// <summary>
		/// Scalars are formatted directly, BarcodeFilters goes through the Log extension and
		/// Conditions relies on its own ToString. An exception at any member stops the log at that
		/// point.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder log = new System.Text.StringBuilder();
			try
			{
				log.AppendFormatSafe(@"{0}, ", base.ToString());
				log.AppendFormatSafe(@"Width: {0}, ", Width);
				log.AppendFormatSafe(@"Length: {0}, ", Length);
				log.AppendFormatSafe(@"SizeTolX: {0}, ", SizeTolX);
				log.AppendFormatSafe(@"SizeTolY: {0}, ", SizeTolY);
				log.AppendFormatSafe(@"ModuleSize: {0}, ", ModuleSize);
				log.AppendFormatSafe(@"Type: {0}, ", Type);
				log.AppendFormatSafe(@"BarcodeFilters: {0}, ", BarcodeFilters.Log());
				log.AppendFormatSafe(@"OutputFormat: {0}, ", OutputFormat);
				log.AppendFormatSafe(@"Reserved: {0}, ", Reserved);
				log.AppendFormatSafe(@"Conditions: {0}, ", Conditions);
			}
			catch{}
			return log.ToString();
		}
	}
}
