using System;
using System.ComponentModel;
using System.Diagnostics;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyCon = Cyretix.As.Oib.SiplacePro.Proxy.Connection;
using ProxyArchCon = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Connection;
using ProxyArchColl = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using ProxyArchIfc = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyArchAtt = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyArchTyp = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyBizIfc = Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using ProxyBizLst = Cyretix.As.Oib.SiplacePro.Proxy.Business.Lists;
using ProxyBizObj = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTyp = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using SrvBizObj = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using SrvBizLst = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Lists;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Business object ComponentShape proxy implementation
	/// </summary>
	public sealed partial class ComponentShape : ServerObjectBase, Business.Interfaces.IRestrictionObjectBase
	{
		#region === Directives ===
		#endregion
		
		#region === Methods ===
		#region === Reload Methods ===
		/// <summary>
		/// Loads this object's record from the server once, with no retry loop. Any failure,
		/// including a communication error, is logged and passed on to the caller.
		/// </summary>
		internal override void ReloadInitialize()
		{
			try
			{
				// PRQA S 3969 1
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape serverDataObject = GetChannel().LoadNi(this.OID);
				// The service is marked alive only after the data has been loaded, so a failed
				// load leaves the flag as it was.
				LoadData(serverDataObject);
 				SessionInstance.IsServiceAlive = true;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                    "ComponentShape.ReloadInitialize(): Got exception!",
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,
                    ex);
				throw;
			}
		}
		
		/// <summary>
		/// Reloads the server record into this proxy. Communication and socket errors go to the
		/// retry helper, and any other error is logged and rethrown.
		/// </summary>
		public override void Reload()
		{
			int loop=0;
			// The helpers take the counter by ref and decide how far it moves. If every attempt
			// fails, the loop simply ends without loading and without throwing.
			while( loop < SessionInstance.MaxNumberOfRetryAttempts )
			{
				try
				{
					// While the session is known to be down and is not initializing, this pass
					// only probes the connection. The load is attempted on a later pass.
					if (! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loop);
					}
					else
					{
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape serverDataObject = GetChannel().LoadNi(this.OID);
						LoadData(serverDataObject);
						SessionInstance.IsServiceAlive = true;
						// Leaves the retry loop after the first successful load.
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException this_ex)
				{
					// Socket and communication failures are the only errors that lead to another
					// attempt. Everything else falls through to the general handler below.
					ReliableChannelHelper.HandleCommunicationError(ref loop, this_ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException this_ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref loop, this_ex, SessionInstance);
				}
				catch (Exception ex)
				{
					// Any non-communication error ends the reload at once, with no further
					// attempts.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                        "ComponentShape.Reload(): Got exception!",
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,
                        ex);
					throw;
				}
			}
		}
		#endregion

		#region === Event Handler Methods ===
		#pragma warning disable 662 
		/// <summary>
		/// Sends a new reserve type entry to the server inside a transaction. The return value is
		/// always -1 here.
		/// </summary>
		private int OnReserveTypesAdding(System.Object sender, ProxyArchColl.DictionaryChangeArgs args) // PRQA S 3600, 3673
		{
            int result = -1;

			// PRQA S 3948 3
			using(TransactionScope ts = new TransactionScope(SessionInstance))
			{
				// Both key and value must belong to this object's session before their OIDs are
				// sent to the server.
				ValidateObjectSessionInstances(args.Key);
				ValidateObjectSessionInstances(args.Value);

				// The key must derive from ObjectBase and the value must be a FeederOffset, or
				// these casts throw before anything is sent.
				GetChannel().ReserveTypesAdd(this.OID, ((ObjectBase)args.Key).OID, ((FeederOffset)args.Value).OID);
				// If the server call throws, Commit is skipped and the transaction is disposed
				// without committing.
				ts.Commit();
			}
			// SIP-95102 Templates not matching with their XMethods call
			OnReserveTypesAddingBusinessRuleCheck(args);

			return result;
		}
		
		/// <summary>
		/// Removal is by key OID alone. Unlike adding, the key is not checked against the session.
		/// </summary>
		private int OnReserveTypesRemoving(System.Object sender, ProxyArchColl.DictionaryChangeArgs args) // PRQA S 3600, 3673
		{
            int result = -1;

			// PRQA S 3948 3
			using(TransactionScope ts = new TransactionScope(SessionInstance))
			{

                // PRQA S 3632 2
                GetChannel().ReserveTypesRemove(this.OID, ((ObjectBase)args.Key).OID);
				ts.Commit();
			}

			// SIP-95102 Templates not matching with their XMethods call
			OnReserveTypesRemovingBusinessRuleCheck(args);

			return result;
		}
		
		/// <summary>
		/// Clears every reserve type on the server. No rule check follows, unlike add and remove.
		/// </summary>
		private int OnReserveTypesClearing(System.Object sender, ProxyArchColl.DictionaryChangeArgs args) // PRQA S 3600, 3673
		{
            int result = -1;

			// PRQA S 3948 3
			using(TransactionScope ts = new TransactionScope(SessionInstance))
			{
				GetChannel().ReserveTypesClear(this.OID);
				ts.Commit();
			}

			return result;
		}
		
		/// <summary>
		/// This is the only handler here that returns the server's result, cast to int. The other
		/// handlers always return -1.
		/// </summary>
		private int OnCommentsAdding(System.Object sender, ProxyArchColl.DictionaryChangeArgs args) // PRQA S 3600, 3673
		{
            int result = -1;

			// PRQA S 3948 6
			using(TransactionScope ts = new TransactionScope(SessionInstance))
			{
				// PRQA S 3978 2
				result = (int) GetChannel().CommentsAdd2(this.OID, (System.Int32)args.Key, (System.String)args.Value);
				ts.Commit();
			}

			return result;
		}
		
		/// <summary>
		/// The comment is removed by its integer key, and the value in the args is not used.
		/// </summary>
		private int OnCommentsRemoving(System.Object sender, ProxyArchColl.DictionaryChangeArgs args) // PRQA S 3600, 3673
		{
            int result = -1;

			// PRQA S 3948 3
			using(TransactionScope ts = new TransactionScope(SessionInstance))
			{
				// PRQA S 3628 1
				GetChannel().CommentsRemove(this.OID, (System.Int32)args.Key);
				ts.Commit();
			}

			return result;
		}
		
		private int OnCommentsClearing(System.Object sender, ProxyArchColl.DictionaryChangeArgs args) // PRQA S 3600, 3673
		{
            int result = -1;

			// PRQA S 3948 3
			using(TransactionScope ts = new TransactionScope(SessionInstance))
			{
				GetChannel().CommentsClear(this.OID);
				ts.Commit();
			}

			return result;
		}
		
		/// <summary>
		/// The item must be an ExternalLink from this object's session. Otherwise validation fails
		/// or the cast throws.
		/// </summary>
		private int OnExternalLinksAdding(System.Object sender, ProxyArchColl.ListChangeArgs args) // PRQA S 3600, 3673
		{
            int result = -1;

			// PRQA S 3948 3
			using(TransactionScope ts = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);
				// PRQA S 3628 1
				GetChannel().ExternalLinksAdd(this.OID, ((ExternalLink)args.Item).OID);
				ts.Commit();
			}

			return result;
		}
		
		/// <summary>
		/// The server removes a link by position rather than by OID.
		/// </summary>
		private int OnExternalLinksRemoving(System.Object sender, ProxyArchColl.ListChangeArgs args) // PRQA S 3600, 3673
		{
            int result = -1;

			// PRQA S 3948 3
			using(TransactionScope ts = new TransactionScope(SessionInstance))
			{
				// The index is looked up in the local list as it stands when the event fires. So
				// this must run before the item is taken out locally, or the position no longer
				// matches.
				GetChannel().ExternalLinksRemove(this.OID, this.ExternalLinks.IndexOf((ExternalLink)args.Item));
				ts.Commit();
			}

			return result;
		}
		
		private int OnExternalLinksClearing(System.Object sender, ProxyArchColl.ListChangeArgs args) // PRQA S 3600, 3673
		{
            int result = -1;

			// PRQA S 3948 3
			using(TransactionScope ts = new TransactionScope(SessionInstance))
			{
				GetChannel().ExternalLinksClear(this.OID);
				ts.Commit();
			}

			return result;
		}
		
		/// <summary>
		/// Value1 and Value2 are passed through unchanged as the two positions to swap.
		/// </summary>
		private int OnExternalLinksSwapping(System.Object sender, ProxyArchColl.ListChangeArgs args) // PRQA S 3600, 3673
		{
            int result = -1;

			// PRQA S 3948 3
			using(TransactionScope ts = new TransactionScope(SessionInstance))
			{
				// PRQA S 3978 2
				GetChannel().ExternalLinksSwap(this.OID, args.Value1, args.Value2);
				ts.Commit();
			}

			return result;
		}
		
		/// <summary>
		/// Value1 and Value2 are passed through unchanged as the source and target positions.
		/// </summary>
		private int OnExternalLinksMoving(System.Object sender, ProxyArchColl.ListChangeArgs args) // PRQA S 3600, 3673
		{
            int result = -1;

			// PRQA S 3948 3
			using(TransactionScope ts = new TransactionScope(SessionInstance))
			{
				// PRQA S 3978 2
				GetChannel().ExternalLinksMove(this.OID, args.Value1, args.Value2);
				ts.Commit();
			}

			return result;
		}

		#endregion
		#endregion
		#region === Properties ===
		#region === Attribute Properties ===
		/// <summary>
		///Bits that specify cautions or special considerations when handling the component with pertinent nozzles. i.e. a ShellPackage must be handled carefully to avoid breaking the face of the package. This member can be a 1 or more from the enumeration.
		/// </summary>
        /// <remarks>
		/// <para>HandlingInfo is an attribute. For more information, see the Remarks section of .NET FrameworkClass Library ComponentModel DefaultValueAttribute Class</para>
		/// </remarks>
		[ProxyArchAtt.Documentation("Returns bit-packed values corresponding to t_HandlingInfo constants  (View them in VB\'s object browser), which affect how the component associated with the component shape will be picked and placed.")]
		[DefaultValue(16386)]
		[ProxyArchAtt.Model(true)]
		[ProxyArchAtt.PropertyStereoType(ProxyArchTyp.PropertyType.Primitive)]
		public int HandlingInfo
		{
			get
			{
				return _fieldHandlingInfo;
			}
			// Writes the new value to the server first, then records the old value for undo, and
			// only then updates the local field.
			set
			{
				// An unchanged value returns at once, with no server call, no transaction and no
				// undo entry.
				if (_fieldHandlingInfo.Equals(value))
					return;

				// One transaction covers all retry attempts. It commits only if the loop ends
				// without an exception.
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{

					// The counter is passed by ref to the helpers, which decide when attempts run
					// out. If they run out, the field keeps its old value and no undo entry is
					// written.
					int loop = 0;
					while (loop < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// While the session is known to be down and is not initializing, this
							// pass only probes the connection, and the write is tried on a later
							// pass.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loop);
							}
							else
							{


								// The server call comes first. If it throws, nothing below runs,
								// so the field and the undo log stay unchanged.
								GetChannel().set_HandlingInfo(OID, value);
								// The undo manager must receive the old value, so this call has to
								// come before the field is overwritten.
								RollbackManager.Set(_fieldHandlingInfo, Proxy.Types.PropertyId.ComponentShape_HandlingInfo, this);
								_fieldHandlingInfo = value;
								// A successful write also proves the connection, so the session is
								// marked alive again.
								SessionInstance.IsServiceAlive = true;
								break;
							}

						}
						catch (System.ServiceModel.CommunicationException this_ex)
						{
							// Only communication and socket errors lead to another attempt.
							ReliableChannelHelper.HandleCommunicationError(ref loop, this_ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException this_ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref loop, this_ex, SessionInstance);
						}
						catch (Exception ex)
						{
							// Any other error is logged and rethrown. The exception leaves the
							// using block, so the transaction is disposed without Commit.
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                                "ComponentShape:" +
                                "int HandlingInfo: Got exception!",
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,
                                ex);
							throw;
						}
					}
					// This is reached after a successful write or after attempts have run out, but
					// not after a rethrown exception.
					ts.Commit();
				}

			}
		}
		
		/// <summary>
		///A Device Independent Package Form, which defines the geometry of a component.
		/// </summary>
        /// <remarks>
		/// <para>DIPF is an attribute. For more information, see the Remarks section of .NET FrameworkClass Library ComponentModel TypeConverterAttribute Class</para>
		/// </remarks>
		[ProxyArchAtt.Documentation("A Device Independent Package Form, which defines the geometry of a component.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[ProxyArchAtt.Model(true)]
		[ProxyArchAtt.PropertyStereoType(ProxyArchTyp.PropertyType.Composite)]
		public DIPF DIPF 
		{
			// DIPF has no setter. The proxy hands out its cached object, and reading it never
			// contacts the server.
			get
            {
                return _fieldDIPF;
            }
		}	
		
		/// <summary>
		///Accesses a list of allowed waffle pack trays and feeder reserves for a particular component/component shape.
		/// </summary>
        /// <remarks>
		/// <para>ReserveTypes is an attribute. For more information, see the Remarks section of .NET FrameworkClass Library ComponentModel TypeConverterAttribute Class</para>
		/// </remarks>
		[ProxyArchAtt.Documentation("Accesses a list of allowed waffle pack trays and feeder reserves for a particular component/component shape.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[ProxyArchAtt.Model(true)]
		[ProxyArchAtt.CollectionType("IReserveType", ProxyArchAtt.CollectionTypeAttribute.PartType.Key, 1, Proxy.Types.ObjectStereotype.Object)]
		[ProxyArchAtt.CollectionType("FeederOffset", ProxyArchAtt.CollectionTypeAttribute.PartType.Value, 1, Proxy.Types.ObjectStereotype.Object)]
		[ProxyArchAtt.PropertyStereoType(ProxyArchTyp.PropertyType.Collection)]
		public ProxyArchColl.DictionaryProxy<Business.Interfaces.IReserveType, ProxyBizObj.FeederOffset> ReserveTypes 
		{
			// The dictionary itself is read-only. Changes made to it go through the ReserveTypes
			// event handlers above.
			get
            {
                return _fieldReserveTypes;
            }
		}	
		
		/// <summary>
		///Associates an appropriate camera(s) with an appropriate nozzle(s).
		/// </summary>
        /// <remarks>
		/// <para>NozzleCameraRel is an attribute. For more information, see the Remarks section of .NET FrameworkClass Library ComponentModel TypeConverterAttribute Class</para>
		/// </remarks>
		[ProxyArchAtt.Documentation("Associates an appropriate camera(s) with an appropriate nozzle(s).")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[ProxyArchAtt.Model(true)]
		[ProxyArchAtt.PropertyStereoType(ProxyArchTyp.PropertyType.Composite)]
		public NozzleCameraRel NozzleCameraRel 
		{
			get
            {
                return _fieldNozzleCameraRel;
            }
		}	
		
		/// <summary>
		///Sets the number of components per reel to support splice detection.  Note:This property assumes you will be working with reels with a known number of components (e.g., new reels).  An information message with be generated towards the end of the reel to ensure easy splicing.
		/// </summary>
        /// <remarks>
		/// <para>ComponentsPerReel is an attribute. For more information, see the Remarks section of .NET FrameworkClass Library ComponentModel DefaultValueAttribute Class</para>
		/// </remarks>
		[ProxyArchAtt.Documentation("Sets the number of components per reel to support splice detection.  Note:This property assumes you will be working with reels with a known number of components (e.g., new reels).  An information message with be generated towards the end of the reel to ensure easy splicing.")]
		[ProxyArchAtt.RangeValue(0,999999)]
		[DefaultValue(0)]
		[ProxyArchAtt.Model(true)]
		[ProxyArchAtt.PropertyStereoType(ProxyArchTyp.PropertyType.Primitive)]
		public int ComponentsPerReel
		{
			get
			{
				return _fieldComponentsPerReel;
			}
			// Same order as HandlingInfo: server write, then undo entry with the old value, then
			// the local field.
			set
			{
				// An equal value skips the server round trip and leaves no undo entry.
				if (_fieldComponentsPerReel.Equals(value))
					return;

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{

					int loop = 0;
					while (loop < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loop);
							}
							else
							{


								// The server sees the value before the field changes, so a failure
								// leaves the local state untouched.
								GetChannel().set_ComponentsPerReel(OID, value);
								RollbackManager.Set(_fieldComponentsPerReel, Proxy.Types.PropertyId.ComponentShape_ComponentsPerReel, this);
								_fieldComponentsPerReel = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}

						}
						catch (System.ServiceModel.CommunicationException this_ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref loop, this_ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException this_ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref loop, this_ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                                "ComponentShape:" +
                                "int ComponentsPerReel: Got exception!",
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,
                                ex);
							throw;
						}
					}
					ts.Commit();
				}

			}
		}
		
		/// <summary>
		///Link to the MTCAcceleration, which contains data describing the rate at which levels in a matrix tray changer move vertically and horizontally to facilitate component pick up.
		/// </summary>
        /// <remarks>
		/// <para>MTCAccel is an attribute. For more information, see the Remarks section of .NET FrameworkClass Library ComponentModel TypeConverterAttribute Class</para>
		/// </remarks>
		[ProxyArchAtt.Documentation("Link to the MTCAcceleration, which contains data describing the rate at which levels in a matrix tray changer move vertically and horizontally to facilitate component pick up.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[ProxyArchAtt.Model(true)]
		[ProxyArchAtt.PropertyStereoType(ProxyArchTyp.PropertyType.Composite)]
		public MTCAcceleration MTCAccel 
		{
			get
            {
                return _fieldMTCAccel;
            }
		}	
		
		/// <summary>
		///Amount of force (e.g., air pressure) required to clear the component from a nozzle during placement. Units are in mBar(For 0201 Placement Process Support)
		/// </summary>
        /// <remarks>
		/// <para>BlastAirPlacement is an attribute. For more information, see the Remarks section of .NET FrameworkClass Library ComponentModel DefaultValueAttribute Class</para>
		/// </remarks>
		[ProxyArchAtt.Documentation("Amount of force (e.g., air pressure) required to clear the component from a nozzle during placement. Units are in mBar(For 0201 Placement Process Support)")]
		[ProxyArchAtt.RangeValue(0,10000)]
		[DefaultValue(150)]
		[ProxyArchAtt.Model(true)]
		[ProxyArchAtt.PropertyStereoType(ProxyArchTyp.PropertyType.Primitive)]
		public int BlastAirPlacement
		{
			get
			{
				return _fieldBlastAirPlacement;
			}
			// Same order as HandlingInfo: server write, then undo entry with the old value, then
			// the local field.
			set
			{
				if (_fieldBlastAirPlacement.Equals(value))
					return;

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{

					int loop = 0;
					while (loop < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loop);
							}
							else
							{


								// The value is sent to the server before the field changes, so a
								// failure leaves the local state untouched.
								GetChannel().set_BlastAirPlacement(OID, value);
								RollbackManager.Set(_fieldBlastAirPlacement, Proxy.Types.PropertyId.ComponentShape_BlastAirPlacement, this);
								_fieldBlastAirPlacement = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}

						}
						catch (System.ServiceModel.CommunicationException this_ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref loop, this_ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException this_ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref loop, this_ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                                "ComponentShape:" +
                                "int BlastAirPlacement: Got exception!",
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,
                                ex);
							throw;
						}
					}
					ts.Commit();
				}

			}
		}
		
		/// <summary>
		///The waiting time (in ms) at the feeder for pickup. This property synchronizes the availability of the component at the feeder with the availability of the designated nozzle to pick up the component. Units are in [ms].
		/// </summary>
        /// <remarks>
		/// <para>PickupWaitingTime is an attribute. For more information, see the Remarks section of .NET FrameworkClass Library ComponentModel DefaultValueAttribute Class</para>
		/// </remarks>
		[ProxyArchAtt.Documentation("The waiting time (in ms) at the feeder for pickup. This property synchronizes the availability of the component at the feeder with the availability of the designated nozzle to pick up the component. Units are in [ms].")]
		[ProxyArchAtt.RangeValue(0,100000)]
		[DefaultValue(0)]
		[ProxyArchAtt.Model(true)]
		[ProxyArchAtt.PropertyStereoType(ProxyArchTyp.PropertyType.Primitive)]
		public int PickupWaitingTime
		{
			get
			{
				return _fieldPickupWaitingTime;
			}
			// Same order as HandlingInfo: server write, then undo entry with the old value, then
			// the local field.
			set
			{
				if (_fieldPickupWaitingTime.Equals(value))
					return;

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{

					int loop = 0;
					while (loop < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loop);
							}
							else
							{


								// The value is sent to the server before the field changes, so a
								// failure leaves the local state untouched.
								GetChannel().set_PickupWaitingTime(OID, value);
								RollbackManager.Set(_fieldPickupWaitingTime, Proxy.Types.PropertyId.ComponentShape_PickupWaitingTime, this);
								_fieldPickupWaitingTime = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}

						}
						catch (System.ServiceModel.CommunicationException this_ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref loop, this_ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException this_ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref loop, this_ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                                "ComponentShape:" +
                                "int PickupWaitingTime: Got exception!",
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,
                                ex);
							throw;
						}
					}
					ts.Commit();
				}

			}
		}
		
		/// <summary>
		///Amount of force (e.g., air pressure) required to ensure a nozzle is clear after placement.  This occurs after BlastAirPlacement.Units are in mBar.(For 0201 Placement Process Support)
		/// </summary>
        /// <remarks>
		/// <para>BlastAirPutdown is an attribute. For more information, see the Remarks section of .NET FrameworkClass Library ComponentModel DefaultValueAttribute Class</para>
		/// </remarks>
		[ProxyArchAtt.Documentation("Amount of force (e.g., air pressure) required to ensure a nozzle is clear after placement.  This occurs after BlastAirPlacement.Units are in mBar.(For 0201 Placement Process Support)")]
		[ProxyArchAtt.RangeValue(0,10000)]
		[DefaultValue(150)]
		[ProxyArchAtt.Model(true)]
		[ProxyArchAtt.PropertyStereoType(ProxyArchTyp.PropertyType.Primitive)]
		public int BlastAirPutdown
		{
			get
			{
				return _fieldBlastAirPutdown;
			}
			// Same order as HandlingInfo: server write, then undo entry with the old value, then
			// the local field.
			set
			{
				if (_fieldBlastAirPutdown.Equals(value))
					return;

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{

					int loop = 0;
					while (loop < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loop);
							}
							else
							{


								// The value is sent to the server before the field changes, so a
								// failure leaves the local state untouched.
								GetChannel().set_BlastAirPutdown(OID, value);
								RollbackManager.Set(_fieldBlastAirPutdown, Proxy.Types.PropertyId.ComponentShape_BlastAirPutdown, this);
								_fieldBlastAirPutdown = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}

						}
						catch (System.ServiceModel.CommunicationException this_ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref loop, this_ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException this_ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref loop, this_ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                                "ComponentShape:" +
                                "int BlastAirPutdown: Got exception!",
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,
                                ex);
							throw;
						}
					}
					ts.Commit();
				}

			}
		}
		
		/// <summary>
		///The waiting time (in ms) to place a component.  This property synchronizes the availability of the component on a nozzle with the availability of the designated placement location on the board. Units are in [ms].
		/// </summary>
        /// <remarks>
		/// <para>PlaceWaitingTime is an attribute. For more information, see the Remarks section of .NET FrameworkClass Library ComponentModel DefaultValueAttribute Class</para>
		/// </remarks>
		[ProxyArchAtt.Documentation("The waiting time (in ms) to place a component.  This property synchronizes the availability of the component on a nozzle with the availability of the designated placement location on the board. Units are in [ms].")]
		[ProxyArchAtt.RangeValue(0,100000)]
		[DefaultValue(0)]
		[ProxyArchAtt.Model(true)]
		[ProxyArchAtt.PropertyStereoType(ProxyArchTyp.PropertyType.Primitive)]
		public int PlaceWaitingTime
		{
			get
			{
				return _fieldPlaceWaitingTime;
			}
			// Same order as HandlingInfo: server write, then undo entry with the old value, then
			// the local field.
			set
			{
				if (_fieldPlaceWaitingTime.Equals(value))
					return;

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{

					int loop = 0;
					while (loop < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loop);
							}
							else
							{


								// The value is sent to the server before the field changes, so a
								// failure leaves the local state untouched.
								GetChannel().set_PlaceWaitingTime(OID, value);
								RollbackManager.Set(_fieldPlaceWaitingTime, Proxy.Types.PropertyId.ComponentShape_PlaceWaitingTime, this);
								_fieldPlaceWaitingTime = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}

						}
						catch (System.ServiceModel.CommunicationException this_ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref loop, this_ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException this_ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref loop, this_ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                                "ComponentShape:" +
                                "int PlaceWaitingTime: Got exception!",
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,
                                ex);
							throw;
						}
					}
					ts.Commit();
				}

			}
		}
		
		/// <summary>
		///For use with 0201 components.  Since 0201 components are extremely small lightweight components, they can actually be picked up without actually contacting the nozzle (proximity-type pick up).
		/// </summary>
        /// <remarks>
		/// <para>PickupMode is an attribute. For more information, see the Remarks section of .NET FrameworkClass Library ComponentModel DefaultValueAttribute Class</para>
		/// </remarks>
		[ProxyArchAtt.Documentation("For use with 0201 components.  Since 0201 components are extremely small lightweight components, they can actually be picked up without actually contacting the nozzle (proximity-type pick up).")]
		[DefaultValue(ProxyBizTyp.PickupMode.WithContact)]
		[ProxyArchAtt.Model(true)]
		public ProxyBizTyp.PickupMode PickupMode
		{
			get
			{
				return _fieldPickupMode;
			}
			// Same order as HandlingInfo. The undo entry stores the enum value, while the server
			// receives its integer form.
			set
			{
				if (_fieldPickupMode.Equals(value))
					return;

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{

					int loop = 0;
					while (loop < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loop);
							}
							else
							{


								// The enum goes over the wire as its underlying int. Its member
								// values must therefore stay aligned with what the server expects.
								GetChannel().set_PickupMode_Int(OID, (int) value);
								RollbackManager.Set(_fieldPickupMode, Proxy.Types.PropertyId.ComponentShape_PickupMode, this);
								_fieldPickupMode = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}

						}
						catch (System.ServiceModel.CommunicationException this_ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref loop, this_ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException this_ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref loop, this_ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                                "ComponentShape:" +
                                "ProxyBizTypes.PickupMode PickupMode: Got exception!",
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,
                                ex);
							throw;
						}
					}
					ts.Commit();
				}

			}
		}

		#endregion
		#endregion
		
		#region === Serialization ===
		#endregion
	}
}
