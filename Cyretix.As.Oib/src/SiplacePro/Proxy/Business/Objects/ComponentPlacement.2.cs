/*
 * Exposes properties of a component placement proxy whose setters push each change to a remote
 * server through a channel before touching local state. Getters return cached fields, except
 * Component, which builds its linked object from a stored id the first time it is read. Every
 * setter returns early when the value is unchanged, then passes two callbacks to
 * SetPropertyWithRetry: one for the server call and one that records the old value with
 * RollbackManager and stores the new one. That helper runs both callbacks inside a transaction
 * scope, under a shared lock, with a session-wide retry limit, so local fields only change after
 * the server call returns without throwing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class ComponentPlacement
    {
        [Documentation("The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to maintain a live connection to a component.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue((string)null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public Component Component
        {
            get
            {
                try
                {
                    // The object is resolved only when nothing is cached and the id is loaded;
                    // once created it is reused on later reads. With no id loaded this returns
                    // null.
                    if (_fieldComponent == null && _fieldComponentId.IsLoaded)
                    {
                        _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
                    }
                    return _fieldComponent;
                }
                catch (Exception ex)
                {
                    // The error is logged with context and then rethrown with a bare throw, so
                    // callers still get the original exception and stack trace.
                    Logger.DoLog("ComponentPlacement:ProxyBiz.Component Component: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                    throw;
                }
            }
            set
            {
                // Equality is checked against the cached object only, so if the link is loaded but
                // not yet resolved, the call still goes to the server even when the value is the
                // same. Setting null when no id is loaded is a no-op because nothing is linked.
                if ((_fieldComponent != null && _fieldComponent.Equals(value)) || (!_fieldComponentId.IsLoaded && value == null))
                {
                    return;
                }
                // Called before the transaction starts and before any server call is attempted.
                ValidateObjectSessionInstances(value);
                SetPropertyWithRetry(
                    "ProxyBiz.Component Component",
                    () =>
                    {
                        // Linking and unlinking use two different channel methods: a non-null
                        // value sends its OID as a reference, while null clears the link by
                        // passing an empty long?.
                        if (value != null)
                        {
                            GetChannel().set_ComponentRef_Long(OID_Long, ParentId_Long, ServerObjectId, new long?(value.OID_Long));
                        }
                        else
                        {
                            GetChannel().set_Component_Long(OID_Long, ParentId_Long, ServerObjectId, default(long?));
                        }
                    },
                    () =>
                    {
                        // A null value stores OID 0 in the id holder. The old cached object must
                        // go to RollbackManager before _fieldComponent is overwritten, or the
                        // previous link would be lost for rollback.
                        _fieldComponentId.SetOID(value != null ? value.OID_Long : 0L, SessionInstance);
                        RollbackManager.Set(_fieldComponent, PropertyId.ComponentPlacement_ComponentRef, this);
                        _fieldComponent = value;
                    });
            }
        }

        /// <summary>
        /// The bounds are ±2π, one full turn either way. The attribute is metadata only; this
        /// setter itself does not clamp or reject values outside it.
        /// </summary>
        [RangeValue(-6.28318530717959, 6.28318530717959)]
        [DefaultValue(0)]
        [Documentation("Angle as expressed in radians for offset purposes. Different objects have different max/min values.  Default: 0.0 (rad)")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double Angle
        {
            get { return _fieldAngle; }
            set
            {
                // double.Equals treats NaN as equal to NaN, so assigning NaN twice in a row sends
                // only one update.
                if (_fieldAngle.Equals(value))
                {
                    return;
                }
                SetPropertyWithRetry(
                    "double Angle",
                    () => GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value),
                    () =>
                    {
                        RollbackManager.Set(_fieldAngle, PropertyId.ComponentPlacement_Angle, this);
                        _fieldAngle = value;
                    });
            }
        }

        /// <summary>
        /// The comparison uses Color.Equals, which also compares named and unnamed colors. For
        /// example, Color.Red and Color.FromArgb(255, 0, 0) are not equal, so switching between
        /// them still makes a server call.
        /// </summary>
        [Documentation("Optional color value of a component placement. Currently not used in SIPLACE Pro Desk.")]
        [DefaultValue((string)null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Color Color
        {
            get { return _fieldColor; }
            set
            {
                if (_fieldColor.Equals(value))
                {
                    return;
                }
                SetPropertyWithRetry(
                    "System.Drawing.Color Color",
                    () => GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value),
                    () =>
                    {
                        RollbackManager.Set(_fieldColor, PropertyId.ComponentPlacement_Color, this);
                        _fieldColor = value;
                    });
            }
        }

        /// <summary>
        /// The 0 to 32762 range is declared metadata only; the setter forwards any int to the
        /// server unchecked.
        /// </summary>
        [RangeValue(0, 32762)]
        [DefaultValue(0)]
        [Documentation("Levels enable you to control the order in which a particular component will be placed relative to other components for efficiency purposes.  Taller components, for instance, should be placed after shorter components to eliminate unnecessary lateral movements by the head.  Default: 0Note: The higher the level, the later the component will be placed relative to other components.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Level
        {
            get { return _fieldLevel; }
            set
            {
                if (_fieldLevel.Equals(value))
                {
                    return;
                }
                SetPropertyWithRetry(
                    "int Level",
                    () => GetChannel().set_Level_Long(OID_Long, ParentId_Long, ServerObjectId, value),
                    () =>
                    {
                        RollbackManager.Set(_fieldLevel, PropertyId.ComponentPlacement_Level, this);
                        _fieldLevel = value;
                    });
            }
        }

        [RangeValue(125)]
        [DefaultValue("")]
        [Documentation("Contains the name of the component shape in the BOM (bill of materials) file at the time of import.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string CADShape
        {
            get { return _fieldCADShape; }
            set
            {
                // The static string.Equals is an ordinal comparison that is null-safe. Null and ""
                // count as different, so changing one to the other still goes to the server.
                if (string.Equals(_fieldCADShape, value))
                {
                    return;
                }
                SetPropertyWithRetry(
                    "string CADShape",
                    () => GetChannel().set_CADShape_Long(OID_Long, ParentId_Long, ServerObjectId, value),
                    () =>
                    {
                        // The previous text is handed to the rollback manager before being
                        // replaced, the same order used by every setter here.
                        RollbackManager.Set(_fieldCADShape, PropertyId.ComponentPlacement_CADShape, this);
                        _fieldCADShape = value;
                    });
            }
        }

        [RangeValue(256)]
        [DefaultValue("")]
        [Documentation("Contains comments about an imported component shape (which help to recognize fiducial data and to clean up unneeded data in an imported CAD file) from a BOM (bill of materials) file.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string CADDescription
        {
            get { return _fieldCADDescription; }
            set
            {
                // Same ordinal, null-safe comparison as CADShape. An identical string is not sent
                // again.
                if (string.Equals(_fieldCADDescription, value))
                {
                    return;
                }
                SetPropertyWithRetry(
                    "string CADDescription",
                    () => GetChannel().set_CADDescription_Long(OID_Long, ParentId_Long, ServerObjectId, value),
                    () =>
                    {
                        RollbackManager.Set(_fieldCADDescription, PropertyId.ComponentPlacement_CADDescription, this);
                        _fieldCADDescription = value;
                    });
            }
        }

        [RangeValue(256)]
        [DefaultValue("")]
        [Documentation("Contains comments about an imported component from a CAD file.  Max: 50 chars.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string ComponentDescription
        {
            get { return _fieldComponentDescription; }
            set
            {
                // The comparison is ordinal, so a change of letter case alone counts as a new
                // value and is sent to the server.
                if (string.Equals(_fieldComponentDescription, value))
                {
                    return;
                }
                SetPropertyWithRetry(
                    "string ComponentDescription",
                    () => GetChannel().set_ComponentDescription_Long(OID_Long, ParentId_Long, ServerObjectId, value),
                    () =>
                    {
                        RollbackManager.Set(_fieldComponentDescription, PropertyId.ComponentPlacement_ComponentDescription, this);
                        _fieldComponentDescription = value;
                    });
            }
        }

        [DefaultValue(false)]
        [Documentation("If the component is transparent.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Transparent
        {
            get { return _fieldTransparent; }
            set
            {
                // Only an actual true/false flip triggers a server round trip.
                if (_fieldTransparent.Equals(value))
                {
                    return;
                }
                SetPropertyWithRetry(
                    "bool Transparent",
                    () => GetChannel().set_Transparent_Long(OID_Long, ParentId_Long, ServerObjectId, value),
                    () =>
                    {
                        RollbackManager.Set(_fieldTransparent, PropertyId.ComponentPlacement_Transparent, this);
                        _fieldTransparent = value;
                    });
            }
        }

        [RangeValue(0, 100)]
        [DefaultValue(50)]
        [Documentation("Specifies the level of transparency. Is evaluated if Transparent property is set to true.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int TransparencyLevel
        {
            get { return _fieldTransparencyLevel; }
            set
            {
                // Changes are sent even while Transparent is false. This setter does not depend on
                // that flag.
                if (_fieldTransparencyLevel.Equals(value))
                {
                    return;
                }
                SetPropertyWithRetry(
                    "int TransparencyLevel",
                    () => GetChannel().set_TransparencyLevel_Long(OID_Long, ParentId_Long, ServerObjectId, value),
                    () =>
                    {
                        RollbackManager.Set(_fieldTransparencyLevel, PropertyId.ComponentPlacement_TransparencyLevel, this);
                        _fieldTransparencyLevel = value;
                    });
            }
        }

        [DefaultValue(false)]
        [Documentation("Determine if a offset of a placement position has to be taught on the station. This attribute is used in conjunction with the PlacementOffset object.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool TeachPosition
        {
            get { return _fieldTeachPosition; }
            set
            {
                // Skips the server call when the flag already has the requested value.
                if (_fieldTeachPosition.Equals(value))
                {
                    return;
                }
                SetPropertyWithRetry(
                    "bool TeachPosition",
                    () => GetChannel().set_TeachPosition_Long(OID_Long, ParentId_Long, ServerObjectId, value),
                    () =>
                    {
                        RollbackManager.Set(_fieldTeachPosition, PropertyId.ComponentPlacement_TeachPosition, this);
                        _fieldTeachPosition = value;
                    });
            }
        }

        [Documentation("Link to a vector that defines all alternative components for a placement position.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("AlternativeComponent", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.AlternativeComponentCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<AlternativeComponent> AlternativeComponents
        {
            // Read-only: the same list proxy instance is always returned. Changes to alternatives
            // go through that list, not through a setter on this object.
            get { return _fieldAlternativeComponents; }
        }

        /// <summary>
        /// Sends a property change to the server inside a transaction, retrying on communication
        /// errors, and applies it locally once the server call succeeded.
        /// </summary>
        private void SetPropertyWithRetry(string propertyDescription, Action sendToServer, Action applyLocally)
        {
            // TransactionScope here is bound to the session. Commit is only reached if no
            // exception escapes the loop; otherwise the scope is disposed without committing.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // The helper methods receive attempt by reference and advance it. The loop ends
                // either on success or when attempt reaches MaxNumberOfRetryAttempts. If that
                // limit is 0, nothing is sent, yet the scope is still committed.
                int attempt = 0;
                // The lock is held across every retry and the server call, so concurrent property
                // sets on objects sharing LockObject run one at a time.
                lock (LockObject)
                {
                    while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the service is marked dead and the session is not initializing,
                            // this pass makes no server call. It only asks the helper to check
                            // liveness, which may consume an attempt, and then loops again.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            }
                            else
                            {
                                // The server call comes first, so if it throws, the local field
                                // and the rollback record stay untouched. A success also marks the
                                // service alive again for later calls.
                                sendToServer();
                                applyLocally();
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication failures are not rethrown here; the helper updates
                            // attempt and the loop tries again while attempts remain.
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            // Socket errors get the same retry handling as WCF communication
                            // errors.
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged with the property description and
                            // rethrown at once, skipping further retries and the commit.
                            Logger.DoLog("ComponentPlacement:" + propertyDescription + ": Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                            throw;
                        }
                    }
                }
                // Commit runs after the loop exits through the success break, or after it exits
                // because the attempt limit was reached.
                scope.Commit();
            }
        }
    }
}
