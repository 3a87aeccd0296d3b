/*
 * Exposes a Table's properties as a client-side proxy over a WCF channel. The modelled values are
 * kept in local fields, and each write is forwarded to the server. Each setter skips unchanged
 * values and opens a TransactionScope on the session. Under LockObject it then retries the remote
 * call, using ReliableChannelHelper to probe a service marked dead and to handle communication or
 * socket failures. A successful write records the old value with RollbackManager, updates the
 * field and commits the scope. The computed flags are never cached but fetched from the server on
 * every read, and Type is resolved lazily from a stored id and may be assigned only once.
 */
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Windows.Forms;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ITable = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITable;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// derived from class ServerObjectBase.
	///
	/// </summary>
	public sealed partial class Table : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Properties
		/// <doc>
		/// Offset X vector relative to the parent object in mm's.
		///    The x direction is parallel to the direction the board
		///    moves through the printer/placement machine.
		/// </doc>
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetX
		{
			// Returns the locally held value; reading makes no remote call.
			get { return _fieldOffsetX; }
			set
			{
				// double.Equals is used, so an unchanged value returns before any transaction or
				// server call. For example, 2.5 assigned over 2.5 does nothing, and unlike ==, NaN
				// assigned over NaN is also skipped.
				if (_fieldOffsetX.Equals(value)) return;
				// The scope spans the whole retry loop and is committed only after the loop exits
				// without an exception. A rethrown error disposes it uncommitted.
				using(var scope = new TransactionScope(this.SessionInstance))
				{
					// The loop never changes this itself; only the helpers, which receive it by
					// ref, can move it toward MaxNumberOfRetryAttempts and so end the loop.
					int retryCounter = 0;
					// The lock is held across every retry, so other calls taking LockObject wait
					// until this write breaks out, runs out of retries or throws.
					lock(LockObject)
					{
						// If MaxNumberOfRetryAttempts is zero or less, the body never runs and
						// nothing is sent, yet the scope below is still committed.
						while(retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try 
							{ 
								// While the session is marked dead and not initializing, this pass
								// only probes the service and sends nothing. The value goes out on
								// a later pass once IsServiceAlive is true again. During
								// initialization the call is attempted regardless of the alive
								// flag.
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								else
								{
									((ITable) GetChannel()).set_OffsetX_Long( OID_Long, value);
									// Recorded only after the server accepted the value, while the
									// field still holds the old one. A failed remote call
									// therefore changes neither the field nor the rollback log.
									RollbackManager.Set(_fieldOffsetX, PropertyId.Table_OffsetX, this);
									// The local copy is updated last, so it only ever reflects a
									// value the server has taken.
									_fieldOffsetX = value;
									// A successful call proves the connection works, so the shared
									// session is marked alive again.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch(CommunicationException commEx)
							{
								// Communication errors do not escape; the helper gets retryCounter
								// and the session, and the loop then makes another pass.
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, commEx, SessionInstance);
							}
							// Note: WCF proxy lost the connection to the server
							catch(SocketException soEx)
							{
								// Socket errors take the same retry path as communication errors.
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, soEx, SessionInstance);
							}
							catch(Exception ex)
							{
								// Any other exception is logged and rethrown, leaving the field
								// unchanged and the scope uncommitted.
								Common.Proxy.Logging.Logger.DoLog( "Table:double OffsetX: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							} 
						}
					}
					// Reached only when no exception escaped the loop.
					scope.Commit();
				}
			}
		} //OffsetX

		/// <doc>
		/// Offset Y vector relative to the parent object in mm's.
		///    The Y direction is perpendicular to the direction the board
		///    moves through the printer/placement machine.
		/// </doc>
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetY
		{
			get { return _fieldOffsetY; }
			set
			{
				// Same write sequence as OffsetX: skip an unchanged value, send, record the old
				// value for rollback, then update the field.
				if (_fieldOffsetY.Equals(value)) return;
				using(var scope = new TransactionScope(this.SessionInstance))
				{
					int retryCounter = 0;
					lock(LockObject)
					{
						while(retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try 
							{ 
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								else
								{
									((ITable) GetChannel()).set_OffsetY_Long( OID_Long, value);
									// As in OffsetX, the rollback entry must be taken before the
									// field is overwritten, or it would hold the new value.
									RollbackManager.Set(_fieldOffsetY, PropertyId.Table_OffsetY, this);
									_fieldOffsetY = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch(CommunicationException commEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, commEx, SessionInstance);
							}
							// Note: WCF proxy lost the connection to the server
							catch(SocketException soEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, soEx, SessionInstance);
							}
							catch(Exception ex)
							{
								// The logged text names this property so a failure can be traced
								// to OffsetY rather than the other offsets.
								Common.Proxy.Logging.Logger.DoLog( "Table:double OffsetY: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							} 
						}
					}
					scope.Commit();
				}
			}
		} //OffsetY

		/// <doc>
		/// Offset Z vector relative to the parent object.
		/// Default: 0.0 mm
		/// </doc>
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("Offset Z vector relative to the parent object.  Default: 0.0 mm")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetZ
		{
			get { return _fieldOffsetZ; }
			set
			{
				// Same skip-if-equal check as the other offsets, so repeating the current Z value
				// costs no round trip.
				if (_fieldOffsetZ.Equals(value)) return;
				using(var scope = new TransactionScope(this.SessionInstance))
				{
					int retryCounter = 0;
					lock(LockObject)
					{
						while(retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try 
							{ 
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								else
								{
									((ITable) GetChannel()).set_OffsetZ_Long( OID_Long, value);
									// Old Z value is recorded before the assignment below,
									// matching the order used by OffsetX and OffsetY.
									RollbackManager.Set(_fieldOffsetZ, PropertyId.Table_OffsetZ, this);
									_fieldOffsetZ = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch(CommunicationException commEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, commEx, SessionInstance);
							}
							// Note: WCF proxy lost the connection to the server
							catch(SocketException soEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, soEx, SessionInstance);
							}
							catch(Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog( "Table:double OffsetZ: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							} 
						}
					}
					scope.Commit();
				}
			}
		} //OffsetZ

		/// <doc>
		/// Comments
		/// </doc>
		[Documentation("Comments")]
		[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
		[PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<int, string> Comments
		{
			// Read-only: the same collection instance is returned every time, so callers change
			// its entries instead of replacing it. Keys are ints and values strings, as the
			// CollectionType attributes declare.
			get { return _fieldComments; }
		} //Comments

		/// <doc>
		/// A frozen table won't be touched by the optimzer, in case a setup
		///    otpimization will be performed.
		/// </doc>
		[System.ComponentModel.DefaultValue((bool)false)]
		[Documentation("A frozen table won't be touched by the optimzer, in case a setup otpimization will be performed.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool Frozen
		{
			get { return _fieldFrozen; }
			set
			{
				// Assigning false to an unfrozen table, or true to a frozen one, returns at once;
				// only a real change reaches the server.
				if (_fieldFrozen.Equals(value)) return;
				using(var scope = new TransactionScope(this.SessionInstance))
				{
					int retryCounter = 0;
					lock(LockObject)
					{
						while(retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try 
							{ 
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								else
								{
									((ITable) GetChannel()).set_Frozen_Long( OID_Long, value);
									// Records the previous flag so the rollback manager can
									// restore it.
									RollbackManager.Set(_fieldFrozen, PropertyId.Table_Frozen, this);
									_fieldFrozen = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch(CommunicationException commEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, commEx, SessionInstance);
							}
							// Note: WCF proxy lost the connection to the server
							catch(SocketException soEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, soEx, SessionInstance);
							}
							catch(Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog( "Table:bool Frozen: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							} 
						}
					}
					scope.Commit();
				}
			}
		} //Frozen

		/// <doc>
		/// Contains additional information for tracks on the table.
		/// 
		///          The map key is the track number of the concerned track.
		/// </doc>
		[Documentation("Contains additional information for tracks on the table. The map key is the track number of the concerned track.")]
		[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.TrackInformationCollection_Token1)]
		[CollectionType("TrackInformation", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.TrackInformationCollection_Token2)]
		[PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<int, TrackInformation> TrackInformations
		{
			// Read-only like Comments: the dictionary is keyed by track number and holds
			// TrackInformation values.
			get { return _fieldTrackInformations; }
		} //TrackInformations

		/// <doc>
		/// Collection which contains references to external documents.
		/// </doc>
		[Documentation("Collection which contains references to external documents.")]
		[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<ExternalLink> ExternalLinks
		{
			// Read-only list of ExternalLink objects; the property itself cannot be replaced.
			get { return _fieldExternalLinks; }
		} //ExternalLinks

		/// <doc>
		///  In Split Table Mode the is attribute determines the
		///    track count which is used for the left area. The remaining
		///    tracks of the table belong to the rigth area.
		/// </doc>
		[System.ComponentModel.DefaultValue((int)0)]
		[Documentation("In Split Table Mode the is attribute determines the track count which is used for the left area. The remaining tracks of the table belong to the rigth area.")]
		[Model(true)]
		[RangeValue(0, 1000)]
		public int SplitLevel
		{
			get { return _fieldSplitLevel; }
			set
			{
				// RangeValue declares 0 to 1000, but this setter does not check it: a value such
				// as 1500 is passed unchanged to set_SplitLevel_Long.
				if (_fieldSplitLevel.Equals(value)) return;
				using(var scope = new TransactionScope(this.SessionInstance))
				{
					int retryCounter = 0;
					lock(LockObject)
					{
						while(retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try 
							{ 
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								else
								{
									((ITable) GetChannel()).set_SplitLevel_Long( OID_Long, value);
									// Old split level is recorded before the field is overwritten,
									// as in the other modelled setters.
									RollbackManager.Set(_fieldSplitLevel, PropertyId.Table_SplitLevel, this);
									_fieldSplitLevel = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch(CommunicationException commEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, commEx, SessionInstance);
							}
							// Note: WCF proxy lost the connection to the server
							catch(SocketException soEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, soEx, SessionInstance);
							}
							catch(Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog( "Table:int SplitLevel: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							} 
						}
					}
					scope.Commit();
				}
			}
		} //SplitLevel

		/// <doc>
		/// Returns true in case a table is selected for the optimizers the
		///    split table mode feature.
		/// </doc>
		[Documentation("Returns true in case a table is selected for the optimizers the split table mode feature.")]
		[Model(false)]
		public bool IsInSplitMode
		{
			// Not modelled and not cached: each read is a remote call. It returns false when
			// SessionInstance is null or when the retries run out, so false does not always mean
			// the server answered false.
			get
			{
				bool isInSplitMode = false;
				int retryCounter = 0;
				// The null check exists only in these getters; the setters dereference
				// SessionInstance without one.
				if (null != SessionInstance)
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								else
								{
									// The value goes straight from the server to the caller and is
									// not stored on the object.
									isInSplitMode = ((ITable)GetChannel()).get_IsInSplitMode_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException commEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, commEx, SessionInstance);
							}
							// Note: WCF proxy lost the connection to the server
							catch (SocketException soEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, soEx, SessionInstance);
							}
							catch (Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("Table:bool IsInSplitMode: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				return isInSplitMode;
			}
			set
			{
				// Unlike the modelled setters, there is no equality check, no rollback record and
				// no local field. Every assignment goes to the server, even one that repeats the
				// current state.
				using (var scope = new TransactionScope(this.SessionInstance))
				{
					int retryCounter = 0;
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								else
								{
									((ITable)GetChannel()).set_IsInSplitMode_Long(OID_Long, value);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException commEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, commEx, SessionInstance);
							}
							// Note: WCF proxy lost the connection to the server
							catch (SocketException soEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, soEx, SessionInstance);
							}
							catch (Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("Table:bool IsInSplitMode: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// The commit runs after the lock is released, as in the other setters.
					scope.Commit();
				}
			}
		} //IsInSplitMode

		/// <doc>
		/// Returns true in case a table has been optimized by the SiClusterProfessional
		///    constant table optimizer.
		/// </doc>
		[Documentation("Returns true in case a table has been optimized by the SiClusterProfessional constant table optimizer.")]
		[Model(false)]
		public bool IsConstant
		{
			// Same uncached server read as IsInSplitMode, defaulting to false on a null session or
			// exhausted retries. There is no setter.
			get
			{
				bool isConstant = false;
				int retryCounter = 0;
				if (null != SessionInstance)
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								else
								{
									isConstant = ((ITable)GetChannel()).get_IsConstant_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException commEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, commEx, SessionInstance);
							}
							// Note: WCF proxy lost the connection to the server
							catch (SocketException soEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, soEx, SessionInstance);
							}
							catch (Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("Table:bool IsConstant: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				return isConstant;
			}
		} //IsConstant

		[Model(false)]
		public bool HasTrayFeeders
		{
			// Another uncached server query with the same false default when the session is null
			// or retries are exhausted.
			get
			{
				bool hasTrayFeeders = false;
				int retryCounter = 0;
				if (null != SessionInstance)
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								else
								{
									hasTrayFeeders = ((ITable)GetChannel()).get_HasTrayFeeders_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException commEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, commEx, SessionInstance);
							}
							// Note: WCF proxy lost the connection to the server
							catch (SocketException soEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, soEx, SessionInstance);
							}
							catch (Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("Table:bool HasTrayFeeders: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				return hasTrayFeeders;
			}
		} //HasTrayFeeders

		/// <doc>
		/// Specify the table type
		/// </doc>
		[Documentation("Specify the table type")]
		[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[System.ComponentModel.DefaultValue((string)null)]
		[Model(true)]
		public TableType Type
		{
			get
			{
				try
				{
				// Lazy resolution: when no instance is held but the id is loaded, the object is
				// fetched or created through ObjectInstanceHelper. It is then kept, so later reads
				// return that same instance without another lookup.
				if (_fieldType == null && _fieldTypeId.IsLoaded)
				{
					_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TableType>(this.SessionInstance, _fieldTypeId);
				}
				return _fieldType;
				}
				catch (Exception ex)
				{
					// A failed lookup is logged and rethrown rather than turned into null.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table:ProxyBiz.TableType Type: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
			set
			{
			// Returns early when value equals the held instance, or when value is null and no id
			// is loaded. Clearing a type that was never set does nothing.
			if (((_fieldType != null && _fieldType.Equals(value)) || (!_fieldTypeId.IsLoaded && value == null)))
						return;
				// Runs before the once-only check below, so its failures surface first.
				ValidateObjectSessionInstances(value);
			// Reading Type here can trigger the lazy load, so a type stored only as an id also
			// counts as set. Any second assignment of a different value throws ArgumentException
			// before a transaction is opened.
			if (Type != null) throw new ArgumentException("Attempting to re-initialize object type [Table] error. This type of object can only be initialized once.");			using(var scope = new TransactionScope(this.SessionInstance))
			{
				int retryCounter = 0;
				lock(LockObject)
				{
					while(retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try 
						{ 
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
							else
							{
							// A non-null value is sent by its OID through set_TypeRef_Long. The id
							// is updated before the rollback record and the instance field, so all
							// three agree after a successful call.
							if (value != null) 
							{
									((ITable) GetChannel()).set_TypeRef_Long( OID_Long, value.OID_Long);
									_fieldTypeId.SetOID(value.OID_Long, SessionInstance);
									RollbackManager.Set(_fieldType, PropertyId.Table_TypeRef, this);
									_fieldType = value;
							} 
							else 
							{
									((ITable) GetChannel()).set_Type_Long( OID_Long, null);
									_fieldTypeId.SetOID(0, SessionInstance);
									// The previous instance is recorded before the field is
									// cleared.
									RollbackManager.Set(_fieldType, PropertyId.Table_TypeRef, this);
									_fieldType = null;
							}
							SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch(CommunicationException commEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCounter, commEx, SessionInstance);
						}
						// Note: WCF proxy lost the connection to the server
						catch(SocketException soEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCounter, soEx, SessionInstance);
						}
						catch(Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Table:ProxyBiz.TableType Type: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						} 
					}
				}
				scope.Commit();
			}
			// Runs once the scope has been committed and the lock released; it is skipped when an
			// exception escaped.
			OnBusinessRuleCheckSetType();
			}
		} //Type

		[Model(false)]
		public bool IsAnyFeederOnBlockedTrack
		{
			// Uncached server query like the other computed flags, returning false when the
			// session is null or the retries run out.
			get
			{
				bool isAnyFeederOnBlockedTrack = false;
				int retryCounter = 0;
				if (null != SessionInstance)
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								else
								{
									// The server computes this across the table's feeders; the
									// proxy only relays the result.
									isAnyFeederOnBlockedTrack = ((ITable)GetChannel()).get_IsAnyFeederOnBlockedTrack_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException commEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, commEx, SessionInstance);
							}
							// Note: WCF proxy lost the connection to the server
							catch (SocketException soEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, soEx, SessionInstance);
							}
							catch (Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("Table:bool IsAnyFeederOnBlockedTrack: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				return isAnyFeederOnBlockedTrack;
			}
		} //IsAnyFeederOnBlockedTrack
		#endregion
	} //Table
}
