/*
 * Client-side proxy for one component placement: it keeps a local copy of the placement's scalar
 * values, a link to its Component that is resolved only when needed, an optional PlacementOffset,
 * a list of AlternativeComponent items and a map of inspection data keyed by
 * PlacementPositionInspectionType. Setters and collection changes are forwarded to the remote
 * service returned by GetChannel. Constructors either create the object remotely and pass the
 * returned contract to LoadData, or build it from data, a create notification or a container.
 * LoadData copies a data contract into the fields and reconciles both collections. Remote calls
 * share one retry loop bounded by SessionInstance.MaxNumberOfRetryAttempts, and cached setters
 * record the old value with RollbackManager so IUndo.Undo can swap it back. Server notifications
 * update the same fields, and the Find and Internal methods walk those child fields to search the
 * object hierarchy.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.Text;

	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.Common.Utilities;

	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Interceptor;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Version.Service;

	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

	using Cyretix.As.Oib.SiplacePro.Proxy.Types;

	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

	/// <summary>
	/// Serializable, and it implements IDeserializationCallback, so after deserialization
	/// OnDeserialization can attach the instance to a session and restore its parent links. IUndo
	/// lets the rollback machinery hand recorded values back to this object. IProxy exposes the
	/// service channel.
	/// </summary>
	[Serializable]
	public sealed class ComponentPlacement : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{

		#region Fields

		/// <summary>
		/// Local copies of the placement's values. Getters return them without a server call. In
		/// this class they are written by LoadData, by the setters after a successful remote set,
		/// by ProcessUpdateNotification and by IUndo.Undo.
		/// </summary>
		private Double _fieldOffsetY;
		private Double _fieldOffsetX;
		/// <summary>
		/// Cached Component instance. LoadData resets it to null and stores only the OID in
		/// _fieldComponentId. The Component getter, InternalFindObjectDeep,
		/// InternalFindServerObject and InternalGetChildServerObjects fill it from that coupler
		/// when it is needed.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component _fieldComponent;
		/// <summary>
		/// Placement angle in radians. AngleDegrees reads and writes it through a conversion
		/// factor.
		/// </summary>
		private Double _fieldAngle;
		private System.Drawing.Color _fieldColor;
		private Int32 _fieldLevel;
		private Boolean _fieldTransparent;
		private Boolean _fieldTeachPosition;
		/// <summary>
		/// Created on the first LoadData, or in the notification and container constructors.
		/// Resource objects get a ListProxy without association id or change handlers. Every other
		/// placement wires five handlers, so that changes go to the service first.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<AlternativeComponent> _fieldAlternativeComponents;
		/// <summary>
		/// Aggregate offset owned by this placement, or null when none is set.
		/// ProcessDeleteSubObjectNotification clears it when the server reports the offset's
		/// deletion, and the setter and Undo detach a replaced instance from the sub-object cache.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementOffset _fieldPlacementOffset;
		private Boolean _fieldGlue;
		private Boolean _fieldOpticalCenteringOfTopSide;
		/// <summary>
		/// Inspection data keyed by the enum. The service transports the key as Int32, so LoadData
		/// casts incoming keys to the enum and the change handlers cast them back.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<PlacementPositionInspectionType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementPositionInspection> _fieldInspectionTypes;
		private Boolean _fieldOmit;
		private Boolean _fieldExclusive;
		private string _fieldRefDesignator;
		/// <summary>
		/// Holds the referenced Component's OID together with a loaded flag. Because the field is
		/// readonly, the same coupler instance is updated in place through SetOID and is never
		/// replaced. Clearing the component writes OID 0 into it.
		/// </summary>
		private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldComponentId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
		/// <summary>
		/// Empty defaults give the setters' instance Equals calls a non-null receiver before
		/// LoadData has run for the first time.
		/// </summary>
		private string _fieldCADShape = "";
		private string _fieldCADDescription = "";
		private string _fieldComponentDescription = "";
		/// <summary>
		/// The default of 50 matches the DefaultValue attribute on TransparencyLevel. It holds
		/// until LoadData copies the server's value over it.
		/// </summary>
		private Int32 _fieldTransparencyLevel = 50;

		#endregion Fields

		#region Constructor(s)

		/// <summary>
		/// Constructor for off-line mode
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ComponentPlacement(double? dOffsetY, double? dOffsetX, Component objComponent, double? dAngle, System.Drawing.Color? objColor, int? nLevel, string strCADShape, string strCADDescription, string strComponentDescription, bool? bTransparent, int? nTransparencyLevel, bool? bTeachPosition, PlacementOffset objPlacementOffset, bool? bGlue, bool? bOpticalCenteringOfTopSide, bool? bOmit, bool? bExclusive, string strRefDesignator)
		{
			// Debug trace only. The message lists the argument names, not their values, so nothing
			// here formats the arguments.
			if (Logger.IsDebugEnabled)
			{ Logger.DoLog("Starting ComponentPlacement(dOffsetY,dOffsetX,objComponent==null?0:objComponent.OID,dAngle,objColor,nLevel,strCADShape,strCADDescription,strComponentDescription,bTransparent,nTransparencyLevel,bTeachPosition,objPlacementOffset==null?0:objPlacementOffset.OID,bGlue,bOpticalCenteringOfTopSide,bOmit,bExclusive,strRefDesignator)"); }

			// The scope spans the whole retry loop, so the remote create and the local load are
			// committed together. An exception thrown out of the loop skips Commit, and the scope
			// is disposed without it.
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				// Attempt counter. It is passed by reference to ReliableChannelHelper, which can
				// advance it while checking the connection or handling communication errors.
				Int32 i = 0;
				// The loop ends in one of three ways: by break after a successful create, by a
				// rethrown exception, or when the counter reaches MaxNumberOfRetryAttempts. In the
				// last case nothing was created remotely, LoadData never ran, and the object keeps
				// its field initializers.
				while (i < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// While the service is neither known to be alive nor still initializing,
						// this pass only asks ReliableChannelHelper to check the connection. The
						// next pass tries the create again.
						if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
						{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
						else
						{
							// The data contract is filled only from arguments that carry a value.
							// Null arguments leave the contract's own defaults in place, so a
							// caller passes null for anything it does not want to set.
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement();
							if (dOffsetY.HasValue == true) {data.OffsetY = dOffsetY.Value;}
							// For example, passing 1.5 for dOffsetX and null for every other
							// argument sends a contract whose OffsetX is 1.5 and whose other
							// members keep their defaults.
							if (dOffsetX.HasValue == true) {data.OffsetX = dOffsetX.Value;}
							// References travel by OID only. The Component is sent as its
							// OID_Long, and the server resolves it on its side.
							if (objComponent != null) {data.Component_Long = objComponent.OID_Long;}
							if (dAngle.HasValue == true) {data.Angle = dAngle.Value;}
							if (objColor.HasValue == true) {data.Color = objColor.Value;}
							if (nLevel.HasValue == true) {data.Level = nLevel.Value;}
							if (strCADShape != null) {data.CADShape = strCADShape;}
							if (strCADDescription != null) {data.CADDescription = strCADDescription;}
							if (strComponentDescription != null) {data.ComponentDescription = strComponentDescription;}
							if (bTransparent.HasValue == true) {data.Transparent = bTransparent.Value;}
							if (nTransparencyLevel.HasValue == true) {data.TransparencyLevel = nTransparencyLevel.Value;}
							if (bTeachPosition.HasValue == true) {data.TeachPosition = bTeachPosition.Value;}
							// The offset is sent as a fresh contract that carries only the OID of
							// the given PlacementOffset, not its other values.
							if (objPlacementOffset != null) {data.PlacementOffset = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset() {OID_Long = objPlacementOffset.OID_Long};}
							if (bGlue.HasValue == true) {data.Glue = bGlue.Value;}
							if (bOpticalCenteringOfTopSide.HasValue == true) {data.OpticalCenteringOfTopSide = bOpticalCenteringOfTopSide.Value;}
							if (bOmit.HasValue == true) {data.Omit = bOmit.Value;}
							if (bExclusive.HasValue == true) {data.Exclusive = bExclusive.Value;}
							if (strRefDesignator != null) {data.RefDesignator = strRefDesignator;}
							// CreateWithInitialData creates the placement remotely and returns its
							// full data. LoadData then sets the OID, registers the object in the
							// session caches and builds both collections from that data.
							LoadData(GetChannel().CreateWithInitialData(data));
							// Marks the channel as working, so later calls skip the alive check
							// until something resets the flag.
							SessionInstance.IsServiceAlive = true;
							// Leaves the loop after the first successful create. Staying in the
							// loop would create a second remote object.
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
					catch (Exception ex)
					{
						// Errors other than communication and socket errors are logged with the
						// full signature and rethrown at once, without retry. The transaction then
						// ends uncommitted.
						Logger.DoLog("ComponentPlacement(double? dOffsetY,double? dOffsetX,ProxyBiz.Component objComponent,double? dAngle,System.Drawing.Color? objColor,int? nLevel,string strCADShape,string strCADDescription,string strComponentDescription,bool? bTransparent,int? nTransparencyLevel,bool? bTeachPosition,ProxyBiz.PlacementOffset objPlacementOffset,bool? bGlue,bool? bOpticalCenteringOfTopSide,bool? bOmit,bool? bExclusive,string strRefDesignator): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// Reached only when the loop ended without an exception. This includes the case
				// where all attempts ran out and nothing was created.
				ts.Commit();
			}
		}

		/// <summary>
		/// Constructor for off-line mode
		/// </summary>
		public ComponentPlacement(double? dOffsetY, double? dOffsetX, Component objComponent, double? dAngle, System.Drawing.Color? objColor, int? nLevel, string strCADShape, string strCADDescription, string strComponentDescription, bool? bTransparent, int? nTransparencyLevel, bool? bTeachPosition, PlacementOffset objPlacementOffset, bool? bGlue, bool? bOpticalCenteringOfTopSide, bool? bOmit, bool? bExclusive, string strRefDesignator, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// Same trace as the session-less overload. The difference is that the session comes
			// from the argument via base(session).
			if (Logger.IsDebugEnabled)
			{ Logger.DoLog("Starting ComponentPlacement(dOffsetY,dOffsetX,objComponent==null?0:objComponent.OID,dAngle,objColor,nLevel,strCADShape,strCADDescription,strComponentDescription,bTransparent,nTransparencyLevel,bTeachPosition,objPlacementOffset==null?0:objPlacementOffset.OID,bGlue,bOpticalCenteringOfTopSide,bOmit,bExclusive,strRefDesignator)"); }

			// Same create path as the first constructor. The transaction, retry and load steps all
			// use the session handed to base(session), which lets several sessions build
			// placements side by side.
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				Int32 i = 0;
				while (i < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// Same alive check and retry handling as the first constructor.
						// SessionInstance here is the session passed in.
						if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
						{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
						else
						{
							// Filled the same way as in the first constructor: only arguments with
							// a value are copied into the contract.
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement();
							if (dOffsetY.HasValue == true) {data.OffsetY = dOffsetY.Value;}
							if (dOffsetX.HasValue == true) {data.OffsetX = dOffsetX.Value;}
							if (objComponent != null) {data.Component_Long = objComponent.OID_Long;}
							if (dAngle.HasValue == true) {data.Angle = dAngle.Value;}
							if (objColor.HasValue == true) {data.Color = objColor.Value;}
							if (nLevel.HasValue == true) {data.Level = nLevel.Value;}
							if (strCADShape != null) {data.CADShape = strCADShape;}
							if (strCADDescription != null) {data.CADDescription = strCADDescription;}
							if (strComponentDescription != null) {data.ComponentDescription = strComponentDescription;}
							if (bTransparent.HasValue == true) {data.Transparent = bTransparent.Value;}
							if (nTransparencyLevel.HasValue == true) {data.TransparencyLevel = nTransparencyLevel.Value;}
							if (bTeachPosition.HasValue == true) {data.TeachPosition = bTeachPosition.Value;}
							if (objPlacementOffset != null) {data.PlacementOffset = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset() {OID_Long = objPlacementOffset.OID_Long};}
							if (bGlue.HasValue == true) {data.Glue = bGlue.Value;}
							if (bOpticalCenteringOfTopSide.HasValue == true) {data.OpticalCenteringOfTopSide = bOpticalCenteringOfTopSide.Value;}
							if (bOmit.HasValue == true) {data.Omit = bOmit.Value;}
							if (bExclusive.HasValue == true) {data.Exclusive = bExclusive.Value;}
							if (strRefDesignator != null) {data.RefDesignator = strRefDesignator;}
							// Creates the placement remotely within this session and loads the
							// returned data into the fields and collections.
							LoadData(GetChannel().CreateWithInitialData(data));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
					catch (Exception ex)
					{
						// Non-communication errors are logged with the session variant of the
						// signature and rethrown without retry.
						Logger.DoLog("ComponentPlacement(double? dOffsetY,double? dOffsetX,ProxyBiz.Component objComponent,double? dAngle,System.Drawing.Color? objColor,int? nLevel,string strCADShape,string strCADDescription,string strComponentDescription,bool? bTransparent,int? nTransparencyLevel,bool? bTeachPosition,ProxyBiz.PlacementOffset objPlacementOffset,bool? bGlue,bool? bOpticalCenteringOfTopSide,bool? bOmit,bool? bExclusive,string strRefDesignator, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// Committed only after the loop ended without an exception.
				ts.Commit();
			}
		}

		/// <summary>
		/// Constructor for off-line mode
		/// </summary>
		[Obsolete("Please use ComponentPlacement(double? dOffsetY,double? dOffsetX,ProxyBiz.Component objComponent,double? dAngle,System.Drawing.Color? objColor,int? nLevel,string strCADShape,string strCADDescription,string strComponentDescription,bool? bTransparent,int? nTransparencyLevel,bool? bTeachPosition,ProxyBiz.PlacementOffset objPlacementOffset,bool? bGlue,bool? bOpticalCenteringOfTopSide,bool? bOmit,bool? bExclusive,string strRefDesignator, ProxyArch.Session session) instead!")]
		public ComponentPlacement(double? dOffsetY, double? dOffsetX, Component objComponent, double? dAngle, System.Drawing.Color? objColor, int? nLevel, string strCADShape, string strCADDescription, string strComponentDescription, bool? bTransparent, int? nTransparencyLevel, bool? bTeachPosition, PlacementOffset objPlacementOffset, bool? bGlue, bool? bOmit, bool? bExclusive, string strRefDesignator, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : this(dOffsetY, dOffsetX, objComponent, dAngle, objColor, nLevel, strCADShape, strCADDescription, strComponentDescription, bTransparent, nTransparencyLevel, bTeachPosition, objPlacementOffset, bGlue, null, bOmit, bExclusive, strRefDesignator, session)
		{
		}

		/// <summary>
		/// OBSOLETE. Constructor for offline mode.
		/// </summary>
		[Obsolete("Please use ComponentPlacement(double? dOffsetY,double? dOffsetX,ProxyBiz.Component objComponent,double? dAngle,System.Drawing.Color? objColor,int? nLevel,string strCADShape,string strCADDescription,string strComponentDescription,bool? bTransparent,int? nTransparencyLevel,bool? bTeachPosition,ProxyBiz.PlacementOffset objPlacementOffset,bool? bGlue,bool? bOpticalCenteringOfTopSide,bool? bOmit,bool? bExclusive,string strRefDesignator, ProxyArch.Session session) instead!")]
		public ComponentPlacement(double? dOffsetY, double? dOffsetX, Component objComponent, double? dAngle, System.Drawing.Color? objColor, int? nLevel, string strCADShape, string strCADDescription, string strComponentDescription, bool? bTransparent, int? nTransparencyLevel, bool? bTeachPosition, PlacementOffset objPlacementOffset, bool? bGlue, bool? bOmit, bool? bExclusive, string strRefDesignator) : this(dOffsetY, dOffsetX, objComponent, dAngle, objColor, nLevel, strCADShape, strCADDescription, strComponentDescription, bTransparent, nTransparencyLevel, bTeachPosition, objPlacementOffset, bGlue, null, bOmit, bExclusive, strRefDesignator, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.CurrentSession)
		{
		}


		#endregion Constructor(s)

		#region Properties

		/// <summary>
		/// Synonym for the angle in degree.
		/// </summary>
		[Documentation("Assign the angle of rotation (degrees)")]
		[System.ComponentModel.DefaultValue(0d)]
		public Double AngleDegrees
		{
			// Angle is stored in radians, and this getter reads it through Globals.RADTODEG. With
			// that factor being 180/π, an Angle of π/2 reads as 90.
			get { return Globals.RADTODEG * this.Angle; }
			// Writes through the Angle setter, so setting degrees costs the same remote call,
			// transaction and rollback record as setting Angle. With the inverse factor, 180 is
			// stored as π.
			set { this.Angle = value * Globals.DEGTORAD; }
		}

		#endregion Properties

		#region Overrides

		/// <summary>
		/// Builds a short text from selected properties, meant for logs and display.
		/// </summary>
		public override string ToString()
		{
			// Reading Component here can resolve the cached component from its coupler as a side
			// effect.
			StringBuilder sb = new StringBuilder();
			// Any exception while formatting is swallowed, so the text built up to that point is
			// returned instead of an error.
			try
			{
				sb.AppendFormatSafe("Component: '{0}' ,", Component);
				sb.AppendFormatSafe("RefDesignator: '{0}', ", RefDesignator);
				sb.AppendFormatSafe("OffsetX: '{0}' ,", OffsetX);
				sb.AppendFormatSafe("OffsetY: '{0}', ", OffsetY);
				sb.AppendFormatSafe("AngleDegrees: '{0}', ", AngleDegrees);
				sb.AppendFormatSafe("Omit: '{0}', ", Omit);
				sb.AppendFormatSafe("Exclusive: '{0}'", Exclusive);
			}
			catch
			{ }
			// Returns the text collected so far, which is empty if the first append already
			// failed.
			return sb.ToString();
		}

		#endregion

		#region BusinessRules

		/// <summary>
		/// Reloads the parent RefDesignator
		/// </summary>
		private void OnBusinessRuleCheckSetRefDesignator()
		{
			// Walks up two levels because only a PlacementList grandparent is handled. With no
			// parent, no grandparent, or a grandparent of another type, nothing happens.
			if (Parent != null)
			{
				if (Parent.Parent != null)
				{
					PlacementList placementList = Parent.Parent as PlacementList;
					if (placementList != null)
					{
						// The list is reloaded from the server after this placement's designator
						// has changed, so its data takes in the new value.
						placementList.Reload();
						// Registers the list so that a session rollback reloads it too, keeping it
						// consistent with an undone designator.
						SessionInstance.RequiresReloadOnRollback(placementList);
					}
				}
			}
		}

		#endregion

		#region Deserialization and Session Management

		/// <summary>
		/// Called when an object has been deserialized. Used to register the BiDi Dictionaries for events.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
		{
			// Deserialization does not run a constructor, so the object first takes the session
			// that the framework provides for deserialization.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// Resource objects are also registered in the static non-server cache under their OID,
			// so later lookups find this instance.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
			}
			// Parent links are restored last, once the session is in place.
			SetParentsAfterDeserialization();
		}

		#endregion Deserialization and Session Management

		#region Constructors

		/// <summary>
		/// Constructor for off-line mode
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ComponentPlacement()
		{
			// Debug trace for the parameterless constructor.
			if (Logger.IsDebugEnabled)
			{ Logger.DoLog("Starting ComponentPlacement()"); }

			// Same retry loop as the data constructors but without a TransactionScope, so this
			// create is not grouped with other work by a scope here.
			Int32 i = 0;
			while (i < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// When the service is not known alive and not initializing, this pass only
					// checks the connection.
					if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
					{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
					else
					{
						// Create returns a new placement with the service's default values.
						// LoadData copies them and the new OID into this object.
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
				catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
				catch (Exception ex)
				{
					// Non-communication errors are logged and rethrown without retry.
					Logger.DoLog("ComponentPlacement(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Constructor for off-line mode
		/// </summary>
		public ComponentPlacement(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// The trace text is the same as the parameterless constructor's. The session comes
			// from the argument.
			if (Logger.IsDebugEnabled)
			{ Logger.DoLog("Starting ComponentPlacement()"); }

			// Same loop as the parameterless constructor, with the session given to base(session).
			// No transaction scope wraps the create.
			Int32 i = 0;
			while (i < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
					{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
					else
					{
						// Creates a default placement remotely in this session and loads the
						// result.
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
				catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
				catch (Exception ex)
				{
					// Logged with the session signature and rethrown.
					Logger.DoLog("ComponentPlacement(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Constructor for initalization with data
		/// </summary>
		internal ComponentPlacement(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// The parent is set before LoadData, so the load already runs with it. This
			// constructor passes true as the second argument, where the server-object constructors
			// pass false.
			SetParent(parent, true, true);
			// Copies the given data, including both collections, without any remote call.
			LoadData(data);
			// Registers this object in the parent's sub-object cache only after LoadData has given
			// it an OID.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor for initalization on server objects
		/// </summary>
		internal ComponentPlacement(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// Server-object variant: the parent is set with false as the second argument, and the
			// data is loaded without a remote call.
			SetParent(parent, false, true);
			LoadData(data);
			// Kept so that OnUpdatedAssociation can tell the service which association of the
			// server object changed.
			_aid = aid;
			// Registration comes after the load, so the cache sees the final OID.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor for initialization with notificationCreate
		/// </summary>
		internal ComponentPlacement(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
		{
			// The base constructor receives the notification. The object type is set here because
			// no data contract goes through LoadData.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.ComponentPlacement);

			// A create notification can carry initial property values. They are applied before the
			// collections below exist.
			if (notificationCreate.NotificationUpdate != null)
			{ ProcessUpdateNotification(notificationCreate.NotificationUpdate); }

			// Builds the list with its association id and wires the five change handlers, so later
			// public changes reach the service before the list changes.
			_fieldAlternativeComponents = new ListProxy<AlternativeComponent>(SessionInstance, this, AssociationId.ComponentPlacement_m_spAlternativeComponents, false, false);
			_fieldAlternativeComponents.ListAdding += new ListChangeEvent(this.OnAlternativeComponentsAdding);
			_fieldAlternativeComponents.ListRemoving += new ListChangeEvent(this.OnAlternativeComponentsRemoving);
			_fieldAlternativeComponents.ListClearing += new ListChangeEvent(this.OnAlternativeComponentsClearing);
			_fieldAlternativeComponents.ListSwapping += new ListChangeEvent(this.OnAlternativeComponentsSwapping);
			_fieldAlternativeComponents.ListMoving += new ListChangeEvent(this.OnAlternativeComponentsMoving);

			// A single false entry, passed to DictionaryProxy as its index versions, as LoadData
			// also does.
			List<Boolean> indexVersions = new List<Boolean>();
			indexVersions.Add(false);
			// The dictionary gets its association id and the three change handlers, like the one
			// LoadData builds for non-resource objects.
			_fieldInspectionTypes = new DictionaryProxy<PlacementPositionInspectionType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementPositionInspection>(SessionInstance, this, AssociationId.ComponentPlacement_m_spInspectionTypes, false, indexVersions);
			_fieldInspectionTypes.DictionaryAdding += new DictionaryChangeEvent(this.OnInspectionTypesAdding);
			_fieldInspectionTypes.DictionaryRemoving += new DictionaryChangeEvent(this.OnInspectionTypesRemoving);
			_fieldInspectionTypes.DictionaryClearing += new DictionaryChangeEvent(this.OnInspectionTypesClearing);

			// Marked loaded without a data contract. Further values come from notifications.
			IsLoaded = true;
			// Registered in the parent's sub-object cache as the last step.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor for initialization from within container instances
		/// </summary>
		internal ComponentPlacement(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// Container variant: the parent is set with false as the second argument, and neither
			// data nor a notification is applied.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.ComponentPlacement);

			// Same collection wiring as the notification constructor. The scalar fields keep their
			// initializers until a notification or Reload supplies values.
			_fieldAlternativeComponents = new ListProxy<AlternativeComponent>(SessionInstance, this, AssociationId.ComponentPlacement_m_spAlternativeComponents, false, false);
			_fieldAlternativeComponents.ListAdding += new ListChangeEvent(this.OnAlternativeComponentsAdding);
			_fieldAlternativeComponents.ListRemoving += new ListChangeEvent(this.OnAlternativeComponentsRemoving);
			_fieldAlternativeComponents.ListClearing += new ListChangeEvent(this.OnAlternativeComponentsClearing);
			_fieldAlternativeComponents.ListSwapping += new ListChangeEvent(this.OnAlternativeComponentsSwapping);
			_fieldAlternativeComponents.ListMoving += new ListChangeEvent(this.OnAlternativeComponentsMoving);

			List<Boolean> indexVersions = new List<Boolean>();
			indexVersions.Add(false);
			// Dictionary with association id and handlers, matching the notification constructor.
			_fieldInspectionTypes = new DictionaryProxy<PlacementPositionInspectionType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementPositionInspection>(SessionInstance, this, AssociationId.ComponentPlacement_m_spInspectionTypes, false, indexVersions);
			_fieldInspectionTypes.DictionaryAdding += new DictionaryChangeEvent(this.OnInspectionTypesAdding);
			_fieldInspectionTypes.DictionaryRemoving += new DictionaryChangeEvent(this.OnInspectionTypesRemoving);
			_fieldInspectionTypes.DictionaryClearing += new DictionaryChangeEvent(this.OnInspectionTypesClearing);

			// The association id is stored so that OnUpdatedAssociation can report changes to it.
			_aid = aid;
			// Marked loaded immediately, even though no data has been copied.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion Constructors

		#region Reload & Data Management

		/// <summary>
		/// Special method to handle load data from collection that is based on base class.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Collections pass data as the base contract type. A contract of any other type is
			// ignored quietly instead of failing a cast.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement objectData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement;
			if (objectData != null)
			{ LoadData(objectData); }
		}

		/// <summary>
		/// Loads the data into the object.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement data)
		{
			// Loads are serialized per object, because constructors, Reload and collection syncs
			// can all reach this method.
			lock (LockObject)
			{
				// A resource object that is already loaded is never overwritten. Only non-resource
				// objects are refreshed by later loads.
				if (IsLoaded && IsResourceObject)
				{ return; }

				// Logs every load with the incoming OID, before any mapping.
				Logger.DoLog("Loading ComponentPlacement with OID: {0}", data.OID_Long);

				// Cleared during the load and set again at the end. If anything below throws, the
				// object stays marked as not loaded.
				IsLoaded = false;
				// A negative OID that the session has mapped is replaced by its mapping before
				// anything is cached. For example, data with OID -5 and MapOids[-5] = 1234 is
				// loaded and registered as 1234. The incoming contract itself is changed.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				// The OID is set before the base load and the cache registrations, which key on
				// it.
				SetOid(data.OID_Long);

				// The base class loads its part of the contract before this object is registered
				// in the caches.
				base.LoadData(data);
				// Registers the instance both as a non-server reference and as newly created,
				// under the OID set above.
				SessionInstance.ObjectCache.AddNonServerReference(this.OID_Long, this);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);


                // Scalar values are copied exactly as delivered. No range checks run here.
                _fieldOffsetY = data.OffsetY;
				_fieldOffsetX = data.OffsetX;
				_fieldAngle = data.Angle;
				_fieldColor = data.Color;
				_fieldLevel = data.Level;
				_fieldCADShape = data.CADShape;
				_fieldCADDescription = data.CADDescription;
				_fieldComponentDescription = data.ComponentDescription;
				_fieldTransparent = data.Transparent;
				_fieldTransparencyLevel = data.TransparencyLevel;
				_fieldTeachPosition = data.TeachPosition;
				_fieldGlue = data.Glue;
				_fieldOpticalCenteringOfTopSide = data.OpticalCenteringOfTopSide;
				_fieldOmit = data.Omit;
				_fieldExclusive = data.Exclusive;
				_fieldRefDesignator = data.RefDesignator;
				// Only the referenced component's OID is stored. The cached instance is dropped so
				// that the Component getter resolves it again against the new OID.
				_fieldComponentId.SetOID(data.Component_Long, SessionInstance);
				_fieldComponent = null;

				// First load: the list is created here. The resource and non-resource split
				// matches the constructors, and only non-resource lists get change handlers.
				if (_fieldAlternativeComponents == null)
				{
					if (IsResourceObject)
					{ _fieldAlternativeComponents = new ListProxy<AlternativeComponent>(SessionInstance, this, false, false); }
					else
					{
						_fieldAlternativeComponents = new ListProxy<AlternativeComponent>(SessionInstance, this, AssociationId.ComponentPlacement_m_spAlternativeComponents, false, false);
						_fieldAlternativeComponents.ListAdding += new ListChangeEvent(this.OnAlternativeComponentsAdding);
						_fieldAlternativeComponents.ListRemoving += new ListChangeEvent(this.OnAlternativeComponentsRemoving);
						_fieldAlternativeComponents.ListClearing += new ListChangeEvent(this.OnAlternativeComponentsClearing);
						_fieldAlternativeComponents.ListSwapping += new ListChangeEvent(this.OnAlternativeComponentsSwapping);
						_fieldAlternativeComponents.ListMoving += new ListChangeEvent(this.OnAlternativeComponentsMoving);
					}
					
					// A null list in the contract leaves the new list empty.
					if (data.AlternativeComponents != null)
					{
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponent item in data.AlternativeComponents)
						{
							// GetOrCreateNonserver returns an instance for the item, parented to
							// the list under its association id. AddInternal then appends it to
							// the list.
							AlternativeComponent newObj = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponent, AlternativeComponent>(SessionInstance, item, _fieldAlternativeComponents, AssociationId.ComponentPlacement_m_spAlternativeComponents, false);
							_fieldAlternativeComponents.AddInternal(newObj);
						}
					}
				}
				else
				{
					// Later loads reconcile the list by position instead of replacing it.
					if (data.AlternativeComponents != null)
					{
						// CollectionHelper maps positions in the incoming list to
						// AlternativeComponent objects, based on the current list and the new
						// data.
						Dictionary<Int64, AlternativeComponent> itemsToBeAddedDict = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponent, AlternativeComponent>(_fieldAlternativeComponents, data.AlternativeComponents);

						// Collects the final sequence. Its capacity is the incoming count, since
						// each incoming item adds exactly one entry.
						List<AlternativeComponent> internalList = new List<AlternativeComponent>(data.AlternativeComponents.Count);
						Int32 i = 0;
						AlternativeComponent obj = null;
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponent item in data.AlternativeComponents)
						{
							// A position found in the map reuses the mapped object and reloads it
							// with the item's data. Any other position gets its instance from
							// GetOrCreateNonserver. For example, with three incoming items and a
							// map holding positions 0 and 2, items 0 and 2 are reloaded in place
							// and item 1 comes from GetOrCreateNonserver.
							if (itemsToBeAddedDict.ContainsKey(i))
							{
								obj = itemsToBeAddedDict[i];
								obj.LoadData(item);
							}
							else
							{
								obj = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponent, AlternativeComponent>(SessionInstance, item, _fieldAlternativeComponents, AssociationId.ComponentPlacement_m_spAlternativeComponents, false);
							}
							internalList.Add(obj);
							// i is the position in the incoming list, matching the map's keys.
							i++;
						}
						// Hands the rebuilt sequence to the list in one call, in the incoming
						// order.
						_fieldAlternativeComponents.SyncInternal(internalList);
					}
					else 
					{
						// A null list in later data empties the existing list.
						_fieldAlternativeComponents.ClearInternal();
					}
				}

				// A null offset in the data sets the local offset to null.
				if (data.PlacementOffset != null)
				{
					// The current offset object is kept and reloaded only when both its OID and
					// its object type match the data. Otherwise an instance for the new data is
					// obtained and parented to this placement.
					if (_fieldPlacementOffset != null && _fieldPlacementOffset.OID_Long == data.PlacementOffset.OID_Long && (Int32)_fieldPlacementOffset.ObjectType == data.PlacementOffset.ObjectType_Int)
					{ _fieldPlacementOffset.LoadData(data.PlacementOffset); }
					else
					{ _fieldPlacementOffset = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset, PlacementOffset>(SessionInstance, data.PlacementOffset, this, AssociationId.ComponentPlacement_m_spPlacementOffset, false); }

				}
				else
				{ _fieldPlacementOffset = null; }

				// The inspection map is built on the first load, with the same resource and
				// non-resource split as the alternative-components list.
				if (_fieldInspectionTypes == null)
				{
					// A single false entry, passed to DictionaryProxy as its index versions.
					List<Boolean> indexVersions = new List<Boolean>();
					indexVersions.Add(false);
					if (IsResourceObject)
					{ _fieldInspectionTypes = new DictionaryProxy<PlacementPositionInspectionType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementPositionInspection>(SessionInstance, this, false, indexVersions); }
					else
					{
						_fieldInspectionTypes = new DictionaryProxy<PlacementPositionInspectionType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementPositionInspection>(SessionInstance, this, AssociationId.ComponentPlacement_m_spInspectionTypes, false, indexVersions);
						_fieldInspectionTypes.DictionaryAdding += new DictionaryChangeEvent(this.OnInspectionTypesAdding);
						_fieldInspectionTypes.DictionaryRemoving += new DictionaryChangeEvent(this.OnInspectionTypesRemoving);
						_fieldInspectionTypes.DictionaryClearing += new DictionaryChangeEvent(this.OnInspectionTypesClearing);
					}

					// Keys arrive as Int32 and are cast to PlacementPositionInspectionType. Values
					// become proxy objects parented to the dictionary.
					if (data.InspectionTypes_Int != null)
					{
						foreach (KeyValuePair<Int32, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection> keyValuePair in data.InspectionTypes_Int)
						{
							PlacementPositionInspectionType item1 = (PlacementPositionInspectionType)keyValuePair.Key;
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection item2 = keyValuePair.Value;
							Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementPositionInspection newObj = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementPositionInspection>(SessionInstance, item2, _fieldInspectionTypes, AssociationId.ComponentPlacement_m_spInspectionTypes, false);
							_fieldInspectionTypes.AddInternal(item1, newObj);
						}
					}
				}
				else
				{
					// Later loads reconcile the dictionary key by key against its current content.
					if (data.InspectionTypes_Int != null)
					{
						Dictionary<PlacementPositionInspectionType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection> itemsToBeAddedDict = new Dictionary<PlacementPositionInspectionType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection>();
						// CollectionHelper returns the local entries to remove, and through its
						// out argument the keys whose value needs replacing. The empty dictionary
						// created on the line above is overwritten by that out value.
						Dictionary<PlacementPositionInspectionType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementPositionInspection> itemsToBeRemovedDict = CollectionHelper.GetItemsToBeRemovedPrimiveKeyEnum<PlacementPositionInspectionType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementPositionInspection, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection>(_fieldInspectionTypes, data.InspectionTypes_Int, out itemsToBeAddedDict);

						// One pass over the incoming pairs handles additions and replacements.
						foreach (KeyValuePair<Int32, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection> keyValuePair in data.InspectionTypes_Int)
						{
							PlacementPositionInspectionType item1 = (PlacementPositionInspectionType)keyValuePair.Key;
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection item2 = keyValuePair.Value;
							Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementPositionInspection newObj = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementPositionInspection>(SessionInstance, item2, _fieldInspectionTypes, AssociationId.ComponentPlacement_m_spInspectionTypes, false);
							// A key not yet present is added. A key the helper marked is replaced
							// by removing it and adding the new object. Any other existing key
							// keeps its current object.
							if (_fieldInspectionTypes.ContainsKey(item1) == false)
							{
								_fieldInspectionTypes.AddInternal(item1, newObj);
							}
							else if (itemsToBeAddedDict.ContainsKey(item1))
							{
								_fieldInspectionTypes.RemoveInternal(item1);
								_fieldInspectionTypes.AddInternal(item1, newObj);
							}
							else
							{
								_fieldInspectionTypes.ContainsKey(item1);
							}
						}
						// Entries the helper found only locally are removed in a separate pass,
						// after the incoming pairs were handled.
						foreach (KeyValuePair<PlacementPositionInspectionType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementPositionInspection> keyValuePair in itemsToBeRemovedDict)
						{
							_fieldInspectionTypes.RemoveInternal((PlacementPositionInspectionType)keyValuePair.Key);
						}
						// Each removed object that is not null is then given the dictionary as its
						// parent again and put back into the sub-object cache.
						foreach (KeyValuePair<PlacementPositionInspectionType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementPositionInspection> keyValuePair in itemsToBeRemovedDict)
						{
							if (keyValuePair.Value != null)
							{
								keyValuePair.Value.SetParent(_fieldInspectionTypes, false, true);
								keyValuePair.Value.AddToServerObjectSubObjectCache(_fieldInspectionTypes);
							}
						}
					}
					else
					{
						// A null map in later data empties the dictionary.
						_fieldInspectionTypes.ClearInternal();
					}
				}

				// Resource objects are also registered in the static cache. The guard at the top
				// keeps later loads of an already loaded resource object from reaching this point.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
				}

				// The type update and the completion hook run only after every field and
				// collection has been filled, so the hook sees the complete state.
				UpdateObjectType(ObjectType.ComponentPlacement);

				OnLoadDataComplete(data);

				// Marks the load as finished. From here on, a resource object ignores further
				// LoadData calls.
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Reloads the data from the server.
		/// </summary>
		public override void Reload()
		{
			// Debug trace for Reload.
			if (Logger.IsDebugEnabled)
			{ Logger.DoLog("Starting ComponentPlacement.Reload()"); }

			// Reload has no transaction scope and writes no rollback record. It only reads from
			// the service.
			Int32 i = 0;
			while (i < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
					{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
					else
					{
						// Fetches the current data by this object's OID, its parent's OID and the
						// server object id.
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement data = GetChannel().Reload_Long(this.OID_Long, ParentId_Long, ServerObjectId);
						// Runs the full LoadData reconciliation. For a resource object that is
						// already loaded, the guard in LoadData makes this a no-op.
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
				catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
				catch (Exception ex)
				{
					// Non-communication errors are logged and rethrown without retry.
					Logger.DoLog("ComponentPlacement.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		#endregion Reload & Data Management

		#region Collection Change Event Implementations
		#region Collection Types: List

		/// <summary>
		/// Called before item is added to AlternativeComponents.
		/// </summary>
		private long OnAlternativeComponentsAdding(object sender, ListChangeArgs args)
		{
			// Runs before the list adds the item. In every handler here the returned id stays -1.
			long id = -1;
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				// Checks the item's session before anything is sent.
				ValidateObjectSessionInstances(args.Item);
				// The server adds the item by its OID. These handlers have no retry loop, so a
				// communication error propagates out of the list operation.
				GetChannel().AlternativeComponentsAdd_Long(this.OID_Long, ParentId_Long, ServerObjectId, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponent)args.Item).OID_Long);
				// Committed only if the remote add succeeded.
				ts.Commit();
			}
			return id;
		}

		/// <summary>
		/// Called before item is removed from AlternativeComponents.
		/// </summary>
		private long OnAlternativeComponentsRemoving(object sender, ListChangeArgs args)
		{
			long id = -1;
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				// The index is read while the item is still in AlternativeComponents, because this
				// handler runs before removal. The service receives the item's current position.
				GetChannel().AlternativeComponentsRemove_Long(this.OID_Long, ParentId_Long, ServerObjectId, AlternativeComponents.IndexOf((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponent)args.Item));
				ts.Commit();
			}
			return id;
		}

		/// <summary>
		/// Called before AlternativeComponents is cleared.
		/// </summary>
		private long OnAlternativeComponentsClearing(object sender, ListChangeArgs args)
		{
			long id = -1;
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				// Clears the list on the server. The local list is cleared only after this handler
				// returns.
				GetChannel().AlternativeComponentsClear_Long(this.OID_Long, ParentId_Long, ServerObjectId);
				ts.Commit();
			}
			return id;
		}

		/// <summary>
		/// Called before AlternativeComponents is swapped.
		/// </summary>
		private long OnAlternativeComponentsSwapping(object sender, ListChangeArgs args)
		{
			long id = -1;
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				// Value1 and Value2 are passed unchanged to the service as the two positions of
				// the swap.
				GetChannel().AlternativeComponentsSwap_Long(this.OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				ts.Commit();
			}
			return id;
		}
		
		/// <summary>
		/// Called before AlternativeComponents is moved.
		/// </summary>
		private long OnAlternativeComponentsMoving(object sender, ListChangeArgs args)
		{
			long id = -1;
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				// Value1 and Value2 are passed unchanged to the service as the arguments of the
				// move.
				GetChannel().AlternativeComponentsMove_Long(this.OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				ts.Commit();
			}
			return id;
		}


		#endregion Collection Types: List

		#region Collection Types: Dictionary

		/// <summary>
		/// Called before item is added to InspectionTypes.
		/// </summary>
		private long OnInspectionTypesAdding(object sender, DictionaryChangeArgs args)
		{
			// Runs before the dictionary adds the entry, and returns -1.
			long id = -1;
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				// Checks the inspection object's session first.
				ValidateObjectSessionInstances(args.Value);
				// The key is sent as Int32 and the value by its OID.
				GetChannel().InspectionTypes_IntAdd_Long(this.OID_Long, ParentId_Long, ServerObjectId, (Int32)args.Key, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementPositionInspection)args.Value).OID_Long);
				ts.Commit();
			}
			return id;
		}

		/// <summary>
		/// Called before item is removed from InspectionTypes.
		/// </summary>
		private long OnInspectionTypesRemoving(object sender, DictionaryChangeArgs args)
		{
			long id = -1;
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				// Removal is by key alone, sent as Int32.
				GetChannel().InspectionTypes_IntRemove_Long(this.OID_Long, ParentId_Long, ServerObjectId, (Int32)args.Key);
				ts.Commit();
			}
			return id;
		}

		/// <summary>
		/// Called before InspectionTypes is cleared.
		/// </summary>
		private long OnInspectionTypesClearing(object sender, DictionaryChangeArgs args)
		{
			long id = -1;
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				// Clears the map on the server before the local dictionary is cleared.
				GetChannel().InspectionTypes_IntClear_Long(this.OID_Long, ParentId_Long, ServerObjectId);
				ts.Commit();
			}
			return id;
		}


		#endregion Collection Types: Dictionary
		#endregion Collection Change Event Implementations

		#region Property Management

		#region Direct Primitive
		/// <summary>Direct primitive</summary>
		[RangeValue(-9999.999, 9999.999)]
		[System.ComponentModel.DefaultValue(0)]
		[Documentation(@"Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Double OffsetY
		{
			// Returns the cached value without a server call.
			get { return _fieldOffsetY; }
			set
			{
				// Setting the current value again is a no-op: no remote call, no transaction and
				// no rollback record.
				if (_fieldOffsetY.Equals(value))
				{ return; }

				// The scope groups the remote set with the rollback record. It is committed after
				// the loop whether the set succeeded or the attempts ran out, and it is skipped
				// only when an exception escapes.
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					Int32 i = 0;
					// This retry loop is shared by every remote call in this class. The counter
					// goes by reference to ReliableChannelHelper, and the loop leaves by break, by
					// a rethrown exception, or when the counter reaches MaxNumberOfRetryAttempts.
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
							{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
							else
							{
								// The remote set runs first. If it throws, neither the rollback
								// record nor the local field changes.
								GetChannel().set_OffsetY_Long(this.OID_Long, ParentId_Long, ServerObjectId, (Double)(value));
								// Records the old value under its PropertyId before it is
								// overwritten. IUndo.Undo later swaps that value back into the
								// field.
								RollbackManager.Set(_fieldOffsetY, PropertyId.ComponentPlacement_OffsetY, this);
								// The local copy changes only after the service accepted the
								// value. If the attempts run out, the field keeps its old value.
								_fieldOffsetY = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
						catch (Exception ex)
						{
							// Errors other than communication and socket errors are logged and
							// rethrown, which ends the setter without Commit.
							Logger.DoLog("ComponentPlacement:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					// Commit also runs when the attempts ran out without a successful set.
					ts.Commit();
				}
			}
		}
		/// <summary>Direct primitive</summary>
		[RangeValue(-9999.999, 9999.999)]
		[System.ComponentModel.DefaultValue(0)]
		[Documentation(@"Offset X vector relative to the parent object in mm's.  The X direction is parallel to the direction the board moves through the printer/placement machine.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Double OffsetX
		{
			// Cached value, with no server call.
			get { return _fieldOffsetX; }
			set
			{
				// Same no-op check, transaction and retry pattern as OffsetY.
				if (_fieldOffsetX.Equals(value))
				{ return; }

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					Int32 i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
							{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
							else
							{
								// The remote call comes before the rollback record and the local
								// write, as in every cached setter.
								GetChannel().set_OffsetX_Long(this.OID_Long, ParentId_Long, ServerObjectId, (Double)(value));
								RollbackManager.Set(_fieldOffsetX, PropertyId.ComponentPlacement_OffsetX, this);
								_fieldOffsetX = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPlacement:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					// Committed once the loop ends without an exception.
					ts.Commit();
				}
			}
		}

		/// <summary>Direct primitive</summary>
		[Documentation(@"The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to maintain a live connection to a component.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[System.ComponentModel.DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Coupler)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component Component
		{
			get {
				try
				{
					// Resolved lazily: only when no instance is cached and the coupler holds an
					// OID. Otherwise the cached instance, or null, is returned.
					if (_fieldComponent == null && _fieldComponentId.IsLoaded)
					{ _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component>(SessionInstance, _fieldComponentId); }
					return _fieldComponent;
				}
				catch (Exception ex)
				{
					// A failure while resolving is logged and rethrown to the caller.
					Logger.DoLog("ComponentPlacement:ProxyBiz.Component Component: Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			set
			{
				// Returns early when the value equals the cached component, or when no component
				// is set and null is assigned. If the coupler holds an OID that has not been
				// resolved yet, the first test is false and the call goes ahead even for the same
				// component.
				if ((_fieldComponent != null && _fieldComponent.Equals(value)) || ((_fieldComponentId.IsLoaded == false) && (value == null)))
				{ return; }
				// Checks the new component's session before the transaction starts.
				ValidateObjectSessionInstances(value);

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					Int32 i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
							{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
							else
							{
								// A component is set by OID through set_ComponentRef_Long.
								// Clearing goes through set_Component_Long with null.
								if (value != null)
								{
									GetChannel().set_ComponentRef_Long(this.OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									// The coupler is updated before the rollback record, and the
									// record stores the previously cached instance.
									_fieldComponentId.SetOID(value.OID_Long, SessionInstance);
									RollbackManager.Set(_fieldComponent, PropertyId.ComponentPlacement_ComponentRef, this);
									_fieldComponent = value;
								}
								else
								{
									GetChannel().set_Component_Long(this.OID_Long, ParentId_Long, ServerObjectId, null);
									// Clearing writes OID 0 into the coupler, so later getter
									// calls find nothing to resolve.
									_fieldComponentId.SetOID(0, SessionInstance);
									RollbackManager.Set(_fieldComponent, PropertyId.ComponentPlacement_ComponentRef, this);
									_fieldComponent = null;
								}
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPlacement:ProxyBiz.Component Component: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>Direct primitive</summary>
		[RangeValue(-Math.PI * 2, Math.PI * 2)]
		[System.ComponentModel.DefaultValue(0)]
		[Documentation(@"Angle as expressed in radians for offset purposes. Different objects have different max/min values.  Default: 0.0 (rad)")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Double Angle
		{
			// Cached angle in radians.
			get { return _fieldAngle; }
			set
			{
				// Same no-op check and retry pattern as OffsetY. The RangeValue bounds of ±2π are
				// not checked in this setter.
				if (_fieldAngle.Equals(value))
				{ return; }

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					Int32 i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
							{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
							else
							{
								// Sent to the service in radians. AngleDegrees ends up here after
								// converting.
								GetChannel().set_Angle_Long(this.OID_Long, ParentId_Long, ServerObjectId, (Double)(value));
								RollbackManager.Set(_fieldAngle, PropertyId.ComponentPlacement_Angle, this);
								_fieldAngle = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPlacement:double Angle: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		/// <summary>Direct primitive</summary>
		[Documentation(@"Optional color value of a component placement. Currently not used in SIPLACE Pro Desk.")]
		[System.ComponentModel.DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Drawing.Color Color
		{
			// Cached color.
			get { return _fieldColor; }
			set
			{
				// Same pattern as OffsetY, with the color compared through its Equals.
				if (_fieldColor.Equals(value))
				{ return; }

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					Int32 i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
							{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
							else
							{
								GetChannel().set_Color_Long(this.OID_Long, ParentId_Long, ServerObjectId, (System.Drawing.Color)(value));
								RollbackManager.Set(_fieldColor, PropertyId.ComponentPlacement_Color, this);
								_fieldColor = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPlacement:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		/// <summary>Direct primitive</summary>
		[RangeValue(0, 32762)]
		[System.ComponentModel.DefaultValue(0)]
		[Documentation(@"Levels enable you to control the order in which a particular component will be placed relative to other components for efficiency purposes.  Taller components, for instance, should be placed after shorter components to eliminate unnecessary lateral movements by the head.  Default: 0Note: The higher the level, the later the component will be placed relative to other components.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Int32 Level
		{
			// Cached level.
			get { return _fieldLevel; }
			set
			{
				// Same pattern. The RangeValue bounds of 0 to 32762 are not checked in this
				// setter.
				if (_fieldLevel.Equals(value))
				{ return; }

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					Int32 i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
							{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
							else
							{
								GetChannel().set_Level_Long(this.OID_Long, ParentId_Long, ServerObjectId, (Int32)(value));
								RollbackManager.Set(_fieldLevel, PropertyId.ComponentPlacement_Level, this);
								_fieldLevel = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPlacement:int Level: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		/// <summary>Direct primitive</summary>
		[RangeValue(125)]
		[System.ComponentModel.DefaultValue("")]
		[Documentation(@"Contains the name of the component shape in the BOM (bill of materials) file at the time of import.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string CADShape
		{
			// Cached CAD shape text.
			get { return _fieldCADShape; }
			set
			{
				// Compares through Equals on the cached string. The field starts as an empty
				// string, and a null value compares unequal, so null is sent to the service.
				if (_fieldCADShape.Equals(value))
				{ return; }

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					Int32 i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
							{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
							else
							{
								// Sent as given. The declared length of 125 is not checked here.
								GetChannel().set_CADShape_Long(this.OID_Long, ParentId_Long, ServerObjectId, (string)(value));
								RollbackManager.Set(_fieldCADShape, PropertyId.ComponentPlacement_CADShape, this);
								_fieldCADShape = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPlacement:string CADShape: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		/// <summary>Direct primitive</summary>
		[RangeValue(256)]
		[System.ComponentModel.DefaultValue("")]
		[Documentation(@"Contains comments about an imported component shape (which help to recognize fiducial data and to clean up unneeded data in an imported CAD file) from a BOM (bill of materials) file.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string CADDescription
		{
			// Cached CAD description.
			get { return _fieldCADDescription; }
			set
			{
				// Same string comparison as CADShape.
				if (_fieldCADDescription.Equals(value))
				{ return; }

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					Int32 i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
							{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
							else
							{
								GetChannel().set_CADDescription_Long(this.OID_Long, ParentId_Long, ServerObjectId, (string)(value));
								RollbackManager.Set(_fieldCADDescription, PropertyId.ComponentPlacement_CADDescription, this);
								_fieldCADDescription = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPlacement:string CADDescription: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		/// <summary>Direct primitive</summary>
		[RangeValue(256)]
		[System.ComponentModel.DefaultValue("")]
		[Documentation(@"Contains comments about an imported component from a CAD file.  Max: 50 chars.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string ComponentDescription
		{
			// Cached component description.
			get { return _fieldComponentDescription; }
			set
			{
				// Same string comparison and retry pattern as CADShape.
				if (_fieldComponentDescription.Equals(value))
				{ return; }

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					Int32 i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
							{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
							else
							{
								GetChannel().set_ComponentDescription_Long(this.OID_Long, ParentId_Long, ServerObjectId, (string)(value));
								RollbackManager.Set(_fieldComponentDescription, PropertyId.ComponentPlacement_ComponentDescription, this);
								_fieldComponentDescription = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPlacement:string ComponentDescription: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		/// <summary>Direct primitive</summary>
		[System.ComponentModel.DefaultValue(false)]
		[Documentation(@"If the component is transparent.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Boolean Transparent
		{
			// Cached transparency flag.
			get { return _fieldTransparent; }
			set
			{
				// Same pattern as OffsetY. TransparencyLevel is stored separately and is not
				// touched here.
				if (_fieldTransparent.Equals(value))
				{ return; }

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					Int32 i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
							{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
							else
							{
								GetChannel().set_Transparent_Long(this.OID_Long, ParentId_Long, ServerObjectId, (Boolean)(value));
								RollbackManager.Set(_fieldTransparent, PropertyId.ComponentPlacement_Transparent, this);
								_fieldTransparent = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPlacement:bool Transparent: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		/// <summary>Direct primitive</summary>
		[RangeValue(0, 100)]
		[System.ComponentModel.DefaultValue(50)]
		[Documentation(@"Specifies the level of transparency. Is evaluated if Transparent property is set to true.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Int32 TransparencyLevel
		{
			// Cached transparency level.
			get { return _fieldTransparencyLevel; }
			set
			{
				// Same pattern as OffsetY. The RangeValue bounds of 0 to 100 are not checked in
				// this setter.
				if (_fieldTransparencyLevel.Equals(value))
				{ return; }

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					Int32 i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
							{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
							else
							{
								GetChannel().set_TransparencyLevel_Long(this.OID_Long, ParentId_Long, ServerObjectId, (Int32)(value));
								RollbackManager.Set(_fieldTransparencyLevel, PropertyId.ComponentPlacement_TransparencyLevel, this);
								_fieldTransparencyLevel = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPlacement:int TransparencyLevel: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		/// <summary>Direct primitive</summary>
		[System.ComponentModel.DefaultValue(false)]
		[Documentation(@"Determine if a offset of a placement position has to be taught on the station. This attribute is used in conjunction with the PlacementOffset object.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Boolean TeachPosition
		{
			// Cached teach flag.
			get { return _fieldTeachPosition; }
			set
			{
				// Same pattern. PlacementOffset is a separate property and is not changed by this
				// flag.
				if (_fieldTeachPosition.Equals(value))
				{ return; }

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					Int32 i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
							{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
							else
							{
								GetChannel().set_TeachPosition_Long(this.OID_Long, ParentId_Long, ServerObjectId, (Boolean)(value));
								RollbackManager.Set(_fieldTeachPosition, PropertyId.ComponentPlacement_TeachPosition, this);
								_fieldTeachPosition = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPlacement:bool TeachPosition: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		#endregion Direct Primitive

		#region Collection
		/// <summary>Collection</summary>
		[Documentation(@"Link to a vector that defines all alternative components for a placement position.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("AlternativeComponent", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.AlternativeComponentCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponent> AlternativeComponents
		{
			// Returns the list itself. For non-resource objects, changes made through its public
			// methods raise the handlers above, which update the server before the list changes.
			get { return _fieldAlternativeComponents; }
		}
		#endregion Collection

		#region Aggregate
		/// <summary>Aggregate</summary>
		[Documentation(@"Contains additional offset information, which is relevant for the feature teaching of placement positions. In case the reference is null the position hadn't been taught.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Aggregate)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementOffset PlacementOffset
		{
			// Cached offset object, or null.
			get { return _fieldPlacementOffset; }
			set
			{
				// Returns early only when a current offset equals the value. Assigning null when
				// none is set still calls the service.
				if ((_fieldPlacementOffset != null) && _fieldPlacementOffset.Equals(value))
				{ return; }
				// Checks the new offset's session before the transaction starts.
				ValidateObjectSessionInstances(value);

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					Int32 i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
							{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
							else
							{
								// A different previous offset is detached from the sub-object
								// cache and loses its parent before the new value is sent.
								if ((_fieldPlacementOffset != null) && ((Object)_fieldPlacementOffset != (Object)value))
								{ _fieldPlacementOffset.RemoveFromSubObjectCacheAndSetParentNull(); }
								if (value != null)
								{
									// The offset is sent by OID.
									GetChannel().set_PlacementOffset_Long(this.OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									RollbackManager.Set(_fieldPlacementOffset, PropertyId.ComponentPlacement_PlacementOffset, this);
									_fieldPlacementOffset = value;
									// The new offset is parented to this placement and added to
									// its server object's sub-object cache, as LoadData does for
									// offsets from data.
									_fieldPlacementOffset.SetParent(this, false, true);
									_fieldPlacementOffset.AddToServerObjectSubObjectCache(this);
								}
								else
								{
									// Clearing sends null to the service, and the rollback record
									// keeps the previous offset.
									GetChannel().set_PlacementOffset_Long(this.OID_Long, ParentId_Long, ServerObjectId, null);
									RollbackManager.Set(_fieldPlacementOffset, PropertyId.ComponentPlacement_PlacementOffset, this);
									_fieldPlacementOffset = null;
								}

								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPlacement:ProxyBiz.PlacementOffset PlacementOffset: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		#endregion Aggregate

		#region Direct Primitive
		/// <summary>Direct primitive</summary>
		[System.ComponentModel.DefaultValue(false)]
		[Documentation(@"Selects a  placement position to be glued.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Boolean Glue
		{
			// Cached glue flag.
			get { return _fieldGlue; }
			set
			{
				// Same pattern as OffsetY.
				if (_fieldGlue.Equals(value))
				{ return; }

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					Int32 i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
							{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
							else
							{
								GetChannel().set_Glue_Long(this.OID_Long, ParentId_Long, ServerObjectId, (Boolean)(value));
								RollbackManager.Set(_fieldGlue, PropertyId.ComponentPlacement_Glue, this);
								_fieldGlue = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPlacement:bool Glue: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		/// <summary>Direct primitive</summary>
		[System.ComponentModel.DefaultValue(false)]
		[Documentation(@"Determines of the component top side needs to be optically centered. For this a special processes and a LED Offset Sensor have to be used. Supported by station software version 707 ff.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Boolean OpticalCenteringOfTopSide
		{
			// Cached optical-centering flag.
			get { return _fieldOpticalCenteringOfTopSide; }
			set
			{
				// Same pattern as OffsetY.
				if (_fieldOpticalCenteringOfTopSide.Equals(value))
				{ return; }

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					Int32 i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
							{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
							else
							{
								GetChannel().set_OpticalCenteringOfTopSide_Long(this.OID_Long, ParentId_Long, ServerObjectId, (Boolean)(value));
								RollbackManager.Set(_fieldOpticalCenteringOfTopSide, PropertyId.ComponentPlacement_OpticalCenteringOfTopSide, this);
								_fieldOpticalCenteringOfTopSide = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPlacement:bool OpticalCenteringOfTopSide: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		#endregion Direct Primitive

		#region Dictionary
		/// <summary>Dictionary</summary>
		[Documentation(@"Map which contains the relevant data for optical inspection by the vision system.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("PlacementPositionInspectionType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Enum, PropertyId.PlacementPositionInspectionCollection_Token1)]
		[CollectionType("PlacementPositionInspection", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.PlacementPositionInspectionCollection_Token2)]
		[PropertyStereoType(PropertyType.Collection)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<PlacementPositionInspectionType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementPositionInspection> InspectionTypes
		{
			// Returns the dictionary itself. For non-resource objects, its public changes raise
			// the handlers above before the local map changes.
			get { return _fieldInspectionTypes; }
		}
		#endregion Dictionary

		#region DirectPrimitive (Value Type)
		/// <summary>DirectPrimitive (Value Type)</summary>
		[Documentation(@"Specify the associated component shape object")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[System.ComponentModel.DefaultValue(null)]
		[Model(false)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape ComponentShape
		{
			get
			{
				// Not cached: each read asks the service. Null is returned when the service has no
				// shape or the attempts run out.
				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape retVal = null;
				Int32 i = 0;
				while (i < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
						{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
						else
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape data = GetChannel().get_ComponentShapeNi_Long(this.OID_Long, ParentId_Long, ServerObjectId);
							// A returned contract is turned into a server proxy instance through
							// GetOrCreateServer.
							if (data != null)
							{ retVal = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape>(SessionInstance, data); }
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
					catch (Exception ex)
					{
						Logger.DoLog("ComponentPlacement:ProxyBiz.ComponentShape ComponentShape: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return retVal;
			}
			set
			{
				// Reads the current shape from the service first, so a set costs one extra remote
				// call. Equal values, or null for both, return early.
				ComponentShape currentValue = this.ComponentShape;
				if (((currentValue != null) && currentValue.Equals(value)) || ((currentValue == null) && (value == null)))
				{ return; }
				ValidateObjectSessionInstances(value);

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					Int32 i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
							{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
							else
							{
								// A shape is set by OID through set_ComponentShapeRef_Long.
								// Clearing goes through set_ComponentShape_Long with null.
								if (value != null)
								{ GetChannel().set_ComponentShapeRef_Long(this.OID_Long, ParentId_Long, ServerObjectId, value.OID_Long); }
								else
								{ GetChannel().set_ComponentShape_Long(this.OID_Long, ParentId_Long, ServerObjectId, null); }
								// This class keeps no field and writes no RollbackManager record
								// for this property.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPlacement:ProxyBiz.ComponentShape ComponentShape: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		#endregion DirectPrimitive (Value Type)

		#region Direct Primitive
		/// <summary>Direct primitive</summary>
		[System.ComponentModel.DefaultValue(false)]
		[Documentation(@"Specify if the component should be skipped during the placement process. Also handles the Exclusive flag as well.")]
		[Model(true)]
		public Boolean Omit
		{
			// Cached omit flag.
			get { return _fieldOmit; }
			set
			{
				// Same pattern as OffsetY. The value is sent on its own, and Exclusive is not
				// changed locally here.
				if (_fieldOmit.Equals(value))
				{ return; }

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					Int32 i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
							{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
							else
							{
								GetChannel().set_Omit_Long(this.OID_Long, ParentId_Long, ServerObjectId, (Boolean)(value));
								RollbackManager.Set(_fieldOmit, PropertyId.ComponentPlacement_Omit, this);
								_fieldOmit = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPlacement:bool Omit: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		#endregion Direct Primitive

		#region Direct Primitive
		/// <summary>Direct primitive</summary>
		[System.ComponentModel.DefaultValue(false)]
		[Documentation(@"Exclusive. Also handles the Omit flag as well.")]
		[Model(true)]
		public Boolean Exclusive
		{
			// Cached exclusive flag.
			get { return _fieldExclusive; }
			set
			{
				// Same pattern as OffsetY. Omit is not changed locally here.
				if (_fieldExclusive.Equals(value))
				{ return; }

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					Int32 i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
							{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
							else
							{
								GetChannel().set_Exclusive_Long(this.OID_Long, ParentId_Long, ServerObjectId, (Boolean)(value));
								RollbackManager.Set(_fieldExclusive, PropertyId.ComponentPlacement_Exclusive, this);
								_fieldExclusive = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPlacement:bool Exclusive: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		
		#endregion Direct Primitive

		#region DirectPrimitive (Value Type)
		/// <summary>DirectPrimitive (Value Type)</summary>
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
		[Lookup("LocalFiducialList")]
		[Model(false)]
		public string LocalFiducial
		{
			get
			{
				// Read from the service on each access. Null is returned if the attempts run out.
				string retVal = null;
				Int32 i = 0;
				while (i < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
						{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
						else
						{
							retVal = GetChannel().get_LocalFiducial_Long(this.OID_Long, ParentId_Long, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
					catch (Exception ex)
					{
						Logger.DoLog("ComponentPlacement:string LocalFiducial: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return retVal;
			}
			set
			{  
				// There is no equality check, no field and no rollback record, so every set is
				// sent to the service, even an unchanged value.
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					Int32 i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
							{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
							else
							{
								GetChannel().set_LocalFiducial_Long(this.OID_Long, ParentId_Long, ServerObjectId, (string)(value));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPlacement:string LocalFiducial: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		/// <summary>DirectPrimitive (Value Type)</summary>
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
		[Lookup("LocalFiducialList")]
		[Model(false)]
		public string LocalFiducial2
		{
			get
			{
				// Uncached like LocalFiducial, read through its own service call.
				string retVal = null;
				Int32 i = 0;
				while (i < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
						{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
						else
						{
							retVal = GetChannel().get_LocalFiducial2_Long(this.OID_Long, ParentId_Long, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
					catch (Exception ex)
					{
						Logger.DoLog("ComponentPlacement:string LocalFiducial2: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return retVal;
			}
			set
			{  
				// Sent on every set, with no comparison and no rollback record.
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					Int32 i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
							{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
							else
							{
								GetChannel().set_LocalFiducial2_Long(this.OID_Long, ParentId_Long, ServerObjectId, (string)(value));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPlacement:string LocalFiducial2: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		/// <summary>DirectPrimitive (Value Type)</summary>
		[Model(false)]
		public string[] LocalFiducialList
		{ 
			get	
			{ 
				// Stays null unless a call returns an array.
				string[] retVal = null;
				string[] returnValueNet = null;
				Int32 i = 0;
				while (i < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
						{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
						else
						{
							returnValueNet = GetChannel().get_LocalFiducialList_Long(this.OID_Long, ParentId_Long, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
					catch (Exception ex)
					{
						Logger.DoLog("ComponentPlacement:string [] LocalFiducialList: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// The service array is copied element by element into a new array, so callers
				// receive their own array. A null result stays null.
				if ((returnValueNet != null) && (retVal == null))
				{ 
					List<String> list = new List<String>();
					foreach (string s in returnValueNet)
					{ list.Add(s); }
					retVal = list.ToArray(); 
				}
				return retVal;
			}
		}
		#endregion Direct Primitive

		#region Direct Primitive
		/// <summary>Direct primitive</summary>
		[Model(true)]
		public string RefDesignator
		{
			// Cached designator, which is null until LoadData or a notification assigns it.
			get { return _fieldRefDesignator; }
			set
			{
				// The static String.Equals compares the designators, so a null current value is
				// handled. Unlike the other string fields,
				// _fieldRefDesignator has no initializer, so it is non-null only after LoadData
				// has assigned it.
				if (String.Equals(_fieldRefDesignator, value))
				{ return; }

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					Int32 i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
							{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
							else
							{
								// Sent as given, including null.
								GetChannel().set_RefDesignator_Long(this.OID_Long, ParentId_Long, ServerObjectId, (string)(value));
								// Records the old designator for undo.
								RollbackManager.Set(_fieldRefDesignator, PropertyId.ComponentPlacement_RefDesignator, this);
								_fieldRefDesignator = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPlacement:string RefDesignator: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
				// Runs after the transaction has been committed and disposed, including when the
				// attempts ran out. An exception above skips it.
				OnBusinessRuleCheckSetRefDesignator();
			}
		}
		#endregion Direct Primitive

		#region DirectPrimitive (Value Type)
		/// <summary>DirectPrimitive (Value Type)</summary>
		[Model(false)]
		public double TopHeight
		{ 
			get	
			{ 
				// Read-only and uncached. 0 is returned if the attempts run out before a
				// successful call.
				Double retVal = 0;
				Int32 i = 0;
				while (i < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
						{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
						else
						{
							retVal = GetChannel().get_TopHeight_Long(this.OID_Long, ParentId_Long, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
					catch (Exception ex)
					{
						Logger.DoLog("ComponentPlacement:double TopHeight: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return retVal;
			}
		}
		#endregion DirectPrimitive (Value Type)

		#region DirectPrimitive (Value Type)
		/// <summary>DirectPrimitive (Value Type)</summary>
		[RangeValue(-9999.999, 9999.999)]
		[System.ComponentModel.DefaultValue(0)]
		[Documentation(@"Offset X vector relative to the parent object in mm's, which is relevant for the feature teaching of placement positions. ")]
		[Model(false)]
		public double TeachPlacementOffsetX
		{ 
			get	
			{ 
				// Uncached. 0 is returned if no call succeeds.
				Double retVal = 0;
				Int32 i = 0;
				while (i < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
						{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
						else
						{
							retVal = GetChannel().get_TeachPlacementOffsetX_Long(this.OID_Long, ParentId_Long, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
					catch (Exception ex)
					{
						Logger.DoLog("ComponentPlacement:double TeachPlacementOffsetX: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return retVal;
			}
			set
			{  
				// Sent on every set, with no comparison and no rollback record. The declared range
				// is not checked here.
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					Int32 i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
							{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
							else
							{
								GetChannel().set_TeachPlacementOffsetX_Long(this.OID_Long, ParentId_Long, ServerObjectId, (Double)(value));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPlacement:double TeachPlacementOffsetX: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		#endregion DirectPrimitive (Value Type)

		#region DirectPrimitive (Value Type)
		/// <summary>DirectPrimitive (Value Type)</summary>
		[RangeValue(-9999.999, 9999.999)]
		[System.ComponentModel.DefaultValue(0)]
		[Documentation(@"Offset Y vector relative to the parent object in mm's, which is relevant for the feature teaching of placement positions. ")]
		[Model(false)]
		public double TeachPlacementOffsetY
		{ 
			get	
			{ 
				// Uncached. 0 is returned if no call succeeds.
				Double retVal = 0;
				Int32 i = 0;
				while (i < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
						{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
						else
						{
							retVal = GetChannel().get_TeachPlacementOffsetY_Long(this.OID_Long, ParentId_Long, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
					catch (Exception ex)
					{
						Logger.DoLog("ComponentPlacement:double TeachPlacementOffsetY: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return retVal;
			}
			set
			{  
				// Sent on every set, like TeachPlacementOffsetX.
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					Int32 i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
							{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
							else
							{
								GetChannel().set_TeachPlacementOffsetY_Long(this.OID_Long, ParentId_Long, ServerObjectId, (Double)(value));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPlacement:double TeachPlacementOffsetY: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		#endregion DirectPrimitive (Value Type)

		#region DirectPrimitive (Value Type)
		/// <summary>DirectPrimitive (Value Type)</summary>
		[RangeValue(-9999.999, 9999.999)]
		[System.ComponentModel.DefaultValue(0)]
		[Documentation(@"TeachPlacementAngle relative to the parent coordinate system, which is relevant for the feature teaching of placement positions. ")]
		[Model(false)]
		public double TeachPlacementAngle
		{ 
			get	
			{ 
				// Uncached teach angle, read through its own service call.
				Double retVal = 0;
				Int32 i = 0;
				while (i < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
						{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
						else
						{
							retVal = GetChannel().get_TeachPlacementAngle_Long(this.OID_Long, ParentId_Long, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
					catch (Exception ex)
					{
						Logger.DoLog("ComponentPlacement:double TeachPlacementAngle: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return retVal;
			}
			set
			{  
				// Sent on every set, with no local field and no rollback record.
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					Int32 i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
							{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
							else
							{
								GetChannel().set_TeachPlacementAngle_Long(this.OID_Long, ParentId_Long, ServerObjectId, (Double)(value));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPlacement:double TeachPlacementAngle: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		#endregion DirectPrimitive (Value Type)

		#region DirectPrimitive (Value Type)
		/// <summary>DirectPrimitive (Value Type)</summary>
		[RangeValue(-9999.999, 9999.999)]
		[System.ComponentModel.DefaultValue(0)]
		[Documentation(@"TeachPlacementAngle relative to the parent coordinate system, which is relevant for the feature teaching of placement positions. ")]
		[Model(false)]
		public double TeachPlacementAngleDegrees
		{ 
			get	
			{ 
				// Uses separate degree calls on the service rather than converting
				// TeachPlacementAngle locally the way AngleDegrees does.
				Double retVal = 0;
				Int32 i = 0;
				while (i < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
						{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
						else
						{
							retVal = GetChannel().get_TeachPlacementAngleDegrees_Long(this.OID_Long, ParentId_Long, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
					catch (Exception ex)
					{
						Logger.DoLog("ComponentPlacement:double TeachPlacementAngleDegrees: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return retVal;
			}
			set
			{  
				// Sent on every set, in degrees.
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					Int32 i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
							{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
							else
							{
								GetChannel().set_TeachPlacementAngleDegrees_Long(this.OID_Long, ParentId_Long, ServerObjectId, (Double)(value));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPlacement:double TeachPlacementAngleDegrees: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		#endregion DirectPrimitive (Value Type)
		#endregion Property Management

		#region ReferencedObject Management

		#region Snapshots

		/// <summary>
		/// GetInspectionData snapshot
		/// </summary>
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementPositionInspection GetInspectionData(PlacementPositionInspectionType inspectionType) 
		{
			try
			{
					// The enum crosses the service boundary as Int32.
					Int32 inspectionType_Int = (Int32)inspectionType;
					Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementPositionInspection retVal = null;
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection netRetVal = null;
					Int32 i = 0;
					// Only communication and socket errors are handled inside the loop. Anything
					// else leaves it and is logged by the outer catch.
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
							{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
							else
							{
								netRetVal = GetChannel().GetInspectionData_Int_Long(this.OID_Long, ParentId_Long, ServerObjectId, inspectionType_Int);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
					}
					// The inspection object is created with this placement as parent. If the
					// service returned null or the attempts ran out, null is returned.
					if (netRetVal != null)
					{	
				 		retVal = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection, PlacementPositionInspection>(SessionInstance, netRetVal, this, true); 
					}
				return retVal;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPlacement.GetInspectionData_Int(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		#endregion Snapshots

		/// <summary>
		/// Syncronizes changed list/dictionary association from network to proxy.
		/// The object must be in server mode.
		/// </summary>
		protected override void OnUpdatedAssociation() 
		{
			if (Logger.IsDebugEnabled)
			{ Logger.DoLog("Starting ComponentPlacement.OnUpdatedAssociation()"); }
			// Notifies the service about a changed association, using the same retry loop.
			Int32 i = 0;
			while (i < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
					{ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); }
					else
					{
						// Reports association _aid, which the server-object or container
						// constructor set.
						GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32)_aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
				catch (System.Net.Sockets.SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref i, sex, SessionInstance); }
				catch (Exception ex)
				{
					// Logged and rethrown without retry.
					Logger.DoLog("ComponentPlacement.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		private IComponentPlacement GetChannel()
		{
			// Fetched from SessionManager on every call by interface name and session, so the
			// channel follows the object's current session.
			return SessionManager.GetChannel<IComponentPlacement>("IComponentPlacement", SessionInstance);
		}

		#region IProxy Members
		/// <summary>
		/// Returns GetChannel's result, so callers of IProxy reach the same service interface the
		/// setters use.
		/// </summary>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{ return GetChannel(); }
		#endregion IProxy Members

		#region Notifications

		/// <summary>
		/// Processes a given Notification, when this object is in server mode.
		/// </summary>
		/// <param name="notificationCreate">The change notification to be processed.</param>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// AID_Int selects which association the new sub-object belongs to.
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				case AssociationId.ComponentPlacement_m_spAlternativeComponents:
					// List creations are handled by the list itself.
					_fieldAlternativeComponents.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.ComponentPlacement_m_spPlacementOffset:
					// An offset is built from the notification only when none exists or the
					// existing one has OID 0. An offset with a real OID is kept.
					if ((_fieldPlacementOffset == null) || (_fieldPlacementOffset.OID_Long == 0))
					{ _fieldPlacementOffset = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PlacementOffset>(SessionInstance, notificationCreate, this); }
					break;
				case AssociationId.ComponentPlacement_m_spInspectionTypes:
					// Dictionary creations are handled by the dictionary.
					_fieldInspectionTypes.ProcessCreateNotification(notificationCreate);
					break;
				default:
					// Associations not handled here go to the custom hook.
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		/// <summary>
		/// Processes a given client side interceptor action, when this object is in server mode.
		/// It will handle an delete sub object notification where all other objects are only updated as the sub objects are deleted. 
		/// </summary>
		/// <param name="nDeleteSubObjectOid">The delete subobject notification</param>  
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// Each owner is asked in turn, and the first one that recognises the OID ends the
			// search with true. The list is asked first, then the offset, the dictionary and the
			// custom hook.
			if (_fieldAlternativeComponents.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) == true) {return true;}
			if (_fieldPlacementOffset != null && _fieldPlacementOffset.OID_Long == nDeleteSubObjectOid)
			{
				// When a named server parent exists, the offset is removed from its sub-objects
				// before the field is cleared.
				if (ServerParentNamed != null)
				{ServerParentNamed.RemoveSubObject(_fieldPlacementOffset);}
				_fieldPlacementOffset = null;
				return true;
			}
			if (_fieldInspectionTypes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) == true) {return true;}
			if (OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid) == true)
			{ return true; }
			// False means no child of this placement held the deleted OID.
			return false;
		}

		/// <summary>
		/// Processes a given update Notification, when this object is in server mode.
		/// </summary>
		/// <param name="notificationUpdate">The update notification to be processed.</param>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Packets are applied in order. Each carries a property id, a version and a new value.
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				// The version is passed to each SetVersionAndUpdate call together with the field
				// by reference.
				Int32 version = packet.Version;

				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.ComponentPlacement_OffsetY:
						// NewValue is cast to the field's type, so the packet has to carry a
						// matching type.
						SetVersionAndUpdate<Double>(PropertyId.ComponentPlacement_OffsetY, version, ref _fieldOffsetY, (Double)packet.NewValue);
						break;
					case PropertyId.ComponentPlacement_OffsetX:
						SetVersionAndUpdate<Double>(PropertyId.ComponentPlacement_OffsetX, version, ref _fieldOffsetX, (Double)packet.NewValue);
						break;
					case PropertyId.ComponentPlacement_ComponentRef:
						// The component reference arrives as an Int64 OID and updates both the
						// cached instance and the coupler.
						SetVersionAndUpdateReference<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component>(PropertyId.ComponentPlacement_ComponentRef, version, ref _fieldComponent, _fieldComponentId, (Int64)packet.NewValue);
						break;
					case PropertyId.ComponentPlacement_Angle:
						SetVersionAndUpdate<Double>(PropertyId.ComponentPlacement_Angle, version, ref _fieldAngle, (Double)packet.NewValue);
						break;
					case PropertyId.ComponentPlacement_Color:
						// Color is read from packet.ColorValue and assigned directly, without
						// SetVersionAndUpdate.
						_fieldColor = packet.ColorValue;
						break;
					case PropertyId.ComponentPlacement_Level:
						SetVersionAndUpdate<Int32>(PropertyId.ComponentPlacement_Level, version, ref _fieldLevel, (Int32)packet.NewValue);
						break;
					case PropertyId.ComponentPlacement_CADShape:
						SetVersionAndUpdate<string>(PropertyId.ComponentPlacement_CADShape, version, ref _fieldCADShape, (string)packet.NewValue);
						break;
					case PropertyId.ComponentPlacement_CADDescription:
						SetVersionAndUpdate<string>(PropertyId.ComponentPlacement_CADDescription, version, ref _fieldCADDescription, (string)packet.NewValue);
						break;
					case PropertyId.ComponentPlacement_ComponentDescription:
						SetVersionAndUpdate<string>(PropertyId.ComponentPlacement_ComponentDescription, version, ref _fieldComponentDescription, (string)packet.NewValue);
						break;
					case PropertyId.ComponentPlacement_Transparent:
						SetVersionAndUpdate<Boolean>(PropertyId.ComponentPlacement_Transparent, version, ref _fieldTransparent, (Boolean)packet.NewValue);
						break;
					case PropertyId.ComponentPlacement_TransparencyLevel:
						SetVersionAndUpdate<Int32>(PropertyId.ComponentPlacement_TransparencyLevel, version, ref _fieldTransparencyLevel, (Int32)packet.NewValue);
						break;
					case PropertyId.ComponentPlacement_TeachPosition:
						SetVersionAndUpdate<Boolean>(PropertyId.ComponentPlacement_TeachPosition, version, ref _fieldTeachPosition, (Boolean)packet.NewValue);
						break;
					case PropertyId.ComponentPlacement_PlacementOffset:
						// The offset is cast straight from NewValue, with no re-parenting step
						// here.
						SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementOffset>(PropertyId.ComponentPlacement_PlacementOffset, version, ref _fieldPlacementOffset, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementOffset)packet.NewValue);
						break;
					case PropertyId.ComponentPlacement_Glue:
						SetVersionAndUpdate<Boolean>(PropertyId.ComponentPlacement_Glue, version, ref _fieldGlue, (Boolean)packet.NewValue);
						break;
					case PropertyId.ComponentPlacement_OpticalCenteringOfTopSide:
						SetVersionAndUpdate<Boolean>(PropertyId.ComponentPlacement_OpticalCenteringOfTopSide, version, ref _fieldOpticalCenteringOfTopSide, (Boolean)packet.NewValue);
						break;
					case PropertyId.ComponentPlacement_Omit:
						SetVersionAndUpdate<Boolean>(PropertyId.ComponentPlacement_Omit, version, ref _fieldOmit, (Boolean)packet.NewValue);
						break;
					case PropertyId.ComponentPlacement_Exclusive:
						SetVersionAndUpdate<Boolean>(PropertyId.ComponentPlacement_Exclusive, version, ref _fieldExclusive, (Boolean)packet.NewValue);
						break;
					case PropertyId.ComponentPlacement_RefDesignator:
						// The designator is updated without the PlacementList reload that the
						// public setter triggers.
						SetVersionAndUpdate<string>(PropertyId.ComponentPlacement_RefDesignator, version, ref _fieldRefDesignator, (string)packet.NewValue);
						break;
					default:
						// Property ids not handled here go to the custom hook.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		#endregion Notifications

		#region IObject Members

		/// <summary>
		/// Finds an object on the actual level (no children), identified by its OID.
		/// </summary>
		/// <param name="nOid">OID of the object to find</param>
		/// <returns>The requested object or null.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(Int32 nOid)
		{ return FindObject((Int64)nOid); }

		/// <summary>
		/// Finds an object on the actual level (no children), identified by its OID.
		/// </summary>
		/// <param name="nOid">OID of the object to find</param>
		/// <returns>The requested object or null.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(Int64 nOid)
		{

			// Wrapper that adds logging around InternalFindObject.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
			if (Logger.IsDebugEnabled)
			{ Logger.DoLog("Starting ComponentPlacement[{1}]:FindObject({0})", nOid, this.OID_Long); }

			try
			{
				retVal = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPlacement.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The finally block logs the outcome even when an exception is rethrown, and then
				// reports it as not found.
				if (retVal != null)
				{ Logger.DoLog("ComponentPlacement[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, this.OID_Long); }
				else
				{ Logger.DoLog("ComponentPlacement[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long); }
			}
			return retVal;
		}

		/// <summary>
		/// Finds an object on all levels, identified by its OID.
		/// </summary>
		/// <param name="nOid">OID of the object to find</param>
		/// <returns>The requested object or null.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(Int32 nOid)
		{ return FindObjectDeep((Int64)nOid); }

		/// <summary>
		/// Finds an object on all levels, identified by its OID.
		/// </summary>
		/// <param name="nOid">OID of the object to find</param>
		/// <returns>The requested object or null.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(Int64 nOid)
		{

			// Wrapper that adds logging around InternalFindObjectDeep, which may resolve the
			// component.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
			if (Logger.IsDebugEnabled)
			{ Logger.DoLog("Starting ComponentPlacement[{1}]:FindObjectDeep({0})", nOid, this.OID_Long); }

			try
			{
				retVal = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPlacement.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Logs the found type or a miss. This also runs while an exception propagates.
				if (retVal != null)
				{ Logger.DoLog("ComponentPlacement[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, this.OID_Long); }
				else
				{ Logger.DoLog("ComponentPlacement[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long); }
			}
			return retVal;
		}


		/// <summary>
		/// Gets all objects which are child's server objects and put them in the dictionary with hierarchy level.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Determines whether only loaded sub objects should be included.</param>
		/// <param name="nHierarchyLevel">The dictionary level for the given object.</param>
		/// <param name="dictServerObjects">The dictionary in which the data will be added.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
		{
			// A null dictionary is rejected before anything else, because the finally block below
			// reads its Count.
			if (dictServerObjects == null)
			{ throw new ArgumentNullException("dictServerObjects"); }
			if (Logger.IsDebugEnabled)
			{ Logger.DoLog("Starting ComponentPlacement[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long); }

			try
			{
				// Delegates to InternalGetChildServerObjects, which fills the caller's dictionary.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPlacement.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{ Logger.DoLog("ComponentPlacement[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count); }
		}

		/// <summary>
		/// Gets all objects which are child's sub objects.
		/// </summary>
		/// <param name="childObjects">The on how to add subobjects</param>
		public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			// Rejects null before any child is added.
			if (childObjects == null)
			{ throw new ArgumentNullException("childObjects"); }
			try
			{
				// Delegates to InternalGetChildSubObjects, which adds this object first.
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPlacement.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Finds a server object identified by its object id.
		/// </summary>
		/// <param name="nServerObjectId">The client or server object id.</param>
		/// <returns>The requested object or null.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(Int32 nServerObjectId)
		{ return FindServerObject((Int64)nServerObjectId); }

		/// <summary>
		/// Finds a server object identified by its object id.
		/// </summary>
		/// <param name="nServerObjectId">The client or server object id.</param>
		/// <returns>The requested object or null.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(Int64 nServerObjectId)
		{

			// Wrapper that adds logging around InternalFindServerObject.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
			if (Logger.IsDebugEnabled)
			{ Logger.DoLog("Starting ComponentPlacement[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long); }

			try
			{
				retVal = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPlacement.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Logs the outcome after the search or exception.
				if (retVal != null)
				{ Logger.DoLog("ComponentPlacement[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, this.OID_Long); }
				else
				{ Logger.DoLog("ComponentPlacement[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long); }
			}
			return retVal;
		}

		/// <summary>
		/// Determines whether a given oid is referenced in the sorounding hierarchy (incl. OID of object itself) one or many levels.
		/// </summary>
		/// <param name="nOid">Oid to be searched for in the sorounding hierarchy [] including the oid of the object itself.</param>
		/// <returns>True if the oid was found within the sorounding hierarchy otherwise false.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(Int32 nOid)
		{ return IsReferencedInHierarchy((Int64)nOid); }

		/// <summary>
		/// Determines whether a given oid is referenced in the sorounding hierarchy (incl. OID of object itself) one or many levels.
		/// </summary>
		/// <param name="nOid">Oid to be searched for in the sorounding hierarchy [] including the oid of the object itself.</param>
		/// <returns>True if the oid was found within the sorounding hierarchy otherwise false.</returns>
		public override bool IsReferencedInHierarchy(Int64 nOid)
		{

			// False unless the internal search succeeds.
			bool bRetVal = false;
			if (Logger.IsDebugEnabled)
			{ Logger.DoLog("Starting ComponentPlacement[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long); }

			try
			{
				// Delegates to InternalIsReferencedInHierarchy. The finally block logs the result,
				// which is false if an exception occurred.
				bRetVal = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPlacement.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{ Logger.DoLog("ComponentPlacement[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRetVal, this.OID_Long); }
			return bRetVal;
		}

		#endregion IObject Members

		#region IUndo

		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
		{
			// Only one property in operation - always at index 0
			UndoProperty undoProperty = operation[0];
			// The recorded id selects which field is swapped.
			PropertyId propertyId = undoProperty.Id;
			object value = undoProperty.Value;

			// Each case works on local fields only, with no service call. The field takes the
			// recorded value, and the local value receives the field's previous content.
			switch (propertyId)
			{
				case PropertyId.ComponentPlacement_OffsetY:
					{
						// Logs the current field value and the value being restored, under the
						// Undo category.
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + value + "].", "Undo");
						Double oldValue = _fieldOffsetY;
						_fieldOffsetY = (Double)value;
						value = oldValue;
						break;
					}
				case PropertyId.ComponentPlacement_OffsetX:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + value + "].", "Undo");
						Double oldValue = _fieldOffsetX;
						_fieldOffsetX = (Double)value;
						value = oldValue;
						break;
					}
				case PropertyId.ComponentPlacement_ComponentRef:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldComponent + "] Orig Value = [" + value + "].", "Undo");
						Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component oldValue = _fieldComponent;
						// The coupler is rewritten from the restored instance, with 0 for null, so
						// the cached component and its OID agree.
						_fieldComponent = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component)value;
						if (_fieldComponent != null)
						{ _fieldComponentId.SetOID(_fieldComponent.OID_Long, SessionInstance); }
						else
						{ _fieldComponentId.SetOID(0, SessionInstance); }
						value = oldValue;
						break;
					}
				case PropertyId.ComponentPlacement_Angle:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldAngle + "] Orig Value = [" + value + "].", "Undo");
						Double oldValue = _fieldAngle;
						_fieldAngle = (Double)value;
						value = oldValue;
						break;
					}
				case PropertyId.ComponentPlacement_Color:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldColor + "] Orig Value = [" + value + "].", "Undo");
						System.Drawing.Color oldValue = _fieldColor;
						_fieldColor = (System.Drawing.Color)value;
						value = oldValue;
						break;
					}
				case PropertyId.ComponentPlacement_Level:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLevel + "] Orig Value = [" + value + "].", "Undo");
						Int32 oldValue = _fieldLevel;
						_fieldLevel = (Int32)value;
						value = oldValue;
						break;
					}
				case PropertyId.ComponentPlacement_CADShape:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCADShape + "] Orig Value = [" + value + "].", "Undo");
						string oldValue = _fieldCADShape;
						_fieldCADShape = (string)value;
						value = oldValue;
						break;
					}
				case PropertyId.ComponentPlacement_CADDescription:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCADDescription + "] Orig Value = [" + value + "].", "Undo");
						string oldValue = _fieldCADDescription;
						_fieldCADDescription = (string)value;
						value = oldValue;
						break;
					}
				case PropertyId.ComponentPlacement_ComponentDescription:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldComponentDescription + "] Orig Value = [" + value + "].", "Undo");
						string oldValue = _fieldComponentDescription;
						_fieldComponentDescription = (string)value;
						value = oldValue;
						break;
					}
				case PropertyId.ComponentPlacement_Transparent:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTransparent + "] Orig Value = [" + value + "].", "Undo");
						Boolean oldValue = _fieldTransparent;
						_fieldTransparent = (Boolean)value;
						value = oldValue;
						break;
					}
				case PropertyId.ComponentPlacement_TransparencyLevel:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTransparencyLevel + "] Orig Value = [" + value + "].", "Undo");
						Int32 oldValue = _fieldTransparencyLevel;
						_fieldTransparencyLevel = (Int32)value;
						value = oldValue;
						break;
					}
				case PropertyId.ComponentPlacement_TeachPosition:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTeachPosition + "] Orig Value = [" + value + "].", "Undo");
						Boolean oldValue = _fieldTeachPosition;
						_fieldTeachPosition = (Boolean)value;
						value = oldValue;
						break;
					}
				case PropertyId.ComponentPlacement_PlacementOffset:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPlacementOffset + "] Orig Value = [" + value + "].", "Undo");
						// Mirrors the PlacementOffset setter: a different current offset is
						// detached, and the restored one is parented and cached again.
						if ((_fieldPlacementOffset != null) && ((Object)_fieldPlacementOffset != (Object)(PlacementOffset)value))
						{ _fieldPlacementOffset.RemoveFromSubObjectCacheAndSetParentNull(); }
						Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementOffset oldValue = _fieldPlacementOffset;
						_fieldPlacementOffset = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementOffset)value;
						if (_fieldPlacementOffset != null)
						{
							_fieldPlacementOffset.SetParent(this, false, true);
							_fieldPlacementOffset.AddToServerObjectSubObjectCache(this);
						}
						value = oldValue;
						break;
					}
				case PropertyId.ComponentPlacement_Glue:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldGlue + "] Orig Value = [" + value + "].", "Undo");
						Boolean oldValue = _fieldGlue;
						_fieldGlue = (Boolean)value;
						value = oldValue;
						break;
					}
				case PropertyId.ComponentPlacement_OpticalCenteringOfTopSide:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOpticalCenteringOfTopSide + "] Orig Value = [" + value + "].", "Undo");
						Boolean oldValue = _fieldOpticalCenteringOfTopSide;
						_fieldOpticalCenteringOfTopSide = (Boolean)value;
						value = oldValue;
						break;
					}
				case PropertyId.ComponentPlacement_Omit:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOmit + "] Orig Value = [" + value + "].", "Undo");
						Boolean oldValue = _fieldOmit;
						_fieldOmit = (Boolean)value;
						value = oldValue;
						break;
					}
				case PropertyId.ComponentPlacement_Exclusive:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldExclusive + "] Orig Value = [" + value + "].", "Undo");
						Boolean oldValue = _fieldExclusive;
						_fieldExclusive = (Boolean)value;
						value = oldValue;
						break;
					}
				case PropertyId.ComponentPlacement_RefDesignator:
					{
						// The designator is restored without the PlacementList reload. That list
						// is reloaded on rollback because the setter registered it.
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRefDesignator + "] Orig Value = [" + value + "].", "Undo");
						string oldValue = _fieldRefDesignator;
						_fieldRefDesignator = (string)value;
						value = oldValue;
						break;
					}
				default:
					// Property ids not handled here go to OnCustomUndo, and its return value
					// replaces value.
					value = OnCustomUndo(propertyId, value);
					break;
			}
		}

		#endregion IUndo

		/// <summary>
		/// Finds an object on the actual level (no children), identified by its OID.
		/// </summary>
		/// <param name="nOid">OID of the object to find.</param>
		/// <returns>The requested object or null.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(Int32 nOid)
		{ return InternalFindObject((Int64)nOid); }

		/// <summary>
		/// Finds an object on the actual level (no children), identified by its OID.
		/// </summary>
		/// <param name="nOid">OID of the object to find.</param>
		/// <returns>The requested object or null.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(Int64 nOid)
		{

			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal;
				// Searches this object first, then each child container by its own OID and one
				// level into it through InternalFindObject, in the order list, offset, dictionary.
				// The Component reference is not searched at this level.
				if (OID_Long == nOid)
				{ return this; }
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFind = null;
				if (_fieldAlternativeComponents != null)
				{
					if (_fieldAlternativeComponents.OID_Long == nOid)
					{ return _fieldAlternativeComponents; }
					objFind = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldAlternativeComponents).InternalFindObject(nOid);
					if (objFind != null)
					{ return objFind; }
				}
				if (_fieldPlacementOffset != null)
				{
					if (_fieldPlacementOffset.OID_Long == nOid)
					{ return _fieldPlacementOffset; }
					objFind = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPlacementOffset).InternalFindObject(nOid);
					if (objFind != null)
					{ return objFind; }
				}
				if (_fieldInspectionTypes != null)
				{
					if (_fieldInspectionTypes.OID_Long == nOid)
					{ return _fieldInspectionTypes; }
					objFind = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldInspectionTypes).InternalFindObject(nOid);
					if (objFind != null)
					{ return objFind; }
				}
				// Falls back to the custom hook when no child matched.
				objFind = OnInternalFindObject(nOid);
				retVal = objFind;
				return retVal;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPlacement.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Finds an object on all levels, identified by its OID.
		/// </summary>
		/// <param name="nOid">OID of the object to find.</param>
		/// <returns>The requested object or null.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(Int32 nOid)
		{ return InternalFindObjectDeep((Int64)nOid); }

		/// <summary>
		/// Finds an object on all levels, identified by its OID.
		/// </summary>
		/// <param name="nOid">OID of the object to find.</param>
		/// <returns>The requested object or null.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(Int64 nOid)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
				// A match on this object's own OID ends the search at once.
				if (OID_Long == nOid)
				{ return this; }
				// Unlike InternalFindObject, the referenced Component is included and is resolved
				// from the coupler if needed, so a deep search can create the component instance.
				if (_fieldComponent == null && _fieldComponentId.IsLoaded)
				{ _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component>(SessionInstance, _fieldComponentId); }
				if (_fieldComponent != null)
				{
					if (_fieldComponent.OID_Long == nOid)
					{ return _fieldComponent; }
					// The search recurses into the component's own hierarchy before moving on to
					// the collections.
					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComponent).InternalFindObjectDeep(nOid);
					if (retVal != null)
					{ return retVal; }
				}
				if (_fieldAlternativeComponents != null)
				{
					if (_fieldAlternativeComponents.OID_Long == nOid)
					{ return _fieldAlternativeComponents; }
					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldAlternativeComponents).InternalFindObjectDeep(nOid);
					if (retVal != null)
					{ return retVal; }
				}
				if (_fieldPlacementOffset != null)
				{
					if (_fieldPlacementOffset.OID_Long == nOid)
					{ return _fieldPlacementOffset; }
					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPlacementOffset).InternalFindObjectDeep(nOid);
					if (retVal != null)
					{ return retVal; }
				}
				if (_fieldInspectionTypes != null)
				{
					if (_fieldInspectionTypes.OID_Long == nOid)
					{ return _fieldInspectionTypes; }
					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldInspectionTypes).InternalFindObjectDeep(nOid);
					if (retVal != null)
					{ return retVal; }
				}
				// Falls back to the custom hook after all children.
				retVal = OnInternalFindObjectDeep(nOid);
				return retVal;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPlacement.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Finds a server object identified by its object id.
		/// </summary>
		/// <param name="nServerObjectId">The client or server object id.</param>
		/// <returns>The requested object or null.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(Int32 nServerObjectId)
		{ return InternalFindServerObject((Int64)nServerObjectId); }

		/// <summary>
		/// Finds a server object identified by its object id.
		/// </summary>
		/// <param name="nServerObjectId">The client or server object id.</param>
		/// <returns>The requested object or null.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
				// The referenced component matches by the coupler's OID, so it is found without
				// being resolved first and is created only on a hit. This object's own OID is not
				// compared.
				if (_fieldComponentId.IsLoaded && _fieldComponentId.OID == nServerObjectId)
				{
					if (_fieldComponent == null)
					{ _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component>(SessionInstance, _fieldComponentId); }
					// Logs the type of the component found.
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldComponent.ObjectType);
					return _fieldComponent;
				}
				// Children are then searched in the order list, offset, dictionary, before the
				// custom hook.
				if (_fieldAlternativeComponents != null)
				{
					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldAlternativeComponents).InternalFindServerObject(nServerObjectId);
					if (retVal != null)
					{ return retVal; }
				}
				if (_fieldPlacementOffset != null)
				{
					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPlacementOffset).InternalFindServerObject(nServerObjectId);
					if (retVal != null)
					{ return retVal; }
				}
				if (_fieldInspectionTypes != null)
				{
					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldInspectionTypes).InternalFindServerObject(nServerObjectId);
					if (retVal != null)
					{ return retVal; }
				}
				retVal = OnInternalFindServerObject(nServerObjectId);
				return retVal;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPlacement.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}


		/// <summary>
		/// Gets all objects which are child's server objects and put them in the dictionary with hierarchy level.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Determines whether only loaded sub objects should be included.</param>
		/// <param name="nHierarchyLevel">The dictionary level for the given object.</param>
		/// <param name="dictServerObjects">The dictionary in which the data will be added.</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
		{
			try
			{
				// Children are recorded one level below the level passed in. For example, when
				// called with 0, the component is stored with level 1 and its own children are
				// recorded from that level.
				nHierarchyLevel = nHierarchyLevel + 1;

				// With bOnlyIncludeLoaded true, an unresolved component is skipped instead of
				// being created.
				if (!bOnlyIncludeLoaded && _fieldComponent == null && _fieldComponentId.IsLoaded)
				{ _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component>(SessionInstance, _fieldComponentId); }

				// Only server objects are recorded.
				if (_fieldComponent != null && _fieldComponent.IsServerObject)
				{
					// Each object is added once. Recursion into the component continues even if it
					// was already in the dictionary.
					if (!dictServerObjects.ContainsKey(_fieldComponent))
					{ dictServerObjects.Add(_fieldComponent, nHierarchyLevel); }
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComponent).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// Resource children are not descended into.
				if (_fieldAlternativeComponents != null && !_fieldAlternativeComponents.IsResourceObject)
				{ ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldAlternativeComponents).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects); }
				if (_fieldPlacementOffset != null && !_fieldPlacementOffset.IsResourceObject)
				{ ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPlacementOffset).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects); }
				if (_fieldInspectionTypes != null && !_fieldInspectionTypes.IsResourceObject)
				{ ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldInspectionTypes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects); }
				// The custom hook receives the incremented level.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPlacement.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Gets all objects which are child's sub objects.
		/// </summary>
		/// <param name="childObjects">The on how to add subobjects.</param>
		public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				// Adds this object first, then descends into children that are neither resource
				// nor named objects.
				childObjects.Add(this);
				if (_fieldAlternativeComponents != null && !_fieldAlternativeComponents.IsResourceObject && !_fieldAlternativeComponents.IsNamedObject)
				{ ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldAlternativeComponents).InternalGetChildSubObjects(childObjects); }
				if (_fieldPlacementOffset != null && !_fieldPlacementOffset.IsResourceObject && !_fieldPlacementOffset.IsNamedObject)
				{ ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPlacementOffset).InternalGetChildSubObjects(childObjects); }
				if (_fieldInspectionTypes != null && !_fieldInspectionTypes.IsResourceObject && !_fieldInspectionTypes.IsNamedObject)
				{ ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldInspectionTypes).InternalGetChildSubObjects(childObjects); }
				// The custom hook runs after the built-in children.
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPlacement.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Determines whether a given oid is referenced in the sorounding hierarchy (incl. OID of object itself) one or many levels.
		/// </summary>
		/// <param name="nOid">Oid to be searched for in the sorounding hierarchy[] including the oid of the object itself.</param>
		/// <returns>True if the oid was found within the sorounding hierarchy otherwise false.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(Int32 nOid)
		{ return InternalIsReferencedInHierarchy((Int64)nOid); }

		/// <summary>
		/// Determines whether a given oid is referenced in the sorounding hierarchy (incl. OID of object itself) one or many levels.
		/// </summary>
		/// <param name="nOid">Oid to be searched for in the sorounding hierarchy[] including the oid of the object itself.</param>
		/// <returns>True if the oid was found within the sorounding hierarchy otherwise false.</returns>
		public override bool InternalIsReferencedInHierarchy(Int64 nOid)
		{
			try
			{
				// This object's own OID counts as referenced.
				if (OID_Long == nOid)
				{ return true; }
				// The component is checked only if it has already been resolved. An OID held only
				// in the coupler is not consulted here.
				if (_fieldComponent != null)
				{
					if (_fieldComponent.OID_Long == nOid)
					{ return true; }
					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComponent).InternalIsReferencedInHierarchy(nOid))
					{ return true; }
				}
				// The list is checked next, then the offset and the dictionary, each by its own
				// OID and then recursively.
				if (_fieldAlternativeComponents != null)
				{
					if (_fieldAlternativeComponents.OID_Long == nOid)
					{ return true; }
					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldAlternativeComponents).InternalIsReferencedInHierarchy(nOid))
					{ return true; }
				}
				if (_fieldPlacementOffset != null)
				{
					if (_fieldPlacementOffset.OID_Long == nOid)
					{ return true; }
					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPlacementOffset).InternalIsReferencedInHierarchy(nOid))
					{ return true; }
				}
				if (_fieldInspectionTypes != null)
				{
					if (_fieldInspectionTypes.OID_Long == nOid)
					{ return true; }
					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldInspectionTypes).InternalIsReferencedInHierarchy(nOid))
					{ return true; }
				}
				// Falls back to the custom hook when nothing matched.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPlacement.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion ReferencedObject Management
	}
}
