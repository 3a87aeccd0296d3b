/*
 * Keeps a client-side copy of one tray feeder object that a remote service owns, and forwards each
 * change and business call to it over a per-session ITrayFeeder channel. Constructors, setters and
 * business methods wrap the call in a TransactionScope and a retry loop driven by
 * ReliableChannelHelper; the old value goes to RollbackManager and the local field changes only
 * after the server call returns. LoadData is the one path that copies server data into the fields
 * and rebuilds the Carriers list. Update notifications and IUndo write fields locally, and the
 * IObject members walk the carriers and the linked type when searching by OID.
 */
#pragma warning disable

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Models;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

using Cyretix.As.Oib.Common.Proxy.Logging;

using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// 		TrayFeeder feeds components from trays.
	///	 		<p>A tray feeder must be connected to a carrier (CarrierType) which provides 
	///	 		the magazine levels that hold the tray carts.
	///	 		</p>
	/// </summary>
	[Serializable()]
	public sealed class TrayFeeder : ProxyArch.BaseClasses.NonServerObjectBase, ProxyBiz.Interfaces.IFeeder, ProxyArch::Interfaces.IObject, IDeserializationCallback, ProxyArch::Interfaces.IProxy, ProxyArch::Interfaces.IUndo
	{
		#region Member Var's & Construct

		/// <summary>
		/// Stays null until LoadData or one of the sub-object constructors creates it. For
		/// non-resource objects those paths also hook the five list events that send each add,
		/// remove, clear, swap or move to the server, which is why the hierarchy searches below
		/// test it for null first.
		/// </summary>
		private ProxyArch.Collections.ListProxy<Carrier> _fieldCarriers;
		/// <summary>
		/// Cache of the linked type object. It is set to null on every LoadData and filled on
		/// demand from _fieldTypeId by the Type getter and the deep searches, so a null here does
		/// not by itself mean that no type is linked.
		/// </summary>
		private TrayFeederType _fieldType;
		/// <summary>
		/// Scalar copies of server properties. LoadData overwrites all of them, the setters change
		/// them only after their server call returns, and update notifications, SetOffset's rule
		/// hook and Undo write them directly without any server call of their own.
		/// </summary>
		private double _fieldCarrierOffsetX = 0;
		private double _fieldCarrierOffsetY = 0;
		private int _fieldStartTrack = 0;
		private bool _fieldFixed = false;
		private double _fieldOffsetX = 0;
		private double _fieldOffsetY = 0;
		private double _fieldOffsetZ = 0;
		/// <summary>
		/// Starts as Tray but has no setter; only LoadData, through data.Species_Int, and a
		/// TrayFeeder_Species update packet can change it.
		/// </summary>
		private ProxyBiz.Types.FeederSpecies _fieldSpecies = ProxyBiz.Types.FeederSpecies.Tray;
		/// <summary>
		/// Holds the OID of the linked type apart from the resolved object. LoadData, the Type
		/// setter and Undo keep it in step with _fieldType, and it is set to 0 whenever the type is
		/// cleared.
		/// </summary>
		private readonly ProxyArch.Objects.Coupler _fieldTypeId = new ProxyArch.Objects.Coupler();


		/// <summary>
		/// 		Creates an instance from initial values.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayFeeder(double? dCarrierOffsetX,double? dCarrierOffsetY,int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TrayFeederType objType, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public TrayFeeder(double? dCarrierOffsetX, double? dCarrierOffsetY, int? nStartTrack, bool? bFixed, double? dOffsetX, double? dOffsetY, double? dOffsetZ, TrayFeederType objType) 
		{
			// The logged text is a fixed string: the argument names and the objType expression
			// appear literally, and no values are formatted into it.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting TrayFeeder(dCarrierOffsetX,dCarrierOffsetY,nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
			}

			// All attempts share one transaction scope. Commit is reached after the loop whether
			// it ended by a successful break or by running out of attempts, while an exception
			// rethrown by the catch-all branch leaves the scope without Commit.
			using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
			{
				// The loop header never increments the counter. Only ForceCheckAlive and
				// HandleCommunicationError advance it, by ref, so the loop ends either through
				// break after a successful server call or once those helpers have pushed the count
				// up to MaxNumberOfRetryAttempts.
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{					
						// While the session is flagged not alive and is not initializing, this
						// pass makes no server call and only hands the counter to ForceCheckAlive.
						// During initialization the server call is attempted even when the alive
						// flag is false.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
							//Don't do anything.. try again and eventually exit loop
						}
						else
						{
							// A fresh data contract is built on each pass and filled only with the
							// arguments that carry a value, so a null argument leaves that
							// property at the contract's own default. For example, null for
							// dCarrierOffsetX and 2.5 for dCarrierOffsetY sends only
							// CarrierOffsetY = 2.5 of the two carrier offsets.
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder dataObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder();
							if (dCarrierOffsetX.HasValue)
							{
								dataObject.CarrierOffsetX = dCarrierOffsetX.Value;
							}
							if (dCarrierOffsetY.HasValue)
							{
								dataObject.CarrierOffsetY = dCarrierOffsetY.Value;
							}
							if (nStartTrack.HasValue)
							{
								dataObject.StartTrack = nStartTrack.Value;
							}
							if (bFixed.HasValue)
							{
								dataObject.Fixed = bFixed.Value;
							}
							if (dOffsetX.HasValue)
							{
								dataObject.OffsetX = dOffsetX.Value;
							}
							if (dOffsetY.HasValue)
							{
								dataObject.OffsetY = dOffsetY.Value;
							}
							if (dOffsetZ.HasValue)
							{
								dataObject.OffsetZ = dOffsetZ.Value;
							}

							// A null objType sends no Type at all; otherwise only the type's OID
							// goes into the data contract, not the object itself.
							if (objType != null)
							{
								dataObject.Type = objType.OID;
							}
							// The server creates the object from the initial data and returns its
							// state, which LoadData copies into the OID, the scalar fields, the
							// Carriers list and the type coupler, so the proxy reflects what the
							// server returned rather than the arguments.
							LoadData(GetChannel().CreateWithInitialData(dataObject));
							// Setting the alive flag after a successful call lets later calls on
							// the same session skip the ForceCheckAlive branch.
							SessionInstance.IsServiceAlive = true;
							break;
						}					
					}
					catch (System.ServiceModel.CommunicationException e)	
					{
						// Communication and socket failures go to the helper together with the
						// counter by ref; the next pass rebuilds the data object and tries the
						// whole create again.
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (Exception e)
					{
						// Any other exception is logged and rethrown at once with no retry, and
						// the transaction scope is left without Commit.
						Logger.DoLog("TrayFeeder(double? dCarrierOffsetX,double? dCarrierOffsetY,int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TrayFeederType objType): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				tx.Commit();
			}
		}

		/// <summary>
		/// Same creation sequence as the obsolete overload above, but base(session) binds the
		/// object to the given session first, so every SessionInstance read below, GetChannel
		/// included, uses that session.
		/// </summary>
		public TrayFeeder(double? dCarrierOffsetX, double? dCarrierOffsetY, int? nStartTrack, bool? bFixed, double? dOffsetX, double? dOffsetY, double? dOffsetZ, TrayFeederType objType, ProxyArch::Objects.Session session) : base(session) 
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting TrayFeeder(dCarrierOffsetX,dCarrierOffsetY,nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
			}

			using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
			{
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
							//Don't do anything.. try again and eventually exit loop
						}
						else
						{
							// As in the obsolete overload, the data object is rebuilt on every
							// pass, so a retry never reuses a contract from a failed attempt.
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder dataObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder();
							if (dCarrierOffsetX.HasValue)
							{
								dataObject.CarrierOffsetX = dCarrierOffsetX.Value;
							}
							if (dCarrierOffsetY.HasValue)
							{
								dataObject.CarrierOffsetY = dCarrierOffsetY.Value;
							}
							if (nStartTrack.HasValue)
							{
								dataObject.StartTrack = nStartTrack.Value;
							}
							if (bFixed.HasValue)
							{
								dataObject.Fixed = bFixed.Value;
							}
							if (dOffsetX.HasValue)
							{
								dataObject.OffsetX = dOffsetX.Value;
							}
							if (dOffsetY.HasValue)
							{
								dataObject.OffsetY = dOffsetY.Value;
							}
							if (dOffsetZ.HasValue)
							{
								dataObject.OffsetZ = dOffsetZ.Value;
							}

							if (objType != null)
							{
								dataObject.Type = objType.OID;
							}
							// CreateWithInitialData is reached again on each pass that gets past
							// the alive test; a communication failure before it returns leads to a
							// whole new attempt.
							LoadData(GetChannel().CreateWithInitialData(dataObject));
							SessionInstance.IsServiceAlive = true;
							break;
						}					
					}
					catch (System.ServiceModel.CommunicationException e)	
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (Exception e)
					{
						// The log text names this overload with its session parameter, which tells
						// its failures apart from the otherwise identical overload above.
						Logger.DoLog("TrayFeeder(double? dCarrierOffsetX,double? dCarrierOffsetY,int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TrayFeederType objType, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				tx.Commit();
			}

	  }

		/// <summary>
		/// 		Creates an instance from initial values.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TrayFeederType objType, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public TrayFeeder(int? nStartTrack, bool? bFixed, double? dOffsetX, double? dOffsetY, double? dOffsetZ, TrayFeederType objType) 
		{
			// This overload sends no carrier offsets; CarrierOffsetX and CarrierOffsetY take
			// whatever values the server returns to LoadData.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting TrayFeeder(nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
			}

			using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
			{
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{					
						// This overload tests only IsServiceAlive, so while the session is
						// initializing with the alive flag unset it goes to ForceCheckAlive
						// instead of calling the server, unlike the carrier-offset overloads.
						if (!SessionInstance.IsServiceAlive)
						{
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
							//Don't do anything.. try again and eventually exit loop
						}
						else
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder dataObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder();
							if (nStartTrack.HasValue)
							{
								dataObject.StartTrack = nStartTrack.Value;
							}
							if (bFixed.HasValue)
							{
								dataObject.Fixed = bFixed.Value;
							}
							if (dOffsetX.HasValue)
							{
								dataObject.OffsetX = dOffsetX.Value;
							}
							if (dOffsetY.HasValue)
							{
								dataObject.OffsetY = dOffsetY.Value;
							}
							if (dOffsetZ.HasValue)
							{
								dataObject.OffsetZ = dOffsetZ.Value;
							}

							if (objType != null)
							{
								dataObject.Type = objType.OID;
							}
							// The break that follows is not preceded by setting IsServiceAlive, so
							// a success here leaves the session's alive flag as it was.
							LoadData(GetChannel().CreateWithInitialData(dataObject));
							break;
						}					
					}
					catch (System.ServiceModel.CommunicationException e)	
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("TrayFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TrayFeederType objType): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				tx.Commit();
			}
		}

		public TrayFeeder(int? nStartTrack, bool? bFixed, double? dOffsetX, double? dOffsetY, double? dOffsetZ, TrayFeederType objType, ProxyArch::Objects.Session session) : base(session) 
		{
			if (Logger.IsDebugEnabled)
			{
				// Same sequence as the obsolete six-argument overload, but bound through
				// base(session) to the given session.
				Logger.DoLog("Starting TrayFeeder(nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
			}

			using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
			{
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{					
						// As in the six-argument overload above, initialization does not bypass
						// the alive test here.
						if (!SessionInstance.IsServiceAlive)
						{
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
							//Don't do anything.. try again and eventually exit loop
						}
						else
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder dataObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder();
							if (nStartTrack.HasValue)
							{
								dataObject.StartTrack = nStartTrack.Value;
							}
							if (bFixed.HasValue)
							{
								dataObject.Fixed = bFixed.Value;
							}
							if (dOffsetX.HasValue)
							{
								dataObject.OffsetX = dOffsetX.Value;
							}
							if (dOffsetY.HasValue)
							{
								dataObject.OffsetY = dOffsetY.Value;
							}
							if (dOffsetZ.HasValue)
							{
								dataObject.OffsetZ = dOffsetZ.Value;
							}

							if (objType != null)
							{
								dataObject.Type = objType.OID;
							}
							// The session's alive flag is again left untouched after success; only
							// the session passed to base differs from the obsolete overload.
							LoadData(GetChannel().CreateWithInitialData(dataObject));
							break;
						}					
					}
					catch (System.ServiceModel.CommunicationException e)	
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("TrayFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TrayFeederType objType, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				tx.Commit();
			}

	  }

		/// <summary>
		/// Interface accessor to base object or interface method pointer.  Returns same as the GetFeederType() method.
		/// </summary>
		public ProxyBiz.Interfaces.IFeederType IFeederType
		{
			// Resolves through GetFeederType and TrayFeederType down to the Type getter, so
			// reading it may resolve the type from the coupler and cache it.
			get
			{
				return GetFeederType();
			}
			// Setting goes through PutFeederType, not the Type setter: the server gets a business
			// call, no RollbackManager entry is written, and the business rule hook then calls
			// BusinessRuleReload.
			set
			{
				PutFeederType(value);
			}
		}

		#endregion Member Var's & Construct

		#region Public Read Access Property(s) i.e. Getter(s)
		public Table TableOwner
		{
			get
			{
				// Walks exactly three parent links up and casts the third ancestor to Table. If
				// any link is missing it returns null, but if the third ancestor exists and is not
				// a Table the cast throws InvalidCastException.
				if (Parent != null && Parent.Parent != null && Parent.Parent.Parent != null)
					return (Table) Parent.Parent.Parent;
				else
					return null;
			}
		}

		/// <summary>
		/// 			  Link to a list of waffle pack/matrix tray carriers.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Link to a list of waffle pack/matrix tray carriers.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("Carrier", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch::Types.PropertyType.Collection)]
		public  ProxyArch::Collections.ListProxy<Carrier> Carriers
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns the live list proxy, which is null until LoadData or a sub-object
				// constructor has created it; edits made through it reach the server only through
				// the OnCarriers handlers, when those were hooked.
				return _fieldCarriers;
			}
		}

		/// <summary>
		/// 			  Additional carrier offset in X direction
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Additional carrier offset in X direction")]
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch::Types.PropertyType.Primitive)]
		public  double CarrierOffsetX
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _fieldCarrierOffsetX;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Equal values return before any scope or server call, so assigning the current
				// value costs no round trip and adds no rollback entry. Double.Equals treats NaN
				// as equal to NaN, so assigning NaN twice is also skipped.
				if (_fieldCarrierOffsetX.Equals(value))
				{
					return;
				}

	using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
	{	
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
							//Don't do anything.. try again and eventually exit loop
						}
						else
						{
							// The server is updated first; only when this call returns does the
							// old value go to RollbackManager and the field change, so a failed
							// call leaves both the field and the rollback record untouched.
							GetChannel().set_CarrierOffsetX(OID, ParentId, ServerObjectId, value);
							// Set must run before the assignment below because it records the
							// value still in the field; in the other order it would store the new
							// value and a rollback would restore nothing.
							RollbackManager.Set(_fieldCarrierOffsetX, ProxyTypes::PropertyId.TrayFeeder_CarrierOffsetX, this);
							_fieldCarrierOffsetX = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}					
					}
					catch (System.ServiceModel.CommunicationException e)	
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("TrayFeeder:double CarrierOffsetX: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				tx.Commit();
			}
			}
		}

		/// <summary>
		/// 			  Additional carrier offset in Y direction
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Additional carrier offset in Y direction")]
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch::Types.PropertyType.Primitive)]
		public  double CarrierOffsetY
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _fieldCarrierOffsetY;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Same pattern as CarrierOffsetX: an unchanged value returns at once without
				// opening a transaction scope.
				if (_fieldCarrierOffsetY.Equals(value))
				{
					return;
				}

	using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
	{	
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
							//Don't do anything.. try again and eventually exit loop
						}
						else
						{
							// Every setter and business call names the object by the same triple
							// of OID, ParentId and ServerObjectId.
							GetChannel().set_CarrierOffsetY(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldCarrierOffsetY, ProxyTypes::PropertyId.TrayFeeder_CarrierOffsetY, this);
							_fieldCarrierOffsetY = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}					
					}
					catch (System.ServiceModel.CommunicationException e)	
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("TrayFeeder:double CarrierOffsetY: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				tx.Commit();
			}
			}
		}

		/// <summary>
		/// 			  Where first track feeder will begin at (0 for empty).
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Where first track feeder will begin at (0 for empty).")]
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch::Types.PropertyType.Primitive)]
		public  int StartTrack
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _fieldStartTrack;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The int comparison makes assigning the same track a no-op; 0 is sent to the
				// server like any other value.
				if (_fieldStartTrack.Equals(value))
				{
					return;
				}

	using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
	{	
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
							//Don't do anything.. try again and eventually exit loop
						}
						else
						{
							// Server first, then the rollback record of the old track number, then
							// the local field.
							GetChannel().set_StartTrack(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldStartTrack, ProxyTypes::PropertyId.TrayFeeder_StartTrack, this);
							_fieldStartTrack = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}					
					}
					catch (System.ServiceModel.CommunicationException e)	
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("TrayFeeder:int StartTrack: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				tx.Commit();
			}
			}
		}

		/// <summary>
		/// 			  If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.")]
		[System.ComponentModel.DefaultValue(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch::Types.PropertyType.Primitive)]
		public  bool Fixed
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _fieldFixed;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Only this feeder's own flag changes here; SetAllFixed is the separate business
				// call that the server applies across child objects.
				if (_fieldFixed.Equals(value))
				{
					return;
				}

	using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
	{	
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
							//Don't do anything.. try again and eventually exit loop
						}
						else
						{
							// As with the other scalar setters, the rollback record takes the old
							// flag before the field is overwritten.
							GetChannel().set_Fixed(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldFixed, ProxyTypes::PropertyId.TrayFeeder_Fixed, this);
							_fieldFixed = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}					
					}
					catch (System.ServiceModel.CommunicationException e)	
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("TrayFeeder:bool Fixed: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				tx.Commit();
			}
			}
		}

		/// <summary>
		/// 			  Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch::Types.PropertyType.Primitive)]
		public  double OffsetX
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _fieldOffsetX;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				// A single-axis change through this setter records a rollback entry, whereas
				// SetOffset sends all three axes in one call and writes the fields without any
				// RollbackManager entry.
				if (_fieldOffsetX.Equals(value))
				{
					return;
				}

	using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
	{	
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
							//Don't do anything.. try again and eventually exit loop
						}
						else
						{
							// The new offset is first accepted by the server before it is mirrored
							// locally.
							GetChannel().set_OffsetX(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldOffsetX, ProxyTypes::PropertyId.TrayFeeder_OffsetX, this);
							_fieldOffsetX = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}					
					}
					catch (System.ServiceModel.CommunicationException e)	
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("TrayFeeder:double OffsetX: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				tx.Commit();
			}
			}
		}

		/// <summary>
		/// 			  Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch::Types.PropertyType.Primitive)]
		public  double OffsetY
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _fieldOffsetY;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				// OffsetY follows the same no-op test, server call, rollback record and assignment
				// order as OffsetX.
				if (_fieldOffsetY.Equals(value))
				{
					return;
				}

	using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
	{	
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
							//Don't do anything.. try again and eventually exit loop
						}
						else
						{
							// If this call fails on every attempt, the loop ends without touching
							// _fieldOffsetY and Commit still runs on the empty scope.
							GetChannel().set_OffsetY(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldOffsetY, ProxyTypes::PropertyId.TrayFeeder_OffsetY, this);
							_fieldOffsetY = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}					
					}
					catch (System.ServiceModel.CommunicationException e)	
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("TrayFeeder:double OffsetY: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				tx.Commit();
			}
			}
		}

		/// <summary>
		/// 			  Offset Z vector relative to the parent object.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset Z vector relative to the parent object.")]
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch::Types.PropertyType.Primitive)]
		public  double OffsetZ
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _fieldOffsetZ;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				// OffsetZ follows the same order; note that the server may reject the new value,
				// in which case the catch-all rethrows and the field keeps its old value.
				if (_fieldOffsetZ.Equals(value))
				{
					return;
				}

	using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
	{	
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
							//Don't do anything.. try again and eventually exit loop
						}
						else
						{
							// Same triple of identifiers as the other setters, with the new Z
							// value.
							GetChannel().set_OffsetZ(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldOffsetZ, ProxyTypes::PropertyId.TrayFeeder_OffsetZ, this);
							_fieldOffsetZ = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}					
					}
					catch (System.ServiceModel.CommunicationException e)	
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("TrayFeeder:double OffsetZ: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				tx.Commit();
			}
			}
		}

		/// <summary>
		/// 			  Read-only.  Categorization of feeder types that subdivides SubClass.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
		[System.ComponentModel.DefaultValue(ProxyBiz::Types.FeederSpecies.Tray)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public  ProxyBiz::Types.FeederSpecies Species
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Read-only: the value comes only from LoadData and update notifications.
				return _fieldSpecies;
			}
		}

		/// <summary>
		/// Read-only reference to the Type property.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public TrayFeederType TrayFeederType
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Alias of Type; both get and set run the Type accessors, including the lazy
				// resolution and the server update.
				return Type;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				Type = value;
			}
		}

		/// <summary>
		/// 			  Link to the TrayFeederType.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public  TrayFeederType Type
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				try
				{
					// Resolves the linked type only when the cache is empty and the coupler holds
					// a loaded OID; when the coupler is not loaded the getter returns null without
					// calling the helper.
					if (_fieldType == null)
					{
						if (_fieldTypeId.IsLoaded)
						{
							// The resolved object is cached in _fieldType, so later reads return
							// it until LoadData, the setter, an update notification or Undo
							// replaces it.
							_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TrayFeederType>(SessionInstance, _fieldTypeId);
						}
					}
					return _fieldType;
				}
				catch (Exception e)
				{
					Logger.DoLog("TrayFeeder:ProxyBiz.TrayFeederType Type: Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Skips work when the cached object equals the new one, or when no type OID is
				// loaded and null is assigned. If a type OID is loaded but not yet resolved into
				// _fieldType, the first test cannot match, so re-assigning that same type still
				// goes to the server.
				if ((_fieldType != null && _fieldType.Equals(value)) || (!_fieldTypeId.IsLoaded && value == null))
				{
					return;
				}
				// The new value is passed to ValidateObjectSessionInstances before any transaction
				// scope opens, so a rejection there involves no server call.
				ValidateObjectSessionInstances(value);

	using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
	{	
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
							//Don't do anything.. try again and eventually exit loop
						}
						else
						{
							// A non-null type is sent by OID through set_TypeRef, while clearing
							// uses set_Type with null and resets the coupler to 0. In both
							// branches the coupler changes before RollbackManager.Set, which
							// records the previous cached object, null if it had never been
							// resolved.
							if (value != null)
							{
								GetChannel().set_TypeRef(OID, ParentId, ServerObjectId, value.OID);
								_fieldTypeId.SetOID(value.OID, SessionInstance);
								RollbackManager.Set(_fieldType, ProxyTypes::PropertyId.TrayFeeder_Type, this);
								_fieldType = value;

							}
							else
							{
								GetChannel().set_Type(OID, ParentId, ServerObjectId, null);
								_fieldTypeId.SetOID(0, SessionInstance);
								RollbackManager.Set(_fieldType, ProxyTypes::PropertyId.TrayFeeder_Type, this);
								_fieldType = null;

							}
							SessionInstance.IsServiceAlive = true;
							break;
						}					
					}
					catch (System.ServiceModel.CommunicationException e)	
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("TrayFeeder:ProxyBiz.TrayFeederType Type: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				tx.Commit();
			}
			}
		}


		#endregion Public Read Access Property(s) i.e. Getter(s)

		#region Public Method(s)

		#region Business Rule Method(s)

		/// <summary>
		/// Each hook below runs after its server call has committed. The bool hooks call
		/// BusinessRuleReload and return the server's result unchanged, so the public method
		/// returns exactly what the channel returned.
		/// </summary>
		private bool OnAddTrayReserveBusinessRuleCheck(bool proxyReturn, TrayReserve pReserve, int lLevel, bool bFitReserve)
		{
			BusinessRuleReload();
			return proxyReturn;
		}

		private bool OnRemoveTrayReserveBusinessRuleCheck(bool proxyReturn, TrayReserve pReserve)
		{
			BusinessRuleReload();
			return proxyReturn;
		}

		private bool OnRemoveTrayReserveFromLevelIndexBusinessRuleCheck(bool proxyReturn, int lIndex, int lLevel)
		{
			BusinessRuleReload();
			return proxyReturn;
		}

		private bool OnAssignComponentBusinessRuleCheck(bool proxyReturn, int lLevel, TrayReserve pReserve, Component pComponent)
		{
			BusinessRuleReload();
			return proxyReturn;
		}

		/// <summary>
		/// Unlike the other hooks this one does not reload; it copies the three offsets straight
		/// into the fields and registers this object with RequiresReloadOnRollback, because these
		/// writes create no RollbackManager entries.
		/// </summary>
		private void OnSetOffsetBusinessRuleCheck(double dX, double dY, double dZ)
		{
			_fieldOffsetX = dX;
			_fieldOffsetY = dY;
			_fieldOffsetZ = dZ;
			SessionInstance.RequiresReloadOnRollback(this);
		}

		private void OnSetAllFixedBusinessRuleCheck()
		{
			BusinessRuleReload();
		}

		private void OnPutFeederTypeBusinessRuleCheck(ProxyBiz::Interfaces.IFeederType pFeederType)
		{
			BusinessRuleReload();
		}

		private void OnCopyComponentsBusinessRuleCheck(ProxyBiz::Interfaces.IFeeder sourceFeeder)
		{
			BusinessRuleReload();
		}

		private bool OnMoveTrayToLevelBusinessRuleCheck(bool proxyReturn, TrayReserve trayReserve, int nToLevel)
		{
			BusinessRuleReload();
			return proxyReturn;
		}

		private bool OnAddTrayReserve2BusinessRuleCheck(bool proxyReturn, TrayReserveType trayReserveType, int nLevel, bool bFitReserve)
		{
			BusinessRuleReload();
			return proxyReturn;
		}
	  #endregion Business Rule Method(s)

		/// <summary>
		/// GetFeederType
		/// Provides non-strongly typed accessor to base polymorphic object.
		/// </summary>
		/// <returns>IFeederType</returns>
		public ProxyBiz.Interfaces.IFeederType GetFeederType()
		{
			// Goes through TrayFeederType to the Type getter, so the result is the resolved
			// TrayFeederType or null.
			return TrayFeederType;
		}

		#region IDeserializationCallback Members
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// After deserialization the object is bound to the session reserved for
			// deserialization, entered in the static non-server cache if it is a resource object
			// with a session, and then has its parent links restored.
			SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}
			SetParentsAfterDeserialization();
		}
		#endregion

		#endregion Public Method(s)

		#region Constructor(s)

		/// <summary>
		/// 		Constructs the parent side of the instance.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayFeeder(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public TrayFeeder() 
		{
			// Asks the server for a new feeder with Create() and loads the returned state; no
			// initial values are sent.
			using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
			{
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
							//Don't do anything.. try again and eventually exit loop
						}
						else
						{
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							break;
						}					
					}
					catch (System.ServiceModel.CommunicationException e)	
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("TrayFeeder(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				tx.Commit();
			}
		}

		public TrayFeeder(TrayFeederType initObj) 
		{
			// Uses initObj's session for the transaction, the alive tests and the retry limit, and
			// passes only initObj.OID to Create; a null initObj throws NullReferenceException
			// here, before any scope exists.
			using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(initObj.SessionInstance))
			{
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < initObj.SessionInstance.MaxNumberOfRetryAttempts; )
				{
				 try
				 {				

				   if (!initObj.SessionInstance.IsServiceAlive && !initObj.SessionInstance.IsInitializing)
				   {
						 ReliableChannelHelper.ForceCheckAlive(initObj.SessionInstance, ref nRetryAttemptsCount);
				     //Don't do anything.. try again and eventually exit loop
				   }
				   else
				   {
				     // The channel comes from this object's own SessionInstance through
				     // GetChannel, while the alive flag set on the next line belongs to initObj's
				     // session.
				     LoadData(GetChannel().Create(initObj.OID));
				     initObj.SessionInstance.IsServiceAlive = true;
						 break;
				   }
				  }
					catch (System.ServiceModel.CommunicationException e)	
				  {
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, initObj.SessionInstance);
				  }
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, initObj.SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("TrayFeeder(ProxyBiz.TrayFeederType initObj): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				tx.Commit();
			}
		}

		public TrayFeeder(ProxyArch::Objects.Session session) : base(session) 
		{
			// Same as the parameterless constructor, but every session access goes to the session
			// given to base.
			using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
			{
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
							//Don't do anything.. try again and eventually exit loop
						}
						else
						{
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							break;
						}					
					}
					catch (System.ServiceModel.CommunicationException e)	
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("TrayFeeder(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				tx.Commit();
			}
		}

		public TrayFeeder(TrayFeederType initObj, ProxyArch::Objects.Session session) : base(session) 
		{
			// Like the initObj overload, but the transaction, the alive tests and the channel all
			// use the given session; initObj contributes only its OID.
			using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
			{
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
				 try
				 {				

				   if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				   {
						 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
				     //Don't do anything.. try again and eventually exit loop
				   }
				   else
				   {
				     LoadData(GetChannel().Create(initObj.OID));
				     SessionInstance.IsServiceAlive = true;
						 break;
				   }
				  }
					catch (System.ServiceModel.CommunicationException e)	
				  {
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
				  }
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("TrayFeeder(OverloadedConstructorType% initObj, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				tx.Commit();
			}
		}

		internal TrayFeeder(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder data, ProxyArch::Interfaces.IObject parent, ProxyArch::Objects.Session session) : base(session) 
		{
			// Builds a proxy for data that already exists, with no server call or retry: the
			// parent is set before LoadData runs, and the object is added to the parent's
			// sub-object cache last.
			SetParent(parent, false, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		internal TrayFeeder(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder data, ProxyArch::Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch::Objects.Session session) : base(session) 
		{
			SetParent(parent, false, true);
			LoadData(data);
			// The association id is recorded after loading; OnUpdatedAssociation later sends it to
			// the server.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		internal TrayFeeder(ProxyArch::Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch::Objects.Session session) : base(session, notificationCreate)	
		{
			// Builds the object from a creation notification without a server call or LoadData.
			SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes::ObjectType.TrayFeeder);

			// A piggy-backed update is applied before the Carriers list exists; the switch in
			// ProcessUpdateNotification touches only scalar fields and the type reference, apart
			// from its custom default hook.
			if(notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// Unlike LoadData, this always creates the association-bound list with its five
			// handlers, whatever IsResourceObject says, and the list starts empty.
			_fieldCarriers = new ProxyArch::Collections.ListProxy<Carrier>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TrayFeeder_m_spCarriers, false, false);
			_fieldCarriers.ListAdding +=new ListChangeEvent(OnCarriersAdding);
			_fieldCarriers.ListRemoving +=new ListChangeEvent(OnCarriersRemoving);
			_fieldCarriers.ListClearing +=new ListChangeEvent(OnCarriersClearing);
			_fieldCarriers.ListSwapping +=new ListChangeEvent(OnCarriersSwapping);
			_fieldCarriers.ListMoving +=new ListChangeEvent(OnCarriersMoving);
			// IsLoaded is set although LoadData never ran, so the fields hold only their
			// initializers and whatever the update notification supplied.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		internal TrayFeeder(ProxyArch::Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch::Objects.Session session) : base(session)
		{
			// Creates an empty, loaded sub-object bound to the given association, again without
			// any server data.
			SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes::ObjectType.TrayFeeder);
			_fieldCarriers = new ProxyArch::Collections.ListProxy<Carrier>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TrayFeeder_m_spCarriers, false, false);
			_fieldCarriers.ListAdding +=new ListChangeEvent(OnCarriersAdding);
			_fieldCarriers.ListRemoving +=new ListChangeEvent(OnCarriersRemoving);
			_fieldCarriers.ListClearing +=new ListChangeEvent(OnCarriersClearing);
			_fieldCarriers.ListSwapping +=new ListChangeEvent(OnCarriersSwapping);
			_fieldCarriers.ListMoving +=new ListChangeEvent(OnCarriersMoving);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion Constructor(s)

		#region Reload

		/// <summary>
		/// Reload from the server
		/// </summary>
		public override void Reload()
		{
			// Fetches the current state by OID, ParentId and ServerObjectId and loads it, retrying
			// like the setters. Unlike the constructors and setters it opens no transaction scope.
			// For a resource object that is already loaded, LoadData returns at once and the
			// fetched data is not applied.
			for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
			{
				try
				{					
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
						//Don't do anything.. try again and eventually exit loop
					}
					else
					{
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder dataObject = GetChannel().Reload(OID,ParentId,ServerObjectId);
						LoadData(dataObject);
						SessionInstance.IsServiceAlive = true;
						break;
					}					
				}
				catch (System.ServiceModel.CommunicationException e)	
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog("TrayFeeder.Reload(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}
		#endregion Reload

		internal override void LoadDataFromBase(ObjectBase data)
		{
			// Accepts the base data type so shared code can reload any object; data of any other
			// type is ignored without an error.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder realData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder;
			if (realData != null)
			{
				LoadData(realData);
			}
		}

		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder data)
		{
	        // The whole load runs under LockObject, so concurrent LoadData calls on this proxy run
	        // one after another instead of interleaving field and list updates.
	        lock (LockObject)
		{ 
			Logger.DoLog("Loading TrayFeeder with OID: {0}", data.OID);
			
			// A resource object is loaded only once; any later call, Reload included, leaves it
			// unchanged.
			if (IsLoaded && IsResourceObject)
				return;

			// IsLoaded stays false during the copy and becomes true only at the end, so an
			// exception part-way leaves the object marked as not loaded.
			IsLoaded = false;
			// A negative OID that the session has mapped is replaced in the data object itself
			// before SetOid. For example, data.OID of -5 with MapOids[-5] = 1200 makes this proxy
			// and the cache entry below use 1200; an unmapped negative OID is kept as it is.
			if(data.OID < 0)
			{
				if (SessionInstance.MapOids.ContainsKey(data.OID))
				{
					data.OID = SessionInstance.MapOids[data.OID];
				}
			}
			SetOid(data.OID);
			base.LoadData(data);
			// The proxy is registered under the OID just set, before its fields are filled.
			SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

			_fieldCarrierOffsetX = data.CarrierOffsetX;
			_fieldCarrierOffsetY = data.CarrierOffsetY;
			_fieldStartTrack = data.StartTrack;
			_fieldFixed = data.Fixed;
			_fieldOffsetX = data.OffsetX;
			_fieldOffsetY = data.OffsetY;
			_fieldOffsetZ = data.OffsetZ;
			// Species arrives as an int and is cast to the enum without a range check; a number
			// with no enum member becomes an unnamed enum value.
			_fieldSpecies = (ProxyBiz::Types.FeederSpecies)data.Species_Int;
			// Ownerlist

			if (_fieldCarriers == null)
			{
				// Resource objects get a list with no association id and no change handlers, so
				// edits to it are not forwarded by this class; other objects get the
				// association-bound list whose five events call the OnCarriers handlers.
				if (IsResourceObject)
				{
					_fieldCarriers = new ProxyArch::Collections.ListProxy<Carrier>(SessionInstance, this, false, false);
				}
				else
				{
					_fieldCarriers = new ProxyArch::Collections.ListProxy<Carrier>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TrayFeeder_m_spCarriers, false, false);
					_fieldCarriers.ListAdding +=new ListChangeEvent(OnCarriersAdding);
					_fieldCarriers.ListRemoving +=new ListChangeEvent(OnCarriersRemoving);
					_fieldCarriers.ListClearing +=new ListChangeEvent(OnCarriersClearing);
					_fieldCarriers.ListSwapping +=new ListChangeEvent(OnCarriersSwapping);
					_fieldCarriers.ListMoving +=new ListChangeEvent(OnCarriersMoving);
				}
				if (data.Carriers != null)
				{
					foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier item in data.Carriers)
					{
						// Each carrier is looked up or created in the session with this list as
						// its parent, then appended at position -1 through AddInternal rather than
						// through the public add path.
						Carrier instance = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier, Carrier>(SessionInstance, item, _fieldCarriers, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TrayFeeder_m_spCarriers, false);
						_fieldCarriers.AddInternal(instance, -1);
					}
				}
			}
			else
			{
				if (data.Carriers != null)
				{
					// On later loads existing carrier proxies are reused: the helper maps
					// positions in the new data to existing proxies. For example, with three
					// incoming carriers and a map {0: A, 2: C}, A and C are reloaded in place, a
					// proxy is found or made for position 1, and SyncInternal receives [A, new, C]
					// in server order.
					Dictionary<int, Carrier> assocsToUpdate = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier, Carrier>(_fieldCarriers, data.Carriers);
					List<Carrier> tempList = new List<Carrier>(data.Carriers.Count);
					int index = 0;
					Carrier assoc;
					foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier assocData in data.Carriers)
					{
						if(assocsToUpdate.ContainsKey(index))
						{
							assoc = assocsToUpdate[index];
							assoc.LoadData(assocData);
						}
						else
						{
							assoc = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier, Carrier>(SessionInstance, assocData, _fieldCarriers, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TrayFeeder_m_spCarriers, false);
						}
						tempList.Add(assoc);
						index++;
					}
					_fieldCarriers.SyncInternal(tempList);
				}
				else
				{
					// Server data without a carrier list empties the local one; on a first load a
					// missing list just leaves the new list empty.
					_fieldCarriers.ClearInternal();
				}
			}
			// The coupler takes the new type OID and the cached object is dropped, so the next
			// Type read resolves the possibly changed type afresh.
			_fieldTypeId.SetOID(data.Type, SessionInstance);
			_fieldType = null;


			if (IsResourceObject)
			{
				// Resource objects are also entered in the static non-server cache, the same cache
				// OnDeserialization fills.
				SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
			}			

			UpdateObjectType(ProxyTypes::ObjectType.TrayFeeder);

			// OnLoadDataComplete runs before IsLoaded becomes true, with all fields and the list
			// already in their new state.
			OnLoadDataComplete(data);
			IsLoaded = true;

		}//Lock
		}

		private int OnCarriersAdding(object sender, ListChangeArgs args)
		{
			 // Called by the list when a carrier is added. There is no retry loop in any of the
			 // five handlers, so a communication error propagates out of the list operation with
			 // the scope uncommitted. Each handler returns the constant -1.
			 int nReturn = -1;
			 
			 using(ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
			 {
					ValidateObjectSessionInstances(args.Item);
					// args.Item must be a Carrier; any other type throws InvalidCastException. The
					// server receives the carrier's OID, and the item is passed to
					// ValidateObjectSessionInstances first.
					GetChannel().CarriersAdd(OID, ParentId, ServerObjectId, ((Carrier)args.Item).OID);
					tx.Commit();
			 }
			 return nReturn;
		}

		private int OnCarriersRemoving(object sender, ListChangeArgs args)
		{
			 int nReturn = -1;
			 
			 using(ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
			 {
					// The server gets the carrier's position from IndexOf on the Carriers list at
					// the moment the event fires, not its OID; IndexOf returns -1 if the item is
					// not in the list.
					GetChannel().CarriersRemove(OID, ParentId, ServerObjectId, Carriers.IndexOf((Carrier)args.Item));
					tx.Commit();
			 }
			 return nReturn;
		}

		private int OnCarriersClearing(object sender, ListChangeArgs args)
		{
			 int nReturn = -1;
			 
			 using(ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
			 {
					// Clearing sends a single call with no item data; the server clears its own
					// list.
					GetChannel().CarriersClear(OID, ParentId, ServerObjectId);
					tx.Commit();
			 }
			 return nReturn;
		}

		private int OnCarriersSwapping(object sender, ListChangeArgs args)
		{
			 int nReturn = -1;
			 
			 using(ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
			 {
					// Value1 and Value2 are passed through unchanged from the event arguments, as
					// they are for moving below.
					GetChannel().CarriersSwap(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
					tx.Commit();
			 }
			 return nReturn;
		}

		private int OnCarriersMoving(object sender, ListChangeArgs args)
		{
			 int nReturn = -1;
			 
			 using(ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
			 {
					GetChannel().CarriersMove(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
					tx.Commit();
			 }
			 return nReturn;
		}

		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// The association id arrives as an int and is cast to the enum; only the carriers
			// association is handled here, and every other id goes to the custom hook.
			Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;


			switch (aid)
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TrayFeeder_m_spCarriers:
				{
					_fieldCarriers.ProcessCreateNotification(notificationCreate);
					break;
				}
				default:
				{
					OnCustomProcessCreateNotification(notificationCreate);
					break;
				}
			}
		}

		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			// The carriers list is asked first; only if it does not claim the OID does the custom
			// hook decide the result.
			if (_fieldCarriers.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}



			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Updates the parent object from Notification update list. Primarily used server-side.
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				// Each packet's version goes with its value to SetVersionAndUpdate, which receives
				// the field by ref.
				int nPropertyAckVersion = packet.Version;
				switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int)
				{
					case ProxyTypes::PropertyId.TrayFeeder_CarrierOffsetX:
					{
						// NewValue is unboxed with a cast to the field's exact type, so a packet
						// whose boxed value has another type, such as an int for a double
						// property, throws InvalidCastException.
						this.SetVersionAndUpdate<double>(ProxyTypes::PropertyId.TrayFeeder_CarrierOffsetX, nPropertyAckVersion, ref _fieldCarrierOffsetX, (double)packet.NewValue);
						break;
					}
					case ProxyTypes::PropertyId.TrayFeeder_CarrierOffsetY:
					{
						this.SetVersionAndUpdate<double>(ProxyTypes::PropertyId.TrayFeeder_CarrierOffsetY, nPropertyAckVersion, ref _fieldCarrierOffsetY, (double)packet.NewValue);
						break;
					}
					case ProxyTypes::PropertyId.TrayFeeder_StartTrack:
					{
						this.SetVersionAndUpdate<int>(ProxyTypes::PropertyId.TrayFeeder_StartTrack, nPropertyAckVersion, ref _fieldStartTrack, (int)packet.NewValue);
						break;
					}
					case ProxyTypes::PropertyId.TrayFeeder_Fixed:
					{
						this.SetVersionAndUpdate<bool>(ProxyTypes::PropertyId.TrayFeeder_Fixed, nPropertyAckVersion, ref _fieldFixed, (bool)packet.NewValue);
						break;
					}
					case ProxyTypes::PropertyId.TrayFeeder_OffsetX:
					{
						this.SetVersionAndUpdate<double>(ProxyTypes::PropertyId.TrayFeeder_OffsetX, nPropertyAckVersion, ref _fieldOffsetX, (double)packet.NewValue);
						break;
					}
					case ProxyTypes::PropertyId.TrayFeeder_OffsetY:
					{
						this.SetVersionAndUpdate<double>(ProxyTypes::PropertyId.TrayFeeder_OffsetY, nPropertyAckVersion, ref _fieldOffsetY, (double)packet.NewValue);
						break;
					}
					case ProxyTypes::PropertyId.TrayFeeder_OffsetZ:
					{
						this.SetVersionAndUpdate<double>(ProxyTypes::PropertyId.TrayFeeder_OffsetZ, nPropertyAckVersion, ref _fieldOffsetZ, (double)packet.NewValue);
						break;
					}
					case ProxyTypes::PropertyId.TrayFeeder_Species:
					{
						this.SetVersionAndUpdate<ProxyBiz::Types.FeederSpecies>(ProxyTypes::PropertyId.TrayFeeder_Species, nPropertyAckVersion, ref _fieldSpecies, (ProxyBiz::Types.FeederSpecies)packet.NewValue);
						break;
					}
					case ProxyTypes::PropertyId.TrayFeeder_Type:
					{
						// The type arrives as an int OID; the reference helper receives the cached
						// object by ref and the coupler alongside it.
						this.SetVersionAndUpdateReference<TrayFeederType>(ProxyTypes::PropertyId.TrayFeeder_Type, nPropertyAckVersion, ref _fieldType, _fieldTypeId, (int)packet.NewValue);
						break;
					}
					default:
					{
						// Property ids not listed above go to the custom hook, one packet at a
						// time.
						OnCustomProcessUpdateNotification(packet);
						break;
					}
				}
			}
		}

		#region Public Business Methods

		/// <summary>
		/// AddTrayReserve
		/// Adds the tray reserve to assigned levels either front-to-back or back-to-front based on the bFitReserve
		/// parameter which governs logic for TrayReserve, Job and Board level descrepancies.
		/// </summary>
		/// <param name="pReserve">[In]</param>
		/// <param name="lLevel">[In]</param>
		/// <param name="bFitReserve">[In]</param>
		public bool AddTrayReserve(TrayReserve pReserve, int lLevel, bool bFitReserve)
		{
			try
			{
				// Sends the reserve by OID, or null when pReserve is null, with the level and fit
				// flag. If every attempt fails on communication errors, result_ keeps its initial
				// false and the method returns false instead of throwing. Other exceptions bypass
				// the inner handlers, leave the scope uncommitted, and are logged and rethrown by
				// the outer catch.
				int? lPReserveRef = pReserve != null ? pReserve.OID : (int?)null;
				int? lLevel_ = lLevel;
				bool? bFitReserve_ = bFitReserve;
				bool? result_ = false;
				bool proxyReturn = false;



				using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
				{
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
							//Don't do anything.. try again and eventually exit loop
						}
						else
						{
							result_ = GetChannel().AddTrayReserve(OID, ParentId, ServerObjectId, lPReserveRef, lLevel_.Value, bFitReserve_.Value);

							SessionInstance.IsServiceAlive = true;
							break;
						}					
					}
					catch (System.ServiceModel.CommunicationException e)	
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
				}

					proxyReturn = result_.Value;
					tx.Commit();
				}





				// The business rule hook runs only after Commit, outside the transaction scope.
				proxyReturn = OnAddTrayReserveBusinessRuleCheck(proxyReturn, pReserve, lLevel, bFitReserve);
				return proxyReturn;
			}
			catch (Exception e)
			{
				Logger.DoLog("TrayFeeder.AddTrayReserve(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// RemoveTrayReserve
		/// Removes the tray reserve from the collection of tray reserves.
		/// </summary>
		/// <param name="pReserve">[In]</param>
		public bool RemoveTrayReserve(TrayReserve pReserve)
		{
			try
			{
				// Removes a reserve named by its OID, null when pReserve is null;
				// RemoveTrayReserveFromLevelIndex instead names a position and a level.
				int? lPReserveRef = pReserve != null ? pReserve.OID : (int?)null;
				bool? result_ = false;
				bool proxyReturn = false;



				using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
				{
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
							//Don't do anything.. try again and eventually exit loop
						}
						else
						{
							result_ = GetChannel().RemoveTrayReserve(OID, ParentId, ServerObjectId, lPReserveRef);

							SessionInstance.IsServiceAlive = true;
							break;
						}					
					}
					catch (System.ServiceModel.CommunicationException e)	
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
				}

					// As in AddTrayReserve, exhausted retries leave result_ at false, so the
					// method returns false.
					proxyReturn = result_.Value;
					tx.Commit();
				}





					proxyReturn = OnRemoveTrayReserveBusinessRuleCheck(proxyReturn, pReserve);
				return proxyReturn;
			}
			catch (Exception e)
			{
				Logger.DoLog("TrayFeeder.RemoveTrayReserve(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// RemoveTrayReserveFromLevelIndex
		/// This method is used to remove a tray from a level if the feeder has carrier types
		/// attached.  Each level can then be potentially multiply loaded.
		/// </summary>
		/// <param name="lIndex">[In]</param>
		/// <param name="lLevel">[In]</param>
		public bool RemoveTrayReserveFromLevelIndex(int lIndex, int lLevel)
		{
			try
			{
				// Both arguments are plain ints and are sent as given; no local range check is
				// made on the index or level.
				int? lIndex_ = lIndex;
				int? lLevel_ = lLevel;
				bool? result_ = false;
				bool proxyReturn = false;



				using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
				{
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
							//Don't do anything.. try again and eventually exit loop
						}
						else
						{
							result_ = GetChannel().RemoveTrayReserveFromLevelIndex(OID, ParentId, ServerObjectId, lIndex_.Value, lLevel_.Value);

							SessionInstance.IsServiceAlive = true;
							break;
						}					
					}
					catch (System.ServiceModel.CommunicationException e)	
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
				}

					proxyReturn = result_.Value;
					tx.Commit();
				}





				// The hook reloads and passes the server's answer through unchanged.
				proxyReturn = OnRemoveTrayReserveFromLevelIndexBusinessRuleCheck(proxyReturn, lIndex, lLevel);
				return proxyReturn;
			}
			catch (Exception e)
			{
				Logger.DoLog("TrayFeeder.RemoveTrayReserveFromLevelIndex(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// AssignComponent
		/// Simply assigns a component to a tray in line with the track index.
		/// </summary>
		/// <param name="lLevel">[In]</param>
		/// <param name="pReserve">[In]</param>
		/// <param name="pComponent">[In]</param>
		public bool AssignComponent(int lLevel, TrayReserve pReserve, Component pComponent)
		{
			try
			{
				int? lLevel_ = lLevel;
				// Both references are reduced to OIDs, and either may be sent as null.
				int? lPReserveRef = pReserve != null ? pReserve.OID : (int?)null;
				int? lPComponentRef = pComponent != null ? pComponent.OID : (int?)null;
				bool? result_ = false;
				bool proxyReturn = false;



				using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
				{
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
							//Don't do anything.. try again and eventually exit loop
						}
						else
						{
							result_ = GetChannel().AssignComponent(OID, ParentId, ServerObjectId, lLevel_.Value, lPReserveRef, lPComponentRef);

							SessionInstance.IsServiceAlive = true;
							break;
						}					
					}
					catch (System.ServiceModel.CommunicationException e)	
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
				}

					proxyReturn = result_.Value;
					tx.Commit();
				}





				proxyReturn = OnAssignComponentBusinessRuleCheck(proxyReturn, lLevel, pReserve, pComponent);
				return proxyReturn;
			}
			catch (Exception e)
			{
				Logger.DoLog("TrayFeeder.AssignComponent(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// GetOffset
		/// Used to retrieve the x and y offset of the feeder from the trayfeeder type used to create it.
		/// </summary>
		/// <param name="pdX">[Out]</param>
		/// <param name="pdY">[Out]</param>
		/// <param name="pdZ">[Out]</param>
		public void GetOffset(out double pdX, out double pdY, out double pdZ)
		{
				// The out parameters and their local copies start at 0 so they are assigned on
				// every path; if no attempt reaches the server the caller gets 0, 0, 0. The values
				// come from the server, not from the local offset fields, and no business rule
				// hook follows.
				double pdX_ = 0;
				double pdY_ = 0;
				double pdZ_ = 0;
				pdX = 0;
				pdY = 0;
				pdZ = 0;


			try
			{
				using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
				{
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
							//Don't do anything.. try again and eventually exit loop
						}
						else
						{
							GetChannel().GetOffset(OID, ParentId, ServerObjectId, out pdX_, out pdY_, out pdZ_);

							SessionInstance.IsServiceAlive = true;
							break;
						}					
					}
					catch (System.ServiceModel.CommunicationException e)	
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
				}

					// Values are copied out only after the loop; the locals, not the out
					// parameters, are passed to the channel.
					pdX = pdX_;
					pdY = pdY_;
					pdZ = pdZ_;
					tx.Commit();
				}



			}
			catch (Exception e)
			{
				Logger.DoLog("TrayFeeder.GetOffset(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// SetOffset
		/// Used to modify the offset if there are no tray reseves added, otherwise an
		/// error message is printed by the service.
		/// </summary>
		/// <param name="dX">[In]</param>
		/// <param name="dY">[In]</param>
		/// <param name="dZ">[In]</param>
		public void SetOffset(double dX, double dY, double dZ)
		{
			try
			{
				// Sends all three axes in one call. After Commit, OnSetOffsetBusinessRuleCheck
				// writes the same values into the local fields, so the fields change even if every
				// attempt failed on communication errors.
				double dX_ = dX;
				double dY_ = dY;
				double dZ_ = dZ;


				using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
				{
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
							//Don't do anything.. try again and eventually exit loop
						}
						else
						{
							GetChannel().SetOffset(OID, ParentId, ServerObjectId, dX_, dY_, dZ_);

							SessionInstance.IsServiceAlive = true;
							break;
						}					
					}
					catch (System.ServiceModel.CommunicationException e)	
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
				}

					tx.Commit();
				}




				OnSetOffsetBusinessRuleCheck(dX, dY, dZ);
			}
			catch (Exception e)
			{
				Logger.DoLog("TrayFeeder.SetOffset(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// SetAllFixed
		/// Sets Fixed property for each child object.
		/// </summary>
		public void SetAllFixed()
		{
			try
			{
				// SetAllFixed sends no arguments beyond the identifying triple; the local Fixed
				// field is not changed here, only through the reload in its hook.
				using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
				{
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
							//Don't do anything.. try again and eventually exit loop
						}
						else
						{
							GetChannel().SetAllFixed(OID, ParentId, ServerObjectId);

							SessionInstance.IsServiceAlive = true;
							break;
						}					
					}
					catch (System.ServiceModel.CommunicationException e)	
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
				}

					tx.Commit();
				}




				OnSetAllFixedBusinessRuleCheck();
			}
			catch (Exception e)
			{
				Logger.DoLog("TrayFeeder.SetAllFixed(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// PutFeederType
		/// Sets the feeder type.
		/// </summary>
		/// <param name="pFeederType">[In]</param>
		public void PutFeederType(ProxyBiz::Interfaces.IFeederType pFeederType)
		{
			try
			{
				// The argument is cast to ObjectBase to read its OID; null throws
				// NullReferenceException and an object not derived from ObjectBase throws
				// InvalidCastException, both before any scope opens, and both are logged and
				// rethrown by the outer catch.
				int pFeederTypeRef = ((ProxyArch::BaseClasses.ObjectBase)pFeederType).OID;


				using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
				{
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
							//Don't do anything.. try again and eventually exit loop
						}
						else
						{
							GetChannel().PutFeederType(OID, ParentId, ServerObjectId, pFeederTypeRef);

							SessionInstance.IsServiceAlive = true;
							break;
						}					
					}
					catch (System.ServiceModel.CommunicationException e)	
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
				}

					tx.Commit();
				}




				OnPutFeederTypeBusinessRuleCheck(pFeederType);
			}
			catch (Exception e)
			{
				Logger.DoLog("TrayFeeder.PutFeederType(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// CopyComponents
		/// </summary>
		/// <param name="sourceFeeder">[In]</param>
		public void CopyComponents(ProxyBiz::Interfaces.IFeeder sourceFeeder)
		{
			try
			{
				// sourceFeeder is handled as in PutFeederType; only its OID is sent, and the
				// components are copied by the server call.
				int sourceFeederRef = ((ProxyArch::BaseClasses.ObjectBase)sourceFeeder).OID;


				using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
				{
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
							//Don't do anything.. try again and eventually exit loop
						}
						else
						{
							GetChannel().CopyComponents(OID, ParentId, ServerObjectId, sourceFeederRef);

							SessionInstance.IsServiceAlive = true;
							break;
						}					
					}
					catch (System.ServiceModel.CommunicationException e)	
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
				}

					tx.Commit();
				}




				OnCopyComponentsBusinessRuleCheck(sourceFeeder);
			}
			catch (Exception e)
			{
				Logger.DoLog("TrayFeeder.CopyComponents(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// GetLevel
		/// Returns the level the fits the carrier object.  Can be multiple
		/// carrier types attached.
		/// </summary>
		/// <param name="carrierType">[In]</param>
		/// <returns>int</returns>
		public int GetLevel(CarrierType carrierType)
		{
			try
			{
				// A null carrier type is sent as null. result_ starts at 0, so if every attempt
				// fails on communication errors the method returns 0. No business rule hook
				// follows.
				int? carrierTypeRef = carrierType != null ? carrierType.OID : (int?)null;
				int? result_ = 0;
				int proxyReturn = 0;


				using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
				{
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
							//Don't do anything.. try again and eventually exit loop
						}
						else
						{
							result_ = GetChannel().GetLevel(OID, ParentId, ServerObjectId, carrierTypeRef);

							SessionInstance.IsServiceAlive = true;
							break;
						}					
					}
					catch (System.ServiceModel.CommunicationException e)	
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
				}

					proxyReturn = result_.Value;
					tx.Commit();
				}



				return proxyReturn;
			}
			catch (Exception e)
			{
				Logger.DoLog("TrayFeeder.GetLevel(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// GetLevel
		/// Returns the level the fits the carrier object.  Can be multiple
		/// carrier types attached.
		/// </summary>
		/// <param name="carrier">[In]</param>
		/// <returns>int</returns>
		public int GetLevel(Carrier carrier)
		{
			try
			{
				// The Carrier overload behaves the same but uses the channel's GetLevel2
				// operation, which its log message also names.
				int? carrierRef = carrier != null ? carrier.OID : (int?)null;
				int? result_ = 0;
				int proxyReturn = 0;


				using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
				{
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
							//Don't do anything.. try again and eventually exit loop
						}
						else
						{
							result_ = GetChannel().GetLevel2(OID, ParentId, ServerObjectId, carrierRef);

							SessionInstance.IsServiceAlive = true;
							break;
						}					
					}
					catch (System.ServiceModel.CommunicationException e)	
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
				}

					proxyReturn = result_.Value;
					tx.Commit();
				}



				return proxyReturn;
			}
			catch (Exception e)
			{
				Logger.DoLog("TrayFeeder.GetLevel2(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// MoveTrayToLevel
		/// Moves an assigned CarrierType of tray objects to a new level in the
		/// magazine.
		/// </summary>
		/// <param name="trayReserve">[In]</param>
		/// <param name="nToLevel">[In]</param>
		/// <returns>bool</returns>
		public bool MoveTrayToLevel(TrayReserve trayReserve, int nToLevel)
		{
			try
			{
				// The reserve goes by OID or null, and the target level as given; the result
				// passes through the business rule hook like AddTrayReserve.
				int? trayReserveRef = trayReserve != null ? trayReserve.OID : (int?)null;
				int? lToLevel_ = nToLevel;
				bool? result_ = false;
				bool proxyReturn = false;



				using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
				{
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
							//Don't do anything.. try again and eventually exit loop
						}
						else
						{
							result_ = GetChannel().MoveTrayToLevel(OID, ParentId, ServerObjectId, trayReserveRef, lToLevel_.Value);

							SessionInstance.IsServiceAlive = true;
							break;
						}					
					}
					catch (System.ServiceModel.CommunicationException e)	
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
				}

					proxyReturn = result_.Value;
					tx.Commit();
				}





				proxyReturn = OnMoveTrayToLevelBusinessRuleCheck(proxyReturn, trayReserve, nToLevel);
				return proxyReturn;
			}
			catch (Exception e)
			{
				Logger.DoLog("TrayFeeder.MoveTrayToLevel(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// AddTrayReserve2
		/// Add a tray reserve object to the active levels
		/// </summary>
		/// <param name="trayReserveType">[In]</param>
		/// <param name="nLevel">[In]</param>
		/// <param name="bFitReserve">[In]</param>
		/// <returns>bool</returns>
		public bool AddTrayReserve(TrayReserveType trayReserveType, int nLevel, bool bFitReserve)
		{
			try
			{
				// This TrayReserveType overload maps to the channel's AddTrayReserve2 operation
				// and to its own business rule hook.
				int? trayReserveTypeRef = trayReserveType != null ? trayReserveType.OID : (int?)null;
				int? nLevel_ = nLevel;
				bool? bFitReserve_ = bFitReserve;
				bool? result_ = false;
				bool proxyReturn = false;



				using (ProxyArch::Objects.TransactionScope tx = new ProxyArch::Objects.TransactionScope(SessionInstance))
				{
				for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
							//Don't do anything.. try again and eventually exit loop
						}
						else
						{
							result_ = GetChannel().AddTrayReserve2(OID, ParentId, ServerObjectId, trayReserveTypeRef, nLevel_.Value, bFitReserve_.Value);

							SessionInstance.IsServiceAlive = true;
							break;
						}					
					}
					catch (System.ServiceModel.CommunicationException e)	
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
					}
				}

					proxyReturn = result_.Value;
					tx.Commit();
				}





				proxyReturn = OnAddTrayReserve2BusinessRuleCheck(proxyReturn, trayReserveType, nLevel, bFitReserve);
				return proxyReturn;
			}
			catch (Exception e)
			{
				Logger.DoLog("TrayFeeder.AddTrayReserve2(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		#endregion Public Business Methods

		#region Private Business Methods

		protected override void OnUpdatedAssociation()
		{
			// Reports the association id held in _aid. It passes ServerObjectId both in the first
			// position, where other calls pass OID, and in the third. Like Reload, it runs without
			// a transaction scope.
			for (int nRetryAttemptsCount = 0; nRetryAttemptsCount < SessionInstance.MaxNumberOfRetryAttempts; )
			{
				try
				{					
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptsCount);
						//Don't do anything.. try again and eventually exit loop
					}
					else
					{
						GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}					
				}
				catch (System.ServiceModel.CommunicationException e)	
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptsCount, e, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog("TrayFeeder.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}
		#endregion Private Business Methods

		#region WCF channel helper

		private ITrayFeeder GetChannel()
		{
			// Fetched from SessionManager on every call rather than stored in a field, so each
			// attempt in a retry loop asks the session again for its ITrayFeeder channel.
			return SessionManager.GetChannel<ITrayFeeder>("ITrayFeeder",SessionInstance);
		}
		#endregion WCF channel helper

		#region Chanel access
		object ProxyArch::Interfaces.IProxy.GetProxy()
		{
			// Exposes the same channel object that all the calls in this class use.
			return GetChannel();
		}
		#endregion

		#region Interface Conversions

		#region Interface IUndo
		void ProxyArch::Interfaces.IUndo.Undo(UndoOperation operation)
		{
			// Only the first UndoProperty of the operation is used. Each case swaps values: the
			// field takes the stored value and the stored slot takes the field's current value, so
			// applying the same operation again reverts the undo. For example, OffsetX at 5 with a
			// stored 3 becomes 3 and the operation then holds 5. Nothing is sent to the server.
			UndoProperty undoProperty = operation[0];
			ProxyTypes::PropertyId propertyId = undoProperty.Id;
			object origvalue = undoProperty.Value;
			// if object value property change
			switch (propertyId)
			{
				case ProxyTypes::PropertyId.TrayFeeder_CarrierOffsetX:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCarrierOffsetX + "] Orig Value = [" + origvalue + "].", "Undo");
					object temp = _fieldCarrierOffsetX;
					_fieldCarrierOffsetX = (double) origvalue;
					origvalue = temp;
						break;
				}
				case ProxyTypes::PropertyId.TrayFeeder_CarrierOffsetY:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCarrierOffsetY + "] Orig Value = [" + origvalue + "].", "Undo");
					object temp = _fieldCarrierOffsetY;
					_fieldCarrierOffsetY = (double) origvalue;
					origvalue = temp;
						break;
				}
				case ProxyTypes::PropertyId.TrayFeeder_StartTrack:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldStartTrack + "] Orig Value = [" + origvalue + "].", "Undo");
					object temp = _fieldStartTrack;
					_fieldStartTrack = (int) origvalue;
					origvalue = temp;
						break;
				}
				case ProxyTypes::PropertyId.TrayFeeder_Fixed:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFixed + "] Orig Value = [" + origvalue + "].", "Undo");
					object temp = _fieldFixed;
					_fieldFixed = (bool) origvalue;
					origvalue = temp;
						break;
				}
				case ProxyTypes::PropertyId.TrayFeeder_OffsetX:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + origvalue + "].", "Undo");
					object temp = _fieldOffsetX;
					_fieldOffsetX = (double) origvalue;
					origvalue = temp;
						break;
				}
				case ProxyTypes::PropertyId.TrayFeeder_OffsetY:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + origvalue + "].", "Undo");
					object temp = _fieldOffsetY;
					_fieldOffsetY = (double) origvalue;
					origvalue = temp;
						break;
				}
				case ProxyTypes::PropertyId.TrayFeeder_OffsetZ:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetZ + "] Orig Value = [" + origvalue + "].", "Undo");
					object temp = _fieldOffsetZ;
					_fieldOffsetZ = (double) origvalue;
					origvalue = temp;
						break;
				}
				case ProxyTypes::PropertyId.TrayFeeder_Type:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldType + "] Orig Value = [" + origvalue + "].", "Undo");
					object temp = _fieldType;
					// For the type, the coupler is reset from the restored object, or to 0 when
					// that is null, so a later Type read does not resolve the replaced type again.
					_fieldType = (TrayFeederType) origvalue;
					if (_fieldType != null)
					{
						 _fieldTypeId.SetOID( _fieldType.OID, SessionInstance);
					}
					else
					{
						 _fieldTypeId.SetOID( 0, SessionInstance);
					}
					origvalue = temp;
						break;
				}
				default:
				{
					// Unknown property ids go to OnCustomUndo, whose return value becomes the
					// stored value.
					origvalue = OnCustomUndo(propertyId, origvalue);
						break;
				}
			}
			// Writing the swapped value back into the UndoProperty is what keeps the operation
			// reversible.
			undoProperty.Value = origvalue;
		}

		#endregion Interface IUndo

		#region Interface IObject
		#region FindObject
		/// <summary>
		/// Searches the current object instance (non-deep) for a child that has a matching OID.
		/// Returns the found object or null if no object is found.
		/// </summary>
		/// <param name="nOid"></param>
		public override ProxyArch::Interfaces.IObject FindObject(int nOid)
		{
    	  // Logging wrapper around InternalFindObject; the finally block logs the outcome, so an
    	  // exception is also logged as not found before it is rethrown.
    	  ProxyArch::Interfaces.IObject foundObject = null;
    	  
          if (Logger.IsDebugEnabled)
          {
                  Logger.DoLog("Starting TrayFeeder[{1}]:FindObject({0})",nOid, OID);
          }
          try
          {
				foundObject = InternalFindObject(nOid);
          }
          catch(Exception e)
          {
                  Logger.DoLog("TrayFeeder.FindObject(): Got exception!",Logger.LogLevel.Error, e);
                  throw;
          }
          finally
          {
                if (foundObject != null)
                {
                        Logger.DoLog("TrayFeeder[{2}].FindObject({0}) found object type: {1}",nOid, foundObject.GetType().Name, OID);
                }
                else
                {
                        Logger.DoLog("TrayFeeder[{1}].FindObject({0}) did not find Object",nOid, OID);
                }
          }
          return foundObject;
		}
		/// <summary>
		/// Searches the current object instance (deep) and all children objects for matching
		/// OID value.  Returns the found object or null if no object is found.
		/// </summary>
		/// <param name="nOid"></param>
		public override ProxyArch::Interfaces.IObject FindObjectDeep(int nOid)
		{
    	  // Same wrapper for the deep search, which may also resolve and cache the linked type.
    	  ProxyArch::Interfaces.IObject foundObject = null;
    	  
          if (Logger.IsDebugEnabled)
          {
                  Logger.DoLog("Starting TrayFeeder[{1}]:FindObjectDeep({0})",nOid, OID);
          }
          try
          {
			    foundObject = InternalFindObjectDeep(nOid);
          }
          catch(Exception e)
          {
                  Logger.DoLog("TrayFeeder.FindObjectDeep(): Got exception!",Logger.LogLevel.Error, e);
                  throw;
          }
          finally
          {
                if (foundObject != null)
                {
                        Logger.DoLog("TrayFeeder[{2}].FindObjectDeep({0}) found object type: {1}",nOid, foundObject.GetType().Name, OID);
                }
                else
                {
                        Logger.DoLog("TrayFeeder[{1}].FindObjectDeep({0}) did not find Object",nOid, OID);
                }
          }
          return foundObject;
		}
		#endregion FindObject

		/// <summary>
		/// Retrieves a dictionary containing child server-side objects.  Optionally not traversing down 
		/// into loaded server objects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded"></param>
		/// <param name="hierarchyLevel"></param>
		/// <param name="dictServerObjects"></param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded,int nHierarchyLevel, Dictionary<ProxyArch::BaseClasses.ServerObjectBase,int> dictServerObjects)
		{
		  	// A null dictionary is rejected before anything else; the finally block reads its
		  	// Count, which would itself throw on null.
		  	if(dictServerObjects == null) throw new System.ArgumentNullException("dictServerObjects");

	  		if (Logger.IsDebugEnabled)
          	{
                  	Logger.DoLog("Starting TrayFeeder[{2}]:GetChildServerObjects({0},{1})",bOnlyIncludeLoaded,nHierarchyLevel, OID);
          	}
          	try
          	{
	  	
		    	InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel,dictServerObjects);
          	}
          	catch(Exception e)
          	{
             	Logger.DoLog("TrayFeeder.GetChildServerObjects(): Got exception!",Logger.LogLevel.Error, e);
             	throw;
          	}
          	finally
          	{
			 	Logger.DoLog("TrayFeeder[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
          	}
		}

		/// <summary>
		/// This method adds the current object instance and all children subobjects to the collection 
		/// of object instances passed in.
		/// </summary>
		/// <param name="childObjects"></param>
		public override void GetChildSubObjects(List<ProxyArch::Interfaces.IObject> childObjects)
		{
		  	// The list is filled by InternalGetChildSubObjects, starting with this object.
		  	if(childObjects == null) throw new System.ArgumentNullException("childObjects");
		  	try
		    {
			    InternalGetChildSubObjects(childObjects);
			}
		  	catch(Exception e)
		  	{
				Logger.DoLog("TrayFeeder.GetChildSubObjects(): Got exception!",Logger.LogLevel.Error, e);
				throw;
		  	}
		}

		/// <summary>
		///  This method finds non-subobject server-side objects contained in the object hierarchy
		///  of this object instance.
		/// </summary>
		/// <param name="nServerObjectId"></param>
		public override ProxyArch::Interfaces.IObject FindServerObject(int nServerObjectId)
		{
    	  // Wrapper around InternalFindServerObject, which matches server object ids and not this
    	  // object's own OID.
    	  ProxyArch::Interfaces.IObject foundObject = null;
    	  
          if (Logger.IsDebugEnabled)
          {
                  Logger.DoLog("Starting TrayFeeder[{1}]:FindServerObject({0})",nServerObjectId, OID);
          }
          try
          {
				foundObject = InternalFindServerObject(nServerObjectId);
          }
          catch(Exception e)
          {
                  Logger.DoLog("TrayFeeder.FindServerObject(): Got exception!",Logger.LogLevel.Error, e);
                  throw;
          }
          finally
          {
                if (foundObject != null)
                {
                        Logger.DoLog("TrayFeeder[{2}].FindServerObject({0}) found object type: {1}",nServerObjectId, foundObject.GetType().Name, OID);
                }
                else
                {
                        Logger.DoLog("TrayFeeder[{1}].FindServerObject({0}) did not find Object",nServerObjectId, OID);
                }
          }
          return foundObject;
		}

		public override bool IsReferencedInHierarchy(int nOid)
		{
			// found stays false if the search throws, so the finally block then logs false.
			bool found = false;
    	  
          if (Logger.IsDebugEnabled)
          {
                  Logger.DoLog("Starting TrayFeeder[{1}]:IsReferencedInHierarchy({0})",nOid, OID);
          }
          try
          {
				found = InternalIsReferencedInHierarchy(nOid);
          }
          catch(Exception e)
          {
                  Logger.DoLog("TrayFeeder.IsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error, e);
                  throw;
          }
          finally
          {
			     Logger.DoLog("TrayFeeder[{2}].IsReferencedInHierarchy({0}) returning: {1}",nOid, found, OID);
          }
          return found;
		}
		#endregion Interface IObject

		#region Internal Interface IObject
		#region InternalFindObject
		/// <summary>
		/// Finds itself or searches current object instance children for a matching OID.
		/// Returns the found object or null if no object is found.
		/// </summary>
		/// <param name="nOid"></param>
     	public override ProxyArch::Interfaces.IObject InternalFindObject(int nOid)
		{
          try
          {
			// A shallow search: this object, then the carriers list and the list's own OID, then
			// the custom hook. The linked type is not examined here, unlike the deep search.
			ProxyArch::Interfaces.IObject returnObjectInstance = null;

			// Check to see if it is me.
			if(OID == nOid)
			{
				return this;
			}

			// Check Associations
				if (_fieldCarriers != null)
				{
					returnObjectInstance = ((InternalIObject)_fieldCarriers).InternalFindObject(nOid);
					if(returnObjectInstance != null) 
					{
						return returnObjectInstance;
					}

					// The list is itself an IObject with an OID, so a search can return the list
					// rather than an item in it.
					if (((IObject)_fieldCarriers).OID == nOid)
					{
						return _fieldCarriers;
					}
				}


			// Check children list again if so, add and return.
			returnObjectInstance = OnInternalFindObject(nOid);
			return returnObjectInstance;

		  }
		  catch(Exception e)
		  {
		    Logger.DoLog("TrayFeeder.InternalFindObject(): Got exception!",Logger.LogLevel.Error, e);
            throw;
		  }
		}
		/// <summary>
		/// Finds itself or searches current object instance and all child instances for a matching
		/// OID.  Returns the found object or null if no object is found.
		/// </summary>
		/// <param name="nOid"></param>
		public override ProxyArch::Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
          try
          {
			ProxyArch::Interfaces.IObject returnObjectInstance = null;

			// Check to see if it is me.
			if(OID == nOid)
			{
				return this;
			}

			// check relations
				if (_fieldCarriers != null)
				{
					returnObjectInstance = ((InternalIObject)_fieldCarriers).InternalFindObjectDeep(nOid);
					if(returnObjectInstance != null) 
					{
						return returnObjectInstance;
					}

					if (((IObject)_fieldCarriers).OID == nOid)
					{
						return _fieldCarriers;
					}
				}


				// The deep search resolves the type on demand and caches it, so running it can
				// load the type as a side effect.
				if (_fieldType == null && _fieldTypeId.IsLoaded)
				{
					_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TrayFeederType>(SessionInstance, _fieldTypeId);
				}
				if (_fieldType != null)
				{
					returnObjectInstance = ((InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
					if(returnObjectInstance != null) 
					{
						return returnObjectInstance;
					}

					if (((IObject)_fieldType).OID == nOid)
					{
						return _fieldType;
					}
				}

			// Check List children and list props
			returnObjectInstance = OnInternalFindObjectDeep(nOid);
			return returnObjectInstance;


		  }
		  catch(Exception e)
		  {
		    Logger.DoLog("TrayFeeder.InternalFindObjectDeep(): Got exception!",Logger.LogLevel.Error, e);
            throw;
		  }
		}
		#endregion InternalFindObject

		/// <summary>
		/// This method checks it self and if not traverses down the object hierachy.
		/// </summary>
		/// <param name="nServerObjectId"></param>
		public override ProxyArch::Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
		  try
		  {
			// Does not compare this object's own ids; it searches the carriers, then matches the
			// type by the coupler's OID, resolving it only when that OID is the one sought.
			ProxyArch::Interfaces.IObject returnObjectInstance = null;

			// Check Associations
				if (_fieldCarriers != null)
				{
					returnObjectInstance = ((InternalIObject)_fieldCarriers).InternalFindServerObject(nServerObjectId);
					if (returnObjectInstance != null) 
					{
						return returnObjectInstance;
					}
				}
				if(_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
				{
					if (_fieldType == null)
					{
						_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TrayFeederType>(SessionInstance, _fieldTypeId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
					return _fieldType;
				}


			// Check List children and list props
			returnObjectInstance = OnInternalFindServerObject(nServerObjectId);
			return returnObjectInstance;

		  }
		  catch(Exception e)
		  {
		    Logger.DoLog("TrayFeeder.InternalFindServerObject(): Got exception!",Logger.LogLevel.Error, e);
            throw;
		  }
	}

		#region Internal Children Inclusion Methods

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded,int nHierarchyLevel, Dictionary<ProxyArch::BaseClasses.ServerObjectBase,int> dictServerObjects)
		{
		  try
		  {
                // nHierarchyLevel is a value parameter, so the increment only gives the children
                // this object's level plus one. For example, a call with 2 passes 3 to the
                // carriers, the type and the custom hook, and the caller's variable stays 2.
                nHierarchyLevel++;

				// Resource objects are skipped. The type is included only if it has already been
				// resolved into _fieldType; an unresolved coupler is not loaded here.
				if (_fieldCarriers != null && !((IObject)_fieldCarriers).IsResourceObject)
				{
					((InternalIObject)_fieldCarriers).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldType != null && !((IObject)_fieldType).IsResourceObject)
				{
					((InternalIObject)_fieldType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// take care of child list and list props
			    OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
		  catch(Exception e)
		  {
			Logger.DoLog("TrayFeeder.InternalGetChildServerObjects(): Got exception!",Logger.LogLevel.Error, e);
            throw;
		  }
		}

		public override  void InternalGetChildSubObjects(List<ProxyArch::Interfaces.IObject> childObjects)
		{
		  try
		  {
				// This object is added before its children, so the list comes out in parent-first
				// order.
				childObjects.Add(this);

                // Do not add OnXxxMetaDataAdding and OnXxxMetaDataRemoving to force pending
                // commit on single server object
                // Pending commit on a server object is made available by pessimistic locking.
                // If a host performs a lock on an object i.e. optimise on a placementInstruction
                // the host does expect all changes for placementInstruction and all it's subobjects
                // to be committed at lock time. if the method add metadata to the subobj is made
                // this is pending on the subobj.. when lock is invoked on a parent object only
                // changes made on the parent become pending. So the host will not become the messages
                // that changes are in progress on the subobj. By not adding OnXxxMetaDataAdding and
                // OnXxxMetaDataRemoving to the subobject - those changes become instantly pending on
                // the server and thereby allow the host to see the abort message!
				// Assoc

				if (_fieldCarriers != null && !((IObject)_fieldCarriers).IsResourceObject && !((IObject)_fieldCarriers).IsNamedObject)
				{
					((InternalIObject)_fieldCarriers).InternalGetChildSubObjects(childObjects);
				}

				// Named and resource objects are left out, and so is a type that has not been
				// resolved into _fieldType.
				if (_fieldType != null && !((IObject)_fieldType).IsResourceObject && !((IObject)_fieldType).IsNamedObject)
				{
					((InternalIObject)_fieldType).InternalGetChildSubObjects(childObjects);
				}
				// Child clasess/list/listprops go here.
			    OnInternalGetChildSubObjects(childObjects);
			  }
		  catch(Exception e)
		  {
			Logger.DoLog("TrayFeeder.InternalGetChildSubObjects(): Got exception!",Logger.LogLevel.Error, e);
            throw;
		  }
		}
		
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
		  try
		  {
			// Check to see if it is me.
			if(OID == nOid)
			{
				// Checks this object, the carriers list, and the type only when already resolved;
				// an OID held only in the coupler is not matched by the code here before the
				// custom hook runs.
				return true;
			}

			// Assocs
				if (_fieldCarriers != null)
				{
					if (((InternalIObject)_fieldCarriers).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}

					if (((IObject)_fieldCarriers).OID == nOid)
					{
						return true;
					}
				}

				if (_fieldType != null)
				{
					if (((InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}

					if (((IObject)_fieldType).OID == nOid)
					{
						return true;
					}
				}




			return OnInternalIsReferencedInHierarchy(nOid);
		  }
		  catch(Exception e)
		  {
		    Logger.DoLog("TrayFeeder.InternalIsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error, e);
            throw;
		  }
		}
		#endregion Internal Children Inclusion methods
		#endregion Internal Interface IObject


		#endregion Interface Conversions
	}
}
