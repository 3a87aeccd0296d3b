/*
 * Exposes the six edgel values as properties whose getters return the cached field and whose
 * setters push a change to the server first. Each setter does nothing when the value is unchanged.
 * Otherwise it opens a TransactionScope, calls the matching set_ method on the channel with OID,
 * ParentId and ServerObjectId, records the old value with RollbackManager and only then updates
 * the field. The channel is looked up from SessionManager on each call, and OnUpdatedAssociation
 * uses the same retry loop to send the current association id to the service.
 */
using System;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class PatternFeatureEdgel
    {
        
        #region Associations

        /// <summary>
        /// Called when association is updated.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PatternFeatureEdgel.OnUpdatedAssociation()");
            }

            // No TransactionScope is opened here, unlike in the property setters; the counter only
            // advances through the ref calls to ReliableChannelHelper.
            int nRetryAttempts = 0;
            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive) &&
                        (!SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                    }
                    else
                    {
                        // ServerObjectId is passed as both the first and the third argument, and
                        // the stored association id is sent as its integer value.
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }

                }
                catch (System.ServiceModel.CommunicationException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exc, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("PatternFeatureEdgel.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        #endregion

        #region Properties

		
		/// <summary>
		/// Backing field for OffsetX. The setter, LoadData, update notifications and Undo all write
		/// it, but only the setter calls the server.
		/// </summary>
		private double _fieldOffsetX = default(double);
		
		/// <summary>
		/// X coordinate of edge point
		/// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("X coordinate of edge point")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double OffsetX
		{
			get
			{
				return _fieldOffsetX;
			}
			set
			{
				// Equals skips the server call when nothing changes. For doubles it treats NaN as
				// equal to NaN and 0.0 as equal to -0.0, so neither of those changes is sent.
				if (!_fieldOffsetX.Equals(value))
				{
                    // The scope covers all retries and is committed after the loop; a rethrown
                    // exception disposes it uncommitted.
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        // As in the constructors, the counter only moves through the ref calls to
                        // ReliableChannelHelper.
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) &&
                                   (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else
                                {
									// The order matters: the server is updated first, then the old
									// value goes to RollbackManager, then the field changes. A
									// server call that throws therefore leaves both the rollback
									// record and the local value untouched.
									GetChannel().set_OffsetX(OID, ParentId, ServerObjectId, value);
                                    RollbackManager.Set(_fieldOffsetX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PatternFeatureEdgel_OffsetX, this);
                                    _fieldOffsetX = value;
                                    // A successful call marks the service alive again before the
                                    // loop is left.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                            }
                            catch (System.ServiceModel.CommunicationException exc)
                            {
                                // Communication and socket errors let the loop try again; any
                                // other error is logged and rethrown below.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("PatternFeatureEdgel:double OffsetX: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                        // Commit also runs if the loop ends because the counter reached the limit.
                        scope.Commit();
                    }
				}
			}
		}

		
		/// <summary>
		/// Backing field for OffsetY, starting at 0 like its DefaultValue attribute.
		/// </summary>
		private double _fieldOffsetY = default(double);
		
		/// <summary>
		/// Y coordinate of edge point.
		/// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Y coordinate of edge point.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double OffsetY
		{
			get
			{
				return _fieldOffsetY;
			}
			set
			{
				// Same unchanged-value test as OffsetX: setting 3.0 on a field already at 3.0
				// makes no server call and opens no scope.
				if (!_fieldOffsetY.Equals(value))
				{
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) &&
                                   (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else
                                {
									// Same server-then-rollback-then-field order as OffsetX.
									GetChannel().set_OffsetY(OID, ParentId, ServerObjectId, value);
                                    RollbackManager.Set(_fieldOffsetY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PatternFeatureEdgel_OffsetY, this);
                                    _fieldOffsetY = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                            }
                            catch (System.ServiceModel.CommunicationException exc)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("PatternFeatureEdgel:double OffsetY: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                        scope.Commit();
                    }
				}
			}
		}

		
		/// <summary>
		/// Backing field for Angle, which its documentation gives in radians.
		/// </summary>
		private double _fieldAngle = default(double);
		
		/// <summary>
		/// Angle of edge in [rad].
		/// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Angle of edge in [rad].")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double Angle
		{
			get
			{
				return _fieldAngle;
			}
			set
			{
				// The value is not normalised here; 7.0 is sent as 7.0, not wrapped into a smaller
				// angle.
				if (!_fieldAngle.Equals(value))
				{
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) &&
                                   (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else
                                {
									// Server first, then the rollback record of the old angle,
									// then the local field.
									GetChannel().set_Angle(OID, ParentId, ServerObjectId, value);
                                    RollbackManager.Set(_fieldAngle, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PatternFeatureEdgel_Angle, this);
                                    _fieldAngle = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                            }
                            catch (System.ServiceModel.CommunicationException exc)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("PatternFeatureEdgel:double Angle: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                        scope.Commit();
                    }
				}
			}
		}

		
		/// <summary>
		/// Backing field for VisionInternalProperties, starting as an empty string. LoadData,
		/// notifications and Undo can replace it with any string they receive, null included.
		/// </summary>
		private string _fieldVisionInternalProperties = "";
		
		/// <summary>
		/// Vision internal data. no public usage! Edgel Property String. Currently, the following (sub-)strings are defined: ?Type:COARSE?:  edgel is used in coarse search algorithm, ?Type:FINE?: edgel is used in fine search algorithm
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(200)]
        [System.ComponentModel.DefaultValue("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Vision internal data. no public usage! Edgel Property String. Currently, the following (sub-)strings are defined: ?Type:COARSE?:  edgel is used in coarse search algorithm, ?Type:FINE?: edgel is used in fine search algorithm")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public string VisionInternalProperties
		{
			get
			{
				return _fieldVisionInternalProperties;
			}
			set
			{
				// Equals is called on the current field, so the field must not be null when this
				// setter runs. A null argument compares unequal to a non-null field and is sent to
				// the server.
				if (!_fieldVisionInternalProperties.Equals(value))
				{
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) &&
                                   (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else
                                {
									// RangeValue(200) is only an attribute; this setter makes no
									// length test of its own, and the string goes to the server as
									// given.
									GetChannel().set_VisionInternalProperties(OID, ParentId, ServerObjectId, value);
                                    // The old string is recorded for rollback only after the
                                    // server has accepted the new one.
                                    RollbackManager.Set(_fieldVisionInternalProperties, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PatternFeatureEdgel_VisionInternalProperties, this);
                                    _fieldVisionInternalProperties = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                            }
                            catch (System.ServiceModel.CommunicationException exc)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("PatternFeatureEdgel:string VisionInternalProperties: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                        scope.Commit();
                    }
				}
			}
		}

		
		/// <summary>
		/// Backing field for DrawLineWidth, starting at 0.1, the same number as its DefaultValue
		/// attribute.
		/// </summary>
		private double _fieldDrawLineWidth = 0.1;
		
		/// <summary>
		/// Bar width of the line to be drawn in the graphics representing this edgel [mm]
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 1000)]
        [System.ComponentModel.DefaultValue(0.1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Bar width of the line to be drawn in the graphics representing this edgel [mm]")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double DrawLineWidth
		{
			get
			{
				return _fieldDrawLineWidth;
			}
			set
			{
				// RangeValue(0, 1000) is only declared as an attribute; this setter makes no range
				// test of its own, so 1500 would be sent to the server as it is.
				if (!_fieldDrawLineWidth.Equals(value))
				{
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) &&
                                   (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else
                                {
									// Same server-then-rollback-then-field order as the other
									// setters.
									GetChannel().set_DrawLineWidth(OID, ParentId, ServerObjectId, value);
                                    RollbackManager.Set(_fieldDrawLineWidth, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PatternFeatureEdgel_DrawLineWidth, this);
                                    _fieldDrawLineWidth = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                            }
                            catch (System.ServiceModel.CommunicationException exc)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("PatternFeatureEdgel:double DrawLineWidth: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                        scope.Commit();
                    }
				}
			}
		}

		
		/// <summary>
		/// Backing field for DrawLineLength, starting at 0.5 to match its DefaultValue attribute.
		/// </summary>
		private double _fieldDrawLineLength = 0.5;
		
		/// <summary>
		/// Bar length of the line to be drawn in the graphics representing this edgel [mm]
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 1000)]
        [System.ComponentModel.DefaultValue(0.5)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Bar length of the line to be drawn in the graphics representing this edgel [mm]")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double DrawLineLength
		{
			get
			{
				return _fieldDrawLineLength;
			}
			set
			{
				// The unchanged-value test and the missing range test work as in DrawLineWidth.
				if (!_fieldDrawLineLength.Equals(value))
				{
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) &&
                                   (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else
                                {
									// Server update, rollback record and field write follow in the
									// same order as the other setters.
									GetChannel().set_DrawLineLength(OID, ParentId, ServerObjectId, value);
                                    RollbackManager.Set(_fieldDrawLineLength, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PatternFeatureEdgel_DrawLineLength, this);
                                    _fieldDrawLineLength = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                            }
                            catch (System.ServiceModel.CommunicationException exc)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("PatternFeatureEdgel:double DrawLineLength: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                        scope.Commit();
                    }
				}
			}
		}
		#endregion

        #region additional channel code

        /// <summary>
        /// Return channel for the object.
        /// </summary>
        /// <returns>IPatternFeatureEdgel</returns>
        private IPatternFeatureEdgel GetChannel()
        {
            // The channel is fetched from SessionManager by interface name for this object's
            // session on every call; the object keeps no reference to it.
            return SessionManager.GetChannel<IPatternFeatureEdgel>("IPatternFeatureEdgel", SessionInstance);
        }

        #endregion
#region interfaces
/// <summary>
/// IProxy: returns the channel of the object.
/// </summary>
object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
{
    // IProxy callers get the same channel that the properties and constructors use.
    return GetChannel();  
}
#endregion


    }
}
