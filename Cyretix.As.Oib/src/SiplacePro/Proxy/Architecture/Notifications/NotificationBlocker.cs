using System;
using System.CodeDom.Compiler;
using System.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using DC = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.Common.Utilities;

// Do not hand edit Imap
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications
{	
	/// <summary>
	/// Because notifications are asynchronous, they must be temporarily disabled if
	/// updates are attempted to the SiplacePro server.
	/// </summary>
	public class NotificationBlocker
	{
		#region Remarks

		// Data structures for blocking notifications
		private readonly SortedList _setBlockedPropertyUpdates = new SortedList ();
		/// <summary>
		/// These sorted lists are used as sets: keys matter and the values are always null.
		/// </summary>
		private readonly SortedList _setBlockedAssociationUpdates = new SortedList ();
		private readonly SortedList _setBlockedObjectUpdates = new SortedList ();
		/// <summary>
		/// These maps hold one server per key, so a type or association can be blocked for just one
		/// server at a time.
		/// </summary>
		private readonly Hashtable _mapBlockObjectUpdateAdvanced = new Hashtable ();
		private readonly Hashtable _mapBlockObjectAssociationAdvanced = new Hashtable ();
		#endregion

		#region Methods
		/// <summary>
		/// Blocks all notifications about a specified class of ObjectTypes.
		/// </summary>
		public void BlockObjectUpdates (ObjectType[] ots)
		{
			// Blocks in array order; a duplicate or an already blocked type throws partway,
			// leaving the earlier entries blocked.
			foreach (ObjectType ot in ots)
				BlockObjectUpdate (ot);
		}
		
		/// <summary>
		/// Blocks all notifications about a specified list of PropertyId.
		/// </summary>
		public void BlockPropertyUpdates (PropertyId[] ids)
		{
			foreach (PropertyId id in ids)
				BlockPropertyUpdate (id);
		}
		
		/// <summary>
		/// Blocks all notifications about a specified list of AssociationIds.
		/// </summary>
		public void BlockAssociationUpdates (AssociationId[] ids)
		{
			foreach (AssociationId id in ids)
				BlockAssociationUpdate (id);
		}
		
		/// <summary>
		/// Blocks all notifications about a specific ObjectType.
		/// </summary>
		public void BlockObjectUpdate (ObjectType nObjectType)
		{
			// SortedList.Add throws on a duplicate key, so blocking the same type twice without an
			// unblock in between fails.
			_setBlockedObjectUpdates.Add (nObjectType, null);
		}
		
		/// <summary>
		/// Allows notifications about a specific ObjectType.
		/// </summary>
		public void UnblockObjectUpdate (ObjectType nObjectType)
		{
			// Removing a type that is not blocked does nothing, so unblock may be called more than
			// once.
			_setBlockedObjectUpdates.Remove (nObjectType);
		}
		
		/// <summary>
		/// Blocks all notifications about a specific PropertyId.
		/// </summary>
		public void BlockPropertyUpdate (PropertyId nPropertyId)
		{
			// Throws on a duplicate key, like the other Block methods.
			_setBlockedPropertyUpdates.Add (nPropertyId, null);
		}
		
		/// <summary>
		/// Allows notifications about a specific PropertyId.
		/// </summary>
		public void UnblockPropertyUpdate (PropertyId nPropertyId)
		{
			_setBlockedPropertyUpdates.Remove (nPropertyId);
		}
		
		/// <summary>
		/// Blocks all notifications about a specific AssociationId.
		/// </summary>
		public void BlockAssociationUpdate (AssociationId nAssociationId)
		{
			// Throws on a duplicate key, like the other Block methods.
			_setBlockedAssociationUpdates.Add (nAssociationId, null);
		}
		
		/// <summary>
		/// Allows notifications about a specific AssociationId.
		/// </summary>
		public void UnblockAssociationUpdate (AssociationId nAssociationId)
		{
			_setBlockedAssociationUpdates.Remove (nAssociationId);
		}
		
		/// <summary>
		/// Returns whether or not notifications are blocked about a specific ObjectType and association
		/// </summary>
		public bool IsUpdateBlocked (ObjectType objectType, AssociationId nAID)
		{
			// Fast path: with no object or association blocks, nothing is blocked. Property blocks
			// are not checked by this method.
			if ((_setBlockedObjectUpdates.Count == 0) && (_setBlockedAssociationUpdates.Count == 0))
				return false;
			// A blocked object type wins regardless of the association.
			if (_setBlockedObjectUpdates.Contains (objectType))
				return true;
			// Otherwise the update is blocked only if its association is blocked.
			if (!_setBlockedAssociationUpdates.Contains (nAID))
				return false;
			return true;
		}

		/// <summary>
		/// Returns if notifications were blocked advanced, that is if server specific blocks were enabled
		/// </summary>
		/// <param name="otObjectUpdated">object type updated</param>
		/// <param name="otServer">object server type</param>
		/// <returns>true if notifications have been blocked advanced</returns>
		public bool IsUpdateBlockedAdvanced(ObjectType otObjectUpdated, ObjectServerType otServer)
		{
			// With no advanced object blocks, nothing is blocked.
			if ((_mapBlockObjectUpdateAdvanced.Count == 0) && (_mapBlockObjectUpdateAdvanced.Count == 0))
				return false;
			
            // Blocked only when the type is registered and the stored server equals otServer; the
            // same type on another server is let through.
            if (_mapBlockObjectUpdateAdvanced.ContainsKey(otObjectUpdated) 
                && ((ObjectServerType)_mapBlockObjectUpdateAdvanced[otObjectUpdated] == otServer))
                return true;

			return false;			
		}
		
		/// <summary>
		/// Returns if notifications were blocked advanced, that is if server specific blocks were enabled
		/// </summary>
		/// <param name="nAID">association id</param>
		/// <param name="otServer">object server type</param>
		/// <returns>true if notifications have been blocked advanced</returns>
		public bool IsUpdateBlockedAdvanced(AssociationId nAID, ObjectServerType otServer)
		{
			// With no advanced association blocks, nothing is blocked.
			if ((_mapBlockObjectAssociationAdvanced.Count == 0) && (_mapBlockObjectAssociationAdvanced.Count == 0))
				return false;
            // The stored value is unboxed back to ObjectServerType before the compare, since
            // Hashtable stores objects.
            if (_mapBlockObjectAssociationAdvanced.ContainsKey(nAID)
                && ((ObjectServerType)_mapBlockObjectAssociationAdvanced[nAID] == otServer))
                return true;

			return false;	
		}
		
		/// <summary>
		/// Blocks notifications using indexon OT and server
		/// </summary>
		/// <param name="otObjectUpdated">objecttype to block</param>
		/// <param name="otServer">on which server</param>
		public void BlockObjectUpdateAdvanced(ObjectType otObjectUpdated, ObjectServerType otServer)
		{
			// Hashtable.Add throws if the type is already blocked, even for a different server;
			// unblock first to change the server.
			_mapBlockObjectUpdateAdvanced.Add(otObjectUpdated, otServer);
		}
		
		/// <summary>
		/// Allows notifications using indexon OT and server
		/// </summary>
		/// <param name="otObjectUpdated">objecttype to allow</param>
		public void UnblockObjectUpdateAdvanced(ObjectType otObjectUpdated) 
		{
			// Removes the block for every server, since only one is stored; a missing key is
			// ignored.
			_mapBlockObjectUpdateAdvanced.Remove(otObjectUpdated);
		}
		
		/// <summary>
		/// Blocks notifications using indexon AssociationID and server
		/// </summary>
		/// <param name="nAID">associationID to block</param>
		/// <param name="otServer">on which server</param>
		public void BlockObjectAssociationAdvanced(AssociationId nAID, ObjectServerType otServer)
		{
			// Throws on a duplicate association, even with another server.
			_mapBlockObjectAssociationAdvanced.Add(nAID, otServer);
		}
		
		/// <summary>
		/// Allows notifications using indexon Association ID and server
		/// </summary>
		/// <param name="nAssociationId">AssociationId to allow</param>
		public void UnblockObjectAssociationAdvanced(AssociationId nAssociationId)
		{
			// A missing key is ignored.
			_mapBlockObjectAssociationAdvanced.Remove(nAssociationId);
		}
		#endregion
	}
}
