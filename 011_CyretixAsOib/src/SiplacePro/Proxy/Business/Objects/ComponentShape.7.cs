/*
 * Exposes several placement settings of a component shape that are held by a remote service, each
 * read or written through the channel returned by GetChannel() and addressed by the object's OID.
 * Cached properties (Pitch, CreepDistanceZ, RequiredPrecisionClass, CheckLeadWidth,
 * CheckForUprightPickedComponents) return a private field on read. On write they skip equal
 * values, call the server, record the old value with RollbackManager and then overwrite the field.
 * The four travel profile properties keep no local copy and no rollback record, so every read and
 * write is a server round trip. Every remote call shares one retry pattern built on
 * SessionInstance and ReliableChannelHelper, and every write runs inside a TransactionScope that
 * is committed after the retry loop.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.ComponentModel;
	using System.ServiceModel;
	using System.Runtime.CompilerServices;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;	
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using AABB = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Logging = Cyretix.As.Oib.Common.Proxy.Logging;
	
	
	
	/// <summary>
	/// Shape of a component placed on board
	/// </summary>
	public sealed partial class ComponentShape : As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase
	{

		#region Properties

        /// <summary>
        /// Pitch is cached in _fieldPitch. The getter never contacts the server, and the setter
        /// changes the cache only after the server call succeeds.
        /// </summary>
        [ModelAttribute(true)]
        [RangeValueAttribute(0, 999)]
        [DefaultValueAttribute(0)]
        [PropertyStereoTypeAttribute(PropertyType.Primitive)]		
        [Documentation(@"Global Pitch value of the component shape. (spacing between successive components).  It can be overwritten by the pitch values entered in the feeder offset for each assigned feeders (in case there is a value higher that zero).")]
        public int Pitch
        {
            // Returns the last value this proxy wrote successfully or stored in the field by other
            // means. A change made on the server by someone else is not seen here until that field
            // is refreshed.
            get { return this._fieldPitch; }

            // The 0 to 999 range in the attribute is not checked in this setter; the value is
            // passed to set_Pitch as given.
            set
            {
                // An unchanged value returns before any transaction is opened, so setting the
                // current value again causes no server call and no rollback entry.
                if (this._fieldPitch.Equals(value))
                    return;

                // The scope is tied to the session and wraps the whole retry loop. Commit is
                // reached only when the loop ends without an exception escaping. If a
                // non-communication exception is rethrown, the using block disposes the scope
                // without calling Commit.
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    // numTry changes only through the ref arguments passed to
                    // ReliableChannelHelper; nothing in this loop increments it directly. The loop
                    // therefore depends on those helpers to move the counter toward the limit or
                    // to end the attempts.
                    int numTry = 0;
                    // The loop ends in one of two ways: a successful call breaks out of it, or
                    // numTry reaches MaxNumberOfRetryAttempts. If the limit is 0, the body never
                    // runs and the method goes straight to Commit without a server call.
                    while (numTry < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // A session marked not alive is first checked through ForceCheckAlive
                            // instead of calling the server. While the session is still
                            // initializing, this check is bypassed and the call is attempted even
                            // though IsServiceAlive is false.
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                // This pass makes no server call. The loop runs again, and the
                                // next pass calls the server once IsServiceAlive has become true
                                // or the session is initializing.
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numTry);
                            }
                            else
                            {					
						
                                // The server call comes before any local change. If it throws,
                                // _fieldPitch and the rollback record stay as they were, and the
                                // catch blocks decide whether to retry.
                                GetChannel().set_Pitch(this.OID, value);
						
                                // The old value must be recorded before the field is overwritten,
                                // because RollbackManager.Set receives _fieldPitch as the value to
                                // restore. Swapping these two lines would record the new value
                                // instead. Example: with a cached pitch of 4 and a new value of 8,
                                // the manager stores 4 under ComponentShape_Pitch, and only then
                                // does the field become 8.
                                this.RollbackManager.Set(this._fieldPitch, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_Pitch, this);
                                this._fieldPitch = value;

                                // A successful call marks the session alive, so later properties
                                // skip the ForceCheckAlive branch until something clears the flag
                                // again.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        { ReliableChannelHelper.HandleCommunicationError(ref numTry, ce, this.SessionInstance); }
                        catch (System.Net.Sockets.SocketException se)
                        { ReliableChannelHelper.HandleCommunicationError(ref numTry, se, this.SessionInstance); }
                        catch (Exception e)
                        {
                            // Errors other than CommunicationException and SocketException are not
                            // retried. They are logged with the owning class, type label and
                            // property name, then rethrown unchanged to the caller.
                            Logging.Logger.DoLog("ComponentShape:" + "int" + " " + "Pitch" + ": Got exception!",
                                 Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // Commit runs once after the loop, whichever way the loop ended.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// CreepDistanceZ follows the same cached write path as Pitch, with _fieldCreepDistanceZ as
        /// the cache and a 0 to 40 range that is given only as attribute metadata.
        /// </summary>
        [ModelAttribute(true)]
        [RangeValueAttribute(0, 40)]
        [DefaultValueAttribute(0)]
        [PropertyStereoTypeAttribute(PropertyType.Primitive)]		
        [Documentation(@"In the placement process, the value determines the distance, which the placement head will creep before the component is expected to touch the board surface. This can be used for components which have pins that are mounted through hole. The attribute takes only affect on stations running station software 706 and higher. On other stations this will be ignored.")]
        public double CreepDistanceZ
        {
            // Reads only the local field; no server call is made.
            get { return this._fieldCreepDistanceZ; }

            set
            {
                // double.Equals compares exact bit values, apart from treating NaN as equal to
                // NaN. For example, with a cached 1.5, writing 1.5 returns here, while writing
                // 1.5000001 goes to the server.
                if (this._fieldCreepDistanceZ.Equals(value))
                    return;

                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int numTry = 0;
                    while (numTry < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numTry);
                            }
                            else
                            {					
						
                                // The server receives the double unchanged. No rounding or
                                // clamping to the attribute's range happens in this setter.
                                GetChannel().set_CreepDistanceZ(this.OID, value);
						
                                // Recording the previous CreepDistanceZ before the assignment lets
                                // the rollback manager restore it later under the
                                // ComponentShape_CreepDistanceZ id.
                                this.RollbackManager.Set(this._fieldCreepDistanceZ, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CreepDistanceZ, this);
                                this._fieldCreepDistanceZ = value;

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        { ReliableChannelHelper.HandleCommunicationError(ref numTry, ce, this.SessionInstance); }
                        catch (System.Net.Sockets.SocketException se)
                        { ReliableChannelHelper.HandleCommunicationError(ref numTry, se, this.SessionInstance); }
                        catch (Exception e)
                        {
                            Logging.Logger.DoLog("ComponentShape:" + "double" + " " + "CreepDistanceZ" + ": Got exception!",
                                 Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// GlueHandlingInfo is a composite, read-only property. Callers change glue settings
        /// through the returned object, not by replacing it here. ExpandableObjectConverter lets a
        /// property grid show its members as a nested, expandable node.
        /// </summary>
        [ModelAttribute(true)]
        [PropertyStereoTypeAttribute(PropertyType.Composite)]		
        [Documentation(@"Handling information and parameters concerning the gluing process of the Component Shape")]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        public GlueHandlingInfo GlueHandlingInfo
        {
            // Returns the cached object reference without contacting the server.
            get { return this._fieldGlueHandlingInfo; }
        }

        /// <summary>
        /// RequiredPrecisionClass is cached in _fieldRequiredPrecisionClass and written through the
        /// same equality check, retry loop and rollback sequence as the other cached properties.
        /// </summary>
        [ModelAttribute(true)]
        [DefaultValueAttribute(As.Oib.SiplacePro.Proxy.Business.Types.PrecisionClass.Undefined)]
        [Documentation(@"Determines if components of this shape need to be handled by a special process, due to accuracy and precision reasons.")]
        public As.Oib.SiplacePro.Proxy.Business.Types.PrecisionClass RequiredPrecisionClass
        {
            get { return this._fieldRequiredPrecisionClass; }

            set
            {
                // Enum Equals compares the underlying values, so assigning the same PrecisionClass
                // member skips the server entirely.
                if (this._fieldRequiredPrecisionClass.Equals(value))
                    return;

                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int numTry = 0;
                    while (numTry < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numTry);
                            }
                            else
                            {					
						
                                // The service takes the precision class as an int, so the enum is
                                // cast to its underlying integer before it is sent. The cache,
                                // however, keeps the enum value.
                                GetChannel().set_RequiredPrecisionClass_Int(this.OID, (int)value);
						
                                // The rollback record holds the enum value that was cached before
                                // the call, which makes the previous class restorable under
                                // ComponentShape_RequiredPrecisionClass.
                                this.RollbackManager.Set(this._fieldRequiredPrecisionClass, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_RequiredPrecisionClass, this);
                                this._fieldRequiredPrecisionClass = value;

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        { ReliableChannelHelper.HandleCommunicationError(ref numTry, ce, this.SessionInstance); }
                        catch (System.Net.Sockets.SocketException se)
                        { ReliableChannelHelper.HandleCommunicationError(ref numTry, se, this.SessionInstance); }
                        catch (Exception e)
                        {
                            Logging.Logger.DoLog("ComponentShape:" + "ProxyBizTypes.PrecisionClass" + " " + "RequiredPrecisionClass" + ": Got exception!",
                                 Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// CheckLeadWidth is a cached boolean with the same write sequence: equality check, server
        /// call, rollback record, then a cache update.
        /// </summary>
        [ModelAttribute(true)]
        [DefaultValueAttribute(false)]
        [PropertyStereoTypeAttribute(PropertyType.Primitive)]		
        [Documentation(@"Switches the SIPLACE Vision check for lead width.")]
        public bool CheckLeadWidth
        {
            get { return this._fieldCheckLeadWidth; }

            set
            {
                // Toggling the flag from false to true makes one server call. Setting true again
                // afterwards returns here with no call.
                if (this._fieldCheckLeadWidth.Equals(value))
                    return;

                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int numTry = 0;
                    while (numTry < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numTry);
                            }
                            else
                            {					
						
                                // If this call throws a communication or socket error, the handler
                                // is given the ref counter, and the loop decides on a retry from
                                // the updated numTry.
                                GetChannel().set_CheckLeadWidth(this.OID, value);
						
                                // The old flag value goes to the rollback manager before the field
                                // changes, so a rollback can restore it.
                                this.RollbackManager.Set(this._fieldCheckLeadWidth, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CheckLeadWidth, this);
                                this._fieldCheckLeadWidth = value;

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        { ReliableChannelHelper.HandleCommunicationError(ref numTry, ce, this.SessionInstance); }
                        catch (System.Net.Sockets.SocketException se)
                        { ReliableChannelHelper.HandleCommunicationError(ref numTry, se, this.SessionInstance); }
                        catch (Exception e)
                        {
                            Logging.Logger.DoLog("ComponentShape:" + "bool" + " " + "CheckLeadWidth" + ": Got exception!",
                                 Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Default travel profile to use when raising the component (after the component has been picked) in Z direction before moving to the Board.
        /// </summary>
        [ModelAttribute(false)]
        [DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TravelProfileTypePickUpMoveUp.Standard)]		
        [Documentation(@"Z axis movement profile of the upward motion, when a component was picked up.")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TravelProfileTypePickUpMoveUp TravelProfileTypePickupRaise
        {
            // No field backs this property. Every read fetches the current value from the server,
            // so repeated reads each cost a round trip and can return different results if the
            // server changes.
            get
            {
                // Undefined is the result returned when no attempt succeeds, for example when
                // MaxNumberOfRetryAttempts is 0 or the counter reaches the limit before a call
                // completes.
                As.Oib.SiplacePro.Proxy.Business.Types.TravelProfileTypePickUpMoveUp temp = As.Oib.SiplacePro.Proxy.Business.Types.TravelProfileTypePickUpMoveUp.Undefined;
                // Reads use the same retry counter as writes but run without a TransactionScope.
                int numTry = 0;
                while (numTry < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Before reading, a session marked not alive and not initializing is sent
                        // through ForceCheckAlive, and the loop tries again on its next pass.
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numTry);
                        }
                        else
                        {			
						
                            // The server returns an int, which is cast straight to the enum. C#
                            // allows an int that matches no named member, so such a value is
                            // returned as an unnamed enum value and is not rejected.
                            temp = (As.Oib.SiplacePro.Proxy.Business.Types.TravelProfileTypePickUpMoveUp)GetChannel().get_TravelProfileTypePickupRaise_Int(this.OID);
						
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    { ReliableChannelHelper.HandleCommunicationError(ref numTry, ce, this.SessionInstance); }
                    catch (System.Net.Sockets.SocketException se)
                    { ReliableChannelHelper.HandleCommunicationError(ref numTry, se, this.SessionInstance); }
                    catch (Exception e)
                    {
                        Logging.Logger.DoLog("ComponentShape:" + "ProxyBizTypes.TravelProfileTypePickUpMoveUp" + " " + "TravelProfileTypePickupRaise" + ": Got exception!",
                             Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // Holds the server value after a successful break, or Undefined if the loop ended
                // without one.
                return temp;
            }

            // The setter has no equality check and no local cache, so every assignment sends a
            // server call, even when the value is unchanged.
            set
            {
                // The write is scoped to a transaction, just like the cached properties, and
                // Commit follows the loop.
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int numTry = 0;
                    while (numTry < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numTry);
                            }
                            else
                            {			
						
                                // The enum is sent as its int value. Unlike the cached properties,
                                // no RollbackManager.Set call is made, so this change is not
                                // recorded for rollback here.
                                GetChannel().set_TravelProfileTypePickupRaise_Int(this.OID, (int)value);
						
                                // A successful write marks the session alive and ends the loop.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        { ReliableChannelHelper.HandleCommunicationError(ref numTry, ce, this.SessionInstance); }
                        catch (System.Net.Sockets.SocketException se)
                        { ReliableChannelHelper.HandleCommunicationError(ref numTry, se, this.SessionInstance); }
                        catch (Exception e)
                        {
                            Logging.Logger.DoLog("ComponentShape:" + "ProxyBizTypes.TravelProfileTypePickUpMoveUp" + " " + "TravelProfileTypePickupRaise" + ": Got exception!",
                                 Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // Commit runs after the loop, and nothing changes locally in this setter.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Default travel profile to use when moving the component (before the component has been picked) in Z direction to the watch component height position (position where the component should stop if it is not picked).
        /// </summary>
        [ModelAttribute(false)]
        [DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TravelProfileTypePickUpMoveDown.Standard)]		
        [Documentation(@"Z axis movement profile of the downward motion, when picking up a component.")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TravelProfileTypePickUpMoveDown TravelProfileTypePickupLower
        {
            // This property reads the pickup lowering profile directly from the server on each
            // access, with no cached field.
            get
            {
                // Undefined is returned when every attempt fails to complete a read.
                As.Oib.SiplacePro.Proxy.Business.Types.TravelProfileTypePickUpMoveDown temp = As.Oib.SiplacePro.Proxy.Business.Types.TravelProfileTypePickUpMoveDown.Undefined;
                int numTry = 0;
                while (numTry < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numTry);
                        }
                        else
                        {			
						
                            // The int from get_TravelProfileTypePickupLower_Int is cast to
                            // TravelProfileTypePickUpMoveDown with no range check.
                            temp = (As.Oib.SiplacePro.Proxy.Business.Types.TravelProfileTypePickUpMoveDown)GetChannel().get_TravelProfileTypePickupLower_Int(this.OID);
						
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    { ReliableChannelHelper.HandleCommunicationError(ref numTry, ce, this.SessionInstance); }
                    catch (System.Net.Sockets.SocketException se)
                    { ReliableChannelHelper.HandleCommunicationError(ref numTry, se, this.SessionInstance); }
                    catch (Exception e)
                    {
                        Logging.Logger.DoLog("ComponentShape:" + "ProxyBizTypes.TravelProfileTypePickUpMoveDown" + " " + "TravelProfileTypePickupLower" + ": Got exception!",
                             Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // The result is either the fetched profile or the initial Undefined.
                return temp;
            }

            // Each assignment goes to the server, even when it repeats the current profile,
            // because no value is kept locally to compare against.
            set
            {
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int numTry = 0;
                    while (numTry < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numTry);
                            }
                            else
                            {			
						
                                // Only the server is updated. No rollback record is made and no
                                // field is changed.
                                GetChannel().set_TravelProfileTypePickupLower_Int(this.OID, (int)value);
						
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        { ReliableChannelHelper.HandleCommunicationError(ref numTry, ce, this.SessionInstance); }
                        catch (System.Net.Sockets.SocketException se)
                        { ReliableChannelHelper.HandleCommunicationError(ref numTry, se, this.SessionInstance); }
                        catch (Exception e)
                        {
                            Logging.Logger.DoLog("ComponentShape:" + "ProxyBizTypes.TravelProfileTypePickUpMoveDown" + " " + "TravelProfileTypePickupLower" + ": Got exception!",
                                 Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // The transaction is committed after the retry loop finishes.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Default travel profile to use when raising the component (after the component has been placed) in Z direction before moving further to another destination /after placing the component.
        /// </summary>
        [ModelAttribute(false)]
        [DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TravelProfileTypePlacementMoveUp.Standard)]		
        [Documentation(@"Z axis movement profile of the upward motion, when placing a component on the board.")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TravelProfileTypePlacementMoveUp TravelProfileTypePlaceRaise
        {
            // The placement raise profile has no local cache, so each get performs a retried
            // server read.
            get
            {
                // Undefined is the value left in temp if no read succeeds before the retry limit.
                As.Oib.SiplacePro.Proxy.Business.Types.TravelProfileTypePlacementMoveUp temp = As.Oib.SiplacePro.Proxy.Business.Types.TravelProfileTypePlacementMoveUp.Undefined;
                int numTry = 0;
                while (numTry < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numTry);
                        }
                        else
                        {			
						
                            // The profile arrives as an int and is cast to
                            // TravelProfileTypePlacementMoveUp; out-of-range integers pass through
                            // the cast unchanged.
                            temp = (As.Oib.SiplacePro.Proxy.Business.Types.TravelProfileTypePlacementMoveUp)GetChannel().get_TravelProfileTypePlaceRaise_Int(this.OID);
						
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    { ReliableChannelHelper.HandleCommunicationError(ref numTry, ce, this.SessionInstance); }
                    catch (System.Net.Sockets.SocketException se)
                    { ReliableChannelHelper.HandleCommunicationError(ref numTry, se, this.SessionInstance); }
                    catch (Exception e)
                    {
                        Logging.Logger.DoLog("ComponentShape:" + "ProxyBizTypes.TravelProfileTypePlacementMoveUp" + " " + "TravelProfileTypePlaceRaise" + ": Got exception!",
                             Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // Returns the fetched profile or Undefined.
                return temp;
            }

            // Every assignment is forwarded to the server inside a transaction, with no equality
            // short-circuit.
            set
            {
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int numTry = 0;
                    while (numTry < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numTry);
                            }
                            else
                            {			
						
                                // The write uses the int form of the enum, and no rollback entry
                                // is recorded for it.
                                GetChannel().set_TravelProfileTypePlaceRaise_Int(this.OID, (int)value);
						
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        { ReliableChannelHelper.HandleCommunicationError(ref numTry, ce, this.SessionInstance); }
                        catch (System.Net.Sockets.SocketException se)
                        { ReliableChannelHelper.HandleCommunicationError(ref numTry, se, this.SessionInstance); }
                        catch (Exception e)
                        {
                            Logging.Logger.DoLog("ComponentShape:" + "ProxyBizTypes.TravelProfileTypePlacementMoveUp" + " " + "TravelProfileTypePlaceRaise" + ": Got exception!",
                                 Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // Commit follows the loop, as in the other setters.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Default travel profile to use when moving the component (before the component has been placed) in Z direction to the watch component height position (position where the component should stop if it is not placed).
        /// </summary>
        [ModelAttribute(false)]
        [DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TravelProfileTypePlacementMoveDown.Standard)]		
        [Documentation(@"Z axis movement profile of the downward motion, when placing a component on the board.")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TravelProfileTypePlacementMoveDown TravelProfileTypePlaceLower
        {
            // The placement lowering profile is read from the server on every access, with no
            // stored copy.
            get
            {
                // Undefined is kept as the result if the retry loop ends without a successful
                // read.
                As.Oib.SiplacePro.Proxy.Business.Types.TravelProfileTypePlacementMoveDown temp = As.Oib.SiplacePro.Proxy.Business.Types.TravelProfileTypePlacementMoveDown.Undefined;
                int numTry = 0;
                while (numTry < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numTry);
                        }
                        else
                        {			
						
                            // The integer reply is cast to TravelProfileTypePlacementMoveDown
                            // without validation against its named members.
                            temp = (As.Oib.SiplacePro.Proxy.Business.Types.TravelProfileTypePlacementMoveDown)GetChannel().get_TravelProfileTypePlaceLower_Int(this.OID);
						
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    { ReliableChannelHelper.HandleCommunicationError(ref numTry, ce, this.SessionInstance); }
                    catch (System.Net.Sockets.SocketException se)
                    { ReliableChannelHelper.HandleCommunicationError(ref numTry, se, this.SessionInstance); }
                    catch (Exception e)
                    {
                        Logging.Logger.DoLog("ComponentShape:" + "ProxyBizTypes.TravelProfileTypePlacementMoveDown" + " " + "TravelProfileTypePlaceLower" + ": Got exception!",
                             Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // The caller receives the server value, or Undefined when no attempt completed.
                return temp;
            }

            // Assigning sends the profile to the server every time, whatever the current value.
            set
            {
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int numTry = 0;
                    while (numTry < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numTry);
                            }
                            else
                            {			
						
                                // The enum is passed as an int. Neither a cache nor the rollback
                                // manager is updated.
                                GetChannel().set_TravelProfileTypePlaceLower_Int(this.OID, (int)value);
						
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        { ReliableChannelHelper.HandleCommunicationError(ref numTry, ce, this.SessionInstance); }
                        catch (System.Net.Sockets.SocketException se)
                        { ReliableChannelHelper.HandleCommunicationError(ref numTry, se, this.SessionInstance); }
                        catch (Exception e)
                        {
                            Logging.Logger.DoLog("ComponentShape:" + "ProxyBizTypes.TravelProfileTypePlacementMoveDown" + " " + "TravelProfileTypePlaceLower" + ": Got exception!",
                                 Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // The scope is committed after the loop ends.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// CheckForUprightPickedComponents is cached in its own field and follows the same cached
        /// write sequence as CheckLeadWidth.
        /// </summary>
        [ModelAttribute(true)]
        [DefaultValueAttribute(false)]
        [PropertyStereoTypeAttribute(PropertyType.Primitive)]		
        [Documentation(@"Check if a component is picked upright. A component sensor is required for this option.")]
        public bool CheckForUprightPickedComponents
        {
            get { return this._fieldCheckForUprightPickedComponents; }

            set
            {
                // Equal values return at once, so no transaction or server call happens when the
                // flag is unchanged.
                if (this._fieldCheckForUprightPickedComponents.Equals(value))
                    return;

                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int numTry = 0;
                    while (numTry < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numTry);
                            }
                            else
                            {					
						
                                // The server is updated first. A communication or socket failure
                                // leaves the cached flag and rollback record untouched and goes to
                                // the retry handling.
                                GetChannel().set_CheckForUprightPickedComponents(this.OID, value);
						
                                // The previous flag is recorded before the assignment so it can be
                                // restored under ComponentShape_CheckForUprightPickedComponents.
                                this.RollbackManager.Set(this._fieldCheckForUprightPickedComponents, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CheckForUprightPickedComponents, this);
                                this._fieldCheckForUprightPickedComponents = value;

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        { ReliableChannelHelper.HandleCommunicationError(ref numTry, ce, this.SessionInstance); }
                        catch (System.Net.Sockets.SocketException se)
                        { ReliableChannelHelper.HandleCommunicationError(ref numTry, se, this.SessionInstance); }
                        catch (Exception e)
                        {
                            Logging.Logger.DoLog("ComponentShape:" + "bool" + " " + "CheckForUprightPickedComponents" + ": Got exception!",
                                 Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // Commit is reached after the loop unless a non-communication exception was
                    // rethrown first.
                    scope.Commit();
                }
            }
        }
        #endregion
	}
}
