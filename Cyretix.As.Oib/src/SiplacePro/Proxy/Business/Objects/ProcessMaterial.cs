/*
 * Mirrors one process material that lives on a remote service, identified by its OID. The object
 * caches the color and three collections: integer-keyed comments, external links and supplier
 * barcodes. The subclass and the dip-flux and glue parameter objects are not cached and are
 * fetched from the service on each access. Constructors create or load the server object and pass
 * the returned data contract to LoadData, which builds or resyncs the collection proxies and wires
 * their change events to handlers that forward each edit over the channel. Server notifications
 * and IUndo write into the same cached fields. Remote calls run under LockObject in a retry loop
 * bounded by MaxNumberOfRetryAttempts, and writes run inside a TransactionScope that is committed
 * after that loop.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Logger = Cyretix.As.Oib.Common.Proxy.Logging;
using NET = System.Drawing;

// ReSharper disable CheckNamespace

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Serializable, and paired with IDeserializationCallback so that after deserialization the
	/// object can reattach to a session, re-register in the cache and restore parent links.
	/// </summary>
	[Serializable]
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed class ProcessMaterial : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Private fields
		/// <summary>
		/// Cached color value. It is written by LoadData, the Color setter (only after the server
		/// accepted the value), update notifications and Undo. None of these paths except the
		/// setter contacts the server.
		/// </summary>
		private NET.Color _fieldColor;
		
		/// <summary>
		/// Comments proxy, keyed by integer with string text. Each entry also carries a per-record
		/// OID taken from the data contract. The field stays null until the first LoadData, and the
		/// lookup methods below check it for null.
		/// </summary>
		private DictionaryProxy<int, String> _fieldComments;
		
		/// <summary>
		/// External-link list proxy. It is created on first LoadData and resynchronised by position
		/// on every later load.
		/// </summary>
		private ListProxy<ExternalLink> _fieldExternalLinks;
		
		/// <summary>
		/// Supplier-barcode list proxy. It is built and resynchronised exactly like the
		/// external-link list.
		/// </summary>
		private ListProxy<Barcode> _fieldSupplierBarcodes;
		#endregion

		#region Events

		#region deserialization callback
		/// <summary>
		/// Session restoration must come first, because the cache registration and parent fixing
		/// below both depend on _session. Only resource objects are registered, and as static cache
		/// entries under their OID. If no session could be set, registration is skipped but parents
		/// are still restored.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticObject(OID_Long, this);
			}
			
			SetParentsAfterDeserialization();
		}
		#endregion

		#region create callback
		/// <summary>
		/// Routes a server "sub-object created" notification to the collection proxy whose
		/// association id matches. Ids that are not one of the three collections go to the
		/// OnCustomProcessCreateNotification hook. An unknown id is never dropped here.
		/// </summary>
		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				case AssociationId.ProcessMaterial_m_spComments:
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;
				
				case AssociationId.ProcessMaterial_m_spExternalLinks:
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break;
				
				case AssociationId.ProcessMaterial_m_spSupplierBarcodes:
					_fieldSupplierBarcodes.ProcessCreateNotification(notificationCreate);
					break;
				
				default:
				{
					OnCustomProcessCreateNotification(notificationCreate);
					break;
				}
			}
		}
		#endregion

		#region delete callback
		/// <summary>
		/// Offers the deleted OID to each collection in a fixed order (comments, external links,
		/// supplier barcodes), stopping at the first one that reports it handled the OID. The
		/// custom hook is asked only when none of the three did, and its answer becomes the result.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldSupplierBarcodes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		#endregion

		#region update callback
		/// <summary>
		/// Applies every packet of an update notification in order. The color is written straight
		/// into the cached field, with no server call and no rollback record, because the value
		/// already came from the server. Every other property id goes to
		/// OnCustomProcessUpdateNotification, one packet at a time.
		/// </summary>
		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				Int64 nVersion = packet.Version;

				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.ProcessMaterial_Color:
					{
						_fieldColor = packet.ColorValue;
						break;
					}
					default:
					{
						OnCustomProcessUpdateNotification(packet);
						break;
					}
				}
			}
		}
		#endregion

		#endregion

		#region IObject interface

		#region FindObject()

		/// <summary>
		/// Legacy int overload. Every int widens to long without loss, so it simply delegates to
		/// the long version.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Logging wrapper around InternalFindObject. The start message is written only when debug
		/// logging is on, but the result message in finally is always written. When
		/// InternalFindObject throws, retValue is still null, so the error entry is followed by a
		/// "did not find" entry before the exception propagates.
		/// </summary>
		public override IObject FindObject(Int64 nOid)
		{
			IObject retValue = null;
			if (Logger.Logger.IsDebugEnabled)
			{
				Logger.Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}
			try
			{
				retValue = InternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Logger.Logger.DoLog("ProcessMaterial.FindObject(): Got exception!", Logger.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (retValue != null)
				{
					Logger.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, retValue.GetType().Name, ToString());
				}
				else
				{
					Logger.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}
			return retValue;
		}
		#endregion

		#region FindObjectDeep()

		/// <summary>
		/// Legacy int overload forwarding to the long version.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same logging wrapper as FindObject, around InternalFindObjectDeep. The deep search also
		/// compares the collection proxies' own OIDs.
		/// </summary>
		public override IObject FindObjectDeep(Int64 nOid)
		{
			IObject retValue = null;
			if (Logger.Logger.IsDebugEnabled)
			{
				Logger.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
			}
			try
			{
				retValue = InternalFindObjectDeep(nOid);
			}
			catch (Exception e)
			{
				Logger.Logger.DoLog("ProcessMaterial.FindObjectDeep(): Got exception!", Logger.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (retValue != null)
				{
					Logger.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retValue.GetType().Name, ToString());
				}
				else
				{
					Logger.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
				}
			}
			return retValue;
		}
		#endregion

		#region GetChildServerObjects()

		/// <summary>
		/// Checks the dictionary for null before logging or delegating. The count logged in finally
		/// is the dictionary's total size, so it includes entries the caller added before this
		/// call. It is also logged when the traversal throws.
		/// </summary>
		public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");
			if (Logger.Logger.IsDebugEnabled)
			{
				Logger.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.Logger.DoLog("ProcessMaterial.GetChildServerObjects(): Got exception!", Logger.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}
		}
		#endregion

		#region GetChildSubObjects()

		/// <summary>
		/// Collects child sub-objects into the caller's list. There is no debug start or result
		/// logging here; only exceptions are logged before being rethrown.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if(childObjects == null)
				throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.Logger.DoLog("ProcessMaterial.GetChildSubObjects(): Got exception!", Logger.Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

		#region FindServerObject()

		/// <summary>
		/// Legacy int overload forwarding to the long version.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Logging wrapper around InternalFindServerObject, with the same always-written result
		/// message as FindObject.
		/// </summary>
		public override IObject FindServerObject(Int64 nServerObjectId)
		{
			IObject retValue = null;
			if (Logger.Logger.IsDebugEnabled)
			{
				Logger.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}
			try
			{
				retValue = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logger.Logger.DoLog("ProcessMaterial.FindServerObject(): Got exception!", Logger.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (retValue != null)
				{
					Logger.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, retValue.GetType().Name, ToString());
				}
				else
				{
					Logger.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}
			return retValue;
		}
		#endregion

		#region IsReferencedInHierarchy()

		/// <summary>
		/// Legacy int overload forwarding to the long version.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Logging wrapper around InternalIsReferencedInHierarchy. If that call throws, finally
		/// logs "returning: False" before the exception propagates, because retValue was never
		/// assigned.
		/// </summary>
		public override Boolean IsReferencedInHierarchy(Int64 nOid)
		{
			Boolean retValue = false;
			if (Logger.Logger.IsDebugEnabled)
			{
				Logger.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
			}
			try
			{
				retValue = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.Logger.DoLog("ProcessMaterial.IsReferencedInHierarchy(): Got exception!", Logger.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retValue, ToString());
			}
			return retValue;
		}
		#endregion

		#endregion

		#region IUndo interface
		/// <summary>
		/// Only the first property of the undo operation is read. For the color, the cached field
		/// and the stored value are swapped, so applying the same operation again restores the
		/// previous state. Example: cached Red and stored Blue leave the field Blue and the stored
		/// value Red. Nothing is sent to the server here. Other property ids go to OnCustomUndo,
		/// whose return value is written back the same way.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty propertyInfo = operation[0];

			PropertyId nPropertyId = propertyInfo.Id;
			object value = propertyInfo.Value;
			
			switch (nPropertyId)
			{
				case PropertyId.ProcessMaterial_Color:
				{
					Logger.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object oldValue = _fieldColor;
					// Unboxing to the Color struct needs a boxed Color; a null value throws here
					// before the field changes.
					_fieldColor = (NET.Color)value;
					value = oldValue;
					break;
				}
				default:
				{
					value = OnCustomUndo(nPropertyId, value);
					break;
				}
			}
			// Writing the swapped value back is what lets the operation be replayed in the
			// opposite direction.
			propertyInfo.Value = value;
		}
		#endregion

		#region Collections

		#region comments


		/// <summary>
		/// Runs when an entry is added to the comments proxy of a non-resource object. The key is
		/// unboxed as Int32 and the value cast to string, then both are sent with this object's
		/// OID. The channel's return value becomes the handler's result. The call is not retried,
		/// and an exception skips Commit.
		/// </summary>
		private Int64 OnCommentsAdding(object sender, DictionaryChangeArgs args)
		{
			Int64 error = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					error = GetChannel().CommentsAdd2_Long(OID_Long, (Int32)args.Key, (String)args.Value);
				}
				scope.Commit();
			}
			return error;
		}

		/// <summary>
		/// Removes a comment on the server by key alone. The handler's result stays at its initial
		/// -1 whatever the server call does.
		/// </summary>
		private Int64 OnCommentsRemoving(object sender, DictionaryChangeArgs args)
		{
			Int64 error = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().CommentsRemove_Long(OID_Long, (Int32)args.Key);
				}
				scope.Commit();
			}
			return error;
		}

		/// <summary>
		/// Clears all comments of this object on the server in a single call, with no per-key
		/// requests.
		/// </summary>
		private Int64 OnCommentsClearing(object sender, DictionaryChangeArgs args)
		{
			Int64 error = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().CommentsClear_Long(OID_Long);
				}
				scope.Commit();
			}
			return error;
		}
		#endregion

		#region externallinks



		/// <summary>
		/// The item's session is checked with ValidateObjectSessionInstances before the lock is
		/// taken or anything is sent. The server receives only the link's OID, not its data.
		/// </summary>
		private Int64 OnExternalLinksAdding(object sender, ListChangeArgs args)
		{
			Int64 error = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);

				lock (LockObject)
				{
					GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
				}
				scope.Commit();
			}
			return error;
		}

		/// <summary>
		/// The server removes by position. The index comes from ExternalLinks.IndexOf at the moment
		/// the event fires, so the local order must match the server's. An item that is not in the
		/// list yields -1.
		/// </summary>
		private Int64 OnExternalLinksRemoving(object sender, ListChangeArgs args)
		{
			Int64 error = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink) args.Item));
				}
				scope.Commit();
			}
			return error;
		}

		/// <summary>
		/// Clears every external link of this object on the server.
		/// </summary>
		private Int64 OnExternalLinksClearing(object sender, ListChangeArgs args)
		{
			Int64 error = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().ExternalLinksClear_Long(OID_Long);
				}
				scope.Commit();
			}
			return error;
		}

		/// <summary>
		/// Value1 and Value2 are unboxed as Int32 positions and sent unchanged, so both must be
		/// boxed ints.
		/// </summary>
		private Int64 OnExternalLinksSwapping(object sender, ListChangeArgs args)
		{
			Int64 error = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().ExternalLinksSwap_Long(OID_Long, (Int32)args.Value1, (Int32)args.Value2);
				}
				scope.Commit();
			}
			return error;
		}

		/// <summary>
		/// Forwards a move between the two positions carried in Value1 and Value2. The positions
		/// are passed as given, with no range check here.
		/// </summary>
		private Int64 OnExternalLinksMoving(object sender, ListChangeArgs args)
		{
			Int64 error = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().ExternalLinksMove_Long(OID_Long, (Int32)args.Value1, (Int32)args.Value2);
				}
				scope.Commit();
			}
			return error;
		}

		#endregion

		#region supplierbarcodes



		/// <summary>
		/// Same flow as adding an external link: check the barcode's session, then send only its
		/// OID with this object's OID.
		/// </summary>
		private Int64 OnSupplierBarcodesAdding(object sender, ListChangeArgs args)
		{
			Int64 error = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);

				lock (LockObject)
				{
					GetChannel().SupplierBarcodesAdd_Long(OID_Long, ((Barcode)args.Item).OID_Long);
				}
				scope.Commit();
			}
			return error;
		}

		/// <summary>
		/// Removes by the barcode's current index in SupplierBarcodes, so the local and server
		/// orders must agree; a missing item gives -1.
		/// </summary>
		private Int64 OnSupplierBarcodesRemoving(object sender, ListChangeArgs args)
		{
			Int64 error = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().SupplierBarcodesRemove_Long(OID_Long, SupplierBarcodes.IndexOf((Barcode) args.Item));
				}
				scope.Commit();
			}
			return error;
		}

		/// <summary>
		/// Clears every supplier barcode of this object on the server.
		/// </summary>
		private Int64 OnSupplierBarcodesClearing(object sender, ListChangeArgs args)
		{
			Int64 error = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().SupplierBarcodesClear_Long(OID_Long);
				}
				scope.Commit();
			}
			return error;
		}

		/// <summary>
		/// Swaps two barcode positions on the server, taken from Value1 and Value2 as Int32.
		/// </summary>
		private Int64 OnSupplierBarcodesSwapping(object sender, ListChangeArgs args)
		{
			Int64 error = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().SupplierBarcodesSwap_Long(OID_Long, (Int32)args.Value1, (Int32)args.Value2);
				}
				scope.Commit();
			}
			return error;
		}

		/// <summary>
		/// Moves a barcode between the two positions in Value1 and Value2 on the server.
		/// </summary>
		private Int64 OnSupplierBarcodesMoving(object sender, ListChangeArgs args)
		{
			Int64 error = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().SupplierBarcodesMove_Long(OID_Long, (Int32)args.Value1, (Int32)args.Value2);
				}
				scope.Commit();
			}
			return error;
		}

		#endregion


		#endregion

		#region Attributes

		/// <summary>
		/// The getter returns the cached value without a server call.
		/// </summary>
		[Model(true)]
		[Documentation("Color which is displayed in case the Process Material is shown.")]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[DefaultValue(null)]
		public NET.Color Color
		{
			get
			{
				return _fieldColor;
			}
			set
			{
				// System.Drawing.Color equality also compares named-color state, so
				// FromArgb(255,0,0) is not equal to Color.Red and would still be sent.
				if(_fieldColor.Equals(value)) { return; }
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					// Retry loop. While the service is marked dead and the session is not
					// initializing, ForceCheckAlive is called instead of the remote call and may
					// advance currentAttempt. Communication and socket errors go to
					// HandleCommunicationError with the counter. Any other exception is logged and
					// rethrown, which skips Commit.
					Int32 currentAttempt = 0;
					lock (LockObject)
					{
						while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
								}
								else
								{
									// Order matters: the server is updated first, then the old
									// value is recorded for rollback, then the cache is changed. A
									// failed remote call therefore leaves both the cache and the
									// rollback log untouched.
									GetChannel().set_Color_Long(OID_Long, value);
									RollbackManager.Set(this._fieldColor, PropertyId.ProcessMaterial_Color, this);
									_fieldColor = value;
									// A successful call marks the session alive again, so later
									// calls skip ForceCheckAlive.
									SessionInstance.IsServiceAlive = true;
									break; // success -> leave while loop
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.Logger.DoLog("ProcessMaterial:System.Drawing.Color Color: Got exception!", Logger.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}

					// Runs after the loop whether or not the value was sent. If attempts run out
					// without an exception, the scope commits with the field unchanged.
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Returns the cached proxy; it is null until LoadData has run. For non-resource objects,
		/// edits made through it raise events that the comment handlers forward to the server.
		/// Resource-object proxies get no handlers from this class.
		/// </summary>
		[Model(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Documentation("Comments")]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
		public DictionaryProxy<Int32, String> Comments
		{
			get
			{
				return _fieldComments;
			}
		}
		
		/// <summary>
		/// Ordered list of external links. Add, remove, clear, swap and move are forwarded by
		/// position for non-resource objects.
		/// </summary>
		[Model(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Documentation("Collection which contains references to external documents.")]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
		public ListProxy<ExternalLink> ExternalLinks
		{
			get
			{
				return _fieldExternalLinks;
			}
		}
		
		/// <summary>
		/// Ordered list of supplier barcodes, forwarded to the server like the external-link list.
		/// </summary>
		[Model(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Documentation("Supplier Barcodes")]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[CollectionType("Barcode", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.BarcodeCollection_Token1)]
		public ListProxy<Barcode> SupplierBarcodes
		{
			get
			{
				return _fieldSupplierBarcodes;
			}
		}
		
		/// <summary>
		/// Not cached: every read is a remote call under the lock. If the attempts run out without
		/// a response, the getter returns Undefined, not the declared default DipFlux.
		/// </summary>
		[Model(false)]
		[Documentation("Sub class of the process material")]
		[DefaultValue(ProcessMaterialSubclass.DipFlux)]
		public ProcessMaterialSubclass SubClass
		{
			get
			{
				ProcessMaterialSubclass retValue = ProcessMaterialSubclass.Undefined;
				Int32 currentAttempt = 0;
				lock (LockObject)
				{
					while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
							}
							else
							{
								// The server's integer is cast to the enum without checking that
								// it names a defined member.
								retValue = (ProcessMaterialSubclass) GetChannel().get_SubClass_Int_Long(OID_Long);
								SessionInstance.IsServiceAlive = true;
								break; // success -> leave while loop
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.Logger.DoLog("ProcessMaterial:ProxyBizTypes.ProcessMaterialSubclass SubClass: Got exception!", Logger.Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				return retValue;
			}
			// Unlike Color, the setter neither skips equal values nor records a rollback entry.
			// Every assignment is sent as an integer.
			set
			{
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					Int32 currentAttempt = 0;
					lock (LockObject)
					{
						while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
								}
								else
								{
									GetChannel().set_SubClass_Int_Long(OID_Long, (Int32) value);
									SessionInstance.IsServiceAlive = true;
									break; // success -> leave while loop
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.Logger.DoLog("ProcessMaterial:ProxyBizTypes.ProcessMaterialSubclass SubClass: Got exception!", Logger.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}

					scope.Commit();
				}
			}
		}
		
		/// <summary>
		/// The getter fetches the parameters on every read. A null data contract yields null.
		/// Otherwise GetOrCreateNonserver returns a proxy bound to this object and session. If the
		/// retries run out, the getter also returns null.
		/// </summary>
		[Model(false)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Documentation("Dip flux specific parameters if the SubClass is set to DipFlux. Can be null.")]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
		public DipFluxMaterialParameters DipFluxParameters
		{
			get
			{
				DipFluxMaterialParameters retValue = null;
				Int32 currentAttempt = 0;
				lock (LockObject)
				{
					while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
							}
							else
							{
								Contracts.Data.Business.Objects.DipFluxMaterialParameters dataValue = GetChannel().get_DipFluxParametersNi_Long(OID_Long);
								if (dataValue != null)
								{
									retValue = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.DipFluxMaterialParameters, DipFluxMaterialParameters>(SessionInstance, dataValue, this, true);
								}
								SessionInstance.IsServiceAlive = true;
								break; // success -> leave while loop
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.Logger.DoLog("ProcessMaterial:ProxyBiz.DipFluxMaterialParameters DipFluxParameters: Got exception!", Logger.Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				return retValue;
			}
			set
			{
				// The current value is read through the getter, so this comparison costs one full
				// remote round trip with its own retries before anything is written.
				DipFluxMaterialParameters previousValue = DipFluxParameters;
				// Returns early when both values are null, or when the current value equals the
				// new one. A null new value with a non-null current value falls through and clears
				// the parameters.
				if ((previousValue != null && previousValue.Equals(value)) || (previousValue == null && value == null)) { return; }
				ValidateObjectSessionInstances(value);
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					Int32 currentAttempt = 0;
					lock (LockObject)
					{
						while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
								}
								else
								{
									// A non-null value is linked by its OID through the Ref call;
									// null goes through the plain setter, which clears the
									// parameters.
									if (value != null)
									{
										GetChannel().set_DipFluxParametersRef_Long(OID_Long, value.OID_Long);
									}
									else
									{
										GetChannel().set_DipFluxParameters_Long(OID_Long, null);
									}
									SessionInstance.IsServiceAlive = true;
									break; // success -> leave while loop
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.Logger.DoLog("ProcessMaterial:ProxyBiz.DipFluxMaterialParameters DipFluxParameters: Got exception!", Logger.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}

					scope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Read on every access and compared before writing, exactly like DipFluxParameters. A null
		/// data contract or exhausted retries yield null.
		/// </summary>
		[Model(false)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Documentation("Glue specific parameters if the SubClass is set to Glue. Can be null.")]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
		public GlueMaterialParameters GlueParameters
		{
			get
			{
				GlueMaterialParameters retValue = null;
				Int32 currentAttempt = 0;
				lock (LockObject)
				{
					while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
							}
							else
							{
								Contracts.Data.Business.Objects.GlueMaterialParameters dataValue = GetChannel().get_GlueParametersNi_Long(OID_Long);
								if (dataValue != null)
								{
									retValue = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.GlueMaterialParameters, GlueMaterialParameters>(SessionInstance, dataValue, this, true);
								}
								SessionInstance.IsServiceAlive = true;
								break; // success -> leave while loop
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.Logger.DoLog("ProcessMaterial:ProxyBiz.GlueMaterialParameters GlueParameters: Got exception!", Logger.Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				return retValue;
			}
			set
			{
				// This getter call is a separate remote read with its own retry loop, made before
				// the write.
				GlueMaterialParameters previousValue = GlueParameters;
				if ((previousValue != null && previousValue.Equals(value)) || (previousValue == null && value == null)) { return; }
				ValidateObjectSessionInstances(value);
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					Int32 currentAttempt = 0;
					lock (LockObject)
					{
						while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
								}
								else
								{
									// The reference variant is sent with the glue parameters' OID;
									// null clears them.
									if (value != null)
									{
										GetChannel().set_GlueParametersRef_Long(OID_Long, value.OID_Long);
									}
									else
									{
										GetChannel().set_GlueParameters_Long(OID_Long, null);
									}
									SessionInstance.IsServiceAlive = true;
									break; // success -> leave while loop
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.Logger.DoLog("ProcessMaterial:ProxyBiz.GlueMaterialParameters GlueParameters: Got exception!", Logger.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}

					scope.Commit();
				}
			}
		}


		#endregion

		#region IProxy interface
		/// <summary>
		/// Resolves the service channel from SessionManager by contract name and this object's
		/// session on every call; it is not stored in a field.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IProcessMaterial GetChannel()
		{
			return SessionManager.GetChannel<Contracts.Service.Business.Objects.IProcessMaterial>("IProcessMaterial", SessionInstance);
		}

		/// <summary>
		/// Exposes the raw service channel through IProxy for callers that need direct access.
		/// </summary>
		Object IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Obsolete constructors take no session and rely on the base class's parameterless
		/// constructor to provide SessionInstance. Without a folder, the object is created in the
		/// session's temporary folder for process materials.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessMaterial(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ProcessMaterial()
		{
			CreateOnServer(() => GetChannel().CreateFromFolder_Long(SessionInstance.GetTempFolder(ObjectServerType.ProcessMaterial).OID_Long), "ProcessMaterial()");
		}

		/// <summary>
		/// Creates the object on the server inside the given folder; folder must be non-null
		/// because its OID is read inside the creation call.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessMaterialProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ProcessMaterial(Folder folder)
		{
			CreateOnServer(() => GetChannel().CreateFromFolder_Long(folder.OID_Long), "ProcessMaterial(ProxyBiz.Folder folder)");
		}

		/// <summary>
		/// Creates the object in the temporary folder with a name and user text.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessMaterial(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ProcessMaterial(String strName, String strUserText)
		{
			CreateOnServer(() => GetChannel().CreateFromFolderWithNameUserText_Long(SessionInstance.GetTempFolder(ObjectServerType.ProcessMaterial).OID_Long, strName, strUserText), "ProcessMaterial(string strName,string strUserText)");
		}

		/// <summary>
		/// Creates the object in the given folder with a name and user text.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessMaterial(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ProcessMaterial(Folder folder, String strName, String strUserText)
		{
			CreateOnServer(() => GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText), "ProcessMaterial(ProxyBiz.Folder folder,string strName,string strUserText)");
		}

		/// <summary>
		/// Creates the object in the given folder with a name only.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessMaterial(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ProcessMaterial(Folder folder, String strName)
		{
			CreateOnServer(() => GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName), "ProcessMaterial(ProxyBiz.Folder folder,string strName)");
		}

		/// <summary>
		/// Session-aware constructors pass the session to the base class first, so GetChannel and
		/// GetTempFolder inside CreateOnServer use that session.
		/// </summary>
		public ProcessMaterial(Session session)
			: base(session)
		{
			CreateOnServer(() => GetChannel().CreateFromFolder_Long(SessionInstance.GetTempFolder(ObjectServerType.ProcessMaterial).OID_Long), "ProcessMaterial(ProxyArch.Session session)");
		}

		public ProcessMaterial(Folder folder, Session session)
			: base(session)
		{
			CreateOnServer(() => GetChannel().CreateFromFolder_Long(folder.OID_Long), "ProcessMaterial(ProxyBiz.Folder folder, ProxyArch.Session session)");
		}

		public ProcessMaterial(String strName, String strUserText, Session session)
			: base(session)
		{
			CreateOnServer(() => GetChannel().CreateFromFolderWithNameUserText_Long(SessionInstance.GetTempFolder(ObjectServerType.ProcessMaterial).OID_Long, strName, strUserText), "ProcessMaterial(string strName,string strUserText, ProxyArch.Session session)");
		}

		public ProcessMaterial(Folder folder, String strName, String strUserText, Session session)
			: base(session)
		{
			CreateOnServer(() => GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText), "ProcessMaterial(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)");
		}

		public ProcessMaterial(Folder folder, String strName, Session session)
			: base(session)
		{
			CreateOnServer(() => GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName), "ProcessMaterial(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)");
		}

		/// <summary>
		/// The creation delegate runs inside the retry loop, so each attempt repeats the whole
		/// remote call, including the temporary-folder lookup. The returned data is loaded
		/// immediately, which assigns the server OID and registers this object in the session
		/// cache. strCaller is used only in the error log.
		/// </summary>
		private void CreateOnServer(Func<Contracts.Data.Business.Objects.ProcessMaterial> createData, String strCaller)
		{
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				Int32 currentAttempt = 0;
				lock (LockObject)
				{
					while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
							}
							else
							{
								LoadData(createData());
								SessionInstance.IsServiceAlive = true;
								break; // success -> leave while loop
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.Logger.DoLog(strCaller + ": Got exception!", Logger.Logger.LogLevel.Error, e);
							throw;
						}
					}
				}

				scope.Commit();
			}
		}

		#endregion

		/// <summary>
		/// Internal constructors wrap objects that already exist on the server, found by OID or
		/// path, or build the proxy from data that is already loaded, with no creation call.
		/// </summary>
		internal ProcessMaterial(Int64 nOid, Session session)
			: base(session)
		{
			Load(nOid);
		}

		internal ProcessMaterial(String strPath, Session session)
			: base(session)
		{
			Load(strPath);
		}

		internal ProcessMaterial(Contracts.Data.Business.Objects.ProcessMaterial data, Session session)
			: base(session)
		{
			LoadData(data);
		}

		/// <summary>
		/// The explicit cast throws InvalidCastException when the base data is not a
		/// process-material contract.
		/// </summary>
		internal ProcessMaterial(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
			: base(session)
		{
			LoadData((Contracts.Data.Business.Objects.ProcessMaterial)data);
		}
		/// <summary>
		/// Batch load. Cached proxies are taken first, and only the rest are fetched in one
		/// LoadMultiple call. The caller's list is modified: cached ids are removed from it.
		/// Example: ids [5,7,9] with 7 cached give a result containing 7, the list becomes [5,9],
		/// and only 5 and 9 are requested. Ids must be distinct, because a cached id listed twice
		/// reaches Dictionary.Add twice and throws. This method takes no lock and opens no
		/// TransactionScope.
		/// </summary>
		internal static Dictionary<long, NamedObjectBase> LoadObjects(List<Int64> idsOfObjects, Session session)
		{
			Dictionary<long, NamedObjectBase> retValue = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
			Dictionary<long, Contracts.Data.Business.Objects.ProcessMaterial> objects = null;

			foreach (long id in idsOfObjects)
			{
				ProcessMaterial cachedObject = session.ObjectCache.GetServerObject(id) as ProcessMaterial;
				if (cachedObject != null)
				{
					retValue.Add(id, cachedObject);
				}
			}

			// Delete all IDs from idsOfObjects, the objects were cached and have been added to the return value
			foreach (KeyValuePair<long, NamedObjectBase> item in retValue)
			{
				// List.Remove drops only the first occurrence of each id.
				idsOfObjects.Remove(item.Key);
			}

			// When every id was cached, no remote call is made.
			if (idsOfObjects.Count > 0)
			{
				Int32 currentAttempt = 0;
				while (currentAttempt < session.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (session.IsServiceAlive == false && !session.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(session, ref currentAttempt);
						}
						else
						{
							objects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IProcessMaterial>("IProcessMaterial", session).LoadMultiple(idsOfObjects);
							session.IsServiceAlive = true;
							break; // success -> leave while loop
						}
					}
					catch (CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, e, session);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, e, session);
					}
					catch (Exception e)
					{
						Logger.Logger.DoLog("ProcessMaterial.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.Logger.LogLevel.Error, e);
						throw;
					}
				}

				// If the retries ran out, objects stays null and only the cached entries are
				// returned.
				if (objects != null)
				{
					foreach (KeyValuePair<long, Contracts.Data.Business.Objects.ProcessMaterial> kvp in objects)
					{
						// Null entries from the server are skipped, so ids the server could not
						// resolve are simply absent from the result.
						if (kvp.Value != null)
						{
							// The data constructor runs LoadData, which also adds the new proxy to
							// the session cache.
							ProcessMaterial processMaterial = new ProcessMaterial(kvp.Value, session);
							retValue.Add(kvp.Key, processMaterial);
						}
					}
				}
			}
			return retValue;
		}

		/// <summary>
		/// Read-only load by OID: no TransactionScope, only the lock and the retry loop around
		/// LoadNi_Long followed by LoadData.
		/// </summary>
		private void Load(Int64 nOid)
		{
			Int32 currentAttempt = 0;
			lock (LockObject)
			{
				while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
						}
						else
						{
							LoadData(GetChannel().LoadNi_Long(nOid));
							SessionInstance.IsServiceAlive = true;
							break; // success -> leave while loop
						}
					}
					catch (CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.Logger.DoLog("ProcessMaterial.Load(int nOid): Got exception!", Logger.Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Same as the OID variant, but the server resolves the object from a path string.
		/// </summary>
		private void Load(String strPath)
		{
			Int32 currentAttempt = 0;
			lock (LockObject)
			{
				while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
						}
						else
						{
							LoadData(GetChannel().LoadNi(strPath));
							SessionInstance.IsServiceAlive = true;
							break; // success -> leave while loop
						}
					}
					catch (CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.Logger.DoLog("ProcessMaterial.Load(string strPath): Got exception!", Logger.Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Accepts any data object but loads only a process-material contract. Data of any other
		/// type is ignored without error.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Contracts.Data.Business.Objects.ProcessMaterial tempData = data as Contracts.Data.Business.Objects.ProcessMaterial;
			if (tempData != null)
			{
				LoadData(tempData);
			}
		}

		/// <summary>
		/// Copies a data contract into this proxy under the lock. Resource objects that are already
		/// loaded are returned untouched. The OID is fixed before caching, the color is copied,
		/// each collection is built or resynced, and IsLoaded is set true last. An exception midway
		/// leaves IsLoaded false.
		/// </summary>
		internal void LoadData(Contracts.Data.Business.Objects.ProcessMaterial data)
		{
			lock (LockObject)
			{
				Logger.Logger.DoLog("Loading ProcessMaterial with OID: {0}", data.OID_Long);
				if (IsLoaded && IsResourceObject) return;
				IsLoaded = false;

				// replace references to temp object id with correct ones
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					// A negative OID marks a temporary id. When the session maps it, the permanent
					// id is written into the data object itself before anything else uses it.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				// The OID is set before base.LoadData and before registration, so the cache is
				// keyed by the final OID and never the temporary one.
				SetOid(data.OID_Long);
				
				base.LoadData(data);
				SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
				
				_fieldColor = data.Color;

				// First load: the comments proxy is built. A resource object's proxy has no
				// association id and no event handlers, so edits to it are not forwarded by this
				// class. Other objects' proxies get the add, remove and clear handlers.
				if (_fieldComments == null)
				{
					List<bool> sortableAttributes = new List<bool>();
					sortableAttributes.Add(false);

					if (IsResourceObject)
					{
						_fieldComments = new DictionaryProxy<Int32, String>(SessionInstance, this, false, sortableAttributes);
					}
					else
					{
						_fieldComments = new DictionaryProxy<Int32, String>(SessionInstance, this, AssociationId.ProcessMaterial_m_spComments, false, sortableAttributes);
						_fieldComments.DictionaryAdding += OnCommentsAdding;
						_fieldComments.DictionaryRemoving += OnCommentsRemoving;
						_fieldComments.DictionaryClearing += OnCommentsClearing;
					}
					if (data.Comments_CR_Long != null)
					{
						foreach (KeyValuePair<System.Int32, System.Collections.Generic.KeyValuePair<long, System.String>> data_Comments in data.Comments_CR_Long)
						{
							// Each record supplies its key, its text (the inner value) and its
							// record OID (the inner key).
							_fieldComments.AddInternal(data_Comments.Key, data_Comments.Value.Value, data_Comments.Value.Key);
						}
					}
				}
				else
				{
					if (data.Comments_CR_Long != null)
					{
						// Reload path. An entry whose key and record OID both match is left alone.
						// Example: incoming key 4 with record 20 while the local key 4 holds
						// record 18: ContainsCollectionRecord is false and the key exists, so key
						// 4 is removed, dropped from the removal list and re-added with record 20.
						// Keys still in allDataKeys after the loop are removed at the end.
						List<Int32> allDataKeys = CollectionHelper.GetItemsToBeRemovedSimple<System.String, System.Int32, System.String, System.Int32>(ref _fieldComments, data.Comments_CR_Long);

						foreach (KeyValuePair<System.Int32, System.Collections.Generic.KeyValuePair<long, System.String>> dataCollections_CR in data.Comments_CR_Long)
						{
							System.Int32 dtKey = dataCollections_CR.Key;
							System.Collections.Generic.KeyValuePair<long, System.String> dtValue = dataCollections_CR.Value; System.String dt = dtValue.Value;
							dtValue = dataCollections_CR.Value; long ctOid = dtValue.Key;
							System.String ct = dt;
							if (!_fieldComments.ContainsCollectionRecord(dtKey, ctOid))
							{
								if (_fieldComments.ContainsKey(dtKey))
								{
									_fieldComments.RemoveInternal(dtKey);
									allDataKeys.Remove(dtKey);
								}
								_fieldComments.AddInternal(dtKey, ct, ctOid);
							}
						}

						foreach (System.Int32 spId in allDataKeys)
						{
							_fieldComments.RemoveInternal(spId);
						}
						
					}
					else
					{
						// A null incoming collection on reload empties the local comments.
						_fieldComments.ClearInternal();
					}
				}

				// First load: the external-link proxy is created, with all five change handlers
				// for non-resource objects only. Each incoming link gets a proxy through
				// GetOrCreateNonserver, owned by the list and tagged with its association id.
				if (_fieldExternalLinks == null)
				{
					if (IsResourceObject)
					{
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.ProcessMaterial_m_spExternalLinks, false, false);
						_fieldExternalLinks.ListAdding += OnExternalLinksAdding;
						_fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
						_fieldExternalLinks.ListClearing += OnExternalLinksClearing;
						_fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
						_fieldExternalLinks.ListMoving += OnExternalLinksMoving;
					}
					if (data.ExternalLinks != null)
					{
						foreach (Contracts.Data.Business.Objects.ExternalLink subData in data.ExternalLinks)
						{
							ExternalLink listObject = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, subData, _fieldExternalLinks, AssociationId.ProcessMaterial_m_spExternalLinks);
							_fieldExternalLinks.AddInternal(listObject);
						}
					}
				}
				else if (data.ExternalLinks != null)
				{
					// Reload: the helper maps positions to existing link proxies that can be
					// reused. Example: three incoming links with the map holding positions 0 and 2
					// refresh those two proxies in place and create a new one for position 1.
					// SyncInternal then receives the complete ordered list.
					Dictionary<Int64, ExternalLink> subDataAtIndex = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);

					List<ExternalLink> allData = new List<ExternalLink>(data.ExternalLinks.Count);
					foreach (Contracts.Data.Business.Objects.ExternalLink subData in data.ExternalLinks)
					{
						// allData grows by exactly one item per iteration, so its count equals the
						// position of the current incoming item.
						Int32 index = allData.Count;
						ExternalLink subObject = null;

						if (subDataAtIndex.ContainsKey(index))
						{
							subObject = subDataAtIndex[index];
							subObject.LoadData(subData);
						}
						else
						{
							subObject = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, subData, _fieldExternalLinks, AssociationId.ProcessMaterial_m_spExternalLinks);
						}

						allData.Add(subObject);
					}
					
					_fieldExternalLinks.SyncInternal(allData);
				}
				else
				{
					// A null incoming link list on reload empties the local list.
					_fieldExternalLinks.ClearInternal();
				}
				// Supplier barcodes follow the same first-load and positional-reload scheme as
				// external links, with their own association id and handlers.
				if (_fieldSupplierBarcodes == null)
				{
					if (IsResourceObject)
					{
						_fieldSupplierBarcodes = new ListProxy<Barcode>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldSupplierBarcodes = new ListProxy<Barcode>(SessionInstance, this, AssociationId.ProcessMaterial_m_spSupplierBarcodes, false, false);
						_fieldSupplierBarcodes.ListAdding += OnSupplierBarcodesAdding;
						_fieldSupplierBarcodes.ListRemoving += OnSupplierBarcodesRemoving;
						_fieldSupplierBarcodes.ListClearing += OnSupplierBarcodesClearing;
						_fieldSupplierBarcodes.ListSwapping += OnSupplierBarcodesSwapping;
						_fieldSupplierBarcodes.ListMoving += OnSupplierBarcodesMoving;
					}
					if (data.SupplierBarcodes != null)
					{
						foreach (Contracts.Data.Business.Objects.Barcode subData in data.SupplierBarcodes)
						{
							Barcode listObject = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.Barcode, Barcode>(SessionInstance, subData, _fieldSupplierBarcodes, AssociationId.ProcessMaterial_m_spSupplierBarcodes);
							_fieldSupplierBarcodes.AddInternal(listObject);
						}
					}
				}
				else if (data.SupplierBarcodes != null)
				{
					// Maps incoming positions to reusable barcode proxies; the rest are created,
					// and SyncInternal receives the full ordered list.
					Dictionary<Int64, Barcode> subDataAtIndex = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.Barcode, Barcode>(_fieldSupplierBarcodes, data.SupplierBarcodes);

					List<Barcode> allData = new List<Barcode>(data.SupplierBarcodes.Count);
					foreach (Contracts.Data.Business.Objects.Barcode subData in data.SupplierBarcodes)
					{
						Int32 index = allData.Count;
						Barcode subObject = null;

						if (subDataAtIndex.ContainsKey(index))
						{
							subObject = subDataAtIndex[index];
							subObject.LoadData(subData);
						}
						else
						{
							subObject = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.Barcode, Barcode>(SessionInstance, subData, _fieldSupplierBarcodes, AssociationId.ProcessMaterial_m_spSupplierBarcodes);
						}

						allData.Add(subObject);
					}
					
					_fieldSupplierBarcodes.SyncInternal(allData);
				}
				else
				{
					// A null incoming barcode list on reload empties the local list.
					_fieldSupplierBarcodes.ClearInternal();
				}
				// The object type is stamped and the completion hook runs before IsLoaded is set,
				// so the hook still sees the object as not loaded.
				UpdateObjectType(ObjectType.ProcessMaterial);

				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}

		/// <summary>
		/// Single-attempt reload: no alive check and no retry loop. Any failure is logged and
		/// rethrown at once. Success marks the session alive.
		/// </summary>
		internal override void ReloadInitialize()
		{
			try
			{
				lock (LockObject)
				{
					Contracts.Data.Business.Objects.ProcessMaterial newData = GetChannel().LoadNi_Long(OID_Long);

					LoadData(newData);

					SessionInstance.IsServiceAlive = true;
				}
			}
			catch (Exception e)
			{
				Logger.Logger.DoLog("ProcessMaterial.ReloadInitialize(): Got exception!", Logger.Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Reload through the retry loop. The data is fetched by this object's current OID and
		/// applied through LoadData, so collections are resynced rather than rebuilt.
		/// </summary>
		public override void Reload()
		{
			Int32 currentAttempt = 0;
			lock (LockObject)
			{
				while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
						}
						else
						{
							Contracts.Data.Business.Objects.ProcessMaterial data = GetChannel().LoadNi_Long(OID_Long);

							LoadData(data);

							SessionInstance.IsServiceAlive = true;
							break; // success -> leave while loop
						}
					}
					catch (CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.Logger.DoLog("ProcessMaterial.Reload(): Got exception!", Logger.Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		#region Methods

		/// <summary>
		/// Legacy int overload forwarding to the long version.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Matches this object's own OID first; otherwise the search is handed to the base
		/// InternalFindSubObject.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}
				return InternalFindSubObject(nOid);
			}
			catch (Exception e)
			{
				Logger.Logger.DoLog("ProcessMaterial.InternalFindObject(): Got exception!", Logger.Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Legacy int overload forwarding to the long version.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Searches in a fixed order: this object, then each collection in turn (comments, external
		/// links, barcodes). For each collection, the proxy's own OID is compared before searching
		/// inside it, and the first hit wins. Null collections are skipped. The
		/// OnInternalFindObjectDeep hook is consulted last.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject retValue = null;
				if (OID_Long == nOid)
				{
					return this;
				}
				
				if (_fieldComments != null)
				{
					if (_fieldComments.OID_Long == nOid) { return _fieldComments; }

					retValue = _fieldComments.InternalFindObjectDeep(nOid);
					if (retValue != null)
					{
						return retValue;
					}
				}
				
				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid) { return _fieldExternalLinks; }

					retValue = _fieldExternalLinks.InternalFindObjectDeep(nOid);
					if (retValue != null)
					{
						return retValue;
					}
				}
				
				if (_fieldSupplierBarcodes != null)
				{
					if (_fieldSupplierBarcodes.OID_Long == nOid) { return _fieldSupplierBarcodes; }

					retValue = _fieldSupplierBarcodes.InternalFindObjectDeep(nOid);
					if (retValue != null)
					{
						return retValue;
					}
				}
				
				retValue = OnInternalFindObjectDeep(nOid);
				return retValue;
			}
			catch (Exception e)
			{
				Logger.Logger.DoLog("ProcessMaterial.InternalFindObjectDeep(): Got exception!", Logger.Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Legacy int overload forwarding to the long version.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Unlike the deep search, the collection proxies' own OIDs are not compared here; each
		/// collection only searches its contents for server objects. The hook is asked last.
		/// </summary>
		public override IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			try
			{
				IObject retValue = null;
				if (OID_Long == nServerObjectId)
				{
					return this;
				}
				
				if (_fieldComments != null)
				{
					retValue = _fieldComments.InternalFindServerObject(nServerObjectId);
					if (retValue != null)
					{
						return retValue;
					}
				}
				
				if (_fieldExternalLinks != null)
				{
					retValue = _fieldExternalLinks.InternalFindServerObject(nServerObjectId);
					if (retValue != null)
					{
						return retValue;
					}
				}
				
				if (_fieldSupplierBarcodes != null)
				{
					retValue = _fieldSupplierBarcodes.InternalFindServerObject(nServerObjectId);
					if (retValue != null)
					{
						return retValue;
					}
				}
				
				retValue = OnInternalFindServerObject(nServerObjectId);
				return retValue;
			}
			catch (Exception e)
			{
				Logger.Logger.DoLog("ProcessMaterial.InternalFindServerObject(): Got exception!", Logger.Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// The hierarchy level is incremented once before the collections are visited, so every
		/// collection reports at the caller's level plus one. The increment is local and does not
		/// affect the caller's value. Resource-object collections are skipped.
		/// </summary>
		public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			try
			{
				nHierarchyLevel++;
				if (_fieldComments != null && !_fieldComments.IsResourceObject)
				{
					_fieldComments.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
				{
					_fieldExternalLinks.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldSupplierBarcodes != null && !_fieldSupplierBarcodes.IsResourceObject)
				{
					_fieldSupplierBarcodes.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.Logger.DoLog("ProcessMaterial.InternalGetChildServerObjects(): Got exception!", Logger.Logger.LogLevel.Error, e);
				throw;
			}
		}
		
		/// <summary>
		/// Only collections that are neither resource objects nor named objects add their
		/// sub-objects, then the hook adds any extra ones.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
				{
					_fieldComments.InternalGetChildSubObjects(childObjects);
				}
				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
				{
					_fieldExternalLinks.InternalGetChildSubObjects(childObjects);
				}
				if (_fieldSupplierBarcodes != null && !_fieldSupplierBarcodes.IsResourceObject && !_fieldSupplierBarcodes.IsNamedObject)
				{
					_fieldSupplierBarcodes.InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.Logger.DoLog("ProcessMaterial.InternalGetChildSubObjects(): Got exception!", Logger.Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Legacy int overload forwarding to the long version.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// True when the OID is this object, a collection proxy, or anything inside a collection,
		/// checked in the same order as the deep search. The hook decides only when all three miss.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}
				
				if (_fieldComments != null)
				{
					if (_fieldComments.OID_Long == nOid) { return true; }
					if (_fieldComments.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				
				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid) { return true; }
					if (_fieldExternalLinks.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				
				if (_fieldSupplierBarcodes != null)
				{
					if (_fieldSupplierBarcodes.OID_Long == nOid) { return true; }
					if (_fieldSupplierBarcodes.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.Logger.DoLog("ProcessMaterial.InternalIsReferencedInHierarchy(): Got exception!", Logger.Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion
	}
}
