/*
 * Exposes board-wide grid board settings. Scalar values are cached in local fields and written to
 * the server object identified by OID_Long; collection and composite members are read-only here.
 * Each scalar setter returns early on an unchanged value, opens a TransactionScope on
 * SessionInstance and loops up to MaxNumberOfRetryAttempts times. On each pass it either lets
 * ReliableChannelHelper probe the connection or sends the value through GetChannel(). A successful
 * send records the old value with RollbackManager, stores the new one, marks the session alive and
 * ends the loop before the scope commits. Communication and socket errors go to the helper; other
 * exceptions are logged and rethrown.
 */
#pragma warning disable 1591
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    public sealed partial class GridBoard : ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo
                {
                    /// <summary>
                    /// Defines all grid panel types of the GridBoard
                    /// </summary>
                    [Architecture.Attributes.Documentation("Defines all grid panel types of the GridBoard")]
                    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
                    [Architecture.Attributes.Model(true)]
                    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", 
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 
                        1, 
                        ObjectStereotype.String, 
                        PropertyId.GridPanelTypeCollection_Token1)]
                    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("GridPanelType", 
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 
                        1, 
                        ObjectStereotype.Object, 
                        PropertyId.GridPanelTypeCollection_Token2)]

                    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
                    public Architecture.Collections.DictionaryProxy<string, GridPanelType> GridPanelTypes
                    {
                        // Returns the held dictionary instance without contacting the server.
                        // Because there is no setter, callers change its entries through the
                        // dictionary proxy and cannot replace the instance. Keys are strings and
                        // values are GridPanelType objects, matching the two CollectionType
                        // attributes.
                        get { return this._fieldGridPanelTypes; }
                    }

                    /// <summary>
                    /// The level of transparency. Is evaluated if Transparent property is set to true.
                    /// </summary>
                    [Architecture.Attributes.RangeValue(0, 100)]
                    [System.ComponentModel.DefaultValueAttribute(50)]
                    [Architecture.Attributes.Documentation("The level of transparency. Is evaluated if Transparent property is set to true.")]
                    [Architecture.Attributes.Model(true)]
                    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
                    public int TransparencyLevel
                    {
                        get
                        {
                            // Returns the cached field without a server call, so the value shown
                            // is whatever was last stored locally.
                            return _fieldTransparencyLevel;
                        }
                        set
                        {
                            // An equal value ends the setter here, with no transaction, no server
                            // call and no rollback entry. Setting 50 twice in a row therefore
                            // sends only one request.
                            if ((this._fieldTransparencyLevel.Equals(value) == true))
                            {
                                return;
                            }
                            // The scope is bound to SessionInstance, and the using block disposes
                            // it on every exit path. Commit is reached only when no exception
                            // escapes the loop.
                            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                            {
                                // tries counts attempts and is also passed by reference to the
                                // helpers, so they can change how many passes remain. Example:
                                // MaxNumberOfRetryAttempts is 3 and the helpers leave tries alone.
                                // Three communication failures in a row run passes 0, 1 and 2,
                                // then the loop exits with the field unchanged.
                                for (int tries = 0; tries < SessionInstance.MaxNumberOfRetryAttempts; tries++)
                                {
                                    try
                                    {
                                        // The write is attempted when the service is known alive,
                                        // or during initialization even if it is not. Only a dead
                                        // service outside initialization leads to a probe instead
                                        // of the write.
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            // Nothing is sent on this pass. The loop advances, and
                                            // the next pass tests IsServiceAlive again, so a probe
                                            // that restores the flag lets the following attempt
                                            // send the value.
                                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
                                        }
                                        else
                                        {
                                            // The server is written first. If this call throws,
                                            // the rollback entry, the field and the alive flag
                                            // below all stay untouched.
                                            this.GetChannel().set_TransparencyLevel_Long(this.OID_Long, value);
                                            // Records the previous value, still held in the field,
                                            // together with the property id and this object. It
                                            // must run before the assignment below, or the new
                                            // value would be recorded instead of the old one.
                                            this.RollbackManager.Set(this._fieldTransparencyLevel, 
                            PropertyId.GridBoard_TransparencyLevel,
                            this);
                                            // The local cache changes only after the server call
                                            // returned, keeping it in step with what was sent.
                                            this._fieldTransparencyLevel = value;
                                            // A call that returned shows the connection works.
                                            // Setting this session flag lets later setters on the
                                            // same session skip the probe branch.
                                            SessionInstance.IsServiceAlive = true;

                                            // Leaves the retry loop after the first success, so
                                            // the value is sent only once.
                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException ex)
                                    {
                                        // The helper gets the exception, the session and the
                                        // attempt counter by reference. Afterwards the loop
                                        // continues with the next pass unless the counter now
                                        // meets the limit.
                                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException ex)
                                    {
                                        // Socket errors are handled the same way as communication
                                        // errors, so a failure at either layer goes through the
                                        // same retry path.
                                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
                                    }
                                    catch (System.Exception e)
                                    {
                                        // Any other exception is logged at Error level, with a
                                        // message naming the property.
                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridBoard:int TransparencyLevel: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                        // Rethrows with the original stack trace. The using block
                                        // then disposes the scope without Commit having run.
                                        throw;
                                    }
                                }
                                // Runs in three cases: after a successful send, after every
                                // attempt is used, or when MaxNumberOfRetryAttempts is zero or
                                // less so the loop never ran. In the last two cases the field
                                // keeps its old value.
                                transactionScope.Commit();
                            }
                        }
                    }

                    /// <summary>
                    /// Defines all GridPanel individuals
                    /// </summary>
                    [Architecture.Attributes.Documentation("Defines all GridPanel individuals")]
                    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
                    [Architecture.Attributes.Model(true)]
                    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", 
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 
                        1, 
                        ObjectStereotype.String, 
                        PropertyId.GridPanelCollection_Token1)]
                    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("GridPanel", 
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 
                        1, 
                        ObjectStereotype.Object, 
                        PropertyId.GridPanelCollection_Token2)]

                    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
                    public Architecture.Collections.DictionaryProxy<string, GridPanel> GridPanels
                    {
                        // Returns the string-keyed GridPanel dictionary as held, with no server
                        // call. Like GridPanelTypes, the instance cannot be swapped through this
                        // property.
                        get { return this._fieldGridPanels; }
                    }

                    /// <summary>
                    /// Determines the position correction method the station will use to correct the component positions while placing.
                    /// </summary>
                    
                    [System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod.Undefined)]
                    [Architecture.Attributes.Documentation("Determines the position correction method the station will use to correct the component positions while placing.")]
                    [Architecture.Attributes.Model(true)]
                    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
                    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod CorrectionMethod
                    {
                        get
                        {
                            // Returns the cached enum. The DefaultValue attribute names Undefined,
                            // but the getter returns whatever the field currently holds.
                            return _fieldCorrectionMethod;
                        }
                        set
                        {
                            // Enum equality compares underlying values, so assigning the current
                            // member again returns here without opening a transaction.
                            if ((this._fieldCorrectionMethod.Equals(value) == true))
                            {
                                return;
                            }
                            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                            {
                                for (int tries = 0; tries < SessionInstance.MaxNumberOfRetryAttempts; tries++)
                                {
                                    try
                                    {
                                        // The same liveness gate as the other setters: a dead
                                        // service outside initialization means this pass only
                                        // probes.
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
                                        }
                                        else
                                        {
                                            // The channel takes the enum as an int, so the server
                                            // receives the member's underlying numeric value. The
                                            // field below keeps the typed enum.
                                            this.GetChannel().set_CorrectionMethod_Int_Long(this.OID_Long, (int)value);
                                            // The rollback entry holds the enum member that was
                                            // current before this change, keyed by the
                                            // CorrectionMethod property id.
                                            this.RollbackManager.Set(this._fieldCorrectionMethod, 
                            PropertyId.GridBoard_CorrectionMethod,
                            this);
                                            // Stored only after the server call, so an exception
                                            // from the channel leaves the old method in place.
                                            this._fieldCorrectionMethod = value;
                                            SessionInstance.IsServiceAlive = true;

                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException ex)
                                    {
                                        // Returns control to the loop after the helper has seen
                                        // the failure and possibly adjusted tries.
                                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException ex)
                                    {
                                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
                                    }
                                    catch (System.Exception e)
                                    {
                                        // The log text names the property, so failures from the
                                        // many identically shaped setters can be told apart.
                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridBoard:ProxyBizTypes.PositionCorrectionMethod CorrectionMethod: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                        throw;
                                    }
                                }
                                // Commits whether the value was sent or the attempts ran out; only
                                // an escaping exception skips this.
                                transactionScope.Commit();
                            }
                        }
                    }

                    /// <summary>
                    /// Comments
                    /// </summary>
                    [Architecture.Attributes.Documentation("Comments")]
                    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
                    [Architecture.Attributes.Model(true)]
                    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", 
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 
                        1, 
                        ObjectStereotype.Int, 
                        PropertyId.CommentCollection_Token1)]
                    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", 
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 
                        1, 
                        ObjectStereotype.String, 
                        PropertyId.CommentCollection_Token2)]

                    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
                    public Architecture.Collections.DictionaryProxy<int, string> Comments
                    {
                        // Maps int keys to string texts. The dictionary is returned as held, and
                        // no server call is made when reading it.
                        get { return this._fieldComments; }
                    }

                    /// <summary>
                    /// Offset of the whole content of the grid board.
                    /// </summary>
                    [Architecture.Attributes.RangeValue(-2000, 2000)]
                    [System.ComponentModel.DefaultValueAttribute(0)]
                    [Architecture.Attributes.Documentation("Offset of the whole content of the grid board.")]
                    [Architecture.Attributes.Model(true)]
                    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
                    public double OffsetZeroPointX
                    {
                        get
                        {
                            // Returns the cached X offset.
                            return _fieldOffsetZeroPointX;
                        }
                        set
                        {
                            // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0.
                            // Assigning NaN over NaN, or -0.0 over 0.0, therefore returns here
                            // without reaching the server.
                            if ((this._fieldOffsetZeroPointX.Equals(value) == true))
                            {
                                return;
                            }
                            // Each offset axis gets its own scope, so X and Y are committed
                            // separately.
                            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                            {
                                for (int tries = 0; tries < SessionInstance.MaxNumberOfRetryAttempts; tries++)
                                {
                                    try
                                    {
                                        // During initialization the write goes ahead even if
                                        // IsServiceAlive is false.
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
                                        }
                                        else
                                        {
                                            // The (double) cast leaves the value unchanged. This
                                            // setter does not compare against the -2000..2000
                                            // RangeValue, so a value such as 2500.0 is passed on
                                            // as given.
                                            this.GetChannel().set_OffsetZeroPointX_Long(this.OID_Long, (double)value);
                                            // Saves the X offset in effect before this change, for
                                            // RollbackManager to restore on undo.
                                            this.RollbackManager.Set(this._fieldOffsetZeroPointX, 
                            PropertyId.GridBoard_OffsetZeroPointX,
                            this);
                                            // The cached X offset is updated only after the
                                            // channel call returned without an exception.
                                            this._fieldOffsetZeroPointX = value;
                                            // Marks the session alive for subsequent setters.
                                            SessionInstance.IsServiceAlive = true;

                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException ex)
                                    {
                                        // Communication failures do not leave the loop; the next
                                        // pass retries or probes depending on IsServiceAlive.
                                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException ex)
                                    {
                                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
                                    }
                                    catch (System.Exception e)
                                    {
                                        // Logs non-communication failures for the X offset before
                                        // rethrowing.
                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridBoard:double OffsetZeroPointX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                        throw;
                                    }
                                }
                                // Reached with or without a successful send, unless an exception
                                // escaped.
                                transactionScope.Commit();
                            }
                        }
                    }

                    /// <summary>
                    /// Offset of the whole content of the grid board.
                    /// </summary>
                    [Architecture.Attributes.RangeValue(-2000, 2000)]
                    [System.ComponentModel.DefaultValueAttribute(0)]
                    [Architecture.Attributes.Documentation("Offset of the whole content of the grid board.")]
                    [Architecture.Attributes.Model(true)]
                    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
                    public double OffsetZeroPointY
                    {
                        get
                        {
                            // Returns the cached Y offset.
                            return _fieldOffsetZeroPointY;
                        }
                        set
                        {
                            // The two axes are written independently. Moving the zero point from
                            // (0, 0) to (10, 0) sends one request, for X only, because Y is
                            // unchanged and returns here.
                            if ((this._fieldOffsetZeroPointY.Equals(value) == true))
                            {
                                return;
                            }
                            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                            {
                                for (int tries = 0; tries < SessionInstance.MaxNumberOfRetryAttempts; tries++)
                                {
                                    try
                                    {
                                        // Same gate as X: the probe branch is chosen only when the
                                        // service is not alive and the session is not
                                        // initializing.
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
                                        }
                                        else
                                        {
                                            // Writes only the Y offset. X and Y travel in separate
                                            // calls, each inside its own transaction scope.
                                            this.GetChannel().set_OffsetZeroPointY_Long(this.OID_Long, (double)value);
                                            // The undo record for Y is kept separate from X, under
                                            // the GridBoard_OffsetZeroPointY property id.
                                            this.RollbackManager.Set(this._fieldOffsetZeroPointY, 
                            PropertyId.GridBoard_OffsetZeroPointY,
                            this);
                                            // Updated after the server accepted the value, so a
                                            // failed call leaves Y as it was.
                                            this._fieldOffsetZeroPointY = value;
                                            SessionInstance.IsServiceAlive = true;

                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException ex)
                                    {
                                        // The helper may move tries forward or back through the
                                        // reference; the loop condition then decides whether
                                        // another pass runs.
                                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException ex)
                                    {
                                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
                                    }
                                    catch (System.Exception e)
                                    {
                                        // Logs any unexpected Y-offset failure at Error level; the
                                        // rethrow below keeps the scope uncommitted.
                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridBoard:double OffsetZeroPointY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                        throw;
                                    }
                                }
                                // Commits the Y change, or an empty scope if every attempt failed.
                                transactionScope.Commit();
                            }
                        }
                    }

                    /// <summary>
                    /// Determines the minimum number of fiducials, which have to measured for position correction. Default is undefined, which means three are measured if available but two are also allowed. 
                    /// </summary>
                    
                    [System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.EnforcedFiducialCount.Undefined)]
                    [Architecture.Attributes.Documentation("Determines the minimum number of fiducials, which have to measured for position correction. Default is undefined, which means three are measured if available but two are also allowed.")]
                    [Architecture.Attributes.Model(true)]
                    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
                    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.EnforcedFiducialCount EnforcedFiducialCount
                    {
                        get
                        {
                            // Returns the cached enum value.
                            return _fieldEnforcedFiducialCount;
                        }
                        set
                        {
                            // Assigning the member already held is a no-op, with no transaction
                            // and no server traffic.
                            if ((this._fieldEnforcedFiducialCount.Equals(value) == true))
                            {
                                return;
                            }
                            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                            {
                                for (int tries = 0; tries < SessionInstance.MaxNumberOfRetryAttempts; tries++)
                                {
                                    try
                                    {
                                        // The probe branch consumes a pass of the loop without
                                        // writing anything.
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
                                        }
                                        else
                                        {
                                            // Sent as the enum's int value, the same way as
                                            // CorrectionMethod.
                                            this.GetChannel().set_EnforcedFiducialCount_Int_Long(this.OID_Long, (int)value);
                                            // Keeps the prior fiducial count setting for undo,
                                            // under its own property id.
                                            this.RollbackManager.Set(this._fieldEnforcedFiducialCount, 
                            PropertyId.GridBoard_EnforcedFiducialCount,
                            this);
                                            // The new setting is cached only after the send
                                            // returned.
                                            this._fieldEnforcedFiducialCount = value;
                                            SessionInstance.IsServiceAlive = true;

                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException ex)
                                    {
                                        // Handles channel-level errors through the shared helper,
                                        // which also sees the session.
                                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException ex)
                                    {
                                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
                                    }
                                    catch (System.Exception e)
                                    {
                                        // The message identifies EnforcedFiducialCount, so the log
                                        // shows which setter failed.
                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridBoard:ProxyBizTypes.EnforcedFiducialCount EnforcedFiducialCount: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                        throw;
                                    }
                                }
                                // Commit follows the loop whatever its outcome, as long as no
                                // exception was rethrown.
                                transactionScope.Commit();
                            }
                        }
                    }

                    /// <summary>
                    /// If True, the optimizer chooses initial (locator) fiducials from all fiducials on the board, regardless if these are belonging to panels, that don't have a component placement position.
                    /// </summary>
                    [System.ComponentModel.DefaultValueAttribute(false)]
                    [Architecture.Attributes.Documentation("If True, the optimizer chooses initial (locator) fiducials from all fiducials on the board, regardless if these are belonging to panels, that don't have a component placement position.")]
                    [Architecture.Attributes.Model(true)]
                    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
                    public bool UseExtendedFiducialSet
                    {
                        get
                        {
                            // Returns the cached flag.
                            return _fieldUseExtendedFiducialSet;
                        }
                        set
                        {
                            // For a bool, only a real flip passes this check: false to true sends
                            // one request, and true to true sends none.
                            if ((this._fieldUseExtendedFiducialSet.Equals(value) == true))
                            {
                                return;
                            }
                            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                            {
                                for (int tries = 0; tries < SessionInstance.MaxNumberOfRetryAttempts; tries++)
                                {
                                    try
                                    {
                                        // A flag change made while the service is marked dead and
                                        // the session is not initializing first triggers a probe.
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
                                        }
                                        else
                                        {
                                            // The bool goes to the channel as is, without a cast,
                                            // unlike the enum setters.
                                            this.GetChannel().set_UseExtendedFiducialSet_Long(this.OID_Long, value);
                                            // Records the flag value from before the flip.
                                            this.RollbackManager.Set(this._fieldUseExtendedFiducialSet, 
                            PropertyId.GridBoard_UseExtendedFiducialSet,
                            this);
                                            // Cached after the server call, so a throwing call
                                            // leaves the old flag in place.
                                            this._fieldUseExtendedFiducialSet = value;
                                            SessionInstance.IsServiceAlive = true;

                                            // Stops retrying once the flag has been sent.
                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException ex)
                                    {
                                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException ex)
                                    {
                                        // A socket failure is also routed to
                                        // HandleCommunicationError, so it is retried the same way
                                        // as a communication failure.
                                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
                                    }
                                    catch (System.Exception e)
                                    {
                                        // Logs unexpected errors for this flag, then rethrows.
                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridBoard:bool UseExtendedFiducialSet: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                        throw;
                                    }
                                }
                                // Closes the transaction for this flag change.
                                transactionScope.Commit();
                            }
                        }
                    }

                    /// <summary>
                    /// Collection which contains references to external documents.
                    /// </summary>
                    [Architecture.Attributes.Documentation("Collection which contains references to external documents.")]
                    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
                    [Architecture.Attributes.Model(true)]
                    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ExternalLink", 
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 
                        1, 
                        ObjectStereotype.Object, 
                        PropertyId.ExternalLinkCollection_Token1)]

                    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
                    public Architecture.Collections.ListProxy<ExternalLink> ExternalLinks
                    {
                        // A list proxy of ExternalLink items rather than a keyed dictionary. It is
                        // returned as held, without a server call.
                        get { return this._fieldExternalLinks; }
                    }

                    /// <summary>
                    /// Determines the weight class of the board
                    /// </summary>
                    
                    [System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardWeightClass.Undefined)]
                    [Architecture.Attributes.Documentation("Determines the weight class of the board")]
                    [Architecture.Attributes.Model(true)]
                    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
                    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardWeightClass BoardWeightClass
                    {
                        get
                        {
                            // Returns the cached weight class.
                            return _fieldBoardWeightClass;
                        }
                        set
                        {
                            // An unchanged weight class leaves here before any transaction is
                            // opened.
                            if ((this._fieldBoardWeightClass.Equals(value) == true))
                            {
                                return;
                            }
                            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                            {
                                for (int tries = 0; tries < SessionInstance.MaxNumberOfRetryAttempts; tries++)
                                {
                                    try
                                    {
                                        // The liveness gate reads the session flags afresh on
                                        // every pass, so a probe on one pass can enable the write
                                        // on the next.
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
                                        }
                                        else
                                        {
                                            // The weight class is sent as its underlying int
                                            // value.
                                            this.GetChannel().set_BoardWeightClass_Int_Long(this.OID_Long, (int)value);
                                            // The previous weight class is recorded before the
                                            // field is overwritten.
                                            this.RollbackManager.Set(this._fieldBoardWeightClass, 
                            PropertyId.GridBoard_BoardWeightClass,
                            this);
                                            // Assignment follows the rollback record, so undo
                                            // restores the earlier class.
                                            this._fieldBoardWeightClass = value;
                                            // Confirms the connection for the session after a
                                            // returned call.
                                            SessionInstance.IsServiceAlive = true;

                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException ex)
                                    {
                                        // Leaves retry accounting to the helper through the ref
                                        // counter.
                                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException ex)
                                    {
                                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
                                    }
                                    catch (System.Exception e)
                                    {
                                        // Logs and rethrows anything other than communication or
                                        // socket errors.
                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridBoard:ProxyBizTypes.BoardWeightClass BoardWeightClass: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                        throw;
                                    }
                                }
                                // Commits after the loop; if no attempt succeeded the field is
                                // unchanged.
                                transactionScope.Commit();
                            }
                        }
                    }

                    /// <summary>
                    /// Defines the period in seconds after which time the fiducial has to be measured again by the station. 0 means never.
                    /// </summary>
                    [Architecture.Attributes.RangeValue(0, 9999)]
                    [System.ComponentModel.DefaultValueAttribute(0)]
                    [Architecture.Attributes.Documentation("Defines the period in seconds after which time the fiducial has to be measured again by the station. 0 means never.")]
                    [Architecture.Attributes.Model(true)]
                    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
                    public int FiducialMeasurementExpirationTime
                    {
                        get
                        {
                            // Returns the cached period in seconds.
                            return _fieldFiducialMeasurementExpirationTime;
                        }
                        set
                        {
                            // Re-entering the same number of seconds returns here. Example:
                            // changing 0 to 30 sends one request, and setting 30 again sends none.
                            if ((this._fieldFiducialMeasurementExpirationTime.Equals(value) == true))
                            {
                                return;
                            }
                            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                            {
                                for (int tries = 0; tries < SessionInstance.MaxNumberOfRetryAttempts; tries++)
                                {
                                    try
                                    {
                                        // The probe branch runs only when the session is neither
                                        // alive nor initializing.
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
                                        }
                                        else
                                        {
                                            // The seconds are sent as a plain int with no range
                                            // check here. 0 is passed like any other number, and
                                            // values outside 0..9999 are not rejected by this
                                            // setter.
                                            this.GetChannel().set_FiducialMeasurementExpirationTime_Long(this.OID_Long, value);
                                            // The earlier period is kept for undo under its
                                            // property id.
                                            this.RollbackManager.Set(this._fieldFiducialMeasurementExpirationTime, 
                            PropertyId.GridBoard_FiducialMeasurementExpirationTime,
                            this);
                                            // Cache update after the server call returned.
                                            this._fieldFiducialMeasurementExpirationTime = value;
                                            SessionInstance.IsServiceAlive = true;

                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException ex)
                                    {
                                        // Communication failure: the helper decides, through
                                        // tries, how the loop continues.
                                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException ex)
                                    {
                                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
                                    }
                                    catch (System.Exception e)
                                    {
                                        // The message names FiducialMeasurementExpirationTime for
                                        // the log.
                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridBoard:int FiducialMeasurementExpirationTime: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                        throw;
                                    }
                                }
                                // Commit runs once the loop has ended without a rethrown
                                // exception.
                                transactionScope.Commit();
                            }
                        }
                    }

                    /// <summary>
                    /// List of fiducial placements which are used for height measurement and not for vision system.
                    /// </summary>
                    [Architecture.Attributes.Documentation("List of fiducial placements which are used for height measurement and not for vision system.")]
                    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
                    [Architecture.Attributes.Model(true)]
                    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
                    public FiducialList HeightMeasurementPoints
                    {
                        // A composite member rather than a collection. The FiducialList instance
                        // is returned as held, so callers work on it in place and cannot replace
                        // it through this property.
                        get { return this._fieldHeightMeasurementPoints; }
                    }

                    /// <summary>
                    /// If switched on all measurement points of the board side (including these on the subpanels) are measured even if no touchless placement is used.
                    /// </summary>
                    [System.ComponentModel.DefaultValueAttribute(false)]
                    [Architecture.Attributes.Documentation("If switched on all measurement points of the board side (including these on the subpanels) are measured even if no touchless placement is used.")]
                    [Architecture.Attributes.Model(true)]
                    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
                    public bool EnforceMeasureOfHeightMeasurementPoints
                    {
                        get
                        {
                            // Returns the cached flag.
                            return _fieldEnforceMeasureOfHeightMeasurementPoints;
                        }
                        set
                        {
                            // Only a change from false to true, or from true to false, goes on
                            // past this check.
                            if ((this._fieldEnforceMeasureOfHeightMeasurementPoints.Equals(value) == true))
                            {
                                return;
                            }
                            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                            {
                                for (int tries = 0; tries < SessionInstance.MaxNumberOfRetryAttempts; tries++)
                                {
                                    try
                                    {
                                        // As in every setter here, a dead service outside
                                        // initialization gets a probe instead of a write on this
                                        // pass.
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
                                        }
                                        else
                                        {
                                            // The flag is sent unchanged to the server object
                                            // identified by OID_Long.
                                            this.GetChannel().set_EnforceMeasureOfHeightMeasurementPoints_Long(this.OID_Long, value);
                                            // Stores the pre-change flag so RollbackManager can
                                            // restore it.
                                            this.RollbackManager.Set(this._fieldEnforceMeasureOfHeightMeasurementPoints, 
                            PropertyId.GridBoard_EnforceMeasureOfHeightMeasurementPoints,
                            this);
                                            // The local flag follows the server only after the
                                            // send returned.
                                            this._fieldEnforceMeasureOfHeightMeasurementPoints = value;
                                            // Marks the session alive, which lets later setters
                                            // skip the probe branch.
                                            SessionInstance.IsServiceAlive = true;

                                            // One successful send is enough, so the loop ends.
                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException ex)
                                    {
                                        // The helper handles the communication failure; the loop
                                        // may then try again.
                                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException ex)
                                    {
                                        // Socket-level errors take the same path as communication
                                        // errors.
                                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
                                    }
                                    catch (System.Exception e)
                                    {
                                        // Logs unexpected failures of this setter at Error level.
                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridBoard:bool EnforceMeasureOfHeightMeasurementPoints: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                        // Propagates the original exception; the scope is disposed
                                        // without a commit.
                                        throw;
                                    }
                                }
                                // Commits the flag change, or an empty scope if all attempts were
                                // used up.
                                transactionScope.Commit();
                            }
                        }
                    }
                }
}
#pragma warning restore 1591
