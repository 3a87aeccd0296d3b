/*
 * Defines the result messages returned by a group of common queries. Each Result class pairs the
 * identity the query was asked about with a Rows list of ResultRow objects, and each row holds
 * identities and, for the board queries, int counts. The DataContract names and the shared
 * namespace fix the element names that go over the wire, and members without an explicit Name
 * travel under their property names. Every Result constructor starts Rows as an empty list, and
 * every ToString writes its fields as name: 'value', pairs, hands Rows to Log for its text, and
 * returns partial text if formatting throws.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries 
{
// Service "QueryComponentShapesForFeeder", result

	[DataContract(Name="QueryComponentShapesForFeederResult", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
	public class QueryComponentShapesForFeederResult 
	{
		/// <summary>
		/// Starts Rows as an empty list so a service can add rows right away.
		/// DataContractSerializer creates objects without running constructors, so a deserialized
		/// result holds only the Rows the message carried.
		/// </summary>
		public QueryComponentShapesForFeederResult() 
		{
			this.Rows = new System.Collections.Generic.List<QueryComponentShapesForFeederResultRow>();
		}
		
		/// <summary>
		/// The wire name is the property name, since DataMember sets none; renaming this property
		/// changes the contract that peers already read.
		/// </summary>
		[DataMember]
		public Identity FeederOrReserveIdentity
		{
			get;
			set;
		}
		
		/// <summary>
		/// Settable, so a caller can replace the list made by the constructor; ToString then logs
		/// whatever list is in place at that moment.
		/// </summary>
		[DataMember]
		public System.Collections.Generic.List<QueryComponentShapesForFeederResultRow> Rows
		{
			get;
			set;
		}
		
		
		/// <summary>
		/// Builds one log line whose entries are divided only by their trailing commas, for example
		/// FeederOrReserveIdentity: 'A',Rows: 'B', where A is the identity's text and B is the text
		/// Log returns for the list.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// The empty catch swallows any exception raised while formatting, so the method does
			// not throw from here and returns what was appended before the failure; if the Rows
			// entry fails, the identity entry is still in the result.
			try
			{
				sb.AppendFormatSafe("FeederOrReserveIdentity: '{0}',", this.FeederOrReserveIdentity);
				sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
			}
			catch {}
			return sb.ToString();
		}
	}
// Service "QueryBoardForComponentsWithCoplanarity", result

	[DataContract(Name="QueryBoardForComponentsWithCoplanarityResultRow", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
	public class QueryBoardForComponentsWithCoplanarityResultRow 
	{
		
		/// <summary>
		/// The only member of this row; the board it relates to is held once on the Result, not
		/// repeated in each row.
		/// </summary>
		[DataMember]
		public Identity ComponentIdentity
		{
			get;
			set;
		}
		
		
		/// <summary>
		/// Writes a single entry, for example ComponentIdentity: 'A', including the trailing comma.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			try
			{
				sb.AppendFormatSafe("ComponentIdentity: '{0}',", this.ComponentIdentity);
			}
			catch {}
			return sb.ToString();
		}
	}
	/// <summary>
	/// Element name and namespace come from this attribute, not from the class name, so renaming
	/// the class leaves the wire format alone, while changing Name or Namespace changes it.
	/// </summary>
	[DataContract(Name="QueryBoardForComponentsWithCoplanarityResult", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
	public class QueryBoardForComponentsWithCoplanarityResult 
	{
		public QueryBoardForComponentsWithCoplanarityResult() 
		{
			// Rows begins empty rather than null, so Rows.Log() on a freshly built instance
			// receives an empty list.
			this.Rows = new System.Collections.Generic.List<QueryBoardForComponentsWithCoplanarityResultRow>();
		}
		
		[DataMember]
		public Identity BoardIdentity
		{
			get;
			set;
		}
		
		[DataMember]
		public System.Collections.Generic.List<QueryBoardForComponentsWithCoplanarityResultRow> Rows
		{
			get;
			set;
		}
		
		
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			try
			{
				sb.AppendFormatSafe("BoardIdentity: '{0}',", this.BoardIdentity);
				sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
			}
			catch {}
			return sb.ToString();
		}
	}
// Service "QueryBoardsForCompWithCompShapeAndQuantity", result

		[DataContract(Name="QueryBoardForCompWithCompShapeAndQuantityResultRow", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
		public class QueryBoardForCompWithCompShapeAndQuantityResultRow 
		{

			/// <summary>
			/// Each row carries two identities, which are set independently of each other.
			/// </summary>
			[DataMember]
			public Identity ComponentIdentity
			{
				get;
				set;
			}
			
			[DataMember]
			public Identity ComponentShapeIdentity
			{
				get;
				set;
			}
			
			/// <summary>
			/// Plain int counts: a member missing from the message keeps its default of 0, so a
			/// zero count can't be told apart from an absent one.
			/// </summary>
			[DataMember]
			public int CountDefaultComponent
			{
				get;
				set;
			}
			
			[DataMember]
			public int CountAlternativeComponent
			{
				get;
				set;
			}
			
			
			/// <summary>
			/// Writes the four entries in member order, for example ComponentIdentity:
			/// 'A',ComponentShapeIdentity: 'B',CountDefaultComponent:
			/// '2',CountAlternativeComponent: '0',.
			/// </summary>
			public override string ToString()
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				try
				{
					sb.AppendFormatSafe("ComponentIdentity: '{0}',", this.ComponentIdentity);
					sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
					sb.AppendFormatSafe("CountDefaultComponent: '{0}',", this.CountDefaultComponent);
					sb.AppendFormatSafe("CountAlternativeComponent: '{0}',", this.CountAlternativeComponent);
				}
				catch {}
				return sb.ToString();
			}
		}
		[DataContract(Name="QueryBoardForCompWithCompShapeAndQuantityResult", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
		public class QueryBoardForCompWithCompShapeAndQuantityResult 
		{
			public QueryBoardForCompWithCompShapeAndQuantityResult() 
			{
				// Same empty start as the other results, so rows can be appended without a null
				// check.
				this.Rows = new System.Collections.Generic.List<QueryBoardForCompWithCompShapeAndQuantityResultRow>();
			}
			[DataMember]
			public Identity BoardIdentity
			{
				get;
				set;
			}
			
			[DataMember]
			public System.Collections.Generic.List<QueryBoardForCompWithCompShapeAndQuantityResultRow> Rows
			{
				get;
				set;
			}
			
			
			public override string ToString()
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				try
				{
					// BoardIdentity is written before Rows, so a failure inside Rows.Log() still
					// leaves the board entry in the returned text.
					sb.AppendFormatSafe("BoardIdentity: '{0}',", this.BoardIdentity);
					sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
				}
				catch {}
				return sb.ToString();
			}
		}
// Service "QueryBoardsForComponent", result

				[DataContract(Name="QueryBoardsForComponentResultRow", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
				public class QueryBoardsForComponentResultRow 
				{

					[DataMember]
					public Identity BoardIdentity
					{
						get;
						set;
					}
					
					/// <summary>
					/// CountPlaced, CountOmitted and CountTotal are set independently; nothing in
					/// this class ties CountTotal to the other two, so each holds whatever the
					/// sender put in.
					/// </summary>
					[DataMember]
					public int CountPlaced
					{
						get;
						set;
					}
					
					[DataMember]
					public int CountOmitted
					{
						get;
						set;
					}
					
					[DataMember]
					public int CountTotal
					{
						get;
						set;
					}
					
					
					/// <summary>
					/// Writes BoardIdentity and then the three counts in declaration order, each as
					/// name: 'value', with the trailing comma.
					/// </summary>
					public override string ToString()
					{
						System.Text.StringBuilder sb = new System.Text.StringBuilder();
						try
						{
							sb.AppendFormatSafe("BoardIdentity: '{0}',", this.BoardIdentity);
							sb.AppendFormatSafe("CountPlaced: '{0}',", this.CountPlaced);
							sb.AppendFormatSafe("CountOmitted: '{0}',", this.CountOmitted);
							sb.AppendFormatSafe("CountTotal: '{0}',", this.CountTotal);
						}
						catch {}
						return sb.ToString();
					}
				}
		[DataContract(Name="QueryBoardsForComponentResult", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
		public class QueryBoardsForComponentResult 
		{
			public QueryBoardsForComponentResult() 
			{
				this.Rows = new System.Collections.Generic.List<QueryBoardsForComponentResultRow>();
			}
			/// <summary>
			/// ComponentIdentity and ComponentShapeIdentity sit on the Result, so every row in Rows
			/// shares them and carries only its own board identity and counts.
			/// </summary>
			[DataMember]
			public Identity ComponentIdentity
			{
				get;
				set;
			}
			
			[DataMember]
			public Identity ComponentShapeIdentity
			{
				get;
				set;
			}
			
			[DataMember]
			public System.Collections.Generic.List<QueryBoardsForComponentResultRow> Rows
			{
				get;
				set;
			}
			
			
			/// <summary>
			/// Writes both identities before Rows, so if Rows.Log() throws, the two identity
			/// entries are still returned.
			/// </summary>
			public override string ToString()
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				try
				{
					sb.AppendFormatSafe("ComponentIdentity: '{0}',", this.ComponentIdentity);
					sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
					sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
				}
				catch {}
				return sb.ToString();
			}
		}
// Service "QueryCamerasForComponentShape", result

			[DataContract(Name="QueryCamerasForComponentShapeResultRow", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
			public class QueryCamerasForComponentShapeResultRow 
			{

				/// <summary>
				/// The only member of this row; the shape it relates to is held once on the Result.
				/// </summary>
				[DataMember]
				public Identity CameraIdentity
				{
					get;
					set;
				}
				
				
				public override string ToString()
				{
					System.Text.StringBuilder sb = new System.Text.StringBuilder();
					try
					{
						// A null CameraIdentity is still handed to AppendFormatSafe; any exception
						// it raises is swallowed by the catch below.
						sb.AppendFormatSafe("CameraIdentity: '{0}',", this.CameraIdentity);
					}
					catch {}
					return sb.ToString();
				}
			}
		// Service "QueryCamerasForComponentShape", result

			[DataContract(Name="QueryCamerasForComponentShapeResult", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
			public class QueryCamerasForComponentShapeResult 
			{
				public QueryCamerasForComponentShapeResult() 
				{
					this.Rows = new System.Collections.Generic.List<QueryCamerasForComponentShapeResultRow>();
				}
				/// <summary>
				/// The single shape identity for the whole result; each row adds one camera
				/// identity.
				/// </summary>
				[DataMember]
				public Identity ComponentShapeIdentity
				{
					get;
					set;
				}
				
				[DataMember]
				public System.Collections.Generic.List<QueryCamerasForComponentShapeResultRow> Rows
				{
					get;
					set;
				}
				
				
				public override string ToString()
				{
					System.Text.StringBuilder sb = new System.Text.StringBuilder();
					try
					{
						sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
						// Rows is logged last, after the shape identity, matching the order used
						// by the other results.
						sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
					}
					catch {}
					return sb.ToString();
				}
			}
// Service "QueryComponentsForComponentShape", result

					[DataContract(Name="QueryComponentsForComponentShapeResultRow", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
					public class QueryComponentsForComponentShapeResultRow 
					{

						/// <summary>
						/// One component identity per row; the shape identity lives on the Result.
						/// </summary>
						[DataMember]
						public Identity ComponentIdentity
						{
							get;
							set;
						}
						
						
						public override string ToString()
						{
							System.Text.StringBuilder sb = new System.Text.StringBuilder();
							try
							{
								sb.AppendFormatSafe("ComponentIdentity: '{0}',", this.ComponentIdentity);
							}
							catch {}
							return sb.ToString();
						}
					}
		// Service "QueryComponentsForComponentShape", result

					[DataContract(Name="QueryComponentsForComponentShapeResult", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
					public class QueryComponentsForComponentShapeResult 
					{
						public QueryComponentsForComponentShapeResult() 
						{
							// Empty at construction, so a result with no matching components
							// carries an empty list rather than null when built in code.
							this.Rows = new System.Collections.Generic.List<QueryComponentsForComponentShapeResultRow>();
						}
						[DataMember]
						public Identity ComponentShapeIdentity
						{
							get;
							set;
						}
						
						[DataMember]
						public System.Collections.Generic.List<QueryComponentsForComponentShapeResultRow> Rows
						{
							get;
							set;
						}
						
						
						public override string ToString()
						{
							System.Text.StringBuilder sb = new System.Text.StringBuilder();
							try
							{
								sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
								sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
							}
							catch {}
							return sb.ToString();
						}
					}
// Service "QueryComponentsForFeeder", result

						[DataContract(Name="QueryComponentsForFeederResultRow", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
						public class QueryComponentsForFeederResultRow 
						{

							/// <summary>
							/// Unlike the shape and camera rows, these rows carry a component
							/// identity and a shape identity together.
							/// </summary>
							[DataMember]
							public Identity ComponentIdentity
							{
								get;
								set;
							}
							
							[DataMember]
							public Identity ComponentShapeIdentity
							{
								get;
								set;
							}
							
							
							public override string ToString()
							{
								System.Text.StringBuilder sb = new System.Text.StringBuilder();
								try
								{
									// Writes ComponentIdentity then ComponentShapeIdentity, each
									// ending with its own comma.
									sb.AppendFormatSafe("ComponentIdentity: '{0}',", this.ComponentIdentity);
									sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
								}
								catch {}
								return sb.ToString();
							}
						}
		// Service "QueryComponentsForFeeder", result

						[DataContract(Name="QueryComponentsForFeederResult", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
						public class QueryComponentsForFeederResult 
						{
							public QueryComponentsForFeederResult() 
							{
								this.Rows = new System.Collections.Generic.List<QueryComponentsForFeederResultRow>();
							}
							/// <summary>
							/// The wire name is FeederOrReserveTypeIdentity, taken from this
							/// property, even though ToString labels it differently.
							/// </summary>
							[DataMember]
							public Identity FeederOrReserveTypeIdentity
							{
								get;
								set;
							}
							
							[DataMember]
							public System.Collections.Generic.List<QueryComponentsForFeederResultRow> Rows
							{
								get;
								set;
							}
							
							
							public override string ToString()
							{
								System.Text.StringBuilder sb = new System.Text.StringBuilder();
								try
								{
									// The label written here is FeederTypeIdentity, not the
									// property name, so log searches for this value must use that
									// label.
									sb.AppendFormatSafe("FeederTypeIdentity: '{0}',", this.FeederOrReserveTypeIdentity);
									sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
								}
								catch {}
								return sb.ToString();
							}
						}
// Service "QueryComponentShapesForCamera", result

							[DataContract(Name="QueryComponentShapesForCameraResultRow", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
							public class QueryComponentShapesForCameraResultRow 
							{

								/// <summary>
								/// One component shape identity per row; the camera it relates to
								/// is held once on the Result.
								/// </summary>
								[DataMember]
								public Identity ComponentShapeIdentity
								{
									get;
									set;
								}
								
								
								public override string ToString()
								{
									System.Text.StringBuilder sb = new System.Text.StringBuilder();
									try
									{
										sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
									}
									catch {}
									return sb.ToString();
								}
							}
		// Service "QueryComponentShapesForCamera", result

							[DataContract(Name="QueryComponentShapesForCameraResult", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
							public class QueryComponentShapesForCameraResult 
							{
								public QueryComponentShapesForCameraResult() 
								{
									this.Rows = new System.Collections.Generic.List<QueryComponentShapesForCameraResultRow>();
								}
								/// <summary>
								/// The single camera identity for the whole result; each row in
								/// Rows adds one component shape identity.
								/// </summary>
								[DataMember]
								public Identity CameraIdentity
								{
									get;
									set;
								}
								
								[DataMember]
								public System.Collections.Generic.List<QueryComponentShapesForCameraResultRow> Rows
								{
									get;
									set;
								}
								
								
								/// <summary>
								/// Writes CameraIdentity and then the Rows text, each as name:
								/// 'value',; the catch below keeps any formatting failure from
								/// reaching the caller.
								/// </summary>
								public override string ToString()
								{
									System.Text.StringBuilder sb = new System.Text.StringBuilder();
									try
									{
										sb.AppendFormatSafe("CameraIdentity: '{0}',", this.CameraIdentity);
										sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
									}
									catch {}
									return sb.ToString();
								}
							}
}
