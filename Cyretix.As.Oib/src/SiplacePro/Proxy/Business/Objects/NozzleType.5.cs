/*
 * Holds part of the NozzleType proxy. Each getter returns a locally cached field. Each setter
 * writes the new value to the server through GetChannel(), keyed by OID_Long, before updating that
 * cache. Every setter follows the same path: return with a warning on resource objects, return if
 * the value is unchanged, open a TransactionScope on SessionInstance, take LockObject, and retry
 * the remote call until it succeeds or the shared timeout counter reaches
 * SessionInstance.MaxNumberOfRetryAttempts. On success the previous value goes to RollbackManager,
 * the field is replaced and the session is marked alive. Communication and socket failures go to
 * ReliableChannelHelper; any other exception is logged and rethrown, so Commit is skipped.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Information describing Nozzle;
	/// Derived from ServerObjectBase
	/// </summary>
	public sealed partial class NozzleType : ServerObjectBase, IObject, ICustomizableResourceObject
	{
		#region Properties

		/// <summary>
		/// Property RotationSymetryAxisAngle; Getter;
		/// Defines the symmetry of the nozzle cross section: 0- and gt;Rotation symmetric(circle); 90 each 90 degrees the symmetry appears (e.g. square); 180 each 180 degrees appears the symmetry (mirror symmetric); 360 asymmetrical
		/// </summary>
		[DefaultValue(RotationSymetryAxisAngle.Axis_180)]
		[Documentation("Defines the symmetry of the nozzle cross section: 0- and gt;Rotation symmetric(circle); 90 each 90 degrees the symmetry appears (e.g. square); 180 each 180 degrees appears the symmetry (mirror symmetric); 360 asymmetrical.")]
		[Model(true)]
		[PropertyStereoType(PropertyStereoType=PropertyType.Primitive)]
		public RotationSymetryAxisAngle RotationSymetryAxisAngle
		{
			// Reads only the cached field, with no server round trip, so the value reflects what
			// this proxy last loaded or wrote.
			get
			{
				return _fieldRotationSymetryAxisAngle;
			}
			// The enum reaches the server as its underlying int, through the cast in the channel
			// call below; the cached field keeps the enum value itself.
			set
			{
				// value changed?
				if (IsResourceObject)
				{
					// Resource objects refuse writes without an error reaching the caller: only a
					// warning is logged, nothing is thrown, and the cached value stays as it was.
					Logger.DoLog("NozzleType.RotationSymetryAxisAngle: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					return;
				}
				// An unchanged value returns before any transaction, lock or network call, so
				// assigning the current value sends nothing and leaves no rollback entry.
				if (_fieldRotationSymetryAxisAngle.Equals(value)) return;

				// TransactionScope begin
				using (TransactionScope ts = new TransactionScope(this.SessionInstance))
				{
					// Counts retry attempts for this single write. It is passed by ref to
					// ReliableChannelHelper, which decides how it advances, and the loop stops
					// once it reaches MaxNumberOfRetryAttempts.
					int timeout = 0;
					// Serialises writes on this proxy, so the server call, the rollback record and
					// the field update happen as one step for other threads taking the same lock.
					lock (LockObject)
					{
						// Each pass either probes the service or attempts the write. Only a
						// successful write leaves early through break; otherwise passes continue
						// while timeout stays below the limit.
						while (timeout < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// When the session is marked dead and is not initializing, this
								// pass only runs the alive check and sends nothing, so the write
								// is tried on a later pass. During initialization the check is
								// skipped and the write goes straight out.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref timeout);
								else
								{
									// The server call comes first, so if it throws, the rollback
									// record and the cached field below stay untouched.
									GetChannel().set_RotationSymetryAxisAngle_Int_Long(this.OID_Long, (int)value);
									// Records the old value, not the new one, which is why this
									// line precedes the field assignment. Swapping the two would
									// store the new value as the rollback target.
									RollbackManager.Set((object)_fieldRotationSymetryAxisAngle, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_RotationSymetryAxisAngle, this);
									_fieldRotationSymetryAxisAngle = value;
									// A successful call shows the service is reachable, so the
									// flag is reset. Later writes then skip the forced alive
									// check.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce) { ReliableChannelHelper.HandleCommunicationError(ref timeout, ce, SessionInstance); }
							catch (System.Net.Sockets.SocketException se) { ReliableChannelHelper.HandleCommunicationError(ref timeout, se, SessionInstance); }
							catch(Exception e1)
							{
								// Anything other than a communication or socket error is not
								// retried. It is logged and rethrown, leaving the loop and the
								// TransactionScope without reaching Commit.
								Logger.DoLog("NozzleType:ProxyBizTypes.RotationSymetryAxisAngle RotationSymetryAxisAngle: Got exception!", Logger.LogLevel.Error, e1);
								throw;
							}
						}
					}
					// Runs whenever the loop exits normally, either through break or by timeout
					// reaching the retry limit. A rethrown exception skips it.
					ts.Commit();
				} // TransactionScope end
			}
		} // RotationSymetryAxisAngle

		/// <summary>
		/// Property IdScan; Getter;
		/// Switches the nozzle Id scanning on and off
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Switches the nozzle Id scanning on and off.")]
		[Model(true)]
		[PropertyStereoType(PropertyStereoType=PropertyType.Primitive)]
		public bool IdScan
		{
			get
			{
				return _fieldIdScan;
			}
			// Same guarded, retried write path as RotationSymetryAxisAngle. The bool is passed to
			// the channel unchanged.
			set
			{
				// value changed?
				if (IsResourceObject)
				{
					Logger.DoLog("NozzleType.IdScan: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					return;
				}
				// bool.Equals compares values, so setting true on a field that already holds true
				// returns here.
				if (_fieldIdScan.Equals(value)) return;

				// TransactionScope begin
				using (TransactionScope ts = new TransactionScope(this.SessionInstance))
				{
					int timeout = 0;
					lock (LockObject)
					{
						while (timeout < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref timeout);
								else
								{
									GetChannel().set_IdScan_Long(this.OID_Long, value);
									RollbackManager.Set((object)_fieldIdScan, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_IdScan, this);
									// The cache changes only after the channel call and the
									// rollback record have both succeeded.
									_fieldIdScan = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce) { ReliableChannelHelper.HandleCommunicationError(ref timeout, ce, SessionInstance); }
							catch (System.Net.Sockets.SocketException se) { ReliableChannelHelper.HandleCommunicationError(ref timeout, se, SessionInstance); }
							catch(Exception e1)
							{
								Logger.DoLog("NozzleType:bool IdScan: Got exception!", Logger.LogLevel.Error, e1);
								throw;
							}
						}
					}
					ts.Commit();
				} // TransactionScope end
			}
		} // IdScan

		/// <summary>
		/// Property ScanId; Getter;
		/// Specified Id, which is used for the nozzle id scan on the station
		/// </summary>
		[RangeValue(0, 999999)]
		[DefaultValue(0)]
		[Documentation("Specified Id, which is used for the nozzle id scan on the station.")]
		[Model(true)]
		[PropertyStereoType(PropertyStereoType=PropertyType.Primitive)]
		public int ScanId
		{
			get
			{
				return _fieldScanId;
			}
			// The 0 to 999999 range is declared only through the RangeValue attribute. This setter
			// sends whatever int it receives without checking it.
			set
			{
				// value changed?
				if (IsResourceObject)
				{
					Logger.DoLog("NozzleType.ScanId: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					return;
				}
				if (_fieldScanId.Equals(value)) return;

				// TransactionScope begin
				using (TransactionScope ts = new TransactionScope(this.SessionInstance))
				{
					int timeout = 0;
					lock (LockObject)
					{
						while (timeout < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref timeout);
								else
								{
									// Only this call and the PropertyId on the next line differ
									// from the other primitive setters. The ID tells
									// RollbackManager which property the saved value belongs to.
									GetChannel().set_ScanId_Long(this.OID_Long, value);
									RollbackManager.Set((object)_fieldScanId, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_ScanId, this);
									_fieldScanId = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce) { ReliableChannelHelper.HandleCommunicationError(ref timeout, ce, SessionInstance); }
							catch (System.Net.Sockets.SocketException se) { ReliableChannelHelper.HandleCommunicationError(ref timeout, se, SessionInstance); }
							catch(Exception e1)
							{
								Logger.DoLog("NozzleType:int ScanId: Got exception!", Logger.LogLevel.Error, e1);
								throw;
							}
						}
					}
					// Same commit rule as the other setters: it is reached after the loop ends
					// normally and skipped on a rethrown exception.
					ts.Commit();
				} // TransactionScope end
			}
		} // ScanId

		/// <summary>
		/// Property ExternalLinks; Getter;
		/// Collection which contains references to external documents
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ExternalLinkCollection_Token1)]
		[Documentation("Collection which contains references to external documents.")]
		[Model(true)]
		[PropertyStereoType(PropertyStereoType=PropertyType.Collection)]
		public ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> ExternalLinks
		{
			// Getter only, so callers can work with the returned collection but cannot replace it
			// through this property.
			get
			{
				return _fieldExternalLinks;
			}
		} // ExternalLinks

		/// <summary>
		/// Property Supports03015; Getter;
		/// Marks a Nozzle Type as part of the 03015 advanced technology
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Marks a Nozzle Type as part of the 03015 advanced technology")]
		[Model(true)]
		[PropertyStereoType(PropertyStereoType=PropertyType.Primitive)]
		public bool Supports03015
		{
			get
			{
				return _fieldSupports03015;
			}
			set
			{
				// value changed?
				if (IsResourceObject)
				{
					Logger.DoLog("NozzleType.Supports03015: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					return;
				}
				if (_fieldSupports03015.Equals(value)) return;

				// TransactionScope begin
				using (TransactionScope ts = new TransactionScope(this.SessionInstance))
				{
					int timeout = 0;
					lock (LockObject)
					{
						while (timeout < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref timeout);
								else
								{
									// Each property has its own remote setter, named after it,
									// that takes the object's OID_Long and the raw value.
									GetChannel().set_Supports03015_Long(this.OID_Long, value);
									RollbackManager.Set((object)_fieldSupports03015, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_Supports03015, this);
									_fieldSupports03015 = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce) { ReliableChannelHelper.HandleCommunicationError(ref timeout, ce, SessionInstance); }
							catch (System.Net.Sockets.SocketException se) { ReliableChannelHelper.HandleCommunicationError(ref timeout, se, SessionInstance); }
							catch(Exception e1)
							{
								Logger.DoLog("NozzleType:bool Supports03015: Got exception!", Logger.LogLevel.Error, e1);
								throw;
							}
						}
					}
					ts.Commit();
				} // TransactionScope end
			}
		} // Supports03015

		/// <summary>
		/// Property HasAdvancedSettings; Getter;
		/// Specifies if the nozzle type has a set of advanced setting parameters
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Specifies if the nozzle type has a set of advanced setting parameters")]
		[Model(true)]
		[PropertyStereoType(PropertyStereoType=PropertyType.Primitive)]
		public bool HasAdvancedSettings
		{
			get
			{
				return _fieldHasAdvancedSettings;
			}
			set
			{
				// value changed?
				if (IsResourceObject)
				{
					Logger.DoLog("NozzleType.HasAdvancedSettings: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					return;
				}
				// An unchanged flag returns early, so toggling to the same state makes no server
				// call.
				if (_fieldHasAdvancedSettings.Equals(value)) return;

				// TransactionScope begin
				using (TransactionScope ts = new TransactionScope(this.SessionInstance))
				{
					int timeout = 0;
					lock (LockObject)
					{
						while (timeout < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref timeout);
								else
								{
									// The channel call comes before RollbackManager.Set, as in the
									// other setters, so a failed send records nothing.
									GetChannel().set_HasAdvancedSettings_Long(this.OID_Long, value);
									RollbackManager.Set((object)_fieldHasAdvancedSettings, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_HasAdvancedSettings, this);
									_fieldHasAdvancedSettings = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce) { ReliableChannelHelper.HandleCommunicationError(ref timeout, ce, SessionInstance); }
							catch (System.Net.Sockets.SocketException se) { ReliableChannelHelper.HandleCommunicationError(ref timeout, se, SessionInstance); }
							catch(Exception e1)
							{
								Logger.DoLog("NozzleType:bool HasAdvancedSettings: Got exception!", Logger.LogLevel.Error, e1);
								throw;
							}
						}
					}
					ts.Commit();
				} // TransactionScope end
			}
		} // HasAdvancedSettings

		/// <summary>
		/// Property SoftTouch; Getter;
		/// Soft touch nozzle, which cause the usage of special travel profiles
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Soft touch nozzle, which cause the usage of special travel profiles.")]
		[Model(true)]
		[PropertyStereoType(PropertyStereoType=PropertyType.Primitive)]
		public bool SoftTouch
		{
			get
			{
				return _fieldSoftTouch;
			}
			set
			{
				// value changed?
				if (IsResourceObject)
				{
					Logger.DoLog("NozzleType.SoftTouch: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					return;
				}
				// Same early return as the other bool setters; only a real change opens a
				// transaction.
				if (_fieldSoftTouch.Equals(value)) return;

				// TransactionScope begin
				using (TransactionScope ts = new TransactionScope(this.SessionInstance))
				{
					int timeout = 0;
					lock (LockObject)
					{
						while (timeout < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref timeout);
								else
								{
									// SoftTouch is written through the same
									// single-attempt-per-pass pattern, and a success breaks out of
									// the loop at once.
									GetChannel().set_SoftTouch_Long(this.OID_Long, value);
									RollbackManager.Set((object)_fieldSoftTouch, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_SoftTouch, this);
									_fieldSoftTouch = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce) { ReliableChannelHelper.HandleCommunicationError(ref timeout, ce, SessionInstance); }
							catch (System.Net.Sockets.SocketException se) { ReliableChannelHelper.HandleCommunicationError(ref timeout, se, SessionInstance); }
							catch(Exception e1)
							{
								Logger.DoLog("NozzleType:bool SoftTouch: Got exception!", Logger.LogLevel.Error, e1);
								throw;
							}
						}
					}
					ts.Commit();
				} // TransactionScope end
			}
		} // SoftTouch

		/// <summary>
		/// Property AllowedMaximumForce; Getter;
		/// Force which is allowed at maximum for the nozzle. (0.0 means undefined)
		/// </summary>
		[RangeValue(0, 9999)]
		[DefaultValue(0)]
		[Documentation("Force which is allowed at maximum for the nozzle. (0.0 means undefined)")]
		[Model(true)]
		[PropertyStereoType(PropertyStereoType=PropertyType.Primitive)]
		public double AllowedMaximumForce
		{
			get
			{
				return _fieldAllowedMaximumForce;
			}
			// The 0 to 9999 range and the meaning of 0.0 as undefined are stated only in
			// attributes and docs. Any double, including a negative one, is sent as given.
			set
			{
				// value changed?
				if (IsResourceObject)
				{
					Logger.DoLog("NozzleType.AllowedMaximumForce: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					return;
				}
				// double.Equals treats NaN as equal to NaN, so assigning NaN over a NaN field
				// returns here, where == would not. 0.0 and -0.0 also compare equal, so switching
				// between them sends nothing.
				if (_fieldAllowedMaximumForce.Equals(value)) return;

				// TransactionScope begin
				using (TransactionScope ts = new TransactionScope(this.SessionInstance))
				{
					int timeout = 0;
					lock (LockObject)
					{
						while (timeout < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref timeout);
								else
								{
									// The double is passed to the channel unconverted, unlike the
									// enum property, which is cast to int.
									GetChannel().set_AllowedMaximumForce_Long(this.OID_Long, value);
									RollbackManager.Set((object)_fieldAllowedMaximumForce, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_AllowedMaximumForce, this);
									_fieldAllowedMaximumForce = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce) { ReliableChannelHelper.HandleCommunicationError(ref timeout, ce, SessionInstance); }
							catch (System.Net.Sockets.SocketException se) { ReliableChannelHelper.HandleCommunicationError(ref timeout, se, SessionInstance); }
							catch(Exception e1)
							{
								Logger.DoLog("NozzleType:double AllowedMaximumForce: Got exception!", Logger.LogLevel.Error, e1);
								throw;
							}
						}
					}
					ts.Commit();
				} // TransactionScope end
			}
		} // AllowedMaximumForce

		/// <summary>
		/// Property NozzleContaminationScan; Getter;
		/// Scan nozzle for solder paste contamination
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Documentation("Scan nozzle for solder paste contamination")]
		[Model(true)]
		[PropertyStereoType(PropertyStereoType=PropertyType.Composite)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NozzleContaminationScan NozzleContaminationScan
		{
			get
			{
				// Composite part exposed read-only. With no setter, the instance held in the field
				// cannot be replaced through this property.
				return _fieldNozzleContaminationScan;
			}
		} // NozzleContaminationScan

		/// <summary>
		/// Property HighForceNozzleInterfaceClamping; Getter;
		/// Determines if a nozzle has an interface which clamps the nozzle with high force. Introduced for Twin head nozzles (5xx) which can handle components up to 240 gramms
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Determines if a nozzle has an interface which clamps the nozzle with high force. Introduced for Twin head nozzles (5xx) which can handle components up to 240 gramms")]
		[Model(true)]
		[PropertyStereoType(PropertyStereoType=PropertyType.Primitive)]
		public bool HighForceNozzleInterfaceClamping
		{
			get
			{
				return _fieldHighForceNozzleInterfaceClamping;
			}
			set
			{
				// value changed?
				if (IsResourceObject)
				{
					Logger.DoLog("NozzleType.HighForceNozzleInterfaceClamping: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					return;
				}
				// Returns early on no change, like the other bool properties.
				if (_fieldHighForceNozzleInterfaceClamping.Equals(value)) return;

				// TransactionScope begin
				using (TransactionScope ts = new TransactionScope(this.SessionInstance))
				{
					int timeout = 0;
					lock (LockObject)
					{
						while (timeout < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref timeout);
								else
								{
									// Sends the flag for this object's OID_Long; the rollback and
									// cache update follow only if this call returns.
									GetChannel().set_HighForceNozzleInterfaceClamping_Long(this.OID_Long, value);
									RollbackManager.Set((object)_fieldHighForceNozzleInterfaceClamping, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_HighForceNozzleInterfaceClamping, this);
									_fieldHighForceNozzleInterfaceClamping = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce) { ReliableChannelHelper.HandleCommunicationError(ref timeout, ce, SessionInstance); }
							catch (System.Net.Sockets.SocketException se) { ReliableChannelHelper.HandleCommunicationError(ref timeout, se, SessionInstance); }
							catch(Exception e1)
							{
								Logger.DoLog("NozzleType:bool HighForceNozzleInterfaceClamping: Got exception!", Logger.LogLevel.Error, e1);
								throw;
							}
						}
					}
					// Commit follows the retry loop exactly as in the primitive setters above.
					ts.Commit();
				} // TransactionScope end
			}
		} // HighForceNozzleInterfaceClamping

		/// <summary>
		/// Property NozzleTipDIPF; Getter;
		/// Description of the nozzle tip, which is used by the Vision System for inspection and position measuring purposes.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Documentation("Description of the nozzle tip, which is used by the Vision System for inspection and position measuring purposes.")]
		[Model(true)]
		[PropertyStereoType(PropertyStereoType=PropertyType.Aggregate)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NozzleTipDIPF NozzleTipDIPF
		{
			get
			{
				return _fieldNozzleTipDIPF;
			}
			// Unlike the primitive setters, this one links another server object. It sends that
			// object's OID_Long, or null to clear the link, and keeps the client-side parent link
			// in step.
			set
			{
				// value changed?
				if (IsResourceObject)
				{
					Logger.DoLog("NozzleType.NozzleTipDIPF: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					return;
				}
				// Null-aware check. If both are null it returns. A non-null old tip decides
				// through its own Equals. An old null with a non-null value falls through to the
				// assignment branch.
				if ((_fieldNozzleTipDIPF != null && _fieldNozzleTipDIPF.Equals(value)) || (_fieldNozzleTipDIPF == null && value == null)) return;

				// Validate that all referring properties are loaded from same session - even if no communication is done.
				this.ValidateObjectSessionInstances(value);
				// TransactionScope begin
				using (TransactionScope ts = new TransactionScope(this.SessionInstance))
				{
					// The retry counter starts at zero here as in every setter. The session check
					// on the value runs before this scope is opened, even when no communication
					// follows.
					int timeout = 0;
					lock (LockObject)
					{
						while (timeout < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// The alive probe behaves as in the other setters: no link is
								// changed on a pass that only checks the service.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref timeout);
								else
								{
									// Chooses between linking a new tip and clearing the
									// reference. Both branches send first and then record the old
									// reference for rollback.
									if (value != null)
									{
										// The server receives only the OID of the new tip, not the
										// object.
										GetChannel().set_NozzleTipDIPF_Long(this.OID_Long, value.OID_Long);
										// Saves the previous reference, which may be null, before
										// it is overwritten. No object cast is needed because the
										// field is already a reference type.
										RollbackManager.Set(_fieldNozzleTipDIPF, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_NozzleTipDIPF, this);
										// After this assignment, the new tip is given this object
										// as its parent and then registered in the sub-object
										// cache, in that order.
										_fieldNozzleTipDIPF = value;
										// Set parent to subobject
										_fieldNozzleTipDIPF.SetParent(this, false, true);
										// Set parent only on client side - no subscription to the parent
										_fieldNozzleTipDIPF.AddToServerObjectSubObjectCache(this);
									}
									else
									{
										// An explicit (long?)null tells the server to clear the
										// reference rather than send an OID. Afterwards the old
										// tip is removed from ServerParentNamed's sub-objects when
										// that parent exists, and only then is the field set to
										// null.
										GetChannel().set_NozzleTipDIPF_Long(this.OID_Long, (long?)null);
										// Save rollback information
										RollbackManager.Set(_fieldNozzleTipDIPF, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_NozzleTipDIPF, this);
										// Unsubscribe the parent before deleting its child
										if (this.ServerParentNamed != null) 
										this.ServerParentNamed.RemoveSubObject(_fieldNozzleTipDIPF);
										// Remove parent only on client side - the proxy has been unsubscribed explicitly before.
										_fieldNozzleTipDIPF = null;
									}
									// Reached by both branches, after the local reference has been
									// updated or cleared.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce) { ReliableChannelHelper.HandleCommunicationError(ref timeout, ce, SessionInstance); }
							catch (System.Net.Sockets.SocketException se) { ReliableChannelHelper.HandleCommunicationError(ref timeout, se, SessionInstance); }
							catch(Exception e1)
							{
								// The exception is logged with the property name and rethrown. The
								// parent and cache steps are not reached when the channel call
								// itself threw.
								Logger.DoLog("NozzleType:ProxyBiz.NozzleTipDIPF NozzleTipDIPF: Got exception!", Logger.LogLevel.Error, e1);
								throw;
							}
						}
					}
					// Commit follows the loop as in the other setters. The parent link and cache
					// changes above are made before it, while still inside the lock.
					ts.Commit();
				} // TransactionScope end
			}
		} // NozzleTipDIPF

		#endregion

	}  // NozzleType

}  // Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
