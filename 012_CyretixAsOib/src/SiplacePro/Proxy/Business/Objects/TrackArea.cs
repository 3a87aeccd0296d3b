/*
 * Keeps a client-side copy of one track area (start and end track, loaded flag, feeder link, track
 * width and length, species, blocked flag) and sends changes to a server channel that
 * SessionManager looks up for this object's session. Each setter and service method runs the same
 * retry loop. The loop checks whether the session is alive, calls the channel, and only then
 * records the old value with RollbackManager and updates the local field, which IUndo.Undo can
 * later swap back. Server data enters through LoadData and through the create, update and delete
 * notification handlers, which keep the single Feeder child in step and reuse a feeder instance
 * that has the same OID. The FindObject, IsReferencedInHierarchy and GetChild method families look
 * at this object first, then the feeder and its subtree, then an overridable hook. After
 * deserialization the object re-attaches itself to the session being initialized.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;

	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Return;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

	using Cyretix.As.Oib.Common.Proxy;
	using Cyretix.As.Oib.Common.Proxy.Logging;

	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using u=Cyretix.As.Oib.SiplacePro.Proxy.Business.Units;

	using p=Cyretix.As.Oib.SiplacePro.Proxy.Production.Objects;
	using q=Cyretix.As.Oib.SiplacePro.Proxy.Production.Interfaces;

	using Cyretix.As.Oib.SiplacePro.Proxy.Types;

	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Return;

	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;



	/// <summary>
	/// Use the TrackArea object to query and manage feeders configured in track areas for Tape and/or Trayfeeder units.
	/// If it doesnï¿½t exist, it will be created.
	/// <br/>
	/// <br/>Module: BusinessTypeObject
	/// <br/>UI: Configuration.TapeFeederConfiguration.TrackArea
	/// </summary>
	[Serializable] 
	public sealed class TrackArea : NonServerObjectBase, IProxy, IDeserializationCallback, IUndo 
	{
		#region fields
		/// <summary>
		/// Local copy of StartTrack. The setter writes it only after the server call returns.
		/// LoadData, update notifications and Undo also write it.
		/// </summary>
		private int _fieldStartTrack;
		/// <summary>
		/// Local copy of EndTrack, kept in step by the same paths as the start track.
		/// </summary>
		private int _fieldEndTrack;
		/// <summary>
		/// Cached value of the Loaded property. It is separate from the inherited IsLoaded, which
		/// only says whether LoadData has finished filling this object.
		/// </summary>
		private bool _fieldLoaded;
		/// <summary>
		/// The only child object of this area, or null. The Feeder setter, LoadData, the create and
		/// delete notification handlers and Undo all replace it, and every find and hierarchy
		/// method descends into it.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder _fieldFeeder;
		/// <summary>
		/// Local copy of TrackWidth, a plain double with no unit conversion on the client.
		/// </summary>
		private double _fieldTrackWidth;
		/// <summary>
		/// Local copy of TrackLength, handled the same way as the width.
		/// </summary>
		private double _fieldTrackLength;
		/// <summary>
		/// Has no public setter. It changes only through LoadData, which casts Species_Int, and
		/// through update notifications.
		/// </summary>
		private FeederSpecies _fieldSpecies;
		/// <summary>
		/// Local copy of Blocked, written by the setter, LoadData, notifications and Undo.
		/// </summary>
		private bool _fieldBlocked;
		#endregion fields

		#region attributes
		/// <summary>
		/// Where first track feeder will begin (0 for empty).
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Model(true)]
		[Documentation("Where first track feeder will begin (0 for empty).")]
		[PropertyStereoType(PropertyType.Primitive)]
		public int StartTrack
		{
			get
			{
				return _fieldStartTrack;
			}
			set
			{
				// Equals stops an unchanged value here, so no transaction, server round-trip or
				// rollback entry is created. For example, setting StartTrack to 3 when it already
				// holds 3 returns at once.
				if (_fieldStartTrack.Equals(value)) return;
				// The scope wraps the whole retry loop, so however many attempts are needed the
				// change is committed once, after the loop.
				using (TransactionScope scope = new TransactionScope(SessionInstance)) 
				{
					// The counter is passed by ref to the helper methods so they can advance it.
					// The loop ends through break after a successful call, or once the counter
					// reaches SessionInstance.MaxNumberOfRetryAttempts.
					int numberOfRetries = 0;
					while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts) 
					{
						try 
						{
							// If the session has marked the service as not alive and is not
							// initializing, this pass skips the channel and calls ForceCheckAlive
							// instead. While the session is initializing, the call is attempted
							// regardless of the alive flag.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
							}
							else 
							{
								// The server is updated first, addressed by OID, parent id and
								// server object id. A call that throws therefore leaves the local
								// field and the rollback log untouched.
								GetChannel().set_StartTrack_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										
								// The old value is handed to RollbackManager before the field is
								// overwritten. The PropertyId passed here matches the IUndo.Undo
								// case that restores this field.
								RollbackManager.Set(_fieldStartTrack, PropertyId.TrackArea_StartTrack, this);
				
								_fieldStartTrack = value;
								// A call that went through marks the service alive again, so the
								// next setter calls the channel directly instead of probing first.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exception)
						{
							// Communication failures are given to the helper together with the
							// retry counter instead of being rethrown here, and the loop then
							// takes another pass.
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							// Socket failures are treated exactly like the communication failures
							// above.
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
						}
						catch(Exception exception) 
						{
							// Any other exception is logged and rethrown at once, with no retry.
							// The scope is then disposed without Commit and the local field keeps
							// its old value.
							Logger.DoLog("TrackArea:int StartTrack: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}			
					}
					// Reached only when the loop ends without an exception escaping it.
					scope.Commit();
				}
			}
		}


		/// <summary>
		/// Last track feeder will occupy (Returns '0' if empty).
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Model(true)]
		[Documentation("Last track feeder will occupy (Returns '0' if empty).")]
		[PropertyStereoType(PropertyType.Primitive)]
		public int EndTrack
		{
			get
			{
				return _fieldEndTrack;
			}
			set
			{
				// Same unchanged-value shortcut as StartTrack. The client checks no ordering
				// between EndTrack and StartTrack; each goes to the server on its own.
				if (_fieldEndTrack.Equals(value)) return;
				using (TransactionScope scope = new TransactionScope(SessionInstance)) 
				{
					int numberOfRetries = 0;
					while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts) 
					{
						try 
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
							}
							else 
							{
								// Sends only the end track. SetTracks sends both limits in a
								// single call and does not touch these fields.
								GetChannel().set_EndTrack_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										
								// The previous end track is recorded under
								// PropertyId.TrackArea_EndTrack only after the server has accepted
								// the new one.
								RollbackManager.Set(_fieldEndTrack, PropertyId.TrackArea_EndTrack, this);
				
								_fieldEndTrack = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
						}
						catch(Exception exception) 
						{
							// Other exceptions are logged with the property name and rethrown
							// without retry.
							Logger.DoLog("TrackArea:int EndTrack: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}			
					}
					scope.Commit();
				}
			}
		}


		/// <summary>
		/// Returns 'True' if a feeder is loaded on a track area. Default: False
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[Model(true)]
		[Documentation("Returns 'True' if a feeder is loaded on a track area. Default: False")]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool Loaded
		{
			get
			{
				return _fieldLoaded;
			}
			set
			{
				// For a bool this means only a real change, from false to true or back, reaches
				// the server.
				if (_fieldLoaded.Equals(value)) return;
				using (TransactionScope scope = new TransactionScope(SessionInstance)) 
				{
					int numberOfRetries = 0;
					while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts) 
					{
						try 
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
							}
							else 
							{
								// Sends the new loaded flag. The local field is written only after
								// this call returns.
								GetChannel().set_Loaded_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										
								// The previous flag is stored for rollback before the assignment
								// below replaces it.
								RollbackManager.Set(_fieldLoaded, PropertyId.TrackArea_Loaded, this);
				
								_fieldLoaded = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
						}
						catch(Exception exception) 
						{
							Logger.DoLog("TrackArea:bool Loaded: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}			
					}
					scope.Commit();
				}
			}
		}


		/// <summary>
		/// Link to the IFeeder interface, which enables users to access all feeders.
		/// </summary>
		[Model(true)]
		[Documentation("Link to the IFeeder interface, which enables users to access all feeders.")]
		[PropertyStereoType(PropertyType.Union)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder Feeder
		{
			get
			{
				return _fieldFeeder;
			}
			set
			{
				// The shortcut only applies when a feeder is already set. With no current feeder,
				// even assigning null goes through to the server.
				if (_fieldFeeder != null && _fieldFeeder.Equals(value)) return;
				// The new feeder is passed to ValidateObjectSessionInstances before any
				// transaction or server call begins.
				ValidateObjectSessionInstances(value);
				using (TransactionScope scope = new TransactionScope(SessionInstance)) 
				{
					int numberOfRetries = 0;
					while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts) 
					{
						try 
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
							}
							else 
							{
								// A different previous feeder is detached from the sub-object
								// cache and loses its parent. The object casts compare references,
								// so reassigning the same instance skips this even if Equals were
								// overridden.
								if (_fieldFeeder != null && (object)_fieldFeeder !=  (object)value ) 
								{
									((ObjectBase)_fieldFeeder).RemoveFromSubObjectCacheAndSetParentNull();
								}
								// Only the new feeder's OID goes to the server, not its data.
								if (value != null ) 
								{
									GetChannel().set_Feeder_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
										
									// The previous feeder instance, which may be null, is what
									// gets recorded for rollback.
									RollbackManager.Set(_fieldFeeder, PropertyId.TrackArea_Feeder, this);
				
									// Once stored, the new feeder gets this area as parent and
									// joins the server object's sub-object cache. That is the link
									// the hierarchy walks and find methods follow.
									_fieldFeeder = value;
									((ObjectBase)_fieldFeeder).SetParent(this, false, true);
									((ObjectBase)_fieldFeeder).AddToServerObjectSubObjectCache(this);
								}
								else 
								{
									// Clearing the link sends null as the feeder OID.
									GetChannel().set_Feeder_Long(OID_Long, ParentId_Long, ServerObjectId, null);
										
									RollbackManager.Set(_fieldFeeder, PropertyId.TrackArea_Feeder, this);
				
									// The local link is cleared only after the server call
									// succeeded and the old instance was recorded.
									_fieldFeeder = null;
								}
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
						}
						catch(Exception exception) 
						{
							// Unexpected errors while relinking are logged and rethrown.
							Logger.DoLog("TrackArea:ProxyBizi.IFeeder Feeder: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}			
					}
					scope.Commit();
				}
			}
		}


		/// <summary>
		/// The dimension Y of an individual track in current track area.
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Model(true)]
		[Documentation("The dimension Y of an individual track in current track area.")]
		[PropertyStereoType(PropertyType.Primitive)]
		public double TrackWidth
		{
			get
			{
				return _fieldTrackWidth;
			}
			set
			{
				// double.Equals treats two NaN values as equal, so assigning NaN twice sends only
				// one server call.
				if (_fieldTrackWidth.Equals(value)) return;
				using (TransactionScope scope = new TransactionScope(SessionInstance)) 
				{
					int numberOfRetries = 0;
					while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts) 
					{
						try 
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
							}
							else 
							{
								// The width is sent exactly as given. No unit conversion or range
								// check happens on the client.
								GetChannel().set_TrackWidth_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										
								// The previous width is kept for rollback under
								// PropertyId.TrackArea_TrackWidth.
								RollbackManager.Set(_fieldTrackWidth, PropertyId.TrackArea_TrackWidth, this);
				
								_fieldTrackWidth = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
						}
						catch(Exception exception) 
						{
							Logger.DoLog("TrackArea:double TrackWidth: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}			
					}
					scope.Commit();
				}
			}
		}


		/// <summary>
		/// The dimension X of an individual track in this track area.
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Model(true)]
		[Documentation("The dimension X of an individual track in this track area.")]
		[PropertyStereoType(PropertyType.Primitive)]
		public double TrackLength
		{
			get
			{
				return _fieldTrackLength;
			}
			set
			{
				// Example: with TrackLength 8.0, assigning 8.0 returns here. Assigning 12.0 goes
				// to the server, and 8.0 becomes the rollback value.
				if (_fieldTrackLength.Equals(value)) return;
				using (TransactionScope scope = new TransactionScope(SessionInstance)) 
				{
					int numberOfRetries = 0;
					while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts) 
					{
						try 
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
							}
							else 
							{
								// Sends the new length. The field changes only after this returns.
								GetChannel().set_TrackLength_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										
								RollbackManager.Set(_fieldTrackLength, PropertyId.TrackArea_TrackLength, this);
				
								_fieldTrackLength = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
						}
						catch(Exception exception) 
						{
							Logger.DoLog("TrackArea:double TrackLength: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}			
					}
					scope.Commit();
				}
			}
		}


		/// <summary>
		/// Read-only.  Categorization of feeder types that subdivides SubClass.
		/// </summary>
		[System.ComponentModel.DefaultValue(FeederSpecies.Undefined)]
		[Model(true)]
		[Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
		[PropertyStereoType(PropertyType.Primitive)]
		public FeederSpecies Species
		{
			// No setter exists, so the client makes no channel call for species. The value comes
			// only from server data.
			get
			{
				return _fieldSpecies;
			}
		}


		/// <summary>
		/// Specify if the track area is blocked, which means no feeder can be setup.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[Model(true)]
		[Documentation("Specify if the track area is blocked, which means no feeder can be setup.")]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool Blocked
		{
			get
			{
				return _fieldBlocked;
			}
			set
			{
				// Same unchanged-value shortcut as the other bool properties.
				if (_fieldBlocked.Equals(value)) return;
				using (TransactionScope scope = new TransactionScope(SessionInstance)) 
				{
					int numberOfRetries = 0;
					while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts) 
					{
						try 
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
							}
							else 
							{
								// Sends the blocked flag. The local field and rollback entry
								// follow only on success.
								GetChannel().set_Blocked_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										
								// The previous blocked flag is recorded before it is overwritten.
								RollbackManager.Set(_fieldBlocked, PropertyId.TrackArea_Blocked, this);
				
								_fieldBlocked = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
						}
						catch(Exception exception) 
						{
							Logger.DoLog("TrackArea:bool Blocked: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}			
					}
					scope.Commit();
				}
			}
		}


		#endregion attributes

		#region constructors
		/// <summary>
		/// This constructor only works when connecting to one SPI adapter. Please use TrackArea(ProxyArch.Session session) if you are connecting to more than one adapter.
		/// <br/>
		/// </summary>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrackArea(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public TrackArea(int? nStartTrack, int? nEndTrack, bool? bLoaded, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder objFeeder, double? dTrackWidth, double? dTrackLength, bool? bBlocked) 
			
		{
			// The message is a fixed string. The argument names inside it are not replaced with
			// values.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting TrackArea(nStartTrack,nEndTrack,bLoaded,objFeeder==null?0:objFeeder.OID,dTrackWidth,dTrackLength,bBlocked)");
			// Creation runs in a transaction scope and the same retry loop as the setters. A data
			// object is built and sent only on a pass where the service counts as alive.
			using (TransactionScope scope = new TransactionScope(SessionInstance)) 
			{
				int numberOfRetries = 0;
				while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts) 
				{
					try 
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
						}
						else 
						{
							// A fresh contract TrackArea is built on each attempt. Any nullable
							// argument left null keeps that contract field's default value.
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea  _objectCreationObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea();
							if (nStartTrack != null)
							{
								_objectCreationObject.StartTrack = (int)nStartTrack;
							}
							if (nEndTrack != null)
							{
								_objectCreationObject.EndTrack = (int)nEndTrack;
							}
							if (bLoaded != null)
							{
								_objectCreationObject.Loaded = (bool)bLoaded;
							}
							// The feeder is passed by OID only, wrapped in a new contract IFeeder.
							if (objFeeder != null)
							{
								_objectCreationObject.Feeder = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IFeeder();
								_objectCreationObject.Feeder.OID_Long = objFeeder.OID_Long;
							}
							if (dTrackWidth != null)
							{
								_objectCreationObject.TrackWidth = (double)dTrackWidth;
							}
							if (dTrackLength != null)
							{
								_objectCreationObject.TrackLength = (double)dTrackLength;
							}
							if (bBlocked != null)
							{
								_objectCreationObject.Blocked = (bool)bBlocked;
							}
							// CreateWithInitialData returns the server's version of the new
							// object. LoadData copies it in, sets the OID and registers the object
							// in the session caches.
							LoadData(GetChannel().CreateWithInitialData(_objectCreationObject));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
					}
					catch(Exception exception) 
					{
						// Errors other than communication and socket failures are logged and
						// rethrown, so construction fails and the scope is not committed.
						Logger.DoLog("TrackArea(int? nStartTrack,int? nEndTrack,bool? bLoaded,ProxyBizi.IFeeder objFeeder,double? dTrackWidth,double? dTrackLength,bool? bBlocked): Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}			
				}
				scope.Commit();
			}
		}

		 /// <summary>
		 /// Same steps as the constructor above, but the given session is passed to the base
		 /// constructor.
		 /// </summary>
		 public TrackArea(int? nStartTrack, int? nEndTrack, bool? bLoaded, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder objFeeder, double? dTrackWidth, double? dTrackLength, bool? bBlocked,Session session) : base(session)
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting TrackArea(nStartTrack,nEndTrack,bLoaded,objFeeder==null?0:objFeeder.OID,dTrackWidth,dTrackLength,bBlocked)");
			using (TransactionScope scope = new TransactionScope(SessionInstance)) 
			{
				int numberOfRetries = 0;
				while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts) 
				{
					try 
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
						}
						else 
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea  _objectCreationObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea();
							if (nStartTrack != null)
							{
								_objectCreationObject.StartTrack = (int)nStartTrack;
							}
							if (nEndTrack != null)
							{
								_objectCreationObject.EndTrack = (int)nEndTrack;
							}
							if (bLoaded != null)
							{
								_objectCreationObject.Loaded = (bool)bLoaded;
							}
							if (objFeeder != null)
							{
								_objectCreationObject.Feeder = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IFeeder();
								_objectCreationObject.Feeder.OID_Long = objFeeder.OID_Long;
							}
							if (dTrackWidth != null)
							{
								_objectCreationObject.TrackWidth = (double)dTrackWidth;
							}
							if (dTrackLength != null)
							{
								_objectCreationObject.TrackLength = (double)dTrackLength;
							}
							if (bBlocked != null)
							{
								_objectCreationObject.Blocked = (bool)bBlocked;
							}
							// The server's result is loaded and the alive flag set before the loop
							// exits.
							LoadData(GetChannel().CreateWithInitialData(_objectCreationObject));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
					}
					catch(Exception exception) 
					{
						Logger.DoLog("TrackArea(int? nStartTrack,int? nEndTrack,bool? bLoaded,ProxyBizi.IFeeder objFeeder,double? dTrackWidth,double? dTrackLength,bool? bBlocked, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}			
				}
				scope.Commit();
			}
		}

		#endregion constructors

		#region methods

		/// <summary>
		/// Hook called by SetTracks after its transaction has committed. The track arguments are
		/// ignored; it only calls BusinessRuleReload.
		/// </summary>
		private void OnSetTracksBusinessRuleCheck(int lStartTrack, int lEndTrack)
		{
			BusinessRuleReload();
		}
		/// <summary>
		/// Calls BusinessRuleReload and then returns the boolean it was given, unchanged.
		/// </summary>
		private bool OnLoadFeederBusinessRuleCheck(bool proxyReturn, int lStartTrack, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder pFeeder)
		{
			BusinessRuleReload();
			return proxyReturn;
		}
		/// <summary>
		/// Hook called by SetTrackSize after commit. It ignores the width and length it receives.
		/// </summary>
		private void OnSetTrackSizeBusinessRuleCheck(double dWidth, double dLength)
		{
			BusinessRuleReload();
		}

		/// <summary>
		/// This deserialization-callback method will be called after the object has been deserialized; 
		/// is used to make sure that the session's instance of the congruent object
		/// shares the same instance-id with this object.
		/// This way it will be possible to match the new deserialized object on the server side in
		/// CallbackContext.LinkZombieObjectsToStub
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// The object joins Session.InitializingSessionForDeserialization, the session being
			// set up for deserialization, rather than any session stored before serialization.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// Only resource objects go into the static non-server cache, keyed by OID, so later
			// lookups by that OID get this instance.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			// Parent links are restored last, after the session and cache entry are in place.
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// This constructor only works when connecting to one SPI adapter. Please use TrackArea(ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		[System.Obsolete(@"This constructor only works when connecting to one SPI adapter. Please use TrackArea(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public TrackArea() : base()
		{
			// Unlike the constructor that takes initial data, this one opens no transaction scope
			// around the Create call.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting TrackArea()");
			int numberOfRetries = 0;
			while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts) 
			{
				try 
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
					}
					else 
					{
						// Create returns a server-built TrackArea with default values, which
						// LoadData copies into this proxy.
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;					}
				}
				catch (System.ServiceModel.CommunicationException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
				}
				catch(Exception exception) 
				{
					Logger.DoLog("TrackArea(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}			
			}
		}

		 /// <summary>
		 /// Same as the obsolete parameterless constructor, but bound to the given session through
		 /// the base constructor.
		 /// </summary>
		 public TrackArea(Session session) : base(session)
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting TrackArea()");
			int numberOfRetries = 0;
			while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts) 
			{
				try 
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
					}
					else 
					{
						// The server-created data is loaded into this instance, which sets its
						// OID.
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;					}
				}
				catch (System.ServiceModel.CommunicationException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
				}
				catch(Exception exception) 
				{
					Logger.DoLog("TrackArea(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}			
			}
		}

		/// <summary>
		/// Builds a proxy around data that was already fetched along with its parent. This overload
		/// passes true as SetParent's second argument; the other internal constructors pass false.
		/// </summary>
		internal TrackArea(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea data, IObject parent, Session session) : base(session) 
		{
			SetParent(parent, true, true);
			LoadData(data);
			// Runs after LoadData, when the OID and fields are already filled.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Like the constructor above, but also stores the association id that OnUpdatedAssociation
		/// later sends to the server.
		/// </summary>
		internal TrackArea(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea data, IObject parent, AssociationId aid, Session session) : base(session) 
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Built from a create notification without any server call. The base constructor receives
		/// the notification, and an embedded update notification, if present, fills the fields.
		/// </summary>
		internal TrackArea(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate) 
		{
			SetParent(parent, false, true);	
			UpdateObjectType(ObjectType.TrackArea);
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// Marks the object as loaded even though only notification values were applied.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// A placeholder for an association. Only parent, object type and association id are set,
		/// so every field keeps its type default: 0, false or null.
		/// </summary>
		internal TrackArea(IObject parent, AssociationId aid, Session session) : base(session) 
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.TrackArea);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Accepts any contract ObjectBase. Anything that is not a contract TrackArea is silently
		/// ignored.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea dataBase = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea;
			if (dataBase != null)
			{
				LoadData(dataBase);
			}
		}

		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea data)
		{
			// LockObject keeps two loads into the same instance from interleaving.
			lock (LockObject)
			{
				// A loaded resource object is never overwritten by later data. Non-resource
				// objects are reloaded every time.
				if ((IsLoaded && IsResourceObject)) // already loaded and actual, nothing to load
				{
					return;
				}
				Logger.DoLog("Loading TrackArea with OID: {0}", data.OID_Long);
				// IsLoaded stays false while fields are half-copied. It becomes true only at the
				// end, so an exception in between leaves it false.
				IsLoaded = false;

				// in case of deserialized object this is set and not necessary correct => object need to be remapped
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey((long)data.OID_Long))
				{
					// negative OID => has to be mapped
					data.OID_Long = (long)SessionInstance.MapOids[(long)data.OID_Long];
				}
				// A negative OID found in SessionInstance.MapOids has already been replaced by its
				// mapped value. For example, data carrying -7 with MapOids[-7] = 4100 gives this
				// object OID 4100. A negative OID that is not in the map is kept.
				SetOid(data.OID_Long);

				// load all base data
				base.LoadData(data);

                // The object is registered as newly created under the OID set above, after the
                // base data has been loaded.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                _fieldStartTrack = data.StartTrack;
				_fieldEndTrack = data.EndTrack;
				_fieldLoaded = data.Loaded;
				
				_fieldTrackWidth = data.TrackWidth;
				_fieldTrackLength = data.TrackLength;
				// The int is cast straight to FeederSpecies. C# allows any int here, so a value
				// with no named member still becomes a FeederSpecies.
				_fieldSpecies = (FeederSpecies)data.Species_Int;
				_fieldBlocked = data.Blocked;

				// handle properties which are not value types

				if (data.Feeder != null)
				{
					// first check if the existing object is an interface base object. 
					// Interface objects are not registered in the cache and therefore
					// would be created as a new object. This would violate the object identity.

					if (data.Feeder.ObjectType_Int == 128)
					{
						// check if instance already exist and replace content within this object
						if (_fieldFeeder != null && _fieldFeeder.OID_Long == data.Feeder.OID_Long) 
						{
							((LinearFeeder)_fieldFeeder).LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder)data.Feeder);
						} 
						else
						{
							// ObjectType_Int 128 selects LinearFeeder. If the current feeder has
							// the same OID, that instance is refreshed in place, which keeps
							// object identity. Otherwise GetOrCreateBaseInterface supplies the
							// instance for this OID, with this area as owner.
							_fieldFeeder = ObjectInstanceHelper.GetOrCreateBaseInterface<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder, LinearFeeder>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder)data.Feeder, this);
						}
					}
					// Value 127 selects MatrixTrayFeeder, with the same reuse-by-OID rule.
					if (data.Feeder.ObjectType_Int == 127)
					{
						// check if instance already exist and replace content within this object
						if (_fieldFeeder != null && _fieldFeeder.OID_Long == data.Feeder.OID_Long) 
						{
							((MatrixTrayFeeder)_fieldFeeder).LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder)data.Feeder);
						} 
						else
						{
							_fieldFeeder = ObjectInstanceHelper.GetOrCreateBaseInterface<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder, MatrixTrayFeeder>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder)data.Feeder, this);
						}
					}
					// Value 220 selects TapeFeeder, with the same reuse-by-OID rule.
					if (data.Feeder.ObjectType_Int == 220)
					{
						// check if instance already exist and replace content within this object
						if (_fieldFeeder != null && _fieldFeeder.OID_Long == data.Feeder.OID_Long) 
						{
							((TapeFeeder)_fieldFeeder).LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder)data.Feeder);
						} 
						else
						{
							_fieldFeeder = ObjectInstanceHelper.GetOrCreateBaseInterface<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder, TapeFeeder>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder)data.Feeder, this);
						}
					}
					// Value 219 selects TrayFeeder, with the same reuse-by-OID rule.
					if (data.Feeder.ObjectType_Int == 219)
					{
						// check if instance already exist and replace content within this object
						if (_fieldFeeder != null && _fieldFeeder.OID_Long == data.Feeder.OID_Long) 
						{
							((TrayFeeder)_fieldFeeder).LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder)data.Feeder);
						} 
						else
						{
							_fieldFeeder = ObjectInstanceHelper.GetOrCreateBaseInterface<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder, TrayFeeder>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder)data.Feeder, this);
						}
					}
					// Value 376 selects ProcessingFeeder. If ObjectType_Int matches none of the
					// five checked values, _fieldFeeder keeps whatever it held before this load.
					if (data.Feeder.ObjectType_Int == 376)
					{
						// check if instance already exist and replace content within this object
						if (_fieldFeeder != null && _fieldFeeder.OID_Long == data.Feeder.OID_Long) 
						{
							((ProcessingFeeder)_fieldFeeder).LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder)data.Feeder);
						} 
						else
						{
							_fieldFeeder = ObjectInstanceHelper.GetOrCreateBaseInterface<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder, ProcessingFeeder>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder)data.Feeder, this);
						}
					}
				}
				else
				{
					// No feeder in the data clears the local link.
					_fieldFeeder = null;
				}

				// add object to static-cache
				if (IsResourceObject)
				{
					// Resource objects are added to the static cache on each full load. With the
					// early return above, that happens once per instance.
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				UpdateObjectType(ObjectType.TrackArea);
				// The completion hook runs before IsLoaded is set, so it sees the fields filled
				// but the object still marked not loaded.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches the server copy by OID, parent id and server object id and hands it to LoadData.
		/// For an already loaded resource object LoadData returns early, so Reload leaves its
		/// fields untouched.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting TrackArea.Reload()");
			int numberOfRetries = 0;
			while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts) 
			{
				try 
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
					}
					else 
					{
						// The fresh data is fetched on each successful pass and loaded before the
						// alive flag is set.
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea dataNew = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
						LoadData(dataNew);
						SessionInstance.IsServiceAlive = true;

						break;
					}
				}
				catch (System.ServiceModel.CommunicationException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
				}
				catch(Exception exception) 
				{
					// Errors other than communication and socket failures end the reload and are
					// rethrown after logging.
					Logger.DoLog("TrackArea.Reload(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}			
			}
		}

		/// <summary>
		/// Returns the ajusted track limits of an area where loaded.
		/// </summary>
		public void SetTracks(int lStartTrack, int lEndTrack)
		{
		    // Sends both track limits in one server call. No local field or rollback entry changes
		    // here.
		    try
			{
				// The loop sends these copies. The original arguments go to the business-rule hook
				// afterwards.
				int _lStartTrack = lStartTrack;
				int _lEndTrack = lEndTrack;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                int numberOfRetries = 0;
                while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts) 
				{
					// Inside the loop only communication and socket errors are caught. Anything
					// else escapes to the outer catch, which logs and rethrows, skipping Commit
					// and the rule hook.
					try 
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
						}
						else 
						{
							GetChannel().SetTracks_Long(OID_Long, ParentId_Long, ServerObjectId, _lStartTrack, _lEndTrack);						SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
					}
				}
                // Commit happens once, after the retry loop, for the single SetTracks_Long call.
                scope.Commit();
                }
                // Runs after the scope has been committed and disposed, and only if no exception
                // escaped.
                OnSetTracksBusinessRuleCheck(lStartTrack, lEndTrack);
			}
		    catch (Exception exception)
		    {
				Logger.DoLog("TrackArea.SetTracks(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Returns the number of loaded track per adjacent cell
		/// </summary>
		public int CountTracks()
		{
		    try
		    {
				// Starts at 0 and stays 0 if no call succeeds before the retries run out, so 0 is
				// also what is returned in that case.
				int r_sCountTracks = 0;
                int numberOfRetries = 0;
                while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts) 
				{
					try 
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
						}
						else 
						{
							// The server's count replaces the default, and the alive flag is set
							// on the same line.
							r_sCountTracks = GetChannel().CountTracks_Long(OID_Long, ParentId_Long, ServerObjectId); SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
					}
				}
				// Returned after the loop, whether it came from the server or is still the
				// default.
				return r_sCountTracks;
			}
		    catch (Exception exception)
		    {
				Logger.DoLog("TrackArea.CountTracks(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Evaluates if the instance referenced feeder fit in the track area at track position.
		/// </summary>
		public bool Fit(int lStartTrack, int lEndTrack)
		{
		    try
		    {
				// Asks the server whether the referenced feeder fits between the given tracks. For
				// example, Fit(1, 4) sends 1 and 4 and returns the server's answer. This is a
				// query with no transaction scope.
				int _lStartTrack = lStartTrack;
				int _lEndTrack = lEndTrack;
				// Defaults to false, which is what is returned if no call succeeds.
				bool r_bFit = false;
                int numberOfRetries = 0;
                while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts) 
				{
					try 
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
						}
						else 
						{
							r_bFit = GetChannel().Fit_Long(OID_Long, ParentId_Long, ServerObjectId, _lStartTrack, _lEndTrack);SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
					}
				}
				return r_bFit;
			}
		    catch (Exception exception)
		    {
				Logger.DoLog("TrackArea.Fit(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Returns the track restriction dimensions Width (Y) and Length (X) of the track area (derived from the corresponding HMI setting of the track area).
		/// <br/>
		/// <br/>pdWidth also known as [Track Area Width] (unit: QDIM.TRACKAREAQ).
		/// <br/>pdLength also known as [Track Area Length] (unit: QDIM.TRACKAREAQ).
		/// </summary>
		public void GetTrackSize(out double pdWidth, out double pdLength)
		{
		    try
		    {
				double r_pdWidth = 0;
				double r_pdLength = 0;
                // Out parameters must be assigned on every path, so both are zeroed first. If no
                // call succeeds, both report 0.
                pdWidth = 0;
				pdLength = 0;
                int numberOfRetries = 0;
                while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts) 
				{
					try 
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
						}
						else 
						{
							// The channel writes into the r_ locals, which are copied to the out
							// parameters only after the loop.
							GetChannel().GetTrackSize_Long(OID_Long, ParentId_Long, ServerObjectId, out r_pdWidth, out r_pdLength); 
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
					}
				}
				// Copying after the loop means a failing call never hands a partial result to the
				// caller.
				pdWidth = r_pdWidth;
				pdLength = r_pdLength;
			}
		    catch (Exception exception)
		    {
				Logger.DoLog("TrackArea.GetTrackSize(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Specifies the track restriction dimensions Width (Y) and Length (X) of the track area (corresponds to the HMI setting of track area Width and Length).
		/// <br/>
		/// <br/>
		/// <br/>dWidth also known as [Track Area Width] (unit: QDIM.TRACKAREAQ).
		/// <br/>dLength also known as [Track Area Length] (unit: QDIM.TRACKAREAQ).
		/// </summary>
		public void SetTrackSize(double dWidth, double dLength)
		{
		    try
			{
				// Local copies are sent to the server. The originals go to the rule hook after
				// commit.
				double _dWidth = dWidth;
				double _dLength = dLength;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                int numberOfRetries = 0;
                while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts) 
				{
					try 
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
						}
						else 
						{
							// Width and length are sent in one call. The local TrackWidth and
							// TrackLength fields and the rollback log are not changed here.
							GetChannel().SetTrackSize_Long(OID_Long, ParentId_Long, ServerObjectId, _dWidth, _dLength);						SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
					}
				}
                // Single commit for the size change, after the retry loop ends.
                scope.Commit();
                }
                // The rule hook runs only once the scope is committed and no exception escaped.
                OnSetTrackSizeBusinessRuleCheck(dWidth, dLength);
			}
		    catch (Exception exception)
		    {
				Logger.DoLog("TrackArea.SetTrackSize(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting TrackArea.OnUpdatedAssociation()");
			int numberOfRetries = 0;
			while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts) 
			{
				try 
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
					}
					else 
					{
						// Reports the stored association id, cast to int, to the server. No local
						// state changes.
						GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, exception, SessionInstance);
				}
				catch(Exception exception) 
				{
					// Unexpected errors while reporting the association are logged and rethrown.
					Logger.DoLog("TrackArea.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}			
			}
		}

		/// <summary>
		/// For internal use only
		/// </summary>
		private ITrackArea GetChannel() 
		{
			// Each call looks the channel up from SessionManager by the contract name and this
			// object's session; it is not kept in a field.
			return SessionManager.GetChannel<ITrackArea>("ITrackArea", SessionInstance);
		}

		/// <summary>
		/// For internal use only
		/// </summary>
		object IProxy.GetProxy()
		{
			// Exposes the same session-bound channel through IProxy.
			return GetChannel();
		}

		/// <summary>
		/// For internal use only
		/// </summary>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// process create on TrackArea
			AssociationId aid = (AssociationId)notificationCreate.AID_Int;
			// Only creates for the feeder association are handled here. Any other association goes
			// to OnCustomProcessCreateNotification.
			if (aid == AssociationId.TrackArea_m_spFeeder)
			{
				if (notificationCreate.ObjectType_Int == 128)
				{
					// A feeder that already has a nonzero OID is kept. Only a missing feeder, or
					// one with OID 0, is replaced. The same rule applies to each of the five
					// feeder types below.
					if (_fieldFeeder == null || _fieldFeeder.OID_Long == 0)
					{
						_fieldFeeder = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LinearFeeder>(SessionInstance, notificationCreate, this);
					}
				}
				// Type value 127 creates a MatrixTrayFeeder under the same rule.
				if (notificationCreate.ObjectType_Int == 127)
				{
					if (_fieldFeeder == null || _fieldFeeder.OID_Long == 0)
					{
						_fieldFeeder = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<MatrixTrayFeeder>(SessionInstance, notificationCreate, this);
					}
				}
				// Type value 220 creates a TapeFeeder under the same rule.
				if (notificationCreate.ObjectType_Int == 220)
				{
					if (_fieldFeeder == null || _fieldFeeder.OID_Long == 0)
					{
						_fieldFeeder = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<TapeFeeder>(SessionInstance, notificationCreate, this);
					}
				}
				// Type value 219 creates a TrayFeeder under the same rule.
				if (notificationCreate.ObjectType_Int == 219)
				{
					if (_fieldFeeder == null || _fieldFeeder.OID_Long == 0)
					{
						_fieldFeeder = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<TrayFeeder>(SessionInstance, notificationCreate, this);
					}
				}
				// Type value 376 creates a ProcessingFeeder under the same rule.
				if (notificationCreate.ObjectType_Int == 376)
				{
					if (_fieldFeeder == null || _fieldFeeder.OID_Long == 0)
					{
						_fieldFeeder = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProcessingFeeder>(SessionInstance, notificationCreate, this);
					}
				}
			}
			else
			{
			    OnCustomProcessCreateNotification(notificationCreate);
			}
		}

		/// <summary>
		/// For internal use only
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// handle client only cache maintenance
			if (_fieldFeeder != null && _fieldFeeder.OID_Long == nDeleteSubObjectOid)
			{
				// The deleted feeder is also removed from the named server parent, if there is
				// one, before the local link is dropped.
				if (ServerParentNamed != null) 
				{
					ServerParentNamed.RemoveSubObject(_fieldFeeder);
				}
				_fieldFeeder = null;
				// Returning true tells the caller this object handled the delete. For any other
				// OID the custom hook decides.
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// For internal use only
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in order. Each carries a version and a PropertyId that selects
			// the field SetVersionAndUpdate writes.
			foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
 				int notificationVersion = packet.Version;
 				PropertyId id = (PropertyId)packet.PropertyId_Int;
				switch(id)
				{
				
					case PropertyId.TrackArea_StartTrack :
						// NewValue is unboxed with a direct cast, so the boxed value must have
						// exactly the field's type, for example an int for StartTrack.
						SetVersionAndUpdate(PropertyId.TrackArea_StartTrack, notificationVersion, ref _fieldStartTrack, (int)packet.NewValue);
						break;
				
					case PropertyId.TrackArea_EndTrack :
						SetVersionAndUpdate(PropertyId.TrackArea_EndTrack, notificationVersion, ref _fieldEndTrack, (int)packet.NewValue);
						break;
				
					case PropertyId.TrackArea_Loaded :
						SetVersionAndUpdate(PropertyId.TrackArea_Loaded, notificationVersion, ref _fieldLoaded, (bool)packet.NewValue);
						break;
				
					case PropertyId.TrackArea_Feeder :
						// The feeder arrives as a long OID, not as an object. It is handed over
						// together with a reference to _fieldFeeder.
						SetVersionAndUpdateInterface(PropertyId.TrackArea_Feeder, notificationVersion, ref _fieldFeeder, (long)packet.NewValue);
						break;
				
					case PropertyId.TrackArea_TrackWidth :
						// Width packets must carry a boxed double for the cast to succeed.
						SetVersionAndUpdate(PropertyId.TrackArea_TrackWidth, notificationVersion, ref _fieldTrackWidth, (double)packet.NewValue);
						break;
				
					case PropertyId.TrackArea_TrackLength :
						SetVersionAndUpdate(PropertyId.TrackArea_TrackLength, notificationVersion, ref _fieldTrackLength, (double)packet.NewValue);
						break;
				
					case PropertyId.TrackArea_Species :
						// Species can change here even though it has no public setter.
						SetVersionAndUpdate(PropertyId.TrackArea_Species, notificationVersion, ref _fieldSpecies, (FeederSpecies)packet.NewValue);
						break;
				
					case PropertyId.TrackArea_Blocked :
						SetVersionAndUpdate(PropertyId.TrackArea_Blocked, notificationVersion, ref _fieldBlocked, (bool)packet.NewValue);
						break;


					default:
						// Property ids this class does not own go to the custom hook instead of
						// being dropped.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		
		/// <summary>
		/// Enables user to locate objects with in the Session. (In actuality it checks if an OID is referenced by this type or by any of its constituents *without* examining their actual values).
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
        {
			// The int overload widens the OID to long and delegates. No value is lost.
			return FindObject((long)nOid);
		}
		/// <summary>
		/// Enables user to locate objects with in the Session. (In actuality it checks if an OID is referenced by this type or by any of its constituents *without* examining their actual values).
		/// </summary>
		public override IObject FindObject(long nOid)
        {
			IObject r_objObject = null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting TrackArea[{1}]:FindObject({0})", nOid, OID_Long);
			try 
			{
				// The search itself is done by InternalFindObject. This wrapper only adds logging
				// and rethrow.
				r_objObject = InternalFindObject(nOid);
				return r_objObject;
			}
			catch (Exception exception)
			{
				Logger.DoLog("TrackArea.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				// The finally block always logs the outcome, even with debug logging off and even
				// after an exception, when the result is still null.
				if (r_objObject != null) 
				{
					Logger.DoLog("TrackArea[{2}].FindObject({0}) found object type: {1}",  nOid, r_objObject.GetType().Name, OID_Long);
				} 
				else 
				{
					Logger.DoLog("TrackArea[{1}].FindObject({0}) did not find Object",  nOid, OID_Long);
				}
			} 
        }


		/// <summary>
		/// Does the same as FindObject() except that the user can also locate objects within the ServerInstance. Hence this method will look not only for OIDs but for ServerType:IDs as well.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
        {
			// Widens to long and delegates to the deep search.
			return FindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Does the same as FindObject() except that the user can also locate objects within the ServerInstance. Hence this method will look not only for OIDs but for ServerType:IDs as well.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
        {
			IObject r_objObject = null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting TrackArea[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			try 
			{
				// Delegates to InternalFindObjectDeep, which also descends into the feeder's deep
				// lookup.
				r_objObject = InternalFindObjectDeep(nOid);
				return r_objObject;
			}
			catch (Exception exception)
			{
				Logger.DoLog("TrackArea.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (r_objObject != null) 
				{
					Logger.DoLog("TrackArea[{2}].FindObjectDeep({0}) found object type: {1}",  nOid, r_objObject.GetType().Name, OID_Long);
				} 
				else 
				{
					Logger.DoLog("TrackArea[{1}].FindObjectDeep({0}) did not find Object",  nOid, OID_Long);
				}
			} 
        }

		/// <summary>
		/// For internal use only
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null)
			{
				// The null check sits outside the try, so a missing dictionary is thrown without
				// being logged.
				throw new System.ArgumentNullException("dictServerObjects");
			}
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting TrackArea[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			try 
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				return;
			}
			catch (Exception exception)
			{
				Logger.DoLog("TrackArea.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				// The logged count is the dictionary's total size, including entries that were
				// there before this call.
				Logger.DoLog("TrackArea[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			} 
		}

		/// <summary>
		/// For internal use only.  Used internally by the Model Object Framework to gather all child SubAutomationObjects.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
			{
				// Checked before the try, so this ArgumentNullException is not logged.
				throw new System.ArgumentNullException("childObjects");
			}
			try 
			{
				// Fills the caller's list in place. Nothing is returned.
				InternalGetChildSubObjects(childObjects);
				return;
			}
			catch (Exception exception)
			{
				Logger.DoLog("TrackArea.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Enables the user access to a ServerObject which was already found for this object (presumably with FindObjectDeep()).
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
        {
			// Widens to long and delegates.
			return FindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Enables the user access to a ServerObject which was already found for this object (presumably with FindObjectDeep()).
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
        {
			IObject r_objObject = null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting TrackArea[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			try 
			{
				// Delegates to InternalFindServerObject, which starts at the feeder rather than at
				// this object.
				r_objObject = InternalFindServerObject(nServerObjectId);
				return r_objObject;
			}
			catch (Exception exception)
			{
				Logger.DoLog("TrackArea.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (r_objObject != null) 
				{
					Logger.DoLog("TrackArea[{2}].FindServerObject({0}) found object type: {1}",  nServerObjectId, r_objObject.GetType().Name, OID_Long);
				} 
				else 
				{
					Logger.DoLog("TrackArea[{1}].FindServerObject({0}) did not find Object",  nServerObjectId, OID_Long);
				}
			} 
        }


		/// <summary>
		/// Enables user to check for objects in the hierarchy. (In actuality, it checks whether the OID is referenced by this type or by any constituent. It will not materialize one of these references it merely looks to see if it exists or not).
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
        {
			// Widens to long and delegates.
			return IsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Enables user to check for objects in the hierarchy. (In actuality, it checks whether the OID is referenced by this type or by any constituent. It will not materialize one of these references it merely looks to see if it exists or not).
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
        {
			bool r_bReferenced = false;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting TrackArea[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			try 
			{
				// The check only compares OIDs and never loads or creates the objects it looks at.
				r_bReferenced =  InternalIsReferencedInHierarchy(nOid);
				return r_bReferenced;
			}
			catch (Exception exception)
			{
				Logger.DoLog("TrackArea.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				Logger.DoLog("TrackArea[{2}].IsReferencedInHierarchy({0}) returning: {1}",  nOid, r_bReferenced, OID_Long);
			} 
        }
		/// <summary>
		/// For internal use only!!
		/// </summary>

		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first UndoProperty of the operation is used, and no server call is made:
			// only local fields change.
			UndoProperty up = operation[0];
			PropertyId propertyId = up.Id;
			object value = up.Value;
			switch(propertyId)
			{
				case PropertyId.TrackArea_StartTrack :
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " +
							"PropertyId [" + propertyId +"] Value ] [" + _fieldStartTrack + "] Orig Value = [" + value +  "].", new [] { "Undo" } );
					// Swap: the current value is saved to a local before the stored one is
					// written. Example: a field holding 5 with a stored value of 3 ends at 3.
					int nStartTrack = _fieldStartTrack;
					_fieldStartTrack = (int)value;
					value = nStartTrack;
					break;
				
				case PropertyId.TrackArea_EndTrack :
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " +
							"PropertyId [" + propertyId +"] Value ] [" + _fieldEndTrack + "] Orig Value = [" + value +  "].", new [] { "Undo" } );
					int nEndTrack = _fieldEndTrack;
					_fieldEndTrack = (int)value;
					value = nEndTrack;
					break;
				
				case PropertyId.TrackArea_Loaded :
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " +
							"PropertyId [" + propertyId +"] Value ] [" + _fieldLoaded + "] Orig Value = [" + value +  "].", new [] { "Undo" } );
					bool bLoaded = _fieldLoaded;
					_fieldLoaded = (bool)value;
					value = bLoaded;
					break;
				
				case PropertyId.TrackArea_Feeder :
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " +
							"PropertyId [" + propertyId +"] Value ] [" + _fieldFeeder + "] Orig Value = [" + value +  "].", new [] { "Undo" } );
					// Undoing the feeder link detaches the current feeder unless it is the same
					// instance as the restored one. It then attaches the restored feeder with this
					// area as parent, as the Feeder setter does, but without a server call.
					if (_fieldFeeder != null && (object)_fieldFeeder !=  (object)(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder)value) 
					{
						((ObjectBase)_fieldFeeder).RemoveFromSubObjectCacheAndSetParentNull();
					}
					Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder objFeeder = _fieldFeeder;
					// The stored value may be null, which clears the link. The block below is then
					// skipped.
					_fieldFeeder = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder)value;
					if (_fieldFeeder != null )
					{
						((ObjectBase)_fieldFeeder).SetParent(this, false, true);
						((ObjectBase)_fieldFeeder).AddToServerObjectSubObjectCache(this);
					}
					value = objFeeder;
					break;
				
				case PropertyId.TrackArea_TrackWidth :
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " +
							"PropertyId [" + propertyId +"] Value ] [" + _fieldTrackWidth + "] Orig Value = [" + value +  "].", new [] { "Undo" } );
					double dTrackWidth = _fieldTrackWidth;
					// The stored value must be a boxed double for this cast.
					_fieldTrackWidth = (double)value;
					value = dTrackWidth;
					break;
				
				case PropertyId.TrackArea_TrackLength :
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " +
							"PropertyId [" + propertyId +"] Value ] [" + _fieldTrackLength + "] Orig Value = [" + value +  "].", new [] { "Undo" } );
					double dTrackLength = _fieldTrackLength;
					_fieldTrackLength = (double)value;
					value = dTrackLength;
					break;
				
				case PropertyId.TrackArea_Blocked :
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " +
							"PropertyId [" + propertyId +"] Value ] [" + _fieldBlocked + "] Orig Value = [" + value +  "].", new [] { "Undo" } );
					bool bBlocked = _fieldBlocked;
					_fieldBlocked = (bool)value;
					value = bBlocked;
					break;

				default:
					// Properties this class does not own go to OnCustomUndo.
					value = OnCustomUndo(propertyId, value);
					break;
				
			}
		}			
		/// <summary>
		/// For internal use only
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
		/// <summary>
		/// For internal use only
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// Search order is this object, then the feeder itself, then the feeder's subtree,
				// then OnInternalFindObject, and the first hit wins. Example: for an area with OID
				// 10 and a feeder with OID 20, searching 20 returns the feeder without descending
				// further.
				if (OID_Long == nOid)
				{
					return this;
				}

				IObject r_objObject = null;

				if (_fieldFeeder != null)
				{
					// Check if current proceeded object is Feeder itself
					if (_fieldFeeder.OID_Long == nOid)
					{
						return _fieldFeeder;
					}
					// Only when the feeder itself does not match is its subtree searched.
					r_objObject = _fieldFeeder.InternalFindObject(nOid);
					if (r_objObject != null)
					{
						return r_objObject;
					}
				}

				// The custom hook gets the last word and may return null.
				r_objObject = OnInternalFindObject(nOid);
				return r_objObject;
			}
			catch (Exception exception)
			{
				Logger.DoLog("TrackArea.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		/// <summary>
		/// For internal use only
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		/// <summary>
		/// For internal use only
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject r_objObject = null;

				// Same order as InternalFindObject, but the feeder is searched with its deep
				// variant.
				if (OID_Long == nOid)
				{
					return this;
				}

				if (_fieldFeeder != null)
				{
					// Check if current proceeded object is Feeder itself
					if (_fieldFeeder.OID_Long == nOid)
					{
						return _fieldFeeder;
					}
					// The deep variant on the feeder may also match server-object ids, not only
					// OIDs.
					r_objObject = _fieldFeeder.InternalFindObjectDeep(nOid);
					if (r_objObject != null)
					{
						return r_objObject;
					}
				}

				r_objObject = OnInternalFindObjectDeep(nOid);
				return r_objObject;
			}
			catch (Exception exception)
			{
				Logger.DoLog("TrackArea.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		/// <summary>
		/// For internal use only
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// For internal use only
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject r_objObject = null;
				// This lookup does not compare this object's own OID. It starts with the feeder's
				// subtree and then asks the hook.
				if (_fieldFeeder != null)
				{
					r_objObject = _fieldFeeder.InternalFindServerObject(nServerObjectId);
					if (r_objObject != null)
					{
						return r_objObject;
					}
				}

				r_objObject = OnInternalFindServerObject(nServerObjectId);
				return r_objObject;
			}
			catch (Exception exception)
			{
				Logger.DoLog("TrackArea.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		/// <summary>
		/// For internal use only
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is incremented before descending, so the feeder sees one more than the
				// caller passed. For example, a call with 2 hands 3 to the feeder and the hook.
				nHierarchyLevel++;

				// A resource feeder is skipped, so its server objects are not collected through
				// this area.
				if (_fieldFeeder != null && _fieldFeeder.IsResourceObject == false) 
				{
					_fieldFeeder.InternalGetChildServerObjects(bOnlyIncludeLoaded,  nHierarchyLevel,  dictServerObjects);
				}

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded,  nHierarchyLevel,  dictServerObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("TrackArea.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// For internal use only.  Used internally by the Model Object Framework to gather all child SubAutomationObjects.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This area is added before its feeder, so the list comes out parent first.
				childObjects.Add(this);

				// Named and resource feeders are not walked. Only a plain feeder's sub-objects are
				// added here.
				if (_fieldFeeder != null && _fieldFeeder.IsResourceObject == false && _fieldFeeder.IsNamedObject == false) 
				{
					_fieldFeeder.InternalGetChildSubObjects(childObjects);
				}

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("TrackArea.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		/// <summary>
		/// For internal use only
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
        {
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// For internal use only
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
        {
			try
			{
				// Same order as InternalFindObject, but it answers only yes or no and returns no
				// object.
				if (OID_Long == nOid)
				{
					return true;
				}

				if (_fieldFeeder != null)
				{
					// Check if current proceeded object is Feeder itself
					if (_fieldFeeder.OID_Long == nOid)
					{
						return true;
					}
					// The feeder's own hierarchy is asked once the direct OID match fails.
					if (_fieldFeeder.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

                // The custom hook decides when neither this object nor the feeder tree references
                // the OID.
                return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("TrackArea.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		#endregion methods
	}
}
