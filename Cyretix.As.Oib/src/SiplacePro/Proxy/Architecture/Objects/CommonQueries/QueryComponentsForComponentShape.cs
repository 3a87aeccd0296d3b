/*
 * Converts common-query results received as contract data objects into proxy objects bound to a
 * session. Each result class converts its head identity through GetIdentity, then builds its Rows
 * list by wrapping each contract row, in received order, in the matching proxy row class, and
 * passes each row the session held by the base class. Row classes convert their identities the
 * same way and copy integer counts unchanged. Constructors are internal and setters private, so
 * values are fixed once construction ends. Each ToString renders selected fields as quoted name
 * and value pairs for logging.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using DC = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Utilities;
using System.Text;

// Do not hand edit Imap
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
	/// <summary>
	/// For each available component of a shape, returns fields that are aggregated
	/// from additional info available in bill of material tables.
	/// </summary>
	public class QueryComponentsForComponentShapeResult : CommonQueryResultBase
	{
	
		#region Identities
				
		/// <summary>
		/// Component shape identity.
		/// </summary>
		public Identity ComponentShapeIdentity { get; private set; }
		
				#endregion
		#region Results
			
		/// <summary>
		/// Component shape fields.
		/// </summary>
		public List<QueryComponentsForComponentShapeResultRow> Rows { get; private set; }
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Creates a proxy instance of this data struct.
		/// </summary>
		internal QueryComponentsForComponentShapeResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryComponentsForComponentShapeResult dc, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
					// The head identity is converted before the rows, so it is set even if
					// building the row list fails.
					ComponentShapeIdentity = GetIdentity(dc.ComponentShapeIdentity, true);
						// A new list is always created, so an empty dc.Rows gives an empty Rows
						// list rather than null; dc.Rows itself must not be null, or the foreach
						// throws.
						Rows = new List<QueryComponentsForComponentShapeResultRow>();
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryComponentsForComponentShapeResultRow dcCurrent in dc.Rows)
			{
				// Rows take SessionInstance from the base class rather than the constructor
				// argument, so they share the session the result itself holds.
				Rows.Add(new QueryComponentsForComponentShapeResultRow(dcCurrent, SessionInstance));
			}
				}
		
		#endregion
		
		/// <summary>
		/// Each field is appended as "Name: 'value'," with a comma after every pair and no space
		/// between pairs, so a result shows as ComponentShapeIdentity: 'x',Rows: 'y',.
		/// </summary>
		public override string ToString()
		{
			var sbReturnString = new StringBuilder();
			{
				// Any exception while formatting is swallowed and the text built so far is
				// returned: if Rows.Log() throws, only the ComponentShapeIdentity pair remains.
				try
				{
										sbReturnString.AppendFormatSafe("{0}: '{1}',", "ComponentShapeIdentity", ComponentShapeIdentity);
										sbReturnString.AppendFormatSafe("{0}: '{1}',", "Rows", Rows.Log());
									}
				catch
				{
				}
			}
						
			return sbReturnString.ToString();
		}
	}
	
	/// <summary>
	/// Proxy row holding a single camera identity, built from one contract row of the
	/// cameras-for-shape query.
	/// </summary>
	public class QueryCamerasForComponentShapeResultRow : CommonQueryResultBase
	{
	
		#region Identities
				
		public Identity CameraIdentity { get; private set; }
		
				#endregion
		#region Results
						#endregion
		
		#region Constructors
		
		/// <summary>
		/// Creates a proxy instance of this data struct.
		/// </summary>
		internal QueryCamerasForComponentShapeResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryCamerasForComponentShapeResultRow row, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
					// This is the only value copied from the contract row; the empty Results
					// region shows the row carries no counts.
					CameraIdentity = GetIdentity(row.CameraIdentity, true);
						}
		
		#endregion
		
		/// <summary>
		/// Same "Name: 'value'," format as the other classes; with one field a row renders as
		/// CameraIdentity: 'x',.
		/// </summary>
		public override string ToString()
		{
			var sbReturnString = new StringBuilder();
			{
				try
				{
										sbReturnString.AppendFormatSafe("{0}: '{1}',", "CameraIdentity", CameraIdentity);
									}
				catch
				{
				}
			}
						
			return sbReturnString.ToString();
		}
	}
	
	/// <summary>
	/// For each available camera of a shape, returns fields that are aggregated
	/// from additional info available in assembly tables.
	/// </summary>
	public class QueryCamerasForComponentShapeResult : CommonQueryResultBase
	{
	
		#region Identities
				
		/// <summary>
		/// Component shape identity.
		/// </summary>
		public Identity ComponentShapeIdentity { get; private set; }
		
				#endregion
		#region Results
			
		/// <summary>
		/// Component shape fields.
		/// </summary>
		public List<QueryCamerasForComponentShapeResultRow> Rows { get; private set; }
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Creates a proxy instance of this data struct.
		/// </summary>
		internal QueryCamerasForComponentShapeResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryCamerasForComponentShapeResult dc, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
					ComponentShapeIdentity = GetIdentity(dc.ComponentShapeIdentity, true);
						// Rows is created fresh here and only filled below; nothing else in this
						// class adds to it after construction.
						Rows = new List<QueryCamerasForComponentShapeResultRow>();
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryCamerasForComponentShapeResultRow dcCurrent in dc.Rows)
			{
				// Each contract row becomes one proxy row in the same position, so Rows[i]
				// corresponds to dc.Rows[i].
				Rows.Add(new QueryCamerasForComponentShapeResultRow(dcCurrent, SessionInstance));
			}
				}
		
		#endregion
		
		/// <summary>
		/// Formatting errors are swallowed, so the returned text may stop after the
		/// ComponentShapeIdentity pair.
		/// </summary>
		public override string ToString()
		{
			var sbReturnString = new StringBuilder();
			{
				try
				{
										sbReturnString.AppendFormatSafe("{0}: '{1}',", "ComponentShapeIdentity", ComponentShapeIdentity);
										sbReturnString.AppendFormatSafe("{0}: '{1}',", "Rows", Rows.Log());
									}
				catch
				{
				}
			}
						
			return sbReturnString.ToString();
		}
	}
	
	/// <summary>
	/// Proxy row pairing one board with three placement counts taken from the contract row.
	/// </summary>
	public class QueryBoardsForComponentResultRow : CommonQueryResultBase
	{
	
		#region Identities
				
		public Identity BoardIdentity { get; private set; }
		
				#endregion
		#region Results
		/// <summary>
		/// Copied from the contract row as received; the constructor computes nothing itself.
		/// </summary>
		public int CountPlaced { get; private set; }
		
		public int CountOmitted { get; private set; }
		
		/// <summary>
		/// Taken directly from the contract row and not derived here from CountPlaced and
		/// CountOmitted, so no relation among the three counts is enforced.
		/// </summary>
		public int CountTotal { get; private set; }
		
				#endregion
		
		#region Constructors
		
		/// <summary>
		/// Creates a proxy instance of this data struct.
		/// </summary>
		internal QueryBoardsForComponentResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryBoardsForComponentResultRow row, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
					// The identity goes through GetIdentity while the three counts below are plain
					// integer copies.
					BoardIdentity = GetIdentity(row.BoardIdentity, true);
						CountPlaced = row.CountPlaced;
						CountOmitted = row.CountOmitted;
						CountTotal = row.CountTotal;
						}
		
		#endregion
		
		/// <summary>
		/// All four fields appear, for example BoardIdentity: 'b',CountPlaced: '3',CountOmitted:
		/// '1',CountTotal: '4',.
		/// </summary>
		public override string ToString()
		{
			var sbReturnString = new StringBuilder();
			{
				try
				{
										sbReturnString.AppendFormatSafe("{0}: '{1}',", "BoardIdentity", BoardIdentity);
										sbReturnString.AppendFormatSafe("{0}: '{1}',", "CountPlaced", CountPlaced);
										sbReturnString.AppendFormatSafe("{0}: '{1}',", "CountOmitted", CountOmitted);
										sbReturnString.AppendFormatSafe("{0}: '{1}',", "CountTotal", CountTotal);
									}
				catch
				{
				}
			}
						
			return sbReturnString.ToString();
		}
	}
	
	/// <summary>
	/// For each available board of a component, returns fields that are aggregated
	/// from additional info available in workorder and board tables.
	/// </summary>
	public class QueryBoardsForComponentResult : CommonQueryResultBase
	{
	
		#region Identities
				
		/// <summary>
		/// Component identity.
		/// </summary>
		public Identity ComponentIdentity { get; private set; }
		
				#endregion
		#region Results
			
		/// <summary>
		/// Component fields.
		/// </summary>
		public List<QueryBoardsForComponentResultRow> Rows { get; private set; }
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Creates a proxy instance of this data struct.
		/// </summary>
		internal QueryBoardsForComponentResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryBoardsForComponentResult dc, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
					// Same construction order as the other result classes: identity first, then
					// the row list.
					ComponentIdentity = GetIdentity(dc.ComponentIdentity, true);
						Rows = new List<QueryBoardsForComponentResultRow>();
			// An empty contract list leaves Rows empty but non-null.
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryBoardsForComponentResultRow dcCurrent in dc.Rows)
			{
				Rows.Add(new QueryBoardsForComponentResultRow(dcCurrent, SessionInstance));
			}
				}
		
		#endregion
		
		public override string ToString()
		{
			var sbReturnString = new StringBuilder();
			{
				try
				{
										sbReturnString.AppendFormatSafe("{0}: '{1}',", "ComponentIdentity", ComponentIdentity);
										sbReturnString.AppendFormatSafe("{0}: '{1}',", "Rows", Rows.Log());
									}
				catch
				{
				}
			}
						
			return sbReturnString.ToString();
		}
	}
	
	/// <summary>
	/// Proxy row carrying one component identity for the coplanarity query.
	/// </summary>
	public class QueryBoardForComponentsWithCoplanarityResultRow : CommonQueryResultBase
	{
	
		#region Identities
				
		public Identity ComponentIdentity { get; private set; }
		
				#endregion
		#region Results
						#endregion
		
		#region Constructors
		
		/// <summary>
		/// Creates a proxy instance of this data struct.
		/// </summary>
		internal QueryBoardForComponentsWithCoplanarityResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryBoardForComponentsWithCoplanarityResultRow row, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
					// The only value copied from the contract row.
					ComponentIdentity = GetIdentity(row.ComponentIdentity, true);
						}
		
		#endregion
		
		public override string ToString()
		{
			var sbReturnString = new StringBuilder();
			{
				try
				{
										sbReturnString.AppendFormatSafe("{0}: '{1}',", "ComponentIdentity", ComponentIdentity);
									}
				catch
				{
				}
			}
						
			return sbReturnString.ToString();
		}
	}
	
	/// <summary>
	/// Gets components for board in which coplanarity measurement is possible.
	/// </summary>
	public class QueryBoardForComponentsWithCoplanarityResult : CommonQueryResultBase
	{
	
		#region Identities
				
		/// <summary>
		/// Board identity.
		/// </summary>
		public Identity BoardIdentity { get; private set; }
		
				#endregion
		#region Results
			
		/// <summary>
		/// Component fields.
		/// </summary>
		public List<QueryBoardForComponentsWithCoplanarityResultRow> Rows { get; private set; }
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Creates a proxy instance of this data struct.
		/// </summary>
		internal QueryBoardForComponentsWithCoplanarityResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryBoardForComponentsWithCoplanarityResult dc, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
					// The head identity here is a board, unlike the shape-based results above, but
					// it is converted the same way.
					BoardIdentity = GetIdentity(dc.BoardIdentity, true);
						Rows = new List<QueryBoardForComponentsWithCoplanarityResultRow>();
			// Rows are wrapped in received order, each with the session held by the base class.
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryBoardForComponentsWithCoplanarityResultRow dcCurrent in dc.Rows)
			{
				Rows.Add(new QueryBoardForComponentsWithCoplanarityResultRow(dcCurrent, SessionInstance));
			}
				}
		
		#endregion
		
		public override string ToString()
		{
			var sbReturnString = new StringBuilder();
			{
				try
				{
										sbReturnString.AppendFormatSafe("{0}: '{1}',", "BoardIdentity", BoardIdentity);
										sbReturnString.AppendFormatSafe("{0}: '{1}',", "Rows", Rows.Log());
									}
				catch
				{
				}
			}
						
			return sbReturnString.ToString();
		}
	}
	
	/// <summary>
	/// Proxy row pairing a component with its shape and two counts, one for the default and one for
	/// the alternative component.
	/// </summary>
	public class QueryBoardForCompWithCompShapeAndQuantityResultRow : CommonQueryResultBase
	{
	
		#region Identities
				
		public Identity ComponentIdentity { get; private set; }
		
		/// <summary>
		/// Converted through GetIdentity like ComponentIdentity above it.
		/// </summary>
		public Identity ComponentShapeIdentity { get; private set; }
		
				#endregion
		#region Results
		/// <summary>
		/// Plain integer copied from the contract row.
		/// </summary>
		public int CountDefaultComponent { get; private set; }
		
		public int CountAlternativeComponent { get; private set; }
		
				#endregion
		
		#region Constructors
		
		/// <summary>
		/// Creates a proxy instance of this data struct.
		/// </summary>
		internal QueryBoardForCompWithCompShapeAndQuantityResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryBoardForCompWithCompShapeAndQuantityResultRow row, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
					// Both identities are converted before the counts are copied; an exception
					// here stops construction before the counts are set.
					ComponentIdentity = GetIdentity(row.ComponentIdentity, true);
					ComponentShapeIdentity = GetIdentity(row.ComponentShapeIdentity, true);
						CountDefaultComponent = row.CountDefaultComponent;
						CountAlternativeComponent = row.CountAlternativeComponent;
						}
		
		#endregion
		
		/// <summary>
		/// The text produced here holds the ComponentIdentity pair alone; ComponentShapeIdentity
		/// and the two counts are not part of it.
		/// </summary>
		public override string ToString()
		{
			var sbReturnString = new StringBuilder();
			{
				try
				{
										sbReturnString.AppendFormatSafe("{0}: '{1}',", "ComponentIdentity", ComponentIdentity);
									}
				catch
				{
				}
			}
						
			return sbReturnString.ToString();
		}
	}
	
	/// <summary>
	/// Get Components bound to Board using specified ComponentShape matching a given count of defaults (or alternate)
	/// </summary>
	public class QueryBoardForCompWithCompShapeAndQuantityResult : CommonQueryResultBase
	{
	
		#region Identities
				
		/// <summary>
		/// Board identity.
		/// </summary>
		public Identity BoardIdentity { get; private set; }
		
				#endregion
		#region Results
			
		/// <summary>
		/// Component fields.
		/// </summary>
		public List<QueryBoardForCompWithCompShapeAndQuantityResultRow> Rows { get; private set; }
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Creates a proxy instance of this data struct.
		/// </summary>
		internal QueryBoardForCompWithCompShapeAndQuantityResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryBoardForCompWithCompShapeAndQuantityResult dc, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
					// Board identity converted first, then the row list is built.
					BoardIdentity = GetIdentity(dc.BoardIdentity, true);
						Rows = new List<QueryBoardForCompWithCompShapeAndQuantityResultRow>();
			// Each contract row becomes one proxy row, keeping its position in the list.
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryBoardForCompWithCompShapeAndQuantityResultRow dcCurrent in dc.Rows)
			{
				Rows.Add(new QueryBoardForCompWithCompShapeAndQuantityResultRow(dcCurrent, SessionInstance));
			}
				}
		
		#endregion
		
		public override string ToString()
		{
			var sbReturnString = new StringBuilder();
			{
				try
				{
										sbReturnString.AppendFormatSafe("{0}: '{1}',", "BoardIdentity", BoardIdentity);
										// If Rows.Log() throws, the catch keeps the BoardIdentity
										// pair already appended and drops the Rows pair.
										sbReturnString.AppendFormatSafe("{0}: '{1}',", "Rows", Rows.Log());
									}
				catch
				{
				}
			}
						
			// The returned text may be empty if the first append fails, since the catch discards
			// the error.
			return sbReturnString.ToString();
		}
	}
	
}
