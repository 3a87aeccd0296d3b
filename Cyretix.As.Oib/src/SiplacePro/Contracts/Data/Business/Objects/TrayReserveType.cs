/*
 * Describes a tray reserve type as a data contract: receptacle matrix, fiducials, first-receptacle
 * position and indices, margins, feeder assignments, comments and external links. Every property
 * is an unvalidated automatic property, so any value passes through unchanged, including null
 * collections. The serializer writes members without an Order first, then the ordered ones by
 * ascending Order. ToString builds a one-line log of a subset of the members.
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

/// <summary>
/// The contract Name and Namespace decide the XML element names, not the class name, so changing
/// either breaks exchange with peers that still use the old contract.
/// </summary>
[DataContract(Name = @"TrayReserveType" , Namespace=@"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class  TrayReserveType : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReserveType
	{
		[DataMember]
		public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial> Fiducials {get;
		set;
		}

		[DataMember]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleMatrix ReceptacleMatrix {get;
		set;
		}

		[DataMember]
		[Obsolete]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.UsersFirstReceptacle UsersFirstReceptacle {get;
		set;
		}

		[DataMember]
		public double FirstReceptacleLocationX {get;
		set;
		}

		[DataMember]
		public double FirstReceptacleLocationY {get;
		set;
		}

		[DataMember]
		public int NIndexFirstReceptacle {get;
		set;
		}

		[DataMember]
		public int MIndexFirstReceptacle {get;
		set;
		}

		/// <summary>
		/// The four margins are plain doubles with no range check, so negative or NaN values are
		/// kept as given.
		/// </summary>
		[DataMember]
		public double LeftMargin {get;
		set;
		}

		[DataMember]
		public double RightMargin {get;
		set;
		}

		[DataMember]
		public double TopMargin {get;
		set;
		}

		[DataMember]
		public double BottomMargin {get;
		set;
		}

		[DataMember]
		[Obsolete]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.MarginX AsymmetricDefaultMarginX {get;
		set;
		}

		[DataMember]
		[Obsolete]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.MarginY AsymmetricDefaultMarginY {get;
		set;
		}

		[DataMember]
		public bool AsymmetricMargins {get;
		set;
		}

		[DataMember]
		public System.Collections.Generic.Dictionary<int, System.String> Comments {get;
		set;
		}

		[DataMember]
		[Obsolete]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs BaseTypeID {get;
		set;
		}

		[DataMember]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IFeederType DefaultFeederType {get;
		set;
		}

		/// <summary>
		/// The key is an IFeederType reference, so lookups use the Equals and GetHashCode of
		/// whatever concrete type is stored. Adding a key that is already present with Add throws
		/// ArgumentException.
		/// </summary>
		[DataMember(Order = 3)]
		public System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IFeederType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederAssignment> AssignedTrayFeederTypes {get;
		set;
		}

		/// <summary>
		/// The int-keyed form is not converted to or from Comments_CR_Long, and only the long form
		/// appears in ToString.
		/// </summary>
		[DataMember(Order = 8)]
		[Obsolete("Please use the new Comments_CR_Long property instead.")]
		public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<int, System.String>> Comments_CR {get;
		set;
		}

		[DataMember(Order = 9)]
		public System.Boolean IncompleteTrayDescription {get;
		set;
		}

		[DataMember(Order = 14)]
		public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink> ExternalLinks {get;
		set;
		}

		/// <summary>
		/// These four members share Order 16, so they are written alphabetically:
		/// AsymmetricDefaultMarginX_Int, AsymmetricDefaultMarginY_Int, BaseTypeID_Int,
		/// UsersFirstReceptacle_Int. None is linked to its obsolete typed counterpart, and ToString
		/// logs these Int forms.
		/// </summary>
		[DataMember(Order = 16)]
		public int UsersFirstReceptacle_Int {get;
		set;
		}

		[DataMember(Order = 16)]
		public int AsymmetricDefaultMarginX_Int {get;
		set;
		}

		[DataMember(Order = 16)]
		public int AsymmetricDefaultMarginY_Int {get;
		set;
		}

		[DataMember(Order = 16)]
		public int BaseTypeID_Int {get;
		set;
		}

		[DataMember(Order = 22)]
		public double OverallHeight {get;
		set;
		}

		[DataMember(Order = 26)]
		public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<long, System.String>> Comments_CR_Long {get;
		set;
		}

		/// <summary>
		/// Members are appended one by one. If any step throws, the empty catch ends the sequence
		/// and the text built so far is returned, so the result is a truncated string rather than
		/// an exception. The margins, OverallHeight, Comments, Comments_CR and the typed obsolete
		/// members are not included.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder log = new System.Text.StringBuilder();
			try
			{
				// This class declares no base class, so base.ToString() is object.ToString(),
				// which gives the full type name.
				log.AppendFormatSafe(@"{0}, ", base.ToString());
				log.AppendFormatSafe(@"Fiducials: {0}, ", Fiducials.Log());
				log.AppendFormatSafe(@"ReceptacleMatrix: {0}, ", ReceptacleMatrix);
				log.AppendFormatSafe(@"UsersFirstReceptacle_Int: {0}, ", UsersFirstReceptacle_Int);
				log.AppendFormatSafe(@"FirstReceptacleLocationX: {0}, ", FirstReceptacleLocationX);
				log.AppendFormatSafe(@"FirstReceptacleLocationY: {0}, ", FirstReceptacleLocationY);
				log.AppendFormatSafe(@"AsymmetricDefaultMarginX_Int: {0}, ", AsymmetricDefaultMarginX_Int);
				log.AppendFormatSafe(@"AsymmetricDefaultMarginY_Int: {0}, ", AsymmetricDefaultMarginY_Int);
				log.AppendFormatSafe(@"AsymmetricMargins: {0}, ", AsymmetricMargins);
				log.AppendFormatSafe(@"Comments_CR_Long: {0}, ", Comments_CR_Long.Log());
				log.AppendFormatSafe(@"BaseTypeID_Int: {0}, ", BaseTypeID_Int);
				log.AppendFormatSafe(@"DefaultFeederType: {0}, ", DefaultFeederType);
				log.AppendFormatSafe(@"AssignedTrayFeederTypes: {0}, ", AssignedTrayFeederTypes.Log());
				log.AppendFormatSafe(@"IncompleteTrayDescription: {0}, ", IncompleteTrayDescription);
				log.AppendFormatSafe(@"ExternalLinks: {0}, ", ExternalLinks.Log());
				log.AppendFormatSafe(@"NIndexFirstReceptacle: {0}, ", NIndexFirstReceptacle);
				log.AppendFormatSafe(@"MIndexFirstReceptacle: {0}, ", MIndexFirstReceptacle);
			}
			catch{}
			return log.ToString();
		}
	}
}
