/*
 * Wraps one tray feeder type held by a remote service as a read-only object bound to a client
 * session. State arrives either as a data contract passed to a constructor or fetched over a
 * channel that the session manager supplies. LoadData copies every scalar into private fields,
 * rebuilds the fiducial and carrier type child lists, and registers the instance in the session
 * cache. Properties return those fields, while three properties and the Get methods ask the
 * service again on every call, each inside the same retry loop driven by session-wide alive and
 * retry settings. Undo swaps a stored value with a field so the same entry can be replayed, and
 * the Find methods search this object, then its two child lists, then base class hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.Security;
	using System.Runtime.Serialization;
	using System.Drawing;
	using System.ComponentModel;
	
	using Cyretix.As.Oib.Common.Proxy.Logging;
	
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	
	/// <summary>
	/// Serializable so the object and both child lists can be written out; after reading back, the
	/// OnDeserialization callback reattaches a session, recaches the object and rebuilds parent
	/// links. No property in this class has a setter, so field values change only through LoadData,
	/// the Undo swap or deserialization, and every public value reflects the last contract loaded
	/// unless a Get method or a remote property is used to ask the service directly.
	/// </summary>
	[Serializable()]
	public sealed class TrayFeederType : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.StaticObjectBase, IFeederType, IRestrictionObjectBase, IObject, IDeserializationCallback, IProxy, IUndo
	{
	#region Fields
	
		/// <summary>
		/// Fiducial children of this feeder type. It has an explicit null start, so an instance
		/// made with the public constructor reports a null Fiducials until LoadData runs. Every
		/// LoadData run replaces it with a fresh list, which may be empty but is never null
		/// afterwards.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Fiducial> 	_fieldFiducials = null;
		/// <summary>
		/// Carrier timing value exactly as the service sends it; like every scalar field here it is
		/// written only by LoadData and swapped only by Undo, never computed locally.
		/// </summary>
		private System.Int32 	_fieldCarrierYTime = 0;
		private System.Int32 	_fieldChangeTimeOneCarrier = 0;
		/// <summary>
		/// Starts at 272, the same value named in the DefaultValue attribute of its property, and
		/// keeps it until LoadData copies the service value over it; the two places must stay in
		/// step if the start value is changed.
		/// </summary>
		private System.Double 	_fieldOffsetTrayTeachingToolY = 272;
		/// <summary>
		/// No initializer, so before any load this struct field holds default(Color), which is
		/// Color.Empty; the same holds for _fieldColor below.
		/// </summary>
		private System.Drawing.Color 	_fieldColorCarrier;
		private System.Double 	_fieldCarrierSizeY = 0;
		private System.Double 	_fieldCarrierSizeX = 0;
		private System.Double 	_fieldCarrierOffsetZeroPointX = 0;
		private System.Double 	_fieldCarrierOffsetZeroPointY = 0;
		/// <summary>
		/// Count of carriers as reported by the service; nothing in this class compares it with the
		/// number of entries placed in the carrier type list.
		/// </summary>
		private System.Int32 	_fieldCarrierCount = 0;
		private System.Double 	_fieldCarrierOffsetX = 0;
		private System.Double 	_fieldCarrierOffsetY = 0;
		private System.Double 	_fieldCarrierOffsetZ = 0;
		/// <summary>
		/// Carrier type children; unlike the fiducial list this field has no initializer at all,
		/// which in C# still leaves it null until LoadData creates the list.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<CarrierType> 	_fieldCarrierTypes;
		/// <summary>
		/// The enum fields start at an Undefined member or a named default that matches the
		/// DefaultValue attribute on the matching property; LoadData later replaces them by casting
		/// integers taken from the contract.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs 	_fieldBaseTypeID = ResourceIDs.Undefined;
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies 	_fieldSpecies = FeederSpecies.Undefined;
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass 	_fieldSubclass = FeederSubclass.Undefined;
		private System.Int32 	_fieldCode = 0;
		/// <summary>
		/// Track step and track count are plain integers from the service; HasTrackStep further
		/// down is stored separately and is not derived from this value.
		/// </summary>
		private System.Int32 	_fieldTrackStep = 0;
		private System.Int32 	_fieldTrackCount = 0;
		private System.Double 	_fieldOffsetHole1Hole2X = 0;
		private System.Double 	_fieldOffsetHole1Hole2Y = 0;
		private System.Double 	_fieldSizeY = 0;
		private System.Double 	_fieldSizeZ = 0;
		private System.Double 	_fieldSizeX = 0;
		private System.Double 	_fieldOffsetZeroPointX = 0;
		private System.Double 	_fieldOffsetZeroPointY = 0;
		private System.Double 	_fieldOffsetZeroPointZ = 0;
		/// <summary>
		/// Copied from the contract on its own, so it is whatever the service sent, independent of
		/// the value held in _fieldTrackStep.
		/// </summary>
		private System.Boolean 	_fieldHasTrackStep = false;
		private System.Drawing.Color 	_fieldColor;
		private System.Boolean 	_fieldSupports0201 = false;
		private System.Int32 	_fieldFeederGroup = 0;
		/// <summary>
		/// Starts at DeviceSpecies.Feeder, a named member, while the species, subclass and base
		/// type fields start at Undefined.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies 	_fieldDeviceSpecies = DeviceSpecies.Feeder;
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration 	_fieldFeederGeneration = FeederGeneration.Standard;
		private System.Double 	_fieldStaticCollisionBorderZ = 0;
		/// <summary>
		/// The only boolean that starts as true, so an instance that was never loaded reports that
		/// setup by the optimizer is allowed.
		/// </summary>
		private System.Boolean 	_fieldAllowSetupByOptimizer = true;
		private System.Boolean 	_fieldSupports01005 = false;
		private System.Int32 	_fieldBlockedTracksRight = 0;
		private System.Boolean 	_fieldSupports03015 = false;
		/// <summary>
		/// Starts at FixByOptimizer, the same member named in the DefaultValue attribute of the
		/// matching property.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling 	_fieldPickupSequenceHandling = PickupSequenceHandling.FixByOptimizer;
	#endregion Fields

	#region Constructor
		/// <summary>
		/// Simple public constructor.
		/// </summary>
		public TrayFeederType() : base()
		{
			// This is a new object so the initialization is currently complete.
			IsLoaded = true;
		}
		
		/// <summary>
		/// Constructor for internal create from load with the OID.
		/// </summary>
		/// <param name="nOid">
		/// Id of object to be loaded.
		/// </param>
		/// <param name="session">
		/// The session to be used.
		/// </param>
		internal TrayFeederType(int nOid, Session session) : base (session)
		{
			// The network load runs inside the constructor, so creating the object can block
			// through the whole retry loop, and any exception other than communication or socket
			// errors reaches the code that called new.
			Load(nOid);
		}
		
		/// <summary>
		/// Constructor for internal create from load with the Path.
		/// </summary>
		/// <param name="strPath">
		/// Path of the object to be loaded.
		/// </param>
		/// <param name="session">
		/// The session to be used.
		/// </param>
		internal TrayFeederType(string strPath, Session session) : base (session)
		{
			// Loads by path; the resulting object takes its OID from the returned contract,
			// because LoadData calls SetOid with the contract's id.
			Load(strPath);
		}
		
		/// <summary>
		/// Constructor which uses Data object as source.
		/// </summary>
		/// <param name="data">
		/// Data object that contains the data.
		/// </param>
		/// <param name="session">
		/// The session to be used.
		/// </param>
		internal TrayFeederType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType data, Session session) : base(session)
		{
			// Fills the object from a contract that is already in hand, with no service call;
			// LoadData still registers the instance in the session cache and builds the child
			// lists.
			LoadData(data);
		}

		/// <summary>
		/// Constructor which uses Data object as source.
		/// </summary>
		/// <param name="data">
		/// Data object that contains the data.
		/// </param>
		/// <param name="session">
		/// The session to be used.
		/// </param>
		internal TrayFeederType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
		{
			// The direct cast throws InvalidCastException when the base contract is some other
			// type, whereas LoadDataFromBase uses an as cast and simply does nothing in that case.
			LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType)data);
		}

		#endregion Constructor
	
	#region public Methods
		/// <summary>
		/// Load the object using an Oid.
		/// </summary>
		/// <param name="nOid">
		/// Oid of the object to load.
			/// </param>
		private void Load(int nOid)
		{
			
			// Retry counter handed by ref to the helper methods; the loop body never increments it
			// itself, so the helpers decide how fast MaxNumberOfRetryAttempts is reached and the
			// loop ends.
			int iRetryAttempts = 0;

			// If the loop ends because the counter reached the limit rather than through the
			// break, the method returns normally with the object not loaded and no exception
			// raised here.
			while (iRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// The call is attempted only while the session believes the service is up or
					// is still initializing; otherwise ForceCheckAlive probes the server and may
					// advance the counter.
					if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
					{
						// LoadNi returns the tray feeder contract for this OID, and LoadData
						// copies it in under the object lock before the alive flag is touched.
						LoadData(GetChannel().LoadNi(nOid));
						// A successful round trip shows the service is reachable, so the
						// session-wide flag is set and other calls on the same session stop taking
						// the ForceCheckAlive branch.
						SessionInstance.IsServiceAlive = true;
						break;		// break out of the while loop
					}
					else
					{
						// Ping not OK, check if server is up again aka. alive
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempts);
					}
				}
				catch (System.ServiceModel.CommunicationException cex)
				{
					// Communication and socket failures are passed to the helper together with the
					// counter instead of being rethrown here, which is what lets the loop try
					// again.
					ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, cex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException sex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, sex, SessionInstance);
				}
				catch (Exception ex)
				{
					// Any other exception is logged at error level and rethrown unchanged, leaving
					// the loop at once without further attempts.
					Logger.DoLog("TrayFeederType.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Loading object from a path.
		/// </summary>
		/// <param name="strPath">
		/// Path of the object to load.
		/// </param>
		private void Load(string strPath)
		{
			
			// Same retry scheme as the OID loader, with one difference: the service call below is
			// made on every pass without first checking IsServiceAlive or IsInitializing, and
			// ForceCheckAlive is never called.
			int iRetryAttempts = 0;

			while (iRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{					
					// The path only selects the record; after this line the object is known by the
					// OID carried in the returned contract.
					LoadData(GetChannel().LoadNi(strPath));
					SessionInstance.IsServiceAlive = true;
					break;		// break out of the while loop
				}
				catch (System.ServiceModel.CommunicationException cex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, cex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException sex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, sex, SessionInstance);
				}
				catch (Exception ex)
				{
					// Non-communication exceptions are logged with the path overload named in the
					// message and rethrown to the constructor's caller.
					Logger.DoLog("TrayFeederType.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// This function loads the object from Data.
		/// </summary>
		/// <param name="data">
		/// Init data that will be used to initialize the object.
		/// </param>
		/// <remarks>
		/// Overrides the base functionality to allow this object to load from a strongly types object.
		/// </remarks>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// The as cast yields null for a null argument or for any other contract type, and in
			// both cases the method returns without loading and without an error.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType tData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType;
			if (tData != null)
			{
				LoadData(tData);
			}
		}
		
		/// <summary>
		/// Function is used to load the object using strongly typed object as data.
		/// </summary>
		/// <param name="data">
		/// Strongly typed data object used to initialize the object.
		/// </param>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType data)
		{
			// Serializes concurrent LoadData calls on this instance for the whole copy; the
			// property getters read fields without taking this lock.
			lock(LockObject)
			{
				// The contract is dereferenced here first, so a null argument fails at this log
				// call. After a completed load the object is loaded and marked as resource, so
				// later calls, including those made by Reload, return at the guard below without
				// changing any field unless something clears one of those flags in between.
				Logger.DoLog("Loading TrayFeederType with OID: {0}", data.OID);
				
				// We don't want to reload as this will cause the object to get into a recursive forever loop.
				if (IsLoaded && IsResourceObject)
					return;
				
				// Set as not loaded so we don't want to 
				// mark it as dirty if we change a value during the load.
				IsLoaded = false;

				// Initialize object
				if (data.OID < 0)
				{
					// Negative OIDs are looked up in the session's MapOids table and replaced when
					// present. Example: data.OID is -7 and MapOids maps -7 to 512, so the object
					// is set to 512; an OID of -7 with no map entry is kept as -7, and positive
					// OIDs are never looked up.
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						// The mapped id is written back into the caller's contract object itself,
						// not only used for this instance.
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}

				// The OID has to be in place before the cache registration further down, which
				// keys the session cache on OID.
				SetOid(data.OID);
				
				// Apply the base class values on the object.
				base.LoadData(data);				_fieldCarrierYTime = data.CarrierYTime;
				
				// From here every scalar is copied straight from the contract; no value is range
				// checked, clamped or compared with another field.
				_fieldChangeTimeOneCarrier = data.ChangeTimeOneCarrier;
				
				_fieldOffsetTrayTeachingToolY = data.OffsetTrayTeachingToolY;
				_fieldColorCarrier = data.ColorCarrier;
				_fieldCarrierSizeY = data.CarrierSizeY;
				_fieldCarrierSizeX = data.CarrierSizeX;
				_fieldCarrierOffsetZeroPointX = data.CarrierOffsetZeroPointX;
				_fieldCarrierOffsetZeroPointY = data.CarrierOffsetZeroPointY;
				
				_fieldCarrierCount = data.CarrierCount;
				
				_fieldCarrierOffsetX = data.CarrierOffsetX;
				_fieldCarrierOffsetY = data.CarrierOffsetY;
				_fieldCarrierOffsetZ = data.CarrierOffsetZ;
				
				
				// Enum values travel as integers; a C# enum cast accepts any integer, so a number
				// that names no member is stored as is and later returned by the property.
				_fieldBaseTypeID = (ResourceIDs)data.BaseTypeID_Int;
				_fieldSpecies = (FeederSpecies)data.Species_Int;
				_fieldSubclass = (FeederSubclass)data.Subclass_Int;
				_fieldCode = data.Code;
				_fieldTrackStep = data.TrackStep;
				_fieldTrackCount = data.TrackCount;
				
				
				_fieldOffsetHole1Hole2X = data.OffsetHole1Hole2X;
				_fieldOffsetHole1Hole2Y = data.OffsetHole1Hole2Y;
				
				_fieldSizeY = data.SizeY;
				_fieldSizeZ = data.SizeZ;
				_fieldSizeX = data.SizeX;
				
				_fieldOffsetZeroPointX = data.OffsetZeroPointX;
				_fieldOffsetZeroPointY = data.OffsetZeroPointY;
				_fieldOffsetZeroPointZ = data.OffsetZeroPointZ;
				
				// HasTrackStep and TrackStep come from separate contract members and are not tied
				// together here.
				_fieldHasTrackStep = data.HasTrackStep;
				_fieldColor = data.Color;
				
				_fieldSupports0201 = data.Supports0201;
				_fieldFeederGroup = data.FeederGroup;
				
				
				// Device species and feeder generation use the same unchecked integer-to-enum cast
				// as the fields above.
				_fieldDeviceSpecies = (DeviceSpecies)data.DeviceSpecies_Int;
				_fieldFeederGeneration = (FeederGeneration)data.FeederGeneration_Int;
				
				_fieldStaticCollisionBorderZ = data.StaticCollisionBorderZ;
				
				_fieldAllowSetupByOptimizer = data.AllowSetupByOptimizer;
				_fieldSupports01005 = data.Supports01005;
				_fieldBlockedTracksRight = data.BlockedTracksRight;
				
				_fieldSupports03015 = data.Supports03015;
				
				// Last scalar copied; after it the object is marked as resource and added to the
				// session cache, which happens before the child lists are built.
				_fieldPickupSequenceHandling = (PickupSequenceHandling)data.PickupSequenceHandling_Int;
				
				// Since this is a loaded object mark its origin as a resource object.
				SetAsResourceObject();
				
				// Add Type of databased objects to the cache, to make sure we don't get 
				// multiple instances of the same type.  New objects will not be cached
				// until they have been saved.
				SessionInstance.ObjectCache.AddNamedObject(OID, this);
				
				// Load Linked objects

				#region Handle Fiducial
				_fieldFiducials = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Fiducial>(SessionInstance, this);
				// Load objects from the other part of a association/composition based on the internal structure.
				// This will happen on a static object loading the data for a databased object
				if (data.Fiducials != null)
				{
					// When the contract has no fiducial list, the new ListProxy simply stays
					// empty, so Fiducials is non-null after any completed load.
					foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial item in data.Fiducials)
					{

						// The helper receives the session, the contract item and the owning list
						// and returns the child proxy that is then added.
						Fiducial childObject = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial, 
				Fiducial>(SessionInstance, item, _fieldFiducials);

						// Children are appended in contract order, so list positions follow the
						// order in which the service sent them.
						_fieldFiducials.AddInternal(childObject);
					}
				}
				#endregion Handle Fiducial

				#region Handle CarrierType
				// A fresh carrier type list replaces any earlier one on each load, so this object
				// no longer refers to the previous list or its entries.
				_fieldCarrierTypes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<CarrierType>(SessionInstance, this);
				// Load objects from the other part of a association/composition based on the internal structure.
				// This will happen on a static object loading the data for a databased object
				if (data.CarrierTypes != null)
				{
					// A null CarrierTypes member in the contract leaves the new list empty, the
					// same rule as for fiducials.
					foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CarrierType item in data.CarrierTypes)
					{

						// Carrier types go through the same helper as fiducials, with the carrier
						// type list given as owner.
						CarrierType childObject = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CarrierType, 
				CarrierType>(SessionInstance, item, _fieldCarrierTypes);

						// After both lists exist the object type is updated, the base hook
						// OnLoadDataComplete gets the same contract, and only then is IsLoaded
						// set; an exception before that point leaves IsLoaded false with the
						// fields partly replaced.
						_fieldCarrierTypes.AddInternal(childObject);
					}
				}
				#endregion Handle CarrierType
				
				// update the type with if the type is new!
				UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TrayFeederType);
				
				// Call function in base class so it can handle its own property loading
				OnLoadDataComplete(data);
				
				// The loading of the object is done
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Reloads the object.
		/// </summary>
		public override void Reload()
		{
			// Public counterpart of the OID loader that uses the object's current OID, so it needs
			// an object that already has a server id.
			int iRetryAttempts = 0;

			while (iRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
					{
						// The fetch always happens, but the guard at the top of LoadData decides
						// whether the returned values are applied to this instance.
						Contracts.Data.Business.Objects.TrayFeederType data = GetChannel().LoadNi(OID);
						LoadData(data);
						// The alive flag is set only after LoadData returns, so an exception
						// thrown while copying the contract leaves the flag as it was.
						SessionInstance.IsServiceAlive = true;
						break;		// break out of the while loop
					}
					else
					{
						// Ping not OK, check if server is up again aka. alive
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempts);
					}
				}
				catch (System.ServiceModel.CommunicationException cex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, cex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException sex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, sex, SessionInstance);
				}
				catch (Exception ex)
				{
					// Unexpected exceptions end the reload, are logged once at error level and
					// reach the caller unchanged.
					Logger.DoLog("TrayFeederType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			} // End while-Loop
		}

		/// <summary>
		/// A tray feeder type has no reserve type.
		/// </summary>
		/// <returns>
		/// Always null.
		/// </returns>
		public IReserveType ToReserveType()
		{
			// Returns null on every call, so code working through the feeder type interface has to
			// handle a missing reserve type for tray feeders.
			return null;
		}
		#endregion public Methods

	#region Properties
		#region Fiducials
			/// <summary>
			/// Associated collection of the fiducials.
			/// </summary>
			[Documentation("Associated collection of the fiducials")]
			[TypeConverter(typeof(ExpandableObjectConverter))]
			[Model(true)]
			[CollectionType("Fiducial", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
			[PropertyStereoType(PropertyType.Collection)]
			public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Fiducial> Fiducials
			{
			// Returns the stored list reference itself, not a copy; it is null for an object that
			// has never been loaded.
			get
			{
				return _fieldFiducials;
			}
			}
		#endregion Fiducials
		#region CarrierYTime

				/// <summary>
				/// The attributes are metadata for other parts of the program; this getter only
				/// returns what LoadData or Undo last stored.
				/// </summary>
				[DefaultValue((int)0)]
				[Documentation("Read only.  How long it takes to extend and retract a carrier (only horizontal movements).  Eventually used to calculate the change time of components in tray or matrix tray feeder.")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public int CarrierYTime
				{
				get
				{
					return _fieldCarrierYTime;
				}
				}

		#endregion CarrierYTime
		#region ChangeTimeOneCarrier

				[DefaultValue((int)0)]
				[Documentation("Read only.  The time required to move the carrier stack vertically from one carrier (e.g, level) to the next, up or down.")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public int ChangeTimeOneCarrier
				{
				get
				{
					return _fieldChangeTimeOneCarrier;
				}
				}

		#endregion ChangeTimeOneCarrier
		#region OffsetTrayTeachingToolY

				/// <summary>
				/// DefaultValue(272) mirrors the field initializer; an unloaded object returns
				/// exactly that value.
				/// </summary>
				[DefaultValue(272)]
				[Documentation("Read-only.  Calculates a pickup location y value relative to feeder origin")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public double OffsetTrayTeachingToolY
				{
				get
				{
					return _fieldOffsetTrayTeachingToolY;
				}
				}

		#endregion OffsetTrayTeachingToolY
		#region ColorCarrier

				[DefaultValue(null)]
				[Documentation("Reserved for future use.  This property enables you to change a carrier's color in SIPLACE Pro Desk.")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public System.Drawing.Color ColorCarrier
				{
				// Returns the struct field, which is Color.Empty until a load or undo supplies a
				// colour.
				get
				{
					return _fieldColorCarrier;
				}
				}

		#endregion ColorCarrier
		#region CarrierSizeY

				[DefaultValue(0)]
				[Documentation("Read only. Dimension Y (mm) of this object. Default: 0.0")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public double CarrierSizeY
				{
				get
				{
					return _fieldCarrierSizeY;
				}
				}

		#endregion CarrierSizeY
		#region CarrierSizeX

				/// <summary>
				/// Cached at load time; GetCarrierSize asks the service for the current pair of
				/// values instead of reading this field.
				/// </summary>
				[DefaultValue(0)]
				[Documentation("Read only. Dimension X (mm) of this object. Default: 0.0")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public double CarrierSizeX
				{
				get
				{
					return _fieldCarrierSizeX;
				}
				}

		#endregion CarrierSizeX
		#region CarrierOffsetZeroPointX

				/// <summary>
				/// Cached at load time; GetCarrierOffsetZeroPoint fetches the same kind of value
				/// from the service on demand.
				/// </summary>
				[DefaultValue(0)]
				[Documentation("Read only.  Offset X vector (mm) from the origin to the corner of this object. Default: 0.0")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public double CarrierOffsetZeroPointX
				{
				get
				{
					return _fieldCarrierOffsetZeroPointX;
				}
				}

		#endregion CarrierOffsetZeroPointX
		#region CarrierOffsetZeroPointY

				[DefaultValue(0)]
				[Documentation("Read only. Offset Y vector (mm) from the origin to the corner of this object.")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public double CarrierOffsetZeroPointY
				{
				get
				{
					return _fieldCarrierOffsetZeroPointY;
				}
				}

		#endregion CarrierOffsetZeroPointY
		#region CarrierCount

				[DefaultValue((int)0)]
				[Documentation("Read only.  Number of the carriers in the tray feeder.")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public int CarrierCount
				{
				get
				{
					// Returned as received; nothing here relates it to CarrierTypes.Count.
					return _fieldCarrierCount;
				}
				}

		#endregion CarrierCount
		#region CarrierOffsetX

				/// <summary>
				/// Cached at load time; GetCarrierOffset returns a live X, Y and Z triple from the
				/// service.
				/// </summary>
				[DefaultValue(0)]
				[Documentation("Read only.  Offset X (mm) from feeder pin1 to origin of level upper left corner.")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public double CarrierOffsetX
				{
				get
				{
					return _fieldCarrierOffsetX;
				}
				}

		#endregion CarrierOffsetX
		#region CarrierOffsetY

				[DefaultValue(0)]
				[Documentation("Read only. Offset Y (mm) from feeder pin 1 to origin of level upper left corner.  Default: 0.0")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public double CarrierOffsetY
				{
				get
				{
					return _fieldCarrierOffsetY;
				}
				}

		#endregion CarrierOffsetY
		#region CarrierOffsetZ

				[DefaultValue(0)]
				[Documentation("Read only.  Z (height) offset from feeder pin 1 to the origin of the carrier's left corner.Default: 0.0")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public double CarrierOffsetZ
				{
				get
				{
					return _fieldCarrierOffsetZ;
				}
				}

		#endregion CarrierOffsetZ
		#region CarrierTypes
			/// <summary>
			/// Associated collection of carrier types.
			/// </summary>
			[Documentation("Read only.  Associated collection of carrier types.")]
			[TypeConverter(typeof(ExpandableObjectConverter))]
			[Model(true)]
			[CollectionType("CarrierType", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.StaticObject)]
			[PropertyStereoType(PropertyType.Collection)]
			public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<CarrierType> CarrierTypes
			{
			get
			{
				// Same as Fiducials: the list reference itself, null before the first load and
				// replaced by every LoadData run.
				return _fieldCarrierTypes;
			}
			}
		#endregion CarrierTypes
		#region BaseTypeID

				/// <summary>
				/// The enum-typed properties, starting with this one, carry no PropertyStereoType
				/// attribute, while the numeric, boolean and Color properties do.
				/// </summary>
				[DefaultValue(ResourceIDs.Undefined)]
				[Documentation("BaseTypeID")]
				[Model(true)]
				
				public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs BaseTypeID
				{
				get
				{
					// Holds whatever integer the service sent, cast to ResourceIDs without a
					// membership check.
					return _fieldBaseTypeID;
				}
				}

		#endregion BaseTypeID
		#region Species

				[DefaultValue(FeederSpecies.Undefined)]
				[Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
				[Model(true)]
				
				public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies Species
				{
				get
				{
					return _fieldSpecies;
				}
				}

		#endregion Species
		#region Subclass

				[DefaultValue(FeederSubclass.Undefined)]
				[Documentation("Read only. Generic category of available feeder, which is further subdivided by Species.")]
				[Model(true)]
				
				public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass Subclass
				{
				get
				{
					return _fieldSubclass;
				}
				}

		#endregion Subclass
		#region Code

				[DefaultValue((int)0)]
				[Documentation("Read-only.  Required for backward compatibility with the Line Computer.")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public int Code
				{
				get
				{
					return _fieldCode;
				}
				}

		#endregion Code
		#region TrackStep

				[DefaultValue((int)0)]
				[Documentation("Read-only.  Different feeders have different widths and, therefore, require different feeder track steps when placing a feeder on a table.  For instance, a 12mm feeder is 6-tracks wide and has a track step of '6' while a 24mm feeder is 9-tracks wide and has a track step of '3.'Used to prevent feeders from being installed on incompatible tracks.")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public int TrackStep
				{
				get
				{
					// Only the integer from the service; whether a track step applies at all is
					// reported separately by HasTrackStep.
					return _fieldTrackStep;
				}
				}

		#endregion TrackStep
		#region TrackCount

				[DefaultValue((int)0)]
				[Documentation("Read only. Number of tracks that the feeder will occupy.")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public int TrackCount
				{
				get
				{
					return _fieldTrackCount;
				}
				}

		#endregion TrackCount
		#region OffsetHole1Hole2X

				/// <summary>
				/// Cached at load time; GetOffsetHole1Hole2 returns the service's current X and Y
				/// pair.
				/// </summary>
				[DefaultValue(0)]
				[Documentation("Read-only x values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public double OffsetHole1Hole2X
				{
				get
				{
					return _fieldOffsetHole1Hole2X;
				}
				}

		#endregion OffsetHole1Hole2X
		#region OffsetHole1Hole2Y

				[DefaultValue(0)]
				[Documentation("Read-only Y values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public double OffsetHole1Hole2Y
				{
				get
				{
					return _fieldOffsetHole1Hole2Y;
				}
				}

		#endregion OffsetHole1Hole2Y
		#region SizeY

				/// <summary>
				/// The Size properties are cached at load time; GetSize returns all three
				/// dimensions from the service in one call.
				/// </summary>
				[DefaultValue(0)]
				[Documentation("Y dimension (e.g., width) of an object (in mm's).")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public double SizeY
				{
				get
				{
					return _fieldSizeY;
				}
				}

		#endregion SizeY
		#region SizeZ

				[DefaultValue(0)]
				[Documentation("Read only. Z dimensions (height) of an object.")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public double SizeZ
				{
				get
				{
					return _fieldSizeZ;
				}
				}

		#endregion SizeZ
		#region SizeX

				[DefaultValue(0)]
				[Documentation("X dimension of an object (in mm's).")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public double SizeX
				{
				get
				{
					return _fieldSizeX;
				}
				}

		#endregion SizeX
		#region OffsetZeroPointX

				/// <summary>
				/// The Documentation text describes other object kinds, but for this class the
				/// value is only what LoadData copied or Undo swapped; GetOffsetZeroPoint asks the
				/// service for a fresh triple.
				/// </summary>
				[DefaultValue(0)]
				[Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public double OffsetZeroPointX
				{
				get
				{
					return _fieldOffsetZeroPointX;
				}
				}

		#endregion OffsetZeroPointX
		#region OffsetZeroPointY

				[DefaultValue(0)]
				[Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the Y coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public double OffsetZeroPointY
				{
				get
				{
					return _fieldOffsetZeroPointY;
				}
				}

		#endregion OffsetZeroPointY
		#region OffsetZeroPointZ

				[DefaultValue(0)]
				[Documentation("Offset Z vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public double OffsetZeroPointZ
				{
				get
				{
					return _fieldOffsetZeroPointZ;
				}
				}

		#endregion OffsetZeroPointZ
		#region HasTrackStep

				[DefaultValue((bool)false)]
				[Documentation("Read-only.  True indicates if the feeder is assigned a track step, which is based on feeder width and assists with positioning a feeder on a table.  Default value: False.")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public bool HasTrackStep
				{
				get
				{
					return _fieldHasTrackStep;
				}
				}

		#endregion HasTrackStep
		#region Color

				[DefaultValue(null)]
				[Documentation("Changes an object's color in SIPLACE Pro Desk.")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public System.Drawing.Color Color
				{
				get
				{
					return _fieldColor;
				}
				}

		#endregion Color
		#region Supports0201

				[DefaultValue((bool)false)]
				[Documentation("Returns 'True' if the feeder/nozzle/vision system/camera works with 201 components.  Default: False Notes:   Currently, only nozzles with a length ) 16.5 mm  support 0201 components.    Only MVS 340 supports 0201 components at this time.   DCA Cameras are 0201 capable.   Currently, only feeder 3x8_0201 supports 0201 components.")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public bool Supports0201
				{
				get
				{
					return _fieldSupports0201;
				}
				}

		#endregion Supports0201
		#region FeederGroup

				[DefaultValue((int)0)]
				[Documentation("Determines the group of alternative feeders")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public int FeederGroup
				{
				get
				{
					return _fieldFeederGroup;
				}
				}

		#endregion FeederGroup
		#region DeviceSpecies

				[DefaultValue(DeviceSpecies.Feeder)]
				[Documentation("")]
				[Model(true)]
				
				public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies DeviceSpecies
				{
				get
				{
					return _fieldDeviceSpecies;
				}
				}

		#endregion DeviceSpecies
		#region FeederGeneration

				[DefaultValue(FeederGeneration.Standard)]
				[Documentation("Read-only.  Feeder generation")]
				[Model(true)]
				
				public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration FeederGeneration
				{
				get
				{
					return _fieldFeederGeneration;
				}
				}

		#endregion FeederGeneration
		#region StaticCollisionBorderZ

				/// <summary>
				/// RangeValue(0, 500) is attribute metadata; nothing in this class checks the
				/// range, so LoadData or Undo can store any double and this getter returns it
				/// unchanged.
				/// </summary>
				[DefaultValue(0)]
				[RangeValue(0, 500)]
				[Documentation("Border which the feeder is standing into the machine in mm's.")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public double StaticCollisionBorderZ
				{
				get
				{
					return _fieldStaticCollisionBorderZ;
				}
				}

		#endregion StaticCollisionBorderZ
		#region AllowSetupByOptimizer

				[DefaultValue((bool)true)]
				[Documentation("Defines that the optimizer is allowed to setup a feeder automatically during a free optimization in case its needed to supply a component")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public bool AllowSetupByOptimizer
				{
				get
				{
					// Returns true for an object that was never loaded, because the field
					// initializer is true.
					return _fieldAllowSetupByOptimizer;
				}
				}

		#endregion AllowSetupByOptimizer
		#region Supports01005

				[DefaultValue((bool)false)]
				[Documentation("Marks a Feeder Type as part of the 01005 advanced technology")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public bool Supports01005
				{
				get
				{
					return _fieldSupports01005;
				}
				}

		#endregion Supports01005
		#region BlockedTracksRight

				[DefaultValue((int)0)]
				[Documentation("Count of tracks, which are additional to the track count blocked on the right side of the feeder.")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public int BlockedTracksRight
				{
				get
				{
					return _fieldBlockedTracksRight;
				}
				}

		#endregion BlockedTracksRight
		#region Supports03015

				[DefaultValue((bool)false)]
				[Documentation("Marks a Feeder Type as part of the 03015 advanced technology")]
				[Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
				public bool Supports03015
				{
				get
				{
					return _fieldSupports03015;
				}
				}

		#endregion Supports03015
		#region PickupSequenceHandling

				[DefaultValue(PickupSequenceHandling.FixByOptimizer)]
				[Documentation("Determines how the station handles the pickup sequence given by the optimizer. (e.g. can be changed locally at station or not)")]
				[Model(true)]
				
				public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling PickupSequenceHandling
				{
				get
				{
					// Returns FixByOptimizer until a load stores another value cast from the
					// contract.
					return _fieldPickupSequenceHandling;
				}
				}

		#endregion PickupSequenceHandling
		#region ISiplaceObjectBase Properties
			/// <summary>
			/// Check if the current object is a custom one.
			/// </summary>
				[Model(false)]
			public bool IsCustomObject
			{
			// Not cached: every read makes a service call inside the retry loop, so repeated reads
			// each cost a round trip.
			get
			{
				// Stays false when the loop ends without a successful call, so false can mean
				// either a non-custom object or no answer at all.
				bool retVal = false;
				
				int iRetryAttempts = 0;

				while (iRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
						{
							// The query is keyed by this object's OID, so it needs an object with
							// a server id.
							retVal = GetChannel().get_IsCustomObject(OID);
							
							SessionInstance.IsServiceAlive = true;
							break;		// break out of the while loop
						}
						else
						{
							// Ping not OK, check if server is up again aka. alive
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempts);
						}
					}
					catch (System.ServiceModel.CommunicationException cex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, cex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, sex, SessionInstance);
					}
					catch (Exception ex)
					{
						// Only unexpected exceptions escape the getter; communication problems are
						// retried and can end in the default false.
						Logger.DoLog("TrayFeederType:bool IsCustomObject: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				} // End while-Loop


				return retVal;
			}
			}
			/// <summary>
			/// Read-only type property that returns the ObjectId of the Object from which the object is derived.
			/// </summary>
				[Model(false)]
			public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs BaseResourceObjectId
			{
			get
			{
				// Starts as Undefined, which is also what callers receive when the retries end
				// without an answer.
				Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs retVal = ResourceIDs.Undefined;
				
				int iRetryAttempts = 0;

				while (iRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
						{
							// The service returns an integer that is cast to ResourceIDs, again
							// without checking that it names a member.
							retVal = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs)GetChannel().get_BaseResourceObjectId_Int(OID);
							
							SessionInstance.IsServiceAlive = true;
							break;		// break out of the while loop
						}
						else
						{
							// Ping not OK, check if server is up again aka. alive
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempts);
						}
					}
					catch (System.ServiceModel.CommunicationException cex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, cex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, sex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("TrayFeederType:ProxyBizTypes.ResourceIDs BaseResourceObjectId: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				} // End while-Loop


				return retVal;
			}
			}
			/// <summary>
			/// This function is used to check if the current carrier is an arbitrary carrier
			/// </summary>
				[Model(false)]
			public System.Boolean IsArbitraryCarrier
			{
			get
			{
				// Same fallback as IsCustomObject: false after exhausted retries is not
				// distinguishable from a false answer.
				bool retVal = false;
				
				int iRetryAttempts = 0;

				while (iRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
						{
							// Another uncached round trip per read, made with the current OID.
							retVal = GetChannel().get_IsArbitraryCarrier(OID);
							
							SessionInstance.IsServiceAlive = true;
							break;		// break out of the while loop
						}
						else
						{
							// Ping not OK, check if server is up again aka. alive
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempts);
						}
					}
					catch (System.ServiceModel.CommunicationException cex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, cex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, sex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("TrayFeederType:bool IsArbitraryCarrier: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				} // End while-Loop


				return retVal;
			}
			}
			
		#endregion ISiplaceObjectBase Properties

		#endregion Properties


#region Methods
		#region Get Methods
			/// <summary>
			/// Gets the zero point offset of the feeder type from the server.
			/// </summary>
			public void GetOffsetZeroPoint(out double pdX, out double pdY, out double pdZ)
			{
				// The outer try spans the transaction scope and the retry loop, so any exception
				// the inner loop does not handle is logged once here and rethrown to the caller.
				try
				{
					
					// The service writes into these locals, and they are copied to the caller's
					// out parameters only after the loop has finished.
					System.Double tempOut_pdX = 0;
					System.Double tempOut_pdY = 0;
					System.Double tempOut_pdZ = 0;
					
					pdX = 0;
					pdY = 0;
					pdZ = 0;
					
					// The call runs inside a TransactionScope bound to the session; Commit is
					// reached only if no exception escapes, otherwise the using block disposes the
					// scope without it.
					using (TransactionScope tc = new TransactionScope(SessionInstance))
					{
						// The inner loop catches only communication and socket exceptions;
						// anything else leaves the loop and the scope and reaches the outer
						// handler.
						int iRetryAttempts = 0;

						while (iRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									// Returns the service's current zero point offsets, which may
									// differ from the OffsetZeroPoint properties cached at the
									// last load.
									GetChannel().GetOffsetZeroPoint(OID, out tempOut_pdX, out tempOut_pdY, out tempOut_pdZ);
									
									SessionInstance.IsServiceAlive = true;
									break;		// break out of the while loop
								}
								else
								{
									// Ping not OK, check if server is up again aka. alive
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempts);
								}
							}
							catch (System.ServiceModel.CommunicationException cex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, cex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException sex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, sex, SessionInstance);
							}
						} // End while-Loop

						// Reached after a successful call and also when the retries run out, in
						// which case the zero start values are passed out.
						pdX = tempOut_pdX;
						pdY = tempOut_pdY;
						pdZ = tempOut_pdZ;

						// Commit comes after the outputs are copied, so the caller's values are
						// set by the time the scope completes.
						tc.Commit();
						
					}
				}
				catch (Exception ex)
				{
					// Logged under this method's name before the exception reaches the caller
					// unchanged.
					Logger.DoLog("TrayFeederType.GetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			/// <summary>
			/// Gets the carrier size from the server.
			/// </summary>
			public void GetCarrierSize(out double pdX, out double pdY)
			{
				// Same structure as GetOffsetZeroPoint with two outputs instead of three.
				try
				{
					
					System.Double tempOut_pdX = 0;
					System.Double tempOut_pdY = 0;
					
					pdX = 0;
					pdY = 0;
					
					using (TransactionScope tc = new TransactionScope(SessionInstance))
					{
						int iRetryAttempts = 0;

						while (iRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									// Live carrier size from the service, independent of the
									// CarrierSizeX and CarrierSizeY fields filled at load time.
									GetChannel().GetCarrierSize(OID, out tempOut_pdX, out tempOut_pdY);
									
									SessionInstance.IsServiceAlive = true;
									break;		// break out of the while loop
								}
								else
								{
									// Ping not OK, check if server is up again aka. alive
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempts);
								}
							}
							catch (System.ServiceModel.CommunicationException cex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, cex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException sex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, sex, SessionInstance);
							}
						} // End while-Loop

						// When the loop ended without a successful call, both outputs are the zero
						// start values.
						pdX = tempOut_pdX;
						pdY = tempOut_pdY;

						tc.Commit();
						
					}
				}
				catch (Exception ex)
				{
					Logger.DoLog("TrayFeederType.GetCarrierSize(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			/// <summary>
			/// Gets the carrier zero point offset from the server.
			/// </summary>
			public void GetCarrierOffsetZeroPoint(out double pdX, out double pdY)
			{
				// Same pattern again, for the carrier's zero point offset.
				try
				{
					
					System.Double tempOut_pdX = 0;
					System.Double tempOut_pdY = 0;
					
					pdX = 0;
					pdY = 0;
					
					using (TransactionScope tc = new TransactionScope(SessionInstance))
					{
						int iRetryAttempts = 0;

						while (iRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									// Live values, not the CarrierOffsetZeroPoint fields cached by
									// LoadData.
									GetChannel().GetCarrierOffsetZeroPoint(OID, out tempOut_pdX, out tempOut_pdY);
									
									SessionInstance.IsServiceAlive = true;
									break;		// break out of the while loop
								}
								else
								{
									// Ping not OK, check if server is up again aka. alive
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempts);
								}
							}
							catch (System.ServiceModel.CommunicationException cex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, cex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException sex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, sex, SessionInstance);
							}
						} // End while-Loop

						pdX = tempOut_pdX;
						pdY = tempOut_pdY;

						tc.Commit();
						
					}
				}
				catch (Exception ex)
				{
					Logger.DoLog("TrayFeederType.GetCarrierOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			/// <summary>
			/// Gets the carrier offset from the server.
			/// </summary>
			public void GetCarrierOffset(out double pdX, out double pdY, out double pdZ)
			{
				// Three-output form of the pattern, returning the carrier offset in X, Y and Z.
				try
				{
					
					System.Double tempOut_pdX = 0;
					System.Double tempOut_pdY = 0;
					System.Double tempOut_pdZ = 0;
					
					pdX = 0;
					pdY = 0;
					pdZ = 0;
					
					using (TransactionScope tc = new TransactionScope(SessionInstance))
					{
						int iRetryAttempts = 0;

						while (iRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									// Live values, not the CarrierOffset fields cached by
									// LoadData.
									GetChannel().GetCarrierOffset(OID, out tempOut_pdX, out tempOut_pdY, out tempOut_pdZ);
									
									SessionInstance.IsServiceAlive = true;
									break;		// break out of the while loop
								}
								else
								{
									// Ping not OK, check if server is up again aka. alive
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempts);
								}
							}
							catch (System.ServiceModel.CommunicationException cex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, cex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException sex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, sex, SessionInstance);
							}
						} // End while-Loop

						pdX = tempOut_pdX;
						pdY = tempOut_pdY;
						pdZ = tempOut_pdZ;

						tc.Commit();
						
					}
				}
				catch (Exception ex)
				{
					Logger.DoLog("TrayFeederType.GetCarrierOffset(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			/// <summary>
			/// Gets the size of the feeder type from the server.
			/// </summary>
			public void GetSize(out double pdX, out double pdY, out double pdZ)
			{
				// Three-output form returning the feeder type's dimensions.
				try
				{
					
					System.Double tempOut_pdX = 0;
					System.Double tempOut_pdY = 0;
					System.Double tempOut_pdZ = 0;
					
					pdX = 0;
					pdY = 0;
					pdZ = 0;
					
					using (TransactionScope tc = new TransactionScope(SessionInstance))
					{
						int iRetryAttempts = 0;

						while (iRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									// Returns SizeX, SizeY and SizeZ from the service in one call
									// instead of the cached fields.
									GetChannel().GetSize(OID, out tempOut_pdX, out tempOut_pdY, out tempOut_pdZ);
									
									SessionInstance.IsServiceAlive = true;
									break;		// break out of the while loop
								}
								else
								{
									// Ping not OK, check if server is up again aka. alive
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempts);
								}
							}
							catch (System.ServiceModel.CommunicationException cex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, cex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException sex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, sex, SessionInstance);
							}
						} // End while-Loop

						pdX = tempOut_pdX;
						pdY = tempOut_pdY;
						pdZ = tempOut_pdZ;

						tc.Commit();
						
					}
				}
				catch (Exception ex)
				{
					Logger.DoLog("TrayFeederType.GetSize(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			/// <summary>
			/// Gets the offset between hole 1 and hole 2 from the server.
			/// </summary>
			public void GetOffsetHole1Hole2(out double pdX, out double pdY)
			{
				// Two-output form returning the offset between the two holes.
				try
				{
					
					System.Double tempOut_pdX = 0;
					System.Double tempOut_pdY = 0;
					
					pdX = 0;
					pdY = 0;
					
					using (TransactionScope tc = new TransactionScope(SessionInstance))
					{
						int iRetryAttempts = 0;

						while (iRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									// Live values, not the OffsetHole1Hole2 fields cached by
									// LoadData.
									GetChannel().GetOffsetHole1Hole2(OID, out tempOut_pdX, out tempOut_pdY);
									
									SessionInstance.IsServiceAlive = true;
									break;		// break out of the while loop
								}
								else
								{
									// Ping not OK, check if server is up again aka. alive
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempts);
								}
							}
							catch (System.ServiceModel.CommunicationException cex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, cex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException sex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, sex, SessionInstance);
							}
						} // End while-Loop

						pdX = tempOut_pdX;
						pdY = tempOut_pdY;

						tc.Commit();
						
					}
				}
				catch (Exception ex)
				{
					Logger.DoLog("TrayFeederType.GetOffsetHole1Hole2(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
	
		#endregion // Get Methods
		#region Internal Service Calls
		/// <summary>
		/// The channel is looked up through SessionManager by interface name and session on each
		/// call; no channel is stored in the object, so every service call here uses whatever
		/// channel the session currently provides.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITrayFeederType GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITrayFeederType>("ITrayFeederType", SessionInstance);
		}
		
		object IProxy.GetProxy()
		{
			// Explicit interface member that hands the same typed channel to code working only
			// with IProxy.
			return GetChannel();
		}

		#endregion // Internal Service Calls

		#region IDeserializationCallback Members
		/// <summary>
		/// Restores the session and the parent links after deserialization.
		/// </summary>
		/// <param name="sender">
		/// Not used.
		/// </param>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// Every deserialized object attaches to the session that
			// Session.InitializingSessionForDeserialization holds at that moment, so that session
			// has to be in place before deserialization starts.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			
			// Loaded objects are put back into the cache of the session.
			if (_session != null && IsResourceObject)
			{
				// Only resource objects go back into the cache, here through AddStaticObject while
				// LoadData uses AddNamedObject; objects not marked as resource stay out of it.
				_session.ObjectCache.AddStaticObject(OID, this);
			}
			
			// Parent links are rebuilt last, after the session has been set and the cache entry
			// made.
			SetParentsAfterDeserialization();
		}
		#endregion IDeserializationCallback Members

#region IObject Members
		/// <summary>
		/// This function is used to find an object from its matching OID.
		/// </summary>
		/// <param name="nOid">
		/// OID of the object to find.
		/// </param>
		/// <returns>
		/// Returns the matching object or null if the object is not found.
		/// </returns>
		public override IObject FindObject(int nOid)
		{
			IObject retVal = null;

			// The start message is written only with debug logging on, while the result message in
			// the finally block is written on every call.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}
			
			try
			{
				// Delegates to InternalFindObject, which checks this object's OID and then the
				// base sub-object search.
				retVal = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("TrayFeederType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The finally block also runs when an exception is thrown, and then retVal is
				// still null, so the log reports that nothing was found before the exception
				// propagates.
				if (retVal != null)
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}
			
			return retVal;
		}

		/// <summary>
		/// This function is used to find an object with the OID,<br/>
		/// in the current hierarchy of objects including Static Sub Objects.
		/// </summary>
		/// <param name="nOid">
		/// OID of the object to find.
		/// </param>
		/// <returns>
		/// Returns the matching object or null if the object is not found.
		/// </returns>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject retVal = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
			}
			
			try
			{
				// Delegates to InternalFindObjectDeep, which walks both child lists before asking
				// the base hook.
				retVal = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("TrayFeederType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retVal != null)
				{
					Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
				}
			}
			
			return retVal;
		}
		
		/// <summary>
		/// Returns all children of type 'ServerObject' recursively.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">
		/// If true only returns loaded ServerObjects.
		/// </param>
		/// <param name="nHierarchyLevel">
		/// The Hierarchy level(s) that should be returned. 0 = no sub objects, 1 first level of underlying objects, ..., -1 all object in the subtree.
		/// </param>
		/// <param name="dictServerObjects">
		/// Where the found objects are inserted (overwrite if already exists)
		/// </param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The null check comes before any logging or work, so the finally block below never
			// reads Count on a null dictionary.
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");
			
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
			}

			try
			{
				// InternalGetChildServerObjects adds nothing for this type, so the count logged
				// below equals the number of entries the caller put in.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("TrayFeederType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Object Server and NonObject Server
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}
		}
		/// <summary>
		/// Returns all children of type 'SubObject' recursively. Use only if needed.
		/// </summary>
		/// <param name="childObjects">
		///  List the object will be added to.  Must not be null.
		/// </param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Throws before calling the internal method, so a null list never reaches it.
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");

			try
			{
				// InternalGetChildSubObjects has an empty body here, so the caller's list comes
				// back unchanged.
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("TrayFeederType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// This function is used to find an object with the serverobjectid,<br/>
		/// in the current hierarchy of objects.
		/// </summary>
		/// <param name="nServerObjectId">
		/// ServerObjectID of the object to find.
		/// </param>
		/// <returns>
		/// Returns the matching object or null if the object is not found.
		/// </returns>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject retVal = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}
			
			try
			{
				// Delegates to InternalFindServerObject; result logging follows the same
				// always-in-finally rule as FindObject.
				retVal = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("TrayFeederType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retVal != null)
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}
			
			return retVal;
		}
		/// <summary>
		/// This function is used to check if an OID is referenced in the current object hierarchy.
		/// </summary>
		/// <param name="nOid">ObjectID to check for.</param>
		/// <returns>True if the OID is referenced in the hierarchy.</returns>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool retVal = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
			}
			
			try
			{
				// Delegates to InternalIsReferencedInHierarchy, which checks this object, both
				// lists and then the base hook.
				retVal = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("TrayFeederType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Logs the result in every case; after an exception the logged value is the
				// initial false.
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, ToString());
			}

			return retVal;
		}

#endregion IObject Members
		
		#region Rollback Methods
		/// <summary>
		/// Perform Undo operation and provide Undo Action
		/// </summary>
		/// <param name="operation">Undo Operation containing all properties to be undone performed in this undo task and the redo operation.</param>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the entry at index 0 of the operation is read; any further entries are not
			// touched by this method.
			UndoProperty firstProperty = operation[0];
			PropertyId propId = firstProperty.Id;
			// The stored value of that entry is what gets applied to the field.
			object internalValue = firstProperty.Value;
		
				// Each case swaps: the field takes the stored value and the old field value goes
				// back into the entry, which is written back at the end. Example:
				// _fieldCarrierCount is 4 and the entry holds 2; after this call the field is 2
				// and the entry holds 4, so applying the same entry again restores 4.
				switch (propId)
				{
				case PropertyId.TrayFeederType_CarrierYTime:
					// The message shows the current field value before the swap and the stored
					// value about to be applied.
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldCarrierYTime + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldCarrierYTimeTmp = _fieldCarrierYTime;
					// Unboxing needs the exact boxed type, so an entry holding a boxed long or
					// double for this int field throws InvalidCastException.
					_fieldCarrierYTime = (System.Int32)internalValue;
					internalValue = fieldCarrierYTimeTmp;
					break;
				case PropertyId.TrayFeederType_ChangeTimeOneCarrier:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldChangeTimeOneCarrier + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldChangeTimeOneCarrierTmp = _fieldChangeTimeOneCarrier;
					_fieldChangeTimeOneCarrier = (System.Int32)internalValue;
					internalValue = fieldChangeTimeOneCarrierTmp;
					break;
				case PropertyId.TrayFeederType_OffsetTrayTeachingToolY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldOffsetTrayTeachingToolY + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldOffsetTrayTeachingToolYTmp = _fieldOffsetTrayTeachingToolY;
					// Double fields unbox only from a boxed double; a boxed int stored for this
					// property would throw InvalidCastException.
					_fieldOffsetTrayTeachingToolY = (System.Double)internalValue;
					internalValue = fieldOffsetTrayTeachingToolYTmp;
					break;
				case PropertyId.TrayFeederType_ColorCarrier:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldColorCarrier + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldColorCarrierTmp = _fieldColorCarrier;
					// Color is a struct, so the stored value must be a boxed System.Drawing.Color.
					_fieldColorCarrier = (System.Drawing.Color)internalValue;
					internalValue = fieldColorCarrierTmp;
					break;
				case PropertyId.TrayFeederType_CarrierSizeY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldCarrierSizeY + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldCarrierSizeYTmp = _fieldCarrierSizeY;
					_fieldCarrierSizeY = (System.Double)internalValue;
					internalValue = fieldCarrierSizeYTmp;
					break;
				case PropertyId.TrayFeederType_CarrierSizeX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldCarrierSizeX + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldCarrierSizeXTmp = _fieldCarrierSizeX;
					_fieldCarrierSizeX = (System.Double)internalValue;
					internalValue = fieldCarrierSizeXTmp;
					break;
				case PropertyId.TrayFeederType_CarrierOffsetZeroPointX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldCarrierOffsetZeroPointX + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldCarrierOffsetZeroPointXTmp = _fieldCarrierOffsetZeroPointX;
					_fieldCarrierOffsetZeroPointX = (System.Double)internalValue;
					internalValue = fieldCarrierOffsetZeroPointXTmp;
					break;
				case PropertyId.TrayFeederType_CarrierOffsetZeroPointY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldCarrierOffsetZeroPointY + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldCarrierOffsetZeroPointYTmp = _fieldCarrierOffsetZeroPointY;
					_fieldCarrierOffsetZeroPointY = (System.Double)internalValue;
					internalValue = fieldCarrierOffsetZeroPointYTmp;
					break;
				case PropertyId.TrayFeederType_CarrierCount:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldCarrierCount + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldCarrierCountTmp = _fieldCarrierCount;
					_fieldCarrierCount = (System.Int32)internalValue;
					internalValue = fieldCarrierCountTmp;
					break;
				case PropertyId.TrayFeederType_CarrierOffsetX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldCarrierOffsetX + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldCarrierOffsetXTmp = _fieldCarrierOffsetX;
					_fieldCarrierOffsetX = (System.Double)internalValue;
					internalValue = fieldCarrierOffsetXTmp;
					break;
				case PropertyId.TrayFeederType_CarrierOffsetY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldCarrierOffsetY + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldCarrierOffsetYTmp = _fieldCarrierOffsetY;
					_fieldCarrierOffsetY = (System.Double)internalValue;
					internalValue = fieldCarrierOffsetYTmp;
					break;
				case PropertyId.TrayFeederType_CarrierOffsetZ:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldCarrierOffsetZ + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldCarrierOffsetZTmp = _fieldCarrierOffsetZ;
					_fieldCarrierOffsetZ = (System.Double)internalValue;
					internalValue = fieldCarrierOffsetZTmp;
					break;
				case PropertyId.TrayFeederType_BaseTypeID:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldBaseTypeID + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldBaseTypeIDTmp = _fieldBaseTypeID;
					// Enum fields unbox from a box of the same enum or of its underlying integer
					// type; any other boxed type throws InvalidCastException.
					_fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs)internalValue;
					internalValue = fieldBaseTypeIDTmp;
					break;
				case PropertyId.TrayFeederType_Species:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldSpecies + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldSpeciesTmp = _fieldSpecies;
					_fieldSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies)internalValue;
					internalValue = fieldSpeciesTmp;
					break;
				case PropertyId.TrayFeederType_Subclass:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldSubclass + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldSubclassTmp = _fieldSubclass;
					_fieldSubclass = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass)internalValue;
					internalValue = fieldSubclassTmp;
					break;
				case PropertyId.TrayFeederType_Code:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldCode + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldCodeTmp = _fieldCode;
					_fieldCode = (System.Int32)internalValue;
					internalValue = fieldCodeTmp;
					break;
				case PropertyId.TrayFeederType_TrackStep:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldTrackStep + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldTrackStepTmp = _fieldTrackStep;
					_fieldTrackStep = (System.Int32)internalValue;
					internalValue = fieldTrackStepTmp;
					break;
				case PropertyId.TrayFeederType_TrackCount:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldTrackCount + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldTrackCountTmp = _fieldTrackCount;
					_fieldTrackCount = (System.Int32)internalValue;
					internalValue = fieldTrackCountTmp;
					break;
				case PropertyId.TrayFeederType_OffsetHole1Hole2X:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldOffsetHole1Hole2X + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldOffsetHole1Hole2XTmp = _fieldOffsetHole1Hole2X;
					_fieldOffsetHole1Hole2X = (System.Double)internalValue;
					internalValue = fieldOffsetHole1Hole2XTmp;
					break;
				case PropertyId.TrayFeederType_OffsetHole1Hole2Y:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldOffsetHole1Hole2Y + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldOffsetHole1Hole2YTmp = _fieldOffsetHole1Hole2Y;
					_fieldOffsetHole1Hole2Y = (System.Double)internalValue;
					internalValue = fieldOffsetHole1Hole2YTmp;
					break;
				case PropertyId.TrayFeederType_SizeY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldSizeY + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldSizeYTmp = _fieldSizeY;
					_fieldSizeY = (System.Double)internalValue;
					internalValue = fieldSizeYTmp;
					break;
				case PropertyId.TrayFeederType_SizeZ:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldSizeZ + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldSizeZTmp = _fieldSizeZ;
					_fieldSizeZ = (System.Double)internalValue;
					internalValue = fieldSizeZTmp;
					break;
				case PropertyId.TrayFeederType_SizeX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldSizeX + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldSizeXTmp = _fieldSizeX;
					_fieldSizeX = (System.Double)internalValue;
					internalValue = fieldSizeXTmp;
					break;
				case PropertyId.TrayFeederType_OffsetZeroPointX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldOffsetZeroPointX + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldOffsetZeroPointXTmp = _fieldOffsetZeroPointX;
					_fieldOffsetZeroPointX = (System.Double)internalValue;
					internalValue = fieldOffsetZeroPointXTmp;
					break;
				case PropertyId.TrayFeederType_OffsetZeroPointY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldOffsetZeroPointY + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldOffsetZeroPointYTmp = _fieldOffsetZeroPointY;
					_fieldOffsetZeroPointY = (System.Double)internalValue;
					internalValue = fieldOffsetZeroPointYTmp;
					break;
				case PropertyId.TrayFeederType_OffsetZeroPointZ:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldOffsetZeroPointZ + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldOffsetZeroPointZTmp = _fieldOffsetZeroPointZ;
					_fieldOffsetZeroPointZ = (System.Double)internalValue;
					internalValue = fieldOffsetZeroPointZTmp;
					break;
				case PropertyId.TrayFeederType_HasTrackStep:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldHasTrackStep + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldHasTrackStepTmp = _fieldHasTrackStep;
					// Boolean fields unbox only from a boxed bool.
					_fieldHasTrackStep = (System.Boolean)internalValue;
					internalValue = fieldHasTrackStepTmp;
					break;
				case PropertyId.TrayFeederType_Color:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldColor + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldColorTmp = _fieldColor;
					_fieldColor = (System.Drawing.Color)internalValue;
					internalValue = fieldColorTmp;
					break;
				case PropertyId.TrayFeederType_Supports0201:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldSupports0201 + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldSupports0201Tmp = _fieldSupports0201;
					_fieldSupports0201 = (System.Boolean)internalValue;
					internalValue = fieldSupports0201Tmp;
					break;
				case PropertyId.TrayFeederType_FeederGroup:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldFeederGroup + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldFeederGroupTmp = _fieldFeederGroup;
					_fieldFeederGroup = (System.Int32)internalValue;
					internalValue = fieldFeederGroupTmp;
					break;
				case PropertyId.TrayFeederType_DeviceSpecies:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldDeviceSpecies + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldDeviceSpeciesTmp = _fieldDeviceSpecies;
					_fieldDeviceSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies)internalValue;
					internalValue = fieldDeviceSpeciesTmp;
					break;
				case PropertyId.TrayFeederType_FeederGeneration:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldFeederGeneration + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldFeederGenerationTmp = _fieldFeederGeneration;
					_fieldFeederGeneration = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration)internalValue;
					internalValue = fieldFeederGenerationTmp;
					break;
				case PropertyId.TrayFeederType_StaticCollisionBorderZ:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldStaticCollisionBorderZ + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldStaticCollisionBorderZTmp = _fieldStaticCollisionBorderZ;
					_fieldStaticCollisionBorderZ = (System.Double)internalValue;
					internalValue = fieldStaticCollisionBorderZTmp;
					break;
				case PropertyId.TrayFeederType_AllowSetupByOptimizer:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldAllowSetupByOptimizer + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldAllowSetupByOptimizerTmp = _fieldAllowSetupByOptimizer;
					_fieldAllowSetupByOptimizer = (System.Boolean)internalValue;
					internalValue = fieldAllowSetupByOptimizerTmp;
					break;
				case PropertyId.TrayFeederType_Supports01005:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldSupports01005 + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldSupports01005Tmp = _fieldSupports01005;
					_fieldSupports01005 = (System.Boolean)internalValue;
					internalValue = fieldSupports01005Tmp;
					break;
				case PropertyId.TrayFeederType_BlockedTracksRight:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldBlockedTracksRight + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldBlockedTracksRightTmp = _fieldBlockedTracksRight;
					_fieldBlockedTracksRight = (System.Int32)internalValue;
					internalValue = fieldBlockedTracksRightTmp;
					break;
				case PropertyId.TrayFeederType_Supports03015:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldSupports03015 + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldSupports03015Tmp = _fieldSupports03015;
					_fieldSupports03015 = (System.Boolean)internalValue;
					internalValue = fieldSupports03015Tmp;
					break;
				case PropertyId.TrayFeederType_PickupSequenceHandling:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldPickupSequenceHandling + "] Orig Value = [" + internalValue + "].", "Undo");
					object fieldPickupSequenceHandlingTmp = _fieldPickupSequenceHandling;
					_fieldPickupSequenceHandling = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling)internalValue;
					internalValue = fieldPickupSequenceHandlingTmp;
					break;
					// Property ids not listed here go to OnCustomUndo, and whatever it returns
					// becomes the stored value for the reverse step.
					default:
						internalValue = OnCustomUndo(propId, internalValue);
						break;		
				}

				// Writing the previous value back makes the same entry usable for the reverse
				// direction; without it, applying the entry again would set the same value a
				// second time.
				firstProperty.Value = internalValue ;
		}
		
		#endregion Rollback Methods

		#region InternalIObject Members
		/// <summary>
		/// This function is used to find an object from its matching OID.
		/// </summary>
		/// <param name="nOid">
		/// OID of the object to find.
		/// </param>
		/// <returns>
		/// Returns the matching object or null if the object is not found.
		/// </returns>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
			    // Only this object's OID is compared here; further matches come from the base
			    // InternalFindSubObject rather than from walking the two lists directly as
			    // InternalFindObjectDeep does.
			    if (OID == nOid)
			    {
			        return this;
			    }

			    // Whatever the base search returns, including null, is passed straight back.
			    return InternalFindSubObject(nOid);
			}
			catch (Exception ex)
			{
					Logger.DoLog("TrayFeederType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
			}
		}

		/// <summary>
		/// This function is used to find an object with the OID,<br/>
		/// in the current hierarchy of objects including Static Sub Objects.
		/// </summary>
		/// <param name="nOid">
		/// OID of the object to find.
		/// </param>
		/// <returns>
		/// Returns the matching object or null if the object is not found.
		/// </returns>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject retVal = null;
			    if (OID == nOid)
			    {
			        return this;
			    }
				// The search order decides the winner when OIDs repeat: this object, then items in
				// Fiducials, then the Fiducials list itself, then the same two steps for
				// CarrierTypes, then the base hook.
				if (_fieldFiducials != null)
				{
					retVal = _fieldFiducials.InternalFindObjectDeep(nOid);
					if (retVal != null)
						return retVal;
					
					// The list proxy has an OID of its own and can itself be the match once none
					// of its items matched.
					if (_fieldFiducials.OID == nOid)
						return _fieldFiducials;
				}
				// A null list, as on an object that was never loaded, is skipped rather than
				// searched.
				if (_fieldCarrierTypes != null)
				{
					retVal = _fieldCarrierTypes.InternalFindObjectDeep(nOid);
					if (retVal != null)
						return retVal;
					
					if (_fieldCarrierTypes.OID == nOid)
						return _fieldCarrierTypes;
				}

				// Reached only when neither list matched; the hook's answer, possibly null, is
				// returned as is.
				retVal = OnInternalFindObjectDeep(nOid);
				
				return retVal;
			}
			catch (Exception ex)
			{
					Logger.DoLog("TrayFeederType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
			}
		}
		/// <summary>
		/// This function is used to find an object with the OID,<br/>
		/// in the current hierarchy of objects Server Objects only.
		/// </summary>
		/// <param name="nServerObjectId">
		/// ServerObjectID of the object to find.
		/// </param>
		/// <returns>
		/// Returns the matching object or null if the object is not found.
		/// </returns>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject retVal = null;

				// The server object id is compared against this object's OID.
				if (OID == nServerObjectId)
				{
					return this;
				}
				// Unlike the deep search, the OIDs of the list proxies themselves are not compared
				// here, only what the lists return.
				if (_fieldFiducials != null)
				{
					retVal = _fieldFiducials.InternalFindServerObject(nServerObjectId);
					if (retVal != null)
						return retVal;
				}
				if (_fieldCarrierTypes != null)
				{
					retVal = _fieldCarrierTypes.InternalFindServerObject(nServerObjectId);
					if (retVal != null)
						return retVal;
				}

				// With no match in this object or its lists, the base hook gives the final answer.
				retVal = OnInternalFindServerObject(nServerObjectId);
				
				return retVal;
			}
			catch (Exception ex)
			{
					Logger.DoLog("TrayFeederType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
			}
		}
		
		/// <summary>
		/// Returns all children of type 'ServerObject' recursively.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">
		/// If true only returns loaded ServerObjects.
		/// </param>
		/// <param name="nHierarchyLevel">
		/// The Hierarchy level(s) that should be returned. 0 = no sub objects, 1 first level of underlying objects, ..., -1 all object in the subtree.
		/// </param>
		/// <param name="dictServerObjects">
		/// Where the found objects are inserted (overwrite if already exists)
		/// </param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			
		}
		
		/// <summary>
		/// Returns all children of type 'SubObject' recursively. Use only if needed.
		/// </summary>
		/// <param name="childObjects">
		///  List the object will be added to.  Must not be null.
		/// </param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
		}
		/// <summary>
		/// This function is used to check if an OID is referenced in the current object hierarchy.
		/// </summary>
		/// <param name="nOid">ObjectID to check for.</param>
		/// <returns>True if the OID is referenced in the hierarchy.</returns>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// Get OID for current object and check if this is the same as in question
			    if (OID == nOid)
			    {
			        return true;
			    }
				
				// Check the hierarchy of objects if they have the OID
				if (_fieldFiducials != null)
				{
					// A match anywhere inside the fiducial list counts, as does the list's own OID
					// on the next check.
					if (_fieldFiducials.InternalIsReferencedInHierarchy(nOid))
						return true;
					
					if (_fieldFiducials.OID == nOid)
						return true;
				}
				if (_fieldCarrierTypes != null)
				{
					// The carrier type list is checked only after the fiducial list found nothing.
					if (_fieldCarrierTypes.InternalIsReferencedInHierarchy(nOid))
						return true;
					
					if (_fieldCarrierTypes.OID == nOid)
						return true;
				}

				// Returns false only when the base hook also reports no reference.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
					Logger.DoLog("TrayFeederType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
			}
		}
		#endregion InternalIObject Members

	#endregion Methods
	}
}
