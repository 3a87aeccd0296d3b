/*
 * Provides the change handlers that LoadData attaches to the StationSetups, Comments and
 * ExternalLinks collection proxies when this setup is not a resource object. The StationSetups
 * handlers refuse every change and point callers to AssignLine. The Comments and ExternalLinks
 * handlers each send one change to the service inside their own TransactionScope and commit it.
 * Unlike the property setters they have no retry loop, so a communication error escapes the
 * handler. Each handler returns an int to the collection proxy: the OID from the service for an
 * added comment, and -1 in every other case.
 */
using System;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
	//@cmember Setup class "Fourth" partial class description
	public sealed partial class Setup {
		#region Private methods
		/// <summary>
		/// Static because it uses no instance state. Any change that raises one of the three
		/// StationSetups events ends in the same NotSupportedException.
		/// </summary>
		private static int OnStationSetupsAdding( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args ) {
			throw new System.NotSupportedException( "Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly." );
		}

		private static int OnStationSetupsRemoving( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args ) {
			throw new System.NotSupportedException( "Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly." );
		}

		private static int OnStationSetupsClearing( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args ) {
			throw new System.NotSupportedException( "Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly." );
		}

		private int OnCommentsAdding( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args ) {
			int nOid = -1;
			using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
				// The key and value arrive boxed in args and are cast to int and string, so values
				// of any other type throw InvalidCastException. The OID returned by CommentsAdd2
				// becomes this handler's result.
				nOid = GetChannel().CommentsAdd2( OID, ( int ) args.Key, ( string ) args.Value );
				transaction.Commit();
			} //using
			return nOid;
		}

		private int OnCommentsRemoving( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args ) {
			int nOid = -1;
			using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
				// Only the key is sent, and the handler returns -1 whatever the service does.
				GetChannel().CommentsRemove( OID, ( int ) args.Key );
				transaction.Commit();
			} //using
			return nOid;
		}

		private int OnCommentsClearing( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args ) {
			int nOid = -1;
			using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
				GetChannel().CommentsClear( OID );
				transaction.Commit();
			} //using
			return nOid;
		}

		private int OnExternalLinksAdding( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args ) {
			int nOid = -1;
			using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
				//This object will be Server Object - other Session Instance will inibidit this Copy Operation
				ValidateObjectSessionInstances( args.Item );
				GetChannel().ExternalLinksAdd( OID, ( ( Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink ) args.Item ).OID );
				transaction.Commit();
			} //using
			return nOid;
		}

		private int OnExternalLinksRemoving( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args ) {
			int nOid = -1;
			using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
				// The position is read from ExternalLinks at the moment the handler runs, so the
				// service removes by that index. The result depends on the local order matching
				// the service's order at that moment.
				GetChannel().ExternalLinksRemove( OID, ExternalLinks.IndexOf( ( Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink ) args.Item ) );
				transaction.Commit();
			} //using
			return nOid;
		}

		private int OnExternalLinksClearing( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args ) {
			int nOid = -1;
			using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
				GetChannel().ExternalLinksClear( OID );
				transaction.Commit();
			} //using
			return nOid;
		}

		private int OnExternalLinksSwapping( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args ) {
			int nOid = -1;
			using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
				// Value1 and Value2 are cast to int and passed through unchanged; they are not
				// checked against the list length.
				GetChannel().ExternalLinksSwap( OID, ( int ) args.Value1, ( int ) args.Value2 );
				transaction.Commit();
			} //using
			return nOid;
		}

		private int OnExternalLinksMoving( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args ) {
			int nOid = -1;
			using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
				// Value1 and Value2 are passed through to ExternalLinksMove in the same way as for
				// the swap.
				GetChannel().ExternalLinksMove( OID, ( int ) args.Value1, ( int ) args.Value2 );
				transaction.Commit();
			} //using
			return nOid;
		}
		#endregion Private methods
	}
}
