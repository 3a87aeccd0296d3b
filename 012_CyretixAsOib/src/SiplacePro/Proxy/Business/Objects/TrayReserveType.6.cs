/*
 * Client-side proxy for a tray reserve type that lives on the server: each property reads or
 * writes one attribute of the server object identified by OID_Long, through the channel returned
 * by GetChannel(). TopMargin and BottomMargin keep no local copy, so every get and every set makes
 * a remote call. The other properties return a local field on get. Their setters drop the
 * assignment for resource objects or unchanged values; otherwise they write to the server, hand
 * the previous value to RollbackManager, and only then update the field. Every remote call runs in
 * the same retry loop, whose counter is passed by reference to ReliableChannelHelper, and all of
 * them share the SessionInstance.IsServiceAlive flag. Setters run inside a TransactionScope that
 * is committed after the loop.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Business;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
        public sealed partial class TrayReserveType : ServerObjectBase, 
                                ITrayReserveType, System.Runtime.Serialization.IDeserializationCallback
        {
                
                #region Public Properties
                /// <summary>
                /// The attributes declare a 0 to 999.999 range and a 2.5 default, but neither
                /// accessor below reads them, so the value passes to and from the server unchanged.
                /// Like BottomMargin, this property carries Model(false), and it is one of the two
                /// properties here with no backing field.
                /// </summary>
                [RangeValue(0,999.999)]
                [DefaultValue(2.5)]
                [Documentation("Gets/Sets the top margin of a waffle pack tray (in mm's).Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.")]
                [Model(false)]
                [PropertyStereoType(PropertyType.Primitive)]
                public double TopMargin
                {
                        // There is no cached copy, so each read is a round trip to the server.
                        // Reading TopMargin twice in a row makes two remote calls, and the second
                        // can return a different number if the server value changed in between.
                        get
                        {
                                
                                
                                // This stays 0.0 unless a read succeeds. If the loop ends because
                                // retryCount reached the limit, or never runs because
                                // MaxNumberOfRetryAttempts is 0 or less, the getter returns 0.0
                                // without throwing.
                                double returnValue = default(double);
                                // The counter covers this one access only. It changes solely
                                // through the ref arguments handed to ReliableChannelHelper and is
                                // never incremented directly in this method.
                                int retryCount = 0; 
                                // The loop exits in three ways: break after a successful read, an
                                // exception rethrown from the last catch, or retryCount reaching
                                // MaxNumberOfRetryAttempts. Example: with a limit of 3, if each
                                // handled failure leaves the counter one higher, at most three
                                // passes run, at counts 0, 1 and 2.
                                while(retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                        try
                                        {
                                                // The remote call is skipped only when the service
                                                // is marked dead and the session is not
                                                // initializing. While IsInitializing is true, the
                                                // read is attempted even if IsServiceAlive is false.
                                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                                {
                                                        // On this pass the helper runs its liveness check
                                                        // instead of the read. retryCount goes in by
                                                        // reference, so any change the helper makes to it
                                                        // decides whether another pass follows, and the next
                                                        // pass tests IsServiceAlive again.
                                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                                }
                                                else
                                                {
                                                        // This reads the margin of the server object
                                                        // selected by OID_Long. If the call throws,
                                                        // returnValue is left untouched and control moves to
                                                        // the catch clauses below.
                                                        returnValue = (double)GetChannel().get_TopMargin_Long(OID_Long);
                                                        // A successful call marks the service alive on the
                                                        // shared SessionInstance. Later accesses through any
                                                        // proxy that uses the same session then go straight
                                                        // to the remote call without the liveness check.
                                                        SessionInstance.IsServiceAlive = true;
                                                        // The loop is left at once so that a successful read
                                                        // is not repeated.
                                                        break;
                                                }
                                        }
                                        
                                        catch(System.ServiceModel.CommunicationException ex1)
                                        {
                                                // Communication failures are not rethrown. The
                                                // helper receives the counter by reference together
                                                // with the exception and the session, and control
                                                // returns to the loop head, where the counter is
                                                // checked against the limit again.
                                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex1, SessionInstance);
                                        }
                                        catch(System.Net.Sockets.SocketException ex2)
                                        {
                                                // Socket errors take exactly the same path as
                                                // communication errors, so both count as retryable
                                                // transport failures for this accessor.
                                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, SessionInstance);
                                        }
                                        catch(System.Exception ex)
                                        {
                                                // Any other exception is logged at error level with
                                                // the property name and rethrown with throw; which
                                                // keeps the original stack trace. No further
                                                // attempts are made.
                                                Logger.DoLog("TrayReserveType:double TopMargin: Got exception!", Logger.LogLevel.Error, ex);
                                                throw;
                                        }
                                }
                                return (double)returnValue;
                                
                        }
                        // This setter has no IsResourceObject guard, no equal-value shortcut and
                        // no RollbackManager entry, unlike the cached setters below. Every
                        // assignment, even of the current value, opens a scope and sends the value
                        // to the server.
                        set
                        {
                                
                                // The scope is tied to SessionInstance. Commit is reached only if
                                // the loop finishes without an exception escaping; otherwise the
                                // using block disposes the scope without committing it.
                                using (TransactionScope scope = new TransactionScope(SessionInstance))
                                {
                                        
                                        // Each assignment gets a fresh counter, so failures during
                                        // an earlier set do not shrink the attempts available to
                                        // this one.
                                        int retryCount = 0; 
                                        while(retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                                        {
                                                try
                                                {
                                                        // This is the same liveness gate as in the getter.
                                                        // With IsServiceAlive false and IsInitializing
                                                        // false, this pass only checks the connection, and
                                                        // the write waits for a later pass.
                                                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                                        {
                                                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                                        }
                                                        else
                                                        {
                                                                // The value is written straight to the server and
                                                                // nothing is stored locally, so the next get reads
                                                                // it back from the server, not from this object.
                                                                GetChannel().set_TopMargin_Long(OID_Long, (double)value);
                                                                SessionInstance.IsServiceAlive = true;
                                                                break;
                                                        }
                                                }
                                                
                                                catch(System.ServiceModel.CommunicationException ex1)
                                                {
                                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex1, SessionInstance);
                                                }
                                                catch(System.Net.Sockets.SocketException ex2)
                                                {
                                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, SessionInstance);
                                                }
                                                catch(System.Exception ex)
                                                {
                                                        // Non-transport errors end the assignment at this
                                                        // point, so the scope below is disposed without
                                                        // Commit.
                                                        Logger.DoLog("TrayReserveType:double TopMargin: Got exception!", Logger.LogLevel.Error, ex);
                                                        throw;
                                                }
                                        }
                                        // Commit runs after the loop in every case where no
                                        // exception escaped, including the case where retryCount
                                        // reached the limit before any write was made.
                                        scope.Commit();
                                }
                        }
                }
                /// <summary>
                /// The color is cached in _fieldColor. The getter never contacts the server, and
                /// the setter changes the field only after the server has taken the new color.
                /// </summary>
                [Documentation("Changes an object's color in SIPLACE Pro Desk.")]
                [DefaultValue((string)null)]
                [Model(true)]
                [PropertyStereoType(PropertyType.Primitive)]
                public System.Drawing.Color Color
                {
                        get
                        {
                                // This returns the local copy, which reflects the last successful
                                // set through this proxy or whatever the field held before that.
                                return _fieldColor;
                        }
                        set
                        {
                                
                                
                                // Resource objects cannot be changed through this setter. The
                                // assignment is logged as a warning and dropped, no transaction is
                                // opened, and the getter keeps returning the old color.
                                if (this.IsResourceObject)
                                {
                                    Logger.DoLog("TrayReserveType.Color: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.",Logger.LogLevel.Warn);
                                    return;
                                }
                                // Color.Equals compares the ARGB value together with the color's
                                // name and known-color state. So Color.Red and Color.FromArgb(255,
                                // 255, 0, 0) count as different, and assigning one over the other
                                // still makes a server call, while assigning Color.Red twice makes
                                // only one.
                                if (_fieldColor.Equals(value))
                                {
                                    return;
                                }
                                // The scope is opened only after both guards pass, so dropped or
                                // unchanged assignments leave no transaction behind.
                                using (TransactionScope scope = new TransactionScope(SessionInstance))
                                {
                                        
                                        int retryCount = 0; 
                                        while(retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                                        {
                                                try
                                                {
                                                        // A pass that only runs the liveness check changes
                                                        // nothing local. The write, the rollback record and
                                                        // the field update all happen together on a later
                                                        // pass.
                                                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                                        {
                                                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                                        }
                                                        else
                                                        {
                                                                // The order in this branch matters. The server write
                                                                // comes first, so if it throws, neither the rollback
                                                                // record nor _fieldColor changes, and a retried pass
                                                                // starts again from the same old value.
                                                                GetChannel().set_Color_Long(OID_Long, value);
                                                                // The pre-change color goes to RollbackManager under
                                                                // this property's id before the field is
                                                                // overwritten; after the next line the old value
                                                                // would no longer be available.
                                                                RollbackManager.Set(_fieldColor, PropertyId.TrayReserveType_Color, this);
                                                                // The field is updated only after both the server
                                                                // write and the rollback record have succeeded,
                                                                // which keeps the cached color in step with what the
                                                                // server last accepted.
                                                                _fieldColor = value;
                                                                SessionInstance.IsServiceAlive = true;
                                                                break;
                                                        }
                                                }
                                                
                                                catch(System.ServiceModel.CommunicationException ex1)
                                                {
                                                        // Transport failures are retried through the helper
                                                        // as in TopMargin. Here a retried pass repeats the
                                                        // whole sequence of server write, rollback record
                                                        // and field update.
                                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex1, SessionInstance);
                                                }
                                                catch(System.Net.Sockets.SocketException ex2)
                                                {
                                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, SessionInstance);
                                                }
                                                catch(System.Exception ex)
                                                {
                                                        Logger.DoLog("TrayReserveType:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
                                                        throw;
                                                }
                                        }
                                        // If the limit is reached without a successful write,
                                        // _fieldColor still holds the old color when the scope
                                        // commits.
                                        scope.Commit();
                                }
                        }
                }
                /// <summary>
                /// This uses the same remote-only pattern as TopMargin, with the same 0 to 999.999
                /// range and 2.5 default declared but not checked in the accessors. Only the
                /// channel methods and the log text differ.
                /// </summary>
                [RangeValue(0,999.999)]
                [DefaultValue(2.5)]
                [Documentation("Gets/Sets the bottom margin of a waffle pack tray (in mm's).Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.")]
                [Model(false)]
                [PropertyStereoType(PropertyType.Primitive)]
                public double BottomMargin
                {
                        // Reading TopMargin and then BottomMargin for one tray costs two separate
                        // remote calls, each with its own retry counter.
                        get
                        {
                                
                                
                                // Example: with MaxNumberOfRetryAttempts at 0 the loop body never
                                // runs, and this getter returns 0.0 even though the declared
                                // default is 2.5.
                                double returnValue = default(double);
                                int retryCount = 0; 
                                while(retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                        try
                                        {
                                                // While the session is initializing, the read goes
                                                // ahead even if the service is marked dead.
                                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                                {
                                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                                }
                                                else
                                                {
                                                        returnValue = (double)GetChannel().get_BottomMargin_Long(OID_Long);
                                                        SessionInstance.IsServiceAlive = true;
                                                        break;
                                                }
                                        }
                                        
                                        catch(System.ServiceModel.CommunicationException ex1)
                                        {
                                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex1, SessionInstance);
                                        }
                                        catch(System.Net.Sockets.SocketException ex2)
                                        {
                                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, SessionInstance);
                                        }
                                        catch(System.Exception ex)
                                        {
                                                // The log text names BottomMargin, which is how
                                                // errors from this accessor are told apart from the
                                                // TopMargin ones in the log.
                                                Logger.DoLog("TrayReserveType:double BottomMargin: Got exception!", Logger.LogLevel.Error, ex);
                                                throw;
                                        }
                                }
                                return (double)returnValue;
                                
                        }
                        // There is no equality check. Setting BottomMargin to 2.5 when it is
                        // already 2.5 still opens a scope and sends 2.5 to the server.
                        set
                        {
                                
                                using (TransactionScope scope = new TransactionScope(SessionInstance))
                                {
                                        
                                        int retryCount = 0; 
                                        while(retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                                        {
                                                try
                                                {
                                                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                                        {
                                                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                                        }
                                                        else
                                                        {
                                                                // After a successful write there is nothing local to
                                                                // update; the new margin exists only on the server.
                                                                GetChannel().set_BottomMargin_Long(OID_Long, (double)value);
                                                                SessionInstance.IsServiceAlive = true;
                                                                break;
                                                        }
                                                }
                                                
                                                catch(System.ServiceModel.CommunicationException ex1)
                                                {
                                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex1, SessionInstance);
                                                }
                                                catch(System.Net.Sockets.SocketException ex2)
                                                {
                                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, SessionInstance);
                                                }
                                                catch(System.Exception ex)
                                                {
                                                        Logger.DoLog("TrayReserveType:double BottomMargin: Got exception!", Logger.LogLevel.Error, ex);
                                                        throw;
                                                }
                                        }
                                        // Commit is skipped only when an exception leaves the
                                        // loop, so a non-transport error leaves the scope to be
                                        // disposed without commit.
                                        scope.Commit();
                                }
                        }
                }
                /// <summary>
                /// The flag is cached in _fieldConsiderComponentHeight and uses the same guarded
                /// setter as Color, which records the old value before changing it.
                /// </summary>
                [DefaultValue(true)]
                [Documentation("Read only for ILinearReserveType and  ITapeFixedReserveType.  'True' indicates if the height of a component factors into the z axis of its pick-up coordinates.   For instance, if a component would normally be picked up at x1, y1, and z1 in a feeder's reserve and ConsiderComponentHeight is True, the new pick-up coordinates are (x1,y1,z1+ the height of the component). Default: False.")]
                [Model(true)]
                [PropertyStereoType(PropertyType.Primitive)]
                public bool ConsiderComponentHeight
                {
                        get
                        {
                                return _fieldConsiderComponentHeight;
                        }
                        set
                        {
                                
                                
                                // A resource object keeps its current flag. The call returns after
                                // a warning, before any transaction or server contact.
                                if (this.IsResourceObject)
                                {
                                    Logger.DoLog("TrayReserveType.ConsiderComponentHeight: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.",Logger.LogLevel.Warn);
                                    return;
                                }
                                // Setting true over true, or false over false, returns at once.
                                // Only a real flip reaches the server and creates a rollback
                                // entry.
                                if (_fieldConsiderComponentHeight.Equals(value))
                                {
                                    return;
                                }
                                using (TransactionScope scope = new TransactionScope(SessionInstance))
                                {
                                        
                                        int retryCount = 0; 
                                        while(retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                                        {
                                                try
                                                {
                                                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                                        {
                                                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                                        }
                                                        else
                                                        {
                                                                // The bool is passed as it is. If the server takes
                                                                // it, the old flag is recorded next and then the
                                                                // field flips.
                                                                GetChannel().set_ConsiderComponentHeight_Long(OID_Long, value);
                                                                // This records the flag as it was before the
                                                                // assignment. For example, it records false when the
                                                                // caller is turning height consideration on.
                                                                RollbackManager.Set(_fieldConsiderComponentHeight, PropertyId.TrayReserveType_ConsiderComponentHeight, this);
                                                                _fieldConsiderComponentHeight = value;
                                                                SessionInstance.IsServiceAlive = true;
                                                                break;
                                                        }
                                                }
                                                
                                                catch(System.ServiceModel.CommunicationException ex1)
                                                {
                                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex1, SessionInstance);
                                                }
                                                catch(System.Net.Sockets.SocketException ex2)
                                                {
                                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, SessionInstance);
                                                }
                                                catch(System.Exception ex)
                                                {
                                                        // Only unexpected errors reach the log here.
                                                        // Communication and socket failures above are handed
                                                        // to the helper and do not end the setter.
                                                        Logger.DoLog("TrayReserveType:bool ConsiderComponentHeight: Got exception!", Logger.LogLevel.Error, ex);
                                                        throw;
                                                }
                                        }
                                        scope.Commit();
                                }
                        }
                }
                /// <summary>
                /// The value is an enum cached in _fieldAsymmetricDefaultMarginX, and the server is
                /// written with the enum's integer value.
                /// </summary>
                [DefaultValue(ProxyBizTypes.MarginX.Left)]
                [Documentation("AsymmetricDefaultMarginX returns whether a selected waffle pack tray will contain a left or right margin whose measurements. are inconsistent with the other margins.Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.")]
                [Model(true)]
                [PropertyStereoType(PropertyType.Primitive)]
                public ProxyBizTypes.MarginX AsymmetricDefaultMarginX
                {
                        get
                        {
                                return _fieldAsymmetricDefaultMarginX;
                        }
                        set
                        {
                                
                                
                                if (this.IsResourceObject)
                                {
                                    Logger.DoLog("TrayReserveType.AsymmetricDefaultMarginX: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.",Logger.LogLevel.Warn);
                                    return;
                                }
                                // Enum equality compares underlying values, so only a different
                                // MarginX member, or a different raw integer, goes on to the
                                // server.
                                if (_fieldAsymmetricDefaultMarginX.Equals(value))
                                {
                                    return;
                                }
                                using (TransactionScope scope = new TransactionScope(SessionInstance))
                                {
                                        
                                        int retryCount = 0; 
                                        while(retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                                        {
                                                try
                                                {
                                                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                                        {
                                                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                                        }
                                                        else
                                                        {
                                                                // The enum is sent over the channel as an int
                                                                // through the _Int_ method. A value cast from an
                                                                // undefined integer is sent as that same integer.
                                                                GetChannel().set_AsymmetricDefaultMarginX_Int_Long(OID_Long, (int)value);
                                                                // The old MarginX is stored, still typed as the
                                                                // enum, under the X-margin property id; the next
                                                                // line then switches the cache.
                                                                RollbackManager.Set(_fieldAsymmetricDefaultMarginX, PropertyId.TrayReserveType_AsymmetricDefaultMarginX, this);
                                                                _fieldAsymmetricDefaultMarginX = value;
                                                                SessionInstance.IsServiceAlive = true;
                                                                break;
                                                        }
                                                }
                                                
                                                catch(System.ServiceModel.CommunicationException ex1)
                                                {
                                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex1, SessionInstance);
                                                }
                                                catch(System.Net.Sockets.SocketException ex2)
                                                {
                                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, SessionInstance);
                                                }
                                                catch(System.Exception ex)
                                                {
                                                        Logger.DoLog("TrayReserveType:ProxyBizTypes.MarginX AsymmetricDefaultMarginX: Got exception!", Logger.LogLevel.Error, ex);
                                                        throw;
                                                }
                                        }
                                        scope.Commit();
                                }
                        }
                }
                /// <summary>
                /// This mirrors AsymmetricDefaultMarginX for the vertical choice, with MarginY and
                /// its own field, channel method and rollback property id.
                /// </summary>
                [DefaultValue(ProxyBizTypes.MarginY.Top)]
                [Documentation("AsymmetricDefaultMarginY returns whether a selected waffle pack tray will contain a top or bottom margin whose measurements. are inconsistent with the other margins.Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.")]
                [Model(true)]
                [PropertyStereoType(PropertyType.Primitive)]
                public ProxyBizTypes.MarginY AsymmetricDefaultMarginY
                {
                        get
                        {
                                return _fieldAsymmetricDefaultMarginY;
                        }
                        set
                        {
                                
                                
                                if (this.IsResourceObject)
                                {
                                    Logger.DoLog("TrayReserveType.AsymmetricDefaultMarginY: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.",Logger.LogLevel.Warn);
                                    return;
                                }
                                // Example: if the field holds MarginY.Top, assigning MarginY.Top
                                // returns here without a transaction, and only a different MarginY
                                // member goes on.
                                if (_fieldAsymmetricDefaultMarginY.Equals(value))
                                {
                                    return;
                                }
                                using (TransactionScope scope = new TransactionScope(SessionInstance))
                                {
                                        
                                        int retryCount = 0; 
                                        while(retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                                        {
                                                try
                                                {
                                                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                                        {
                                                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                                        }
                                                        else
                                                        {
                                                                // The value is converted to int for the wire in the
                                                                // same way as the X margin. A successful write is
                                                                // followed by the rollback entry and the field
                                                                // update.
                                                                GetChannel().set_AsymmetricDefaultMarginY_Int_Long(OID_Long, (int)value);
                                                                RollbackManager.Set(_fieldAsymmetricDefaultMarginY, PropertyId.TrayReserveType_AsymmetricDefaultMarginY, this);
                                                                _fieldAsymmetricDefaultMarginY = value;
                                                                SessionInstance.IsServiceAlive = true;
                                                                break;
                                                        }
                                                }
                                                
                                                catch(System.ServiceModel.CommunicationException ex1)
                                                {
                                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex1, SessionInstance);
                                                }
                                                catch(System.Net.Sockets.SocketException ex2)
                                                {
                                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, SessionInstance);
                                                }
                                                catch(System.Exception ex)
                                                {
                                                        Logger.DoLog("TrayReserveType:ProxyBizTypes.MarginY AsymmetricDefaultMarginY: Got exception!", Logger.LogLevel.Error, ex);
                                                        throw;
                                                }
                                        }
                                        // Each of these setters commits its own scope, so changing
                                        // both default-margin sides means two separate scopes and
                                        // two commits.
                                        scope.Commit();
                                }
                        }
                }
                /// <summary>
                /// The profile is a cached int. The 0 to 100 range and the 0 default are declared
                /// in attributes, but the setter sends the value unchanged without testing it
                /// against that range.
                /// </summary>
                [RangeValue(0,100)]
                [DefaultValue(0)]
                [Documentation("Always 0 one case of old feeders --) will be named 'default' in guiProbably 2 in case of x feeders medium")]
                [Model(true)]
                [PropertyStereoType(PropertyType.Primitive)]
                public int DefaultFeederSpeedProfile
                {
                        get
                        {
                                return _fieldDefaultFeederSpeedProfile;
                        }
                        set
                        {
                                
                                
                                if (this.IsResourceObject)
                                {
                                    Logger.DoLog("TrayReserveType.DefaultFeederSpeedProfile: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.",Logger.LogLevel.Warn);
                                    return;
                                }
                                // Assigning the profile already cached, for example 0 over 0,
                                // costs no remote call and no rollback entry.
                                if (_fieldDefaultFeederSpeedProfile.Equals(value))
                                {
                                    return;
                                }
                                using (TransactionScope scope = new TransactionScope(SessionInstance))
                                {
                                        
                                        int retryCount = 0; 
                                        while(retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                                        {
                                                try
                                                {
                                                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                                        {
                                                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                                        }
                                                        else
                                                        {
                                                                // The profile is passed to the server as a plain
                                                                // int; unlike the enum-typed properties, no cast is
                                                                // needed.
                                                                GetChannel().set_DefaultFeederSpeedProfile_Long(OID_Long, value);
                                                                // The old profile number goes to RollbackManager
                                                                // before _fieldDefaultFeederSpeedProfile changes.
                                                                // For a change from 0 to 2, 0 is recorded and the
                                                                // field then holds 2.
                                                                RollbackManager.Set(_fieldDefaultFeederSpeedProfile, PropertyId.TrayReserveType_DefaultFeederSpeedProfile, this);
                                                                _fieldDefaultFeederSpeedProfile = value;
                                                                SessionInstance.IsServiceAlive = true;
                                                                break;
                                                        }
                                                }
                                                
                                                catch(System.ServiceModel.CommunicationException ex1)
                                                {
                                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex1, SessionInstance);
                                                }
                                                catch(System.Net.Sockets.SocketException ex2)
                                                {
                                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, SessionInstance);
                                                }
                                                catch(System.Exception ex)
                                                {
                                                        Logger.DoLog("TrayReserveType:int DefaultFeederSpeedProfile: Got exception!", Logger.LogLevel.Error, ex);
                                                        throw;
                                                }
                                        }
                                        scope.Commit();
                                }
                        }
                }
                /// <summary>
                /// The flag is cached in _fieldAsymmetricMargins. Its setter is independent of the
                /// two AsymmetricDefaultMargin properties and does not touch them.
                /// </summary>
                [DefaultValue(false)]
                [Documentation("Returns 'True' if all margins of a waffle pack are not consistent.  Default: False.Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.")]
                [Model(true)]
                [PropertyStereoType(PropertyType.Primitive)]
                public bool AsymmetricMargins
                {
                        get
                        {
                                return _fieldAsymmetricMargins;
                        }
                        set
                        {
                                
                                
                                if (this.IsResourceObject)
                                {
                                    Logger.DoLog("TrayReserveType.AsymmetricMargins: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.",Logger.LogLevel.Warn);
                                    return;
                                }
                                // The setter returns early when the value is unchanged. A change
                                // from true to false goes through the full sequence of write,
                                // rollback record and field update.
                                if (_fieldAsymmetricMargins.Equals(value))
                                {
                                    return;
                                }
                                using (TransactionScope scope = new TransactionScope(SessionInstance))
                                {
                                        
                                        int retryCount = 0; 
                                        while(retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                                        {
                                                try
                                                {
                                                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                                        {
                                                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                                        }
                                                        else
                                                        {
                                                                // Only this flag is sent. TopMargin, BottomMargin
                                                                // and the default-margin enums keep their values,
                                                                // and each needs its own assignment and server call.
                                                                GetChannel().set_AsymmetricMargins_Long(OID_Long, value);
                                                                RollbackManager.Set(_fieldAsymmetricMargins, PropertyId.TrayReserveType_AsymmetricMargins, this);
                                                                _fieldAsymmetricMargins = value;
                                                                SessionInstance.IsServiceAlive = true;
                                                                break;
                                                        }
                                                }
                                                
                                                catch(System.ServiceModel.CommunicationException ex1)
                                                {
                                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex1, SessionInstance);
                                                }
                                                catch(System.Net.Sockets.SocketException ex2)
                                                {
                                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, SessionInstance);
                                                }
                                                catch(System.Exception ex)
                                                {
                                                        Logger.DoLog("TrayReserveType:bool AsymmetricMargins: Got exception!", Logger.LogLevel.Error, ex);
                                                        throw;
                                                }
                                        }
                                        // Turning asymmetric margins on and then changing a margin
                                        // opens and commits two separate scopes, one per setter.
                                        scope.Commit();
                                }
                        }
                }
                /// <summary>
                /// The value is an enum cached in _fieldPickUpPlaceX, with a declared default of
                /// PickUpPlaceX.Normal. It is written to the server through the _Int_ channel
                /// method, like the margin enums.
                /// </summary>
                [DefaultValue(ProxyBizTypes.PickUpPlaceX.Normal)]
                [Documentation("Rules required to pickup and place components based on their width (X dimensions).")]
                [Model(true)]
                [PropertyStereoType(PropertyType.Primitive)]
                public ProxyBizTypes.PickUpPlaceX PickUpPlaceX
                {
                        get
                        {
                                return _fieldPickUpPlaceX;
                        }
                        set
                        {
                                
                                
                                // The guards run in this order: resource objects first, so a
                                // resource object is refused with a warning even when the new
                                // value equals the cached one, and then the equality shortcut.
                                if (this.IsResourceObject)
                                {
                                    Logger.DoLog("TrayReserveType.PickUpPlaceX: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.",Logger.LogLevel.Warn);
                                    return;
                                }
                                if (_fieldPickUpPlaceX.Equals(value))
                                {
                                    return;
                                }
                                using (TransactionScope scope = new TransactionScope(SessionInstance))
                                {
                                        
                                        int retryCount = 0; 
                                        while(retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                                        {
                                                try
                                                {
                                                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                                        {
                                                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                                        }
                                                        else
                                                        {
                                                                // Writes the integer value of the PickUpPlaceX
                                                                // member for this object. If the call throws, the
                                                                // cached member stays as it was.
                                                                GetChannel().set_PickUpPlaceX_Int_Long(OID_Long, (int)value);
                                                                // The value is captured before the field is
                                                                // overwritten; if the server write above had thrown,
                                                                // this line would not run and no rollback entry
                                                                // would be added.
                                                                RollbackManager.Set(_fieldPickUpPlaceX, PropertyId.TrayReserveType_PickUpPlaceX, this);
                                                                _fieldPickUpPlaceX = value;
                                                                SessionInstance.IsServiceAlive = true;
                                                                break;
                                                        }
                                                }
                                                
                                                catch(System.ServiceModel.CommunicationException ex1)
                                                {
                                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex1, SessionInstance);
                                                }
                                                catch(System.Net.Sockets.SocketException ex2)
                                                {
                                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, SessionInstance);
                                                }
                                                catch(System.Exception ex)
                                                {
                                                        // Non-transport failures end the setter at once
                                                        // after logging. The field keeps the previous
                                                        // PickUpPlaceX, and the scope is disposed without
                                                        // Commit.
                                                        Logger.DoLog("TrayReserveType:ProxyBizTypes.PickUpPlaceX PickUpPlaceX: Got exception!", Logger.LogLevel.Error, ex);
                                                        throw;
                                                }
                                        }
                                        scope.Commit();
                                }
                        }
                }
              #endregion         
        }
    
}
