/*
 * Panel property accessors, most of which forward reads or writes to a remote service channel
 * inside a logging context scope and a retry loop under LockObject. In each pass the session is
 * checked first: while it is marked dead and not initializing, the pass only probes with
 * ForceCheckAlive; otherwise it calls the channel, marks the session alive and breaks.
 * Communication and socket errors go to HandleCommunicationError for another pass, and other
 * exceptions are logged and rethrown. CountAsAssembledPCB, Angle and the offsets cache values in
 * fields and hand old values to RollbackManager, while the size, mirroring and ink spot properties
 * go to the server on each get. Every setter runs in a TransactionScope that is committed after
 * the loop.
 */
#region

using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Collections;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Event;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Query;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using BizObj = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using RemoteContracts = Cyretix.As.Oib.SiplacePro.Contracts.Remote;

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
/// <summary> 
/// Represents a Panel object. 
/// </summary> 
public  sealed  partial class Panel : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
{
		#region Properties

		#region Properties
			/// <summary>
			/// CountAsAssembledPCB keeps its value in a local field, so the getter never contacts
			/// the server. The setter assigns the field only after the remote call returns, so a
			/// failed call leaves the cached value unchanged.
			/// </summary>
			[DefaultValue(false)]
		[Documentation(@"Determines if the panel itself represents a PCB. It indicates, which panels are counted in the trace data.")]
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		public bool CountAsAssembledPCB
		{
		    get
		    {
        				// Returns the cached value with no lock and no round trip.
        				return _fieldCountAsAssembledPCB;
		    }
		    set
		    {
                
						// The logging context scope is disposed whenever the block exits,
						// including on the early return below or on a rethrown exception.
						using (new Log4NetRuntimeContextScope("set_bool CountAsAssembledPCB"))
						{
							
                
    						// Short-circuit on equality: with the field at true, assigning true
    						// returns here with no transaction, no remote call and no rollback
    						// entry.
    						if (_fieldCountAsAssembledPCB.Equals(value))
        						return;

			            // The transaction scope is opened before the lock is taken and committed
			            // after the lock is released; if an exception escapes the loop, Commit is
			            // skipped and the scope is disposed without it.
			            using (var ts = new TransactionScope(SessionInstance))
			            {
			                // cnt bounds the loop against
			                // SessionInstance.MaxNumberOfRetryAttempts; in this setter it only
			                // changes through the helpers that receive it by reference.
			                int cnt = 0;
			                // LockObject serializes this object's remote calls and field updates,
			                // so two threads cannot interleave a channel call with another
			                // thread's field assignment.
			                lock (LockObject)
			                {

				                // With MaxNumberOfRetryAttempts at 0 or below, the body never runs
				                // and control falls through to Commit without calling the server
				                // or changing the field.
				                while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
				                {
				                    try
				                    {
											// While the session is marked dead and not
											// initializing, this pass only probes liveness instead
											// of sending the value, so the write can only happen
											// in a later pass.
											if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
												ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
				                        else
				                        {
						                     // The object is addressed by OID_Long, ParentId_Long
						                     // and ServerObjectId together; every channel call in
						                     // this file passes the same three values.
						                     GetChannel().set_CountAsAssembledPCB_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							                                                    						               						                        // Because this runs before the field assignment, the
							                                                    						               						                        // rollback manager receives the old value tagged
							                                                    						               						                        // with the property id; changing from false to true
							                                                    						               						                        // records false.
							                                                    						               						                        RollbackManager.Set(_fieldCountAsAssembledPCB, PropertyId.Panel_CountAsAssembledPCB, this);
						                                                      _fieldCountAsAssembledPCB = value;
                                                      // Marking the session alive after a successful call
                                                      // lets later accessors skip the liveness probe.
                                                      SessionInstance.IsServiceAlive = true;
				                            // This break and exhausting the retry count are the
				                            // only ways the loop ends without an exception.
				                            break;
				                        }
				                    }
				                    catch (System.ServiceModel.CommunicationException ex)
				                    {
				                        // Communication failures are caught here and the loop goes
				                        // round again; the helper gets cnt by reference and so
				                        // controls how the attempt count advances.
				                        ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
				                    }
							                    catch (System.Net.Sockets.SocketException ex)
							                    {
							                        // Socket errors take the same retry route as
							                        // communication errors.
							                        ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
							                    }
							                    catch (Exception ex)
							                    {
							                        // Any other exception is logged under this
							                        // property's name and rethrown with its original
							                        // stack; the lock and log scope are released and
							                        // Commit is skipped.
							                        Logger.DoLog("Panel:bool CountAsAssembledPCB: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
							                        throw;
							                    }
				                }

			                }

		                    // Commit runs once the loop exits, whether it left by break or because
		                    // the attempt count reached its limit.
		                    ts.Commit();
		                }
						}
		    }
		}
		/// <summary>
		/// HeightMeasurementPoints has no setter, so the list reference can only be replaced from
		/// code within Panel; ExpandableObjectConverter lets property grids expand its contents.
		/// </summary>
		[Documentation(@"List of fiducial placements which are used for height measurement and not for vision system.")]
		[PropertyStereoType(PropertyType.Composite)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		public FiducialList HeightMeasurementPoints
		{
		    get
		    {
        				// Returns the cached reference directly, with no server call and no copy
        				// made here.
        				return _fieldHeightMeasurementPoints;
		    }
		}
		/// <summary>
		/// Angle follows the same cached-field, retry and rollback pattern as CountAsAssembledPCB;
		/// only the channel method and the property id differ.
		/// </summary>
		[DefaultValue(0)]
		[Documentation(@"Panel angle (internally saved in radians), as expressed in radians for offset purposes. Default: 0.0")]
		[Model(true)]
		public double Angle
		{
		    get
		    {
        				return _fieldAngle;
		    }
		    set
		    {
                
						using (new Log4NetRuntimeContextScope("set_double Angle"))
						{
							
                
    						// double.Equals treats NaN as equal to NaN, unlike ==, so assigning
    						// NaN twice returns early the second time; 0.0 and -0.0 also compare
    						// equal, so flipping the sign of zero is skipped.
    						if (_fieldAngle.Equals(value))
        						return;

			            using (var ts = new TransactionScope(SessionInstance))
			            {
			                int cnt = 0;
			                lock (LockObject)
			                {

				                while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
				                {
				                    try
				                    {
											if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
												ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
				                        else
				                        {
						                     // The value is sent exactly as given, with no range
						                     // check or normalization here, so 7.0 is passed
						                     // through unchanged.
						                     GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							                                                    						               						                        // Changing from the default 0.0 to 0.5 records 0.0
							                                                    						               						                        // here before the field becomes 0.5.
							                                                    						               						                        RollbackManager.Set(_fieldAngle, PropertyId.Panel_Angle, this);
						                                                      _fieldAngle = value;
                                                      SessionInstance.IsServiceAlive = true;
				                            break;
				                        }
				                    }
				                    catch (System.ServiceModel.CommunicationException ex)
				                    {
				                        ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
				                    }
							                    catch (System.Net.Sockets.SocketException ex)
							                    {
							                        ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
							                    }
							                    catch (Exception ex)
							                    {
							                        Logger.DoLog("Panel:double Angle: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
							                        throw;
							                    }
				                }

			                }

		                    ts.Commit();
		                }
						}
		    }
		}
		/// <summary>
		/// The RangeValue bounds span the whole double range, and the setter itself checks no range
		/// at all.
		/// </summary>
		[DefaultValue(0)]
		[Documentation(@"Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.")]
		[RangeValue(Double.MinValue, Double.MaxValue)]
		[Model(true)]
		public double OffsetX
		{
		    get
		    {
        				return _fieldOffsetX;
		    }
		    set
		    {
                
						using (new Log4NetRuntimeContextScope("set_double OffsetX"))
						{
							
                
    						// With the field at 10.0, assigning 10.0 returns here, which also
    						// skips the business rule check below because the return leaves the
    						// whole block.
    						if (_fieldOffsetX.Equals(value))
        						return;

			            using (var ts = new TransactionScope(SessionInstance))
			            {
			                int cnt = 0;
			                lock (LockObject)
			                {

				                while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
				                {
				                    try
				                    {
											if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
												ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
				                        else
				                        {
						                     GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							                                                    						               						                        // Records the previous offset for rollback before
							                                                    						               						                        // the field is overwritten.
							                                                    						               						                        RollbackManager.Set(_fieldOffsetX, PropertyId.Panel_OffsetX, this);
						                                                      _fieldOffsetX = value;
                                                      SessionInstance.IsServiceAlive = true;
				                            break;
				                        }
				                    }
				                    catch (System.ServiceModel.CommunicationException ex)
				                    {
				                        ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
				                    }
							                    catch (System.Net.Sockets.SocketException ex)
							                    {
							                        ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
							                    }
							                    catch (Exception ex)
							                    {
							                        Logger.DoLog("Panel:double OffsetX: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
							                        throw;
							                    }
				                }

			                }

		                    // Commit happens before the rule check, so the check sees the
		                    // committed value.
		                    ts.Commit();
		                }
                // Runs after the transaction scope is disposed and outside the lock, and only when
                // no exception escaped the retry loop.
                OnBusinessRuleCheckSetOffsetX();
						}
		    }
		}
		/// <summary>
		/// OffsetY mirrors OffsetX, including the equality short-circuit, the rollback entry and
		/// the rule check after commit.
		/// </summary>
		[DefaultValue(0)]
		[Documentation(@"Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.")]
		[RangeValue(Double.MinValue, Double.MaxValue)]
		[Model(true)]
		public double OffsetY
		{
		    get
		    {
        				return _fieldOffsetY;
		    }
		    set
		    {
                
						using (new Log4NetRuntimeContextScope("set_double OffsetY"))
						{
							
                
    						if (_fieldOffsetY.Equals(value))
        						return;

			            using (var ts = new TransactionScope(SessionInstance))
			            {
			                int cnt = 0;
			                lock (LockObject)
			                {

				                while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
				                {
				                    try
				                    {
											if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
												ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
				                        else
				                        {
						                     GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							                                                    						               						                        RollbackManager.Set(_fieldOffsetY, PropertyId.Panel_OffsetY, this);
						                                                      _fieldOffsetY = value;
                                                      SessionInstance.IsServiceAlive = true;
				                            break;
				                        }
				                    }
				                    catch (System.ServiceModel.CommunicationException ex)
				                    {
				                        ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
				                    }
							                    catch (System.Net.Sockets.SocketException ex)
							                    {
							                        ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
							                    }
							                    catch (Exception ex)
							                    {
							                        Logger.DoLog("Panel:double OffsetY: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
							                        throw;
							                    }
				                }

			                }

		                    ts.Commit();
		                }
                // Runs after the transaction is committed and outside the lock, the same as the
                // OffsetX check.
                OnBusinessRuleCheckSetOffsetY();
						}
		    }
		}
		/// <summary>
		/// SizeX keeps no local field: every get is a server round trip under the lock, and every
		/// set is forwarded with no equality check and no rollback entry. DefaultValue 25 and
		/// RangeValue 0 to 2000 are attribute metadata only; the setter does not enforce them.
		/// </summary>
		[DefaultValue(25)]
		[Documentation(@"Specify the panel width")]
		[Model(false)]
		[RangeValue(0, 2000)]
		public double SizeX
		{
		    get
		    {
                
						using (new Log4NetRuntimeContextScope("get_double SizeX"))
						{
							// 0 is returned when SessionInstance is null or when no attempt
							// completes a read.
							double ret_double = 0;
							int cnt = 0;
			                // With no session, the getter skips the server entirely and returns
			                // the 0 above.
			                if (SessionInstance != null)
			                {
			                    lock (LockObject)
			                    {

				                    while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
				                    {
				                        try
				                        {
											if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
												ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
				                            else
				                            {
				                                // Each read fetches the value again, so two
				                                // consecutive reads can differ if the server value
				                                // changes in between.
				                                ret_double = GetChannel().get_SizeX_Long(OID_Long, ParentId_Long, ServerObjectId);
                                         SessionInstance.IsServiceAlive = true;
				                                break;
				                            }
				                        }
				                        catch (System.ServiceModel.CommunicationException ex)
				                        {
				                            ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
				                        }
						                    catch (System.Net.Sockets.SocketException ex)
						                    {
						                        ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
						                    }
						                    catch (Exception ex)
						                    {
						                        Logger.DoLog("Panel:double SizeX: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
						                        throw;
						                    }
				                    }

			                    }
			                }
							return ret_double;
						}
		    }
		    set
		    {
                
						using (new Log4NetRuntimeContextScope("set_double SizeX"))
						{
							
                
			            // There is no equality short-circuit, so assigning 25 when the width is
			            // already 25 still opens a transaction and calls the server.
			            using (var ts = new TransactionScope(SessionInstance))
			            {
			                int cnt = 0;
			                lock (LockObject)
			                {

				                while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
				                {
				                    try
				                    {
											if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
												ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
				                        else
				                        {
						                     // No local copy is updated and no rollback entry is
						                     // recorded; the next get reads back whatever the
						                     // server stored.
						                     GetChannel().set_SizeX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						                                      SessionInstance.IsServiceAlive = true;
				                            break;
				                        }
				                    }
				                    catch (System.ServiceModel.CommunicationException ex)
				                    {
				                        ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
				                    }
							                    catch (System.Net.Sockets.SocketException ex)
							                    {
							                        ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
							                    }
							                    catch (Exception ex)
							                    {
							                        Logger.DoLog("Panel:double SizeX: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
							                        throw;
							                    }
				                }

			                }

		                    ts.Commit();
		                }
						}
		    }
		}
		/// <summary>
		/// SizeY works like SizeX but calls the SizeY channel methods; its attribute default is 20.
		/// </summary>
		[DefaultValue(20)]
		[Documentation(@"Specify the panel height")]
		[Model(false)]
		[RangeValue(0, 2000)]
		public double SizeY
		{
		    get
		    {
                
						using (new Log4NetRuntimeContextScope("get_double SizeY"))
						{
							// 0 is returned when there is no session or no successful read.
							double ret_double = 0;
							int cnt = 0;
			                if (SessionInstance != null)
			                {
			                    lock (LockObject)
			                    {

				                    while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
				                    {
				                        try
				                        {
											if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
												ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
				                            else
				                            {
				                                ret_double = GetChannel().get_SizeY_Long(OID_Long, ParentId_Long, ServerObjectId);
                                         SessionInstance.IsServiceAlive = true;
				                                break;
				                            }
				                        }
				                        catch (System.ServiceModel.CommunicationException ex)
				                        {
				                            ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
				                        }
						                    catch (System.Net.Sockets.SocketException ex)
						                    {
						                        ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
						                    }
						                    catch (Exception ex)
						                    {
						                        Logger.DoLog("Panel:double SizeY: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
						                        throw;
						                    }
				                    }

			                    }
			                }
							return ret_double;
						}
		    }
		    set
		    {
                
						using (new Log4NetRuntimeContextScope("set_double SizeY"))
						{
							
                
			            using (var ts = new TransactionScope(SessionInstance))
			            {
			                int cnt = 0;
			                lock (LockObject)
			                {

				                while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
				                {
				                    try
				                    {
											if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
												ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
				                        else
				                        {
						                     // Sent as given; the 0 to 2000 RangeValue is not
						                     // checked before the call.
						                     GetChannel().set_SizeY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						                                      SessionInstance.IsServiceAlive = true;
				                            break;
				                        }
				                    }
				                    catch (System.ServiceModel.CommunicationException ex)
				                    {
				                        ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
				                    }
							                    catch (System.Net.Sockets.SocketException ex)
							                    {
							                        ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
							                    }
							                    catch (Exception ex)
							                    {
							                        Logger.DoLog("Panel:double SizeY: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
							                        throw;
							                    }
				                }

			                }

		                    ts.Commit();
		                }
						}
		    }
		}
		/// <summary>
		/// Size is a reference held on the server and read back as a proxy PolygonPoint object, not
		/// as a cached field.
		/// </summary>
		[Model(false)]
		public PolygonPoint Size
		{
		    get
		    {
                
						using (new Log4NetRuntimeContextScope("get_ProxyBiz.PolygonPoint Size"))
						{
							// null is returned when the server returns no object or when the
							// attempts run out.
							PolygonPoint ret_obj = null;
							int cnt = 0;
			                lock (LockObject)
			                {

				                while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
				                {
				                    try
				                    {
											if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
												ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
				                        else
				                        {
				                            // The channel returns the contract-layer type from the
				                            // BizObj alias, not a proxy object.
				                            var tmp = GetChannel().get_SizeNi_Long(OID_Long, ParentId_Long, ServerObjectId);

				                            if (tmp != null)
				                            {
				                                // GetOrCreateNonserver turns the contract object
				                                // into the proxy PolygonPoint type, given the
				                                // session and this Panel.
				                                ret_obj = ObjectInstanceHelper.GetOrCreateNonserver<BizObj.PolygonPoint, PolygonPoint>(SessionInstance, tmp, this, true);
			                             }


                                         SessionInstance.IsServiceAlive = true;
				                            break;
				                        }
				                    }
				                    catch (System.ServiceModel.CommunicationException ex)
				                    {
				                        ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
				                    }
							                    catch (System.Net.Sockets.SocketException ex)
							                    {
							                        ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
							                    }
							                    catch (Exception ex)
							                    {
							                        Logger.DoLog("Panel:ProxyBiz.PolygonPoint Size: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
							                        throw;
							                    }
				                }

			                }
							return ret_obj;
						}
		    }
		    set
		    {
                
						using (new Log4NetRuntimeContextScope("set_ProxyBiz.PolygonPoint Size"))
						{
							// Reading Size here is a full remote get, so every assignment costs an
							// extra server round trip before the write begins.
							var current = Size;
							// && binds tighter than ||, so this returns when current equals value
							// or when both are null; with current null and value non-null it falls
							// through to the write.
							if (current != null && current.Equals(value) || current == null && value == null) return;

			                    // Called with value before the transaction opens, so whatever it
			                    // checks happens before any write is sent.
			                    ValidateObjectSessionInstances(value);
							
                
			            using (var ts = new TransactionScope(SessionInstance))
			            {
			                int cnt = 0;
			                lock (LockObject)
			                {

				                while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
				                {
				                    try
				                    {
											if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
												ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
				                        else
				                        {
								                    // MinRelationship 0..1
                        			        if (value != null)			                     
						                    	GetChannel().set_SizeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
					                        else
					                        {
											     // A null value clears the reference by sending
											     // default(long?), a null id, through set_Size_Long;
											     // a non-null value goes through set_SizeRef_Long
											     // with only value.OID_Long, not the object's data.
											     GetChannel().set_Size_Long(OID_Long, ParentId_Long, ServerObjectId, default(long?));
										    }

			                             SessionInstance.IsServiceAlive = true;
				                            break;
				                        }
				                    }
				                    catch (System.ServiceModel.CommunicationException ex)
				                    {
				                        ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
				                    }
							                    catch (System.Net.Sockets.SocketException ex)
							                    {
							                        ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
							                    }
							                    catch (Exception ex)
							                    {
							                        Logger.DoLog("Panel:ProxyBiz.PolygonPoint Size: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
							                        throw;
							                    }
				                }

			                }

		                    ts.Commit();
		                }
						}
		    }
		}
		/// <summary>
		/// Mirrored is server-backed like SizeX, with no cached field, no equality check and no
		/// rollback entry.
		/// </summary>
		[DefaultValue(false)]
		[Documentation(@"Specify if the Panel is Mirrored or not.")]
		[Model(false)]
		public bool Mirrored
		{
		    get
		    {
                
						using (new Log4NetRuntimeContextScope("get_bool Mirrored"))
						{
							// false is returned when there is no session or no successful read.
							var ret_bool = false;
							int cnt = 0;
			                if (SessionInstance != null)
			                {
							lock (LockObject)
							{

				                while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
				                {
				                    try
				                    {
											if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
												ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
				                        else
				                        {
				                            // The value is read from the server on every access.
				                            ret_bool = GetChannel().get_Mirrored_Long(OID_Long, ParentId_Long, ServerObjectId);
                                         SessionInstance.IsServiceAlive = true;
				                            break;
				                        }
				                    }
				                    catch (System.ServiceModel.CommunicationException ex)
				                    {
				                        ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
				                    }
						                    catch (System.Net.Sockets.SocketException ex)
						                    {
						                        ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
						                    }
						                    catch (Exception ex)
						                    {
						                        Logger.DoLog("Panel:bool Mirrored: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
						                        throw;
						                    }
				                }

			                }
			                }

							return ret_bool;
						}
		    }
		    set
		    {
                
						using (new Log4NetRuntimeContextScope("set_bool Mirrored"))
						{
							
                
			            // Assigning false when it is already false still opens a transaction and
			            // makes a server call.
			            using (var ts = new TransactionScope(SessionInstance))
			            {
			                int cnt = 0;
			                lock (LockObject)
			                {

				                while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
				                {
				                    try
				                    {
											if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
												ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
				                        else
				                        {
						                     GetChannel().set_Mirrored_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						                                      SessionInstance.IsServiceAlive = true;
				                            break;
				                        }
				                    }
				                    catch (System.ServiceModel.CommunicationException ex)
				                    {
				                        ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
				                    }
							                    catch (System.Net.Sockets.SocketException ex)
							                    {
							                        ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
							                    }
							                    catch (Exception ex)
							                    {
							                        Logger.DoLog("Panel:bool Mirrored: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
							                        throw;
							                    }
				                }

			                }

		                    ts.Commit();
		                }
						}
		    }
		}
		/// <summary>
		/// InkSpotNameList is read-only and fetched on every access, so each get returns the
		/// ArrayList produced by that call.
		/// </summary>
		[Documentation(@"Returns a static string Array of the available InkSpots for this Panel")]
		[Model(false)]
		public ArrayList InkSpotNameList
		{
		    get
		    {
                
						using (new Log4NetRuntimeContextScope("get_System.Collections.ArrayList InkSpotNameList"))
						{
							// null is returned when there is no session or when the attempts run
							// out, so callers must handle null as well as an empty list.
							ArrayList ret_obj = null;
							int cnt = 0;
			                if (SessionInstance != null)
			                {
			                    lock (LockObject)
			                    {

				                    while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
				                    {
				                        try
				                        {
											if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
												ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
				                            else
				                            {
				                                // The list comes straight from the channel call and
				                                // is returned as is, with no copy or filtering in
				                                // this getter.
				                                ret_obj = GetChannel().get_InkSpotNameList_Long(OID_Long, ParentId_Long, ServerObjectId);
                                         SessionInstance.IsServiceAlive = true;
				                                break;
				                            }
				                        }
				                        catch (System.ServiceModel.CommunicationException ex)
				                        {
				                            ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
				                        }
						                    catch (System.Net.Sockets.SocketException ex)
						                    {
						                        ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
						                    }
						                    catch (Exception ex)
						                    {
						                        Logger.DoLog("Panel:System.Collections.ArrayList InkSpotNameList: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
						                        throw;
						                    }
				                    }

			                    }
			                }
							return ret_obj;
						}
		    }
		}
		#endregion

		#endregion

}
}
