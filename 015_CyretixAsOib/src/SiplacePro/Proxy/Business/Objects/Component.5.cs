/*
 * Holds part of the Component proxy's properties. Getters return values cached in local fields,
 * and the read-only properties hand out a collection or composite sub-objects without calling the
 * server. Each setter returns early when the new value equals the cached one. Otherwise it opens a
 * TransactionScope on the session, takes LockObject and loops until one server call through
 * GetChannel(), keyed by OID_Long, succeeds or the retry count reaches MaxNumberOfRetryAttempts.
 * On success the old value goes to RollbackManager, the field is updated and the service is marked
 * alive. Communication and socket errors go to ReliableChannelHelper; other exceptions are logged
 * and rethrown.
 */
using System;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Represents a proxy interface to an object instance.
	/// </summary>
	public sealed partial class Component : ServerObjectBase, IRestrictionObjectBase
	{
		#region Properties
		/// <summary>
		/// Returns or sets a boolean value indicating whether the station should measure the pickup position for each pick.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specifies that the station has to measure the pickup position of the component before pickup" +
		    " for each pick.")]
		[System.ComponentModel.DefaultValue(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public bool MeasurePickupPositionPerPick
		{
			// Reads the cached field only, with no server round trip; the setter below writes this
			// field only after the server call has returned.
			get
			{
			    return _fieldMeasurePickupPositionPerPick;
			}
			// Assigning the current value does nothing. Any other value goes to the server before
			// the local field changes, so a server call that throws leaves the cached value as it
			// was.
			set
			{
			    // The logging context scope is labelled with this setter's name and stays open
			    // until the setter returns, including the early return just below.
			    using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool MeasurePickupPositionPerPick"))
			    {
					// For example, assigning false while the field already holds false returns
					// here without opening a transaction, calling the server or adding a
					// RollbackManager entry.
					if (_fieldMeasurePickupPositionPerPick.Equals(value))
					{
						return;
					}
                    // The transaction scope wraps both the lock and the whole retry loop. Commit
                    // at the end is reached only when the loop exits without an exception, so a
                    // rethrown error leaves the using block with the scope uncommitted.
                    using (TransactionScope transactionScope = new TransactionScope(base.SessionInstance))
                    {
					// The counter is passed by ref to both ReliableChannelHelper calls, and the
					// loop condition reads it again after every pass, so those helpers decide how
					// many passes remain.
					int retryAttempt = 0;
					// Holding LockObject across all retries keeps the server call, the rollback
					// entry and the field update together against other code locking the same
					// object.
					lock (base.LockObject)
					{
						// The loop ends in one of three ways: the break after a successful call,
						// the counter reaching MaxNumberOfRetryAttempts, or a rethrown exception.
						// If the retries run out, the field keeps its old value and Commit still
						// runs.
						while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// The alive check runs only while the session is marked down and
								// is not initializing. While IsInitializing is true, the server
								// call is attempted even if IsServiceAlive is false.
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									 // This pass makes no server call and does not break. The loop
									 // then tests the counter again and retries with whatever
									 // session state this call leaves behind.
									 ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
								}
								else
								{
									// Call method() on the server
									GetChannel().set_MeasurePickupPositionPerPick_Long(OID_Long, value);

									// track changes with the RollbackManager.
									RollbackManager.Set(_fieldMeasurePickupPositionPerPick, PropertyId.Component_MeasurePickupPositionPerPick, this);

									// Update local value
									_fieldMeasurePickupPositionPerPick = value;

									// Marking the service alive after a success lets later setters
									// skip the ForceCheckAlive branch and go straight to the
									// server.
									base.SessionInstance.IsServiceAlive = true;
									// Leaves the loop after exactly one successful server call, so
									// a successful value is not sent twice.
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								// WCF communication failures do not leave the loop. The helper
								// gets the counter by reference, and the value it leaves there
								// decides whether another pass runs.
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, base.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ce)
							{
								// Raw socket failures go to the same handler as communication
								// errors and are retried the same way.
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, base.SessionInstance);
							}
							catch (Exception unhandledException)
							{
								// Any other exception type is logged at error level with this
								// property's name before it leaves the setter.
								Common.Proxy.Logging.Logger.DoLog("Component:bool MeasurePickupPositionPerPick: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, unhandledException);
								// The bare throw keeps the original stack trace. It unwinds out of
								// the lock and the transaction scope before Commit, and the field
								// keeps its old value because the assignment above comes after the
								// server call.
								throw;
							}
						}
					}
                    // Runs after the lock is released, whether the loop ended by break or by using
                    // up the retry count.
                    transactionScope.Commit();
                    }
					}
			}
		}

		/// <summary>
		/// This collection contains references to external documents.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection which contains references to external documents.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ExternalLink", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1,
		     Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ExternalLinkCollection_Token1)]
		[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public Architecture.Collections.ListProxy<ExternalLink> ExternalLinks
		{
			// There is no setter, so callers get the collection instance held in the field and
			// cannot replace it through this property.
			get
			{
			    return _fieldExternalLinks;
			}
		}

		/// <summary>
		/// Returns or sets a boolean value indicating whether the equipped feeder should scan a bar code on the feeder head.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Switch the scanning of the individual bar code on and off. In order to use this featur" +
		    "e a barcode fiducial needs to be assigned to the feeder offset.")]
		[System.ComponentModel.DefaultValue(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public bool ScanIndividualBarcode
		{
			// Returns the cached flag without contacting the server.
			get
			{
			    return _fieldScanIndividualBarcode;
			}
			// Uses the same guarded, transactional, retried update as
			// MeasurePickupPositionPerPick, but calls the server method for this flag.
			set
			{
			    using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool ScanIndividualBarcode"))
			    {
					// An unchanged value returns before any transaction, lock or server traffic.
					if (_fieldScanIndividualBarcode.Equals(value))
					{
						return;
					}
                    using (TransactionScope transactionScope = new TransactionScope(base.SessionInstance))
                    {
					int retryAttempt = 0;
					lock (base.LockObject)
					{
						while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// While the session is not initializing, a down service triggers
								// an alive check instead of the server call on this pass.
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									 ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
								}
								else
								{
									// Call method() on the server
									GetChannel().set_ScanIndividualBarcode_Long(OID_Long, value);

									// track changes with the RollbackManager.
									RollbackManager.Set(_fieldScanIndividualBarcode, PropertyId.Component_ScanIndividualBarcode, this);

									// Update local value
									_fieldScanIndividualBarcode = value;

									// After a success, later calls skip the alive check until the
									// session is marked down again.
									base.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, base.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, base.SessionInstance);
							}
							catch (Exception unhandledException)
							{
								// The log text names this property so failures can be told apart
								// from the other setters' failures, which share the same code
								// shape.
								Common.Proxy.Logging.Logger.DoLog("Component:bool ScanIndividualBarcode: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, unhandledException);
								throw;
							}
						}
					}
                    // Reached only when no exception escaped the loop.
                    transactionScope.Commit();
                    }
					}
			}
		}

		/// <summary>
		/// Returns the definitions container for alternative component shape definitions and the corresponding assemblying properties.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Contains all information regarding alternative component shapes.")]
		[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
		public AlternativeComponentShapeDefinitions AlternativeComponentShapeDefinitions
		{
			// Returns the composite sub-object as held. With no setter, the container itself
			// cannot be swapped through this property.
			get
			{
			    return _fieldAlternativeComponentShapeDefinitions;
			}
		}

		/// <summary>
		/// Returns the electrical characteristics of a component.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Electrical characteristics.")]
		[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
		public ElectricalEntity ElectricalEntity
		{
			// Read-only access to the composite held in the field; its own properties are changed
			// on the returned object, not here.
			get
			{
			    return _fieldElectricalEntity;
			}
		}

		/// <summary>
		/// Returns attributes which are need to handle the electrical verification of a component.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Comprises all attributes which are need to handle the electrical verification of a c" +
		    "omponent.")]
		[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
		public ElectricalVerificationHandling ElectricalVerificationHandling
		{
			// Returns the composite held in the field. The VerifyElectrical flag further down is a
			// separate primitive with its own server call.
			get
			{
			    return _fieldElectricalVerificationHandling;
			}
		}

		/// <summary>
		/// Returns or sets a boolean value indicating whether the electrical characteristics should be verified.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Switches the electrical verification on and off.")]
		[System.ComponentModel.DefaultValue(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public bool VerifyElectrical
		{
			get
			{
			    return _fieldVerifyElectrical;
			}
			// Sends only the on/off switch. ElectricalEntity and ElectricalVerificationHandling
			// are separate sub-objects, and this setter does not touch them.
			set
			{
			    using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool VerifyElectrical"))
			    {
					// With a bool, only the opposite value gets past this check. For example,
					// setting true while the field holds true returns at once.
					if (_fieldVerifyElectrical.Equals(value))
					{
						return;
					}
                    using (TransactionScope transactionScope = new TransactionScope(base.SessionInstance))
                    {
					int retryAttempt = 0;
					lock (base.LockObject)
					{
						while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// Same alive-check rule as the other setters: skipped during
								// initialization, applied otherwise when the service is marked
								// down.
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									 ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
								}
								else
								{
									// Call method() on the server
									GetChannel().set_VerifyElectrical_Long(OID_Long, value);

									// track changes with the RollbackManager.
									RollbackManager.Set(_fieldVerifyElectrical, PropertyId.Component_VerifyElectrical, this);

									// Update local value
									_fieldVerifyElectrical = value;

									// The alive flag lives on the session, so this success also
									// affects setters on other objects that share the session.
									base.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, base.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, base.SessionInstance);
							}
							catch (Exception unhandledException)
							{
								Common.Proxy.Logging.Logger.DoLog("Component:bool VerifyElectrical: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, unhandledException);
								throw;
							}
						}
					}
                    // Commits the session transaction after the lock is released.
                    transactionScope.Commit();
                    }
					}
			}
		}

		/// <summary>
		/// Front and Back side offset measurement property (used for molds)
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Allows offset measurement of the top and bottom outlines of dies that are placed wit" +
		    "h high precision")]
		[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
		public FrontBacksideOffsetMeasurement FrontBacksideOffsetMeasurement
		{
			// Composite sub-object with no setter; callers work on the returned instance.
			get
			{
			    return _fieldFrontBacksideOffsetMeasurement;
			}
		}

		/// <summary>
		/// Returns cracked die inspection setting
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Activate and control the feature \'Cracked Die Inspection\'")]
		[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
		public CrackedDieInspection CrackedDieInspection
		{
			// Returns the composite held in the field, without a server call.
			get
			{
			    return _fieldCrackedDieInspection;
			}
		}

		/// <summary>
		/// Get or set a value how the station should use alternative tracks.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specifies how the station should use alternative feeder tracks.")]
		[System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.AlternativeTrackHandling.UseAlternativeTrackAutomatically)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public AlternativeTrackHandling AlternativeTrackHandling
		{
			// Returns the cached enum member; the stored value keeps the enum type even though the
			// server call takes an int.
			get
			{
			    return _fieldAlternativeTrackHandling;
			}
			// The enum goes through the same retry pattern as the bool setters. Only the argument
			// passed to the channel differs.
			set
			{
			    using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.AlternativeTrackHandling AlternativeTrackHandling"))
			    {
					// Equals on an enum compares the underlying values, so reassigning the same
					// member returns here.
					if (_fieldAlternativeTrackHandling.Equals(value))
					{
						return;
					}
                    using (TransactionScope transactionScope = new TransactionScope(base.SessionInstance))
                    {
					int retryAttempt = 0;
					lock (base.LockObject)
					{
						while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// The server call below casts the enum to its underlying int, so
								// the server receives the numeric member value. An int cast to
								// this enum type that matches no defined member is sent the same
								// way, because nothing here checks membership.
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									 ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
								}
								else
								{
									// Call method() on the server
									GetChannel().set_AlternativeTrackHandling_Int_Long(OID_Long, (int)value);

									// track changes with the RollbackManager.
									RollbackManager.Set(_fieldAlternativeTrackHandling, PropertyId.Component_AlternativeTrackHandling, this);

									// Update local value
									_fieldAlternativeTrackHandling = value;

									// Success marks the session alive for later calls.
									base.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, base.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, base.SessionInstance);
							}
							catch (Exception unhandledException)
							{
								Common.Proxy.Logging.Logger.DoLog("Component:ProxyBizTypes.AlternativeTrackHandling AlternativeTrackHandling: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, unhandledException);
								throw;
							}
						}
					}
                    // Commit follows the loop once no exception has escaped.
                    transactionScope.Commit();
                    }
					}
			}
		}

		/// <summary>
		/// Returns or sets a boolean value indicating whether the component camera should scan a bar code on the bottom side of the component.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Switches the scanning of a barcode on the bottom side by the component camera. In order" +
		    " to use this feature the component shape must have a barcode feature lead group defined.")]
		[System.ComponentModel.DefaultValue(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public bool ScanIndividualBarcodeOnBottom
		{
			// Returns the cached flag for the bottom-side scan, which is separate from
			// ScanIndividualBarcode.
			get
			{
			    return _fieldScanIndividualBarcodeOnBottom;
			}
			// Uses its own server method and field, so changing this flag leaves the cached
			// ScanIndividualBarcode value untouched.
			set
			{
			    using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool ScanIndividualBarcodeOnBottom"))
			    {
					// An equal value returns before any server traffic.
					if (_fieldScanIndividualBarcodeOnBottom.Equals(value))
					{
						return;
					}
                    using (TransactionScope transactionScope = new TransactionScope(base.SessionInstance))
                    {
					int retryAttempt = 0;
					lock (base.LockObject)
					{
						while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									 ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
								}
								else
								{
									// Call method() on the server
									GetChannel().set_ScanIndividualBarcodeOnBottom_Long(OID_Long, value);

									// track changes with the RollbackManager.
									RollbackManager.Set(_fieldScanIndividualBarcodeOnBottom, PropertyId.Component_ScanIndividualBarcodeOnBottom, this);

									// Update local value
									_fieldScanIndividualBarcodeOnBottom = value;

									// After a successful call, later setters go straight to the
									// server.
									base.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, base.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, base.SessionInstance);
							}
							catch (Exception unhandledException)
							{
								Common.Proxy.Logging.Logger.DoLog("Component:bool ScanIndividualBarcodeOnBottom: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, unhandledException);
								throw;
							}
						}
					}
                    // Reached only when the loop exits without an exception.
                    transactionScope.Commit();
                    }
					}
			}
		}

		/// <summary>
		/// Determines when the station shall issue pickup reject rate errors and warnings.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Defines when pickup reject rate errors and warnings are issued at the station.")]
		[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
		public PickupRejectRateHandling IndividualPickupRejectRateHandling
		{
			// Composite sub-object returned as held; there is no setter.
			get
			{
			    return _fieldIndividualPickupRejectRateHandling;
			}
		}

		/// <summary>
		/// Returns or sets the activation of the automatic learning of tape pitches (setting will be ignored for other tapes than 8 mm and 4 mm).
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Activates the automatic learning of tape pitches (setting will be ignored for other t" +
		    "apes than 8 mm and 4 mm).")]
		[System.ComponentModel.DefaultValue(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public bool AutomaticPitchLearning
		{
			// Returns the cached learning switch.
			get
			{
			    return _fieldAutomaticPitchLearning;
			}
			// Only the on/off switch is sent here. The cycle count is a separate property with its
			// own server call, so setting one does not change the other.
			set
			{
			    using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool AutomaticPitchLearning"))
			    {
					// Skips the server when the switch already has the requested state.
					if (_fieldAutomaticPitchLearning.Equals(value))
					{
						return;
					}
                    using (TransactionScope transactionScope = new TransactionScope(base.SessionInstance))
                    {
					int retryAttempt = 0;
					lock (base.LockObject)
					{
						while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									 ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
								}
								else
								{
									// Call method() on the server
									GetChannel().set_AutomaticPitchLearning_Long(OID_Long, value);

									// track changes with the RollbackManager.
									RollbackManager.Set(_fieldAutomaticPitchLearning, PropertyId.Component_AutomaticPitchLearning, this);

									// Update local value
									_fieldAutomaticPitchLearning = value;

									// Success marks the session alive.
									base.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, base.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, base.SessionInstance);
							}
							catch (Exception unhandledException)
							{
								Common.Proxy.Logging.Logger.DoLog("Component:bool AutomaticPitchLearning: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, unhandledException);
								throw;
							}
						}
					}
                    // Commit follows the loop once no exception has escaped.
                    transactionScope.Commit();
                    }
					}
			}
		}

		/// <summary>
		/// This attribute defines the number of feedings which shall be used to detemine the pitch.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(50, 100000)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Defines the count of cycles which is used to learn the pitch.")]
		[System.ComponentModel.DefaultValue(500)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public int AutomaticPitchLearningCycle
		{
			// Returns the cached cycle count, which is independent of the switch above.
			get
			{
			    return _fieldAutomaticPitchLearningCycle;
			}
			// The RangeValue bounds (50 to 100000) and the default of 500 are attribute metadata
			// only. The setter itself checks no range: for example, 10 differs from a cached 500
			// and is sent to the server as is.
			set
			{
			    using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int AutomaticPitchLearningCycle"))
			    {
					// The int comparison means that assigning the value already cached, such as
					// 500 over 500, does nothing.
					if (_fieldAutomaticPitchLearningCycle.Equals(value))
					{
						return;
					}
                    using (TransactionScope transactionScope = new TransactionScope(base.SessionInstance))
                    {
					int retryAttempt = 0;
					lock (base.LockObject)
					{
						while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									 ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
								}
								else
								{
									// Call method() on the server
									GetChannel().set_AutomaticPitchLearningCycle_Long(OID_Long, value);

									// track changes with the RollbackManager.
									RollbackManager.Set(_fieldAutomaticPitchLearningCycle, PropertyId.Component_AutomaticPitchLearningCycle, this);

									// Update local value
									_fieldAutomaticPitchLearningCycle = value;

									// Success marks the session alive for later calls.
									base.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, base.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, base.SessionInstance);
							}
							catch (Exception unhandledException)
							{
								Common.Proxy.Logging.Logger.DoLog("Component:int AutomaticPitchLearningCycle: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, unhandledException);
								throw;
							}
						}
					}
                    // Commits after the loop exits without an exception.
                    transactionScope.Commit();
                    }
					}
			}
		}

		/// <summary>
		/// Returns or sets the automatic orientation check settings.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Defines when the automatic orientation check (Pin1 recognition) should be executed.")]
		[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
		public PeriodSettings AutomaticOrientationCheckSettings
		{
			// Returns the cached settings reference, which may be null after null was assigned.
			get
			{
			    return _fieldAutomaticOrientationCheckSettings;
			}
			// For this reference-typed aggregate, the setter does more than make the server call:
			// it moves the parent link and the sub-object cache registration from the old settings
			// object to the new one.
			set
			{
			    using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.PeriodSettings AutomaticOrientationCheckSettings"))
			    {
					// The null guard means that when no settings are cached, Equals is never
					// called, so even assigning null over null goes on to the server. When
					// settings are cached, whatever their Equals reports as equal returns early.
					if (_fieldAutomaticOrientationCheckSettings != null && _fieldAutomaticOrientationCheckSettings.Equals(value))
					{
						return;
					}
					// Checks the incoming object against sessions before the transaction, the lock
					// and any server call.
					ValidateObjectSessionInstances(value);
                    using (TransactionScope transactionScope = new TransactionScope(base.SessionInstance))
                    {
					int retryAttempt = 0;
					lock (base.LockObject)
					{
						while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									 ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
								}
								else
								{
                                    // The old settings object is detached from this parent and its
                                    // cache only when it is being replaced by a different
                                    // instance, which happens before the server call on this pass.
                                    if (_fieldAutomaticOrientationCheckSettings != null && _fieldAutomaticOrientationCheckSettings != value)
                                    {
                                        _fieldAutomaticOrientationCheckSettings.RemoveFromSubObjectCacheAndSetParentNull();
                                    }
                                    // A non-null value is sent by its OID_Long, and null is passed
                                    // as null to the same channel method. Both branches record the
                                    // old reference in RollbackManager before overwriting the
                                    // field.
                                    if (value != null)
                                    {
										// Call method() on the server
										GetChannel().set_AutomaticOrientationCheckSettings_Long(OID_Long, value.OID_Long);

										// track changes with the RollbackManager.
										RollbackManager.Set(_fieldAutomaticOrientationCheckSettings, PropertyId.Component_AutomaticOrientationCheckSettings, this);

										// Update local value
										_fieldAutomaticOrientationCheckSettings = value;

										// The parent link is set after the field update, so it
										// applies to the newly stored object.
										_fieldAutomaticOrientationCheckSettings.SetParent(this, false, true);
                                        // Registers the new settings object in this server
                                        // object's sub-object cache, which mirrors the removal
                                        // done for the old object above.
                                        _fieldAutomaticOrientationCheckSettings.AddToServerObjectSubObjectCache(this);
									}
									else
									{
										// Call method() on the server
										GetChannel().set_AutomaticOrientationCheckSettings_Long(OID_Long, null);

										// track changes with the RollbackManager.
										RollbackManager.Set(_fieldAutomaticOrientationCheckSettings, PropertyId.Component_AutomaticOrientationCheckSettings, this);
										
										// Update local value
										_fieldAutomaticOrientationCheckSettings = null;
									}

									// Reached on both the null and the non-null branch, so either
									// kind of successful assignment marks the service alive.
									base.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, base.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, base.SessionInstance);
							}
							catch (Exception unhandledException)
							{
								Common.Proxy.Logging.Logger.DoLog("Component:ProxyBiz.PeriodSettings AutomaticOrientationCheckSettings: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, unhandledException);
								throw;
							}
						}
					}
                    // Commits once the loop has ended without an exception, covering the field
                    // change and the cache and parent updates made inside it.
                    transactionScope.Commit();
                    }
					}
			}
		}
		#endregion
	} // end of Component
}
