/*
 * Represents one component placement as a client-side proxy of an object held by a remote service.
 * The public constructors create the remote object: some send a contract record built from their
 * arguments to CreateWithInitialData and others call Create with no data. Either way the result
 * goes to LoadData, inside a lock and a retry loop driven by the session's alive state. The
 * internal constructors instead take data or a create-notification that has already arrived,
 * attach the proxy to a parent, and add it to the parent's sub-object cache. Deserialization
 * re-binds the object to a session and restores parent links.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Drawing;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyContract = Cyretix.As.Oib.SiplacePro.RemoteBusiness.Proxy;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Attributes;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// For each sub class of a package
    /// </summary>
    [Serializable()]
    public sealed partial class ComponentPlacement : NonServerObjectBase,
        IDeserializationCallback, IProxy, IUndo
    {
        #region Constructors
        /// <summary>
        /// This constructor is no default constructor anymore. Use the one with "ProxyArch.Session session" instead.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ComponentPlacement(Nullable<Double> dOffsetY, Nullable<Double> dOffsetX, Component objComponent, 
			Nullable<Double> dAngle, Nullable<Color> objColor, Nullable<Int32> nLevel, String strCADShape, 
			String strCADDescription, String strComponentDescription, Nullable<Boolean> bTransparent, 
			Nullable<Int32> nTransparencyLevel, Nullable<Boolean> bTeachPosition, PlacementOffset objPlacementOffset, 
			Nullable<Boolean> bGlue, Nullable<Boolean> bOpticalCenteringOfTopSide, 
			Nullable<Boolean> bOmit, Nullable<Boolean> bExclusive, String strRefDesignator)
        {
            // The guard means the long log string is only handed to the logger when debug logging
            // is on.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting ComponentPlacement(dOffsetY,dOffsetX,objComponent==null?0:objComponent.OID,dAngle,objColor,nLevel,strCADShape,strCADDescription,strComponentDescription,bTransparent,nTransparencyLevel,bTeachPosition,objPlacementOffset==null?0:objPlacementOffset.OID,bGlue,bOpticalCenteringOfTopSide,bOmit,bExclusive,strRefDesignator)", new object[] {  });
			// Commit is reached only when the retry loop ends without an exception escaping. The
			// catch-all branch rethrows, which leaves the using block before Commit runs.
			using( TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				// Attempt counter shared with the ReliableChannelHelper calls, which take it by
				// ref. The loop body never changes it directly, so only those helpers move it
				// toward MaxNumberOfRetryAttempts.
				int count = 0;
				// Holds LockObject across every attempt, so other code locking the same object
				// waits until this create has finished or given up.
				lock( this.LockObject )
				{
					// The loop ends in one of three ways: break after a successful create, a
					// rethrown exception, or count reaching the session's retry limit.
					while(count < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// While the session is marked not alive and is not initializing, no
							// call is sent. ForceCheckAlive runs and the loop restarts. Because
							// continue skips everything else, the helper's changes to count are
							// what end repeated restarts.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
								continue;
							}

							// A fresh contract record is built on every attempt. Each argument is
							// copied only when it has a value or is non-null, so a null argument
							// leaves that member at the contract type's own default.
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement data = 
								new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement();
							if (dOffsetY.HasValue)
							data.OffsetY = dOffsetY.Value;
							if (dOffsetX.HasValue)
							data.OffsetX = dOffsetX.Value;
							// The component is sent by its OID_Long reference only, not as a full
							// object.
							if (objComponent != null)
							data.Component_Long = objComponent.OID_Long;
							if (dAngle.HasValue)
							data.Angle = dAngle.Value;
							if (objColor.HasValue)
							data.Color = objColor.Value;
							if (nLevel.HasValue)
							data.Level = nLevel.Value;
							if (strCADShape != null)
							data.CADShape = strCADShape;
							if (strCADDescription != null)
							data.CADDescription = strCADDescription;
							if (strComponentDescription != null)
							data.ComponentDescription = strComponentDescription;
							if (bTransparent.HasValue)
							data.Transparent = bTransparent.Value;
							if (nTransparencyLevel.HasValue)
							data.TransparencyLevel = nTransparencyLevel.Value;
							if (bTeachPosition.HasValue)
							data.TeachPosition = bTeachPosition.Value;
							// The placement offset travels as a new contract object with only
							// OID_Long filled in. This lets the service identify an existing
							// offset by reference.
							if (objPlacementOffset != null)
							{
								data.PlacementOffset = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset();
								data.PlacementOffset.OID_Long = objPlacementOffset.OID_Long;
							}
							if (bGlue.HasValue)
							data.Glue = bGlue.Value;
							if (bOpticalCenteringOfTopSide.HasValue)
							data.OpticalCenteringOfTopSide = bOpticalCenteringOfTopSide.Value;
							if (bOmit.HasValue)
							data.Omit = bOmit.Value;
							if (bExclusive.HasValue)
							data.Exclusive = bExclusive.Value;
							if (strRefDesignator != null)
							data.RefDesignator = strRefDesignator;
							// The service's answer, not the local data record, becomes this
							// proxy's state through LoadData. The session is then marked alive,
							// and break skips further attempts.
							LoadData( GetChannel().CreateWithInitialData( data ));
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ce_) 
						{
							ReliableChannelHelper.HandleCommunicationError(ref count, ce_, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se_) 
						{
							ReliableChannelHelper.HandleCommunicationError(ref count, se_, SessionInstance);
						}
						catch( Exception exc )
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ComponentPlacement(double? dOffsetY,double? dOffsetX,ProxyBiz.Component objComponent,double? dAngle,System.Drawing.Color? objColor,int? nLevel,string strCADShape,string strCADDescription,string strComponentDescription,bool? bTransparent,int? nTransparencyLevel,bool? bTeachPosition,ProxyBiz.PlacementOffset objPlacementOffset,bool? bGlue,bool? bOpticalCenteringOfTopSide,bool? bOmit,bool? bExclusive,string strRefDesignator): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[] {  } );
							throw;
						}
					}
				}
                // Runs after a break, and also when the loop stops because count reached the
                // limit.
                transactionScope.Commit();
			}
        }

        /// <summary>
        /// Basic constructor that assignes values to all initial values given in the datamodel. 
        /// The values given are the ones from this class. Session must be available before any action is done, but can also be assigned later (so default values are possible)
        /// </summary>
        public ComponentPlacement(Nullable<Double> dOffsetY, Nullable<Double> dOffsetX, Component objComponent, 
			Nullable<Double> dAngle, Nullable<Color> objColor, Nullable<Int32> nLevel, String strCADShape, 
			String strCADDescription, String strComponentDescription, Nullable<Boolean> bTransparent, 
			Nullable<Int32> nTransparencyLevel, Nullable<Boolean> bTeachPosition, 
			PlacementOffset objPlacementOffset, Nullable<Boolean> bGlue, Nullable<Boolean> bOpticalCenteringOfTopSide, 
			Nullable<Boolean> bOmit, Nullable<Boolean> bExclusive, String strRefDesignator, 
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Follows the same steps as the obsolete overload above, but SessionInstance is the
            // session passed to the base constructor rather than one chosen by the base default.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting ComponentPlacement(dOffsetY,dOffsetX,objComponent==null?0:objComponent.OID,dAngle,objColor,nLevel,strCADShape,strCADDescription,strComponentDescription,bTransparent,nTransparencyLevel,bTeachPosition,objPlacementOffset==null?0:objPlacementOffset.OID,bGlue,bOpticalCenteringOfTopSide,bOmit,bExclusive,strRefDesignator)", new object[] {  });
			using( TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int count = 0;
				lock( this.LockObject )
				{
					while(count < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Same alive check as above: no request goes out while the session is
							// not alive and not initializing, and only ForceCheckAlive moves count
							// in this branch.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
								continue;
							}

							// Arguments left null are not written, so the service's create decides
							// those members. For example, passing null for nTransparencyLevel
							// sends no TransparencyLevel at all.
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement data = 
								new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement();
							if (dOffsetY.HasValue)
							data.OffsetY = dOffsetY.Value;
							if (dOffsetX.HasValue)
							data.OffsetX = dOffsetX.Value;
							if (objComponent != null)
							data.Component_Long = objComponent.OID_Long;
							if (dAngle.HasValue)
							data.Angle = dAngle.Value;
							if (objColor.HasValue)
							data.Color = objColor.Value;
							if (nLevel.HasValue)
							data.Level = nLevel.Value;
							if (strCADShape != null)
							data.CADShape = strCADShape;
							if (strCADDescription != null)
							data.CADDescription = strCADDescription;
							if (strComponentDescription != null)
							data.ComponentDescription = strComponentDescription;
							if (bTransparent.HasValue)
							data.Transparent = bTransparent.Value;
							if (nTransparencyLevel.HasValue)
							data.TransparencyLevel = nTransparencyLevel.Value;
							if (bTeachPosition.HasValue)
							data.TeachPosition = bTeachPosition.Value;
							// Only the offset's identifier is sent, wrapped in a new contract
							// PlacementOffset.
							if (objPlacementOffset != null)
							{
								data.PlacementOffset = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset();
								data.PlacementOffset.OID_Long = objPlacementOffset.OID_Long;
							}
							if (bGlue.HasValue)
							data.Glue = bGlue.Value;
							if (bOpticalCenteringOfTopSide.HasValue)
							data.OpticalCenteringOfTopSide = bOpticalCenteringOfTopSide.Value;
							if (bOmit.HasValue)
							data.Omit = bOmit.Value;
							if (bExclusive.HasValue)
							data.Exclusive = bExclusive.Value;
							if (strRefDesignator != null)
							data.RefDesignator = strRefDesignator;
							// LoadData must come before IsServiceAlive is set and before break. If
							// CreateWithInitialData throws, the session flag stays as it was and
							// the catch clauses decide whether to retry.
							LoadData( GetChannel().CreateWithInitialData( data ));
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ce_) 
						{
							// Communication failures feed the shared counter; the retry happens on
							// the next loop pass.
							ReliableChannelHelper.HandleCommunicationError(ref count, ce_, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se_) 
						{
							ReliableChannelHelper.HandleCommunicationError(ref count, se_, SessionInstance);
						}
						catch( Exception exc )
						{
							// Non-communication errors end construction at once after logging.
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ComponentPlacement(double? dOffsetY,double? dOffsetX,ProxyBiz.Component objComponent,double? dAngle,System.Drawing.Color? objColor,int? nLevel,string strCADShape,string strCADDescription,string strComponentDescription,bool? bTransparent,int? nTransparencyLevel,bool? bTeachPosition,ProxyBiz.PlacementOffset objPlacementOffset,bool? bGlue,bool? bOpticalCenteringOfTopSide,bool? bOmit,bool? bExclusive,string strRefDesignator, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[] {  } );
							throw;
						}
					}
				}
                // Commits the scope opened around the create once the loop has exited normally.
                transactionScope.Commit();
			}
        }

        /// <summary>
        /// Use ComponentPlacement() instead!
        /// </summary>
        [Obsolete("Please use ComponentPlacement(double? dOffsetY,double? dOffsetX,ProxyBiz.Component objComponent,double? dAngle,System.Drawing.Color? objColor,int? nLevel,string strCADShape,string strCADDescription,string strComponentDescription,bool? bTransparent,int? nTransparencyLevel,bool? bTeachPosition,ProxyBiz.PlacementOffset objPlacementOffset,bool? bGlue,bool? bOpticalCenteringOfTopSide,bool? bOmit,bool? bExclusive,string strRefDesignator, ProxyArch.Session session) instead!")]
        public ComponentPlacement(Nullable<Double> dOffsetY, Nullable<Double> dOffsetX, Component objComponent, 
			Nullable<Double> dAngle, Nullable<Color> objColor, Nullable<Int32> nLevel, String strCADShape, 
			String strCADDescription, String strComponentDescription, Nullable<Boolean> bTransparent, 
			Nullable<Int32> nTransparencyLevel, Nullable<Boolean> bTeachPosition, PlacementOffset objPlacementOffset, 
			Nullable<Boolean> bGlue, Nullable<Boolean> bOmit, 
			Nullable<Boolean> bExclusive, String strRefDesignator) : 
            this(dOffsetY, dOffsetX, objComponent, dAngle, objColor, nLevel, strCADShape, strCADDescription, strComponentDescription, bTransparent, nTransparencyLevel, bTeachPosition, objPlacementOffset, bGlue, null, bOmit, bExclusive, strRefDesignator, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.CurrentSession)
        { 
        }

        /// <summary>
        /// Use ComponentPlacement() instead!
        /// </summary>
        [Obsolete("Please use ComponentPlacement(double? dOffsetY,double? dOffsetX,ProxyBiz.Component objComponent,double? dAngle,System.Drawing.Color? objColor,int? nLevel,string strCADShape,string strCADDescription,string strComponentDescription,bool? bTransparent,int? nTransparencyLevel,bool? bTeachPosition,ProxyBiz.PlacementOffset objPlacementOffset,bool? bGlue,bool? bOpticalCenteringOfTopSide,bool? bOmit,bool? bExclusive,string strRefDesignator, ProxyArch.Session session) instead!")]
        public ComponentPlacement(Nullable<Double> dOffsetY, Nullable<Double> dOffsetX, Component objComponent, 
			Nullable<Double> dAngle, Nullable<Color> objColor, Nullable<Int32> nLevel, String strCADShape, 
			String strCADDescription, String strComponentDescription, Nullable<Boolean> bTransparent, 
			Nullable<Int32> nTransparencyLevel, Nullable<Boolean> bTeachPosition, PlacementOffset objPlacementOffset, 
			Nullable<Boolean> bGlue, Nullable<Boolean> bOmit, 
			Nullable<Boolean> bExclusive, String strRefDesignator, 
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
            this(dOffsetY, dOffsetX, objComponent, dAngle, objColor, nLevel, strCADShape, strCADDescription, strComponentDescription, bTransparent, nTransparencyLevel, bTeachPosition, objPlacementOffset, bGlue, null, bOmit, bExclusive, strRefDesignator, session)
        { 
        }
		#endregion Constructors

		#region Attributes
        #region Offset Y
		private double _fieldOffsetY;
		#endregion Offset Y 

		#region Offset X 
		private double _fieldOffsetX;
		#endregion Offset X 

		#region Component 
		private Component _fieldComponent;
		/// <summary>
		/// Readonly, so every instance keeps the same Coupler object for its whole life; only its
		/// contents can change.
		/// </summary>
		private readonly Coupler _fieldComponentId = new Coupler();
		#endregion Component 

		#region Angle 
		private double _fieldAngle;

		/// <summary>
		/// Assign the angle of rotation (degrees)
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign the angle of rotation (degrees)")]
		[DefaultValue(0.0)]
		public double AngleDegrees
		{
			get
			{
				// No degree value is stored. Each read multiplies the current Angle by
				// Globals.RADTODEG, so it always reflects the latest Angle.
				return Globals.RADTODEG * Angle;
			}
			set
			{
				// Writes through the Angle property rather than a field, so whatever Angle's
				// setter does also applies to degree assignments.
				Angle = value * Globals.DEGTORAD;
			}
		}
		#endregion Angle 

		#region Color 
		private Color _fieldColor;
		#endregion Color 

		#region Level 
		private int _fieldLevel;
		#endregion Level 

		#region CADShape 
		/// <summary>
		/// String attributes start as empty strings, so reading them before any data is loaded
		/// gives "" rather than null.
		/// </summary>
		private String _fieldCADShape = "";
		#endregion CADShape 

		#region CADDescription 
		private String _fieldCADDescription = "";
		#endregion CADDescription 

		#region ComponentDescription 
		private String _fieldComponentDescription = "";
		#endregion ComponentDescription 

		#region Transparent 
		private bool _fieldTransparent;
		#endregion Transparent 

		#region TransparencyLevel 
		/// <summary>
		/// Starts at 50 and keeps that value until loaded data or a setter replaces it.
		/// </summary>
		private int _fieldTransparencyLevel = 50;
		#endregion TransparencyLevel 

		#region TeachPosition 
		private bool _fieldTeachPosition;
		#endregion TeachPosition 


		#region AlternativeComponents
		/// <summary>
		/// m_spAlternativeComponents [association]
		/// </summary>
		private ListProxy<ProxyBiz.AlternativeComponent> _fieldAlternativeComponents;
		#endregion //AlternativeComponents

		#region PlacementOffset 
		private PlacementOffset _fieldPlacementOffset;
		#endregion PlacementOffset 

		#region Glue 
		private bool _fieldGlue;
		#endregion Glue 

		#region OpticalCenteringOfTopSide 
		private bool _fieldOpticalCenteringOfTopSide;
		#endregion OpticalCenteringOfTopSide 

		#region InspectionTypes
		/// <summary>
		/// m_spInspectionTypes [association]
		/// </summary>
		private DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementPositionInspectionType, ProxyBiz.PlacementPositionInspection> _fieldInspectionTypes;
		#endregion //InspectionTypes

		#region Accuracy 
		private PlacementAccuracySpecification _fieldAccuracy;
		#endregion Accuracy 

		#region Omit 
		private bool _fieldOmit;
		#endregion Omit 

		#region Exclusive 
		private bool _fieldExclusive;

		/// <summary>
		/// Acts only when this placement has a grandparent and that grandparent is a PlacementList.
		/// It reloads the whole list and registers the list with the session, so a rollback reloads
		/// it again.
		/// </summary>
		private void OnBusinessRuleCheckSetRefDesignator()
		{
			// Both levels are checked, because reading Parent.Parent on a null Parent would throw.
			// Without a grandparent the method does nothing.
			if(Parent != null && Parent.Parent != null)
			{
				// Reload the complete placement list list
				PlacementList plist = (this.Parent.Parent) as PlacementList;
				// The as-cast yields null for any other grandparent type, and such grandparents
				// are left untouched.
				if(plist != null)
				{
					plist.Reload();
					// Registered after the reload, so a later rollback refreshes the list from the
					// service once more.
					SessionInstance.RequiresReloadOnRollback(plist);
				}
			}
		}
		#endregion Exclusive 

		#region RefDesignator 
		/// <summary>
		/// Unlike the other string fields, this one has no initializer and is null until data is
		/// loaded.
		/// </summary>
		private String _fieldRefDesignator;
		#endregion RefDesignator 


		#endregion Attributes 
		/// <summary>
		/// Returns a string representation of the object's current state
		/// </summary>
		public override string ToString()
		{
			// Builds a short summary from component, reference designator, offsets, angle in
			// degrees, omit and exclusive. The order is fixed by the append calls below.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// Any exception from a property getter or formatting is swallowed. The text appended
			// so far is still returned, so a failure on, say, OffsetX yields just the Component
			// and RefDesignator parts.
			try
			{
				// Component is formatted through its own string form, so its output is nested
				// inside the quotes.
				sb.AppendFormatSafe("Component: '{0}' ,", Component);
				sb.AppendFormatSafe("RefDesignator: '{0}', ", RefDesignator);
				sb.AppendFormatSafe("OffsetX: '{0}' ,", OffsetX);
				sb.AppendFormatSafe("OffsetY: '{0}', ", OffsetY);
				// Uses the degree form, so the text shows AngleDegrees rather than the raw Angle
				// value.
				sb.AppendFormatSafe("AngleDegrees: '{0}', ", AngleDegrees);
				sb.AppendFormatSafe("Omit: '{0}', ", Omit);
				sb.AppendFormatSafe("Exclusive: '{0}'", Exclusive);
			}
			catch
			{
			}
			return sb.ToString();
		}
        #region IDeserializationCallback Members

        /// <summary>
        /// Runs once the object graph has been deserialized. The session is set first, because both
        /// the cache registration and the parent restoration below need a session-bound object.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Every deserialized instance is bound to the static
            // InitializingSessionForDeserialization, not to the session it was serialized from.
            this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects enter the static non-server cache, keyed by OID_Long.
            // Everything else is skipped, and so is every object when that session is null.
            if (_session != null && IsResourceObject)
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);

            // Parent links are restored last, after session and cache are in place.
            this.SetParentsAfterDeserialization();
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Internal constructor which is used to create a proxy object when receiving a notification from the server.
        /// This constructor is not intended for public use.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ComponentPlacement() : base()
        {
            // Asks the service for a new object with no initial values through Create. Unlike the
            // data-carrying constructors, there is no TransactionScope around it and success
            // leaves by return instead of break.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting ComponentPlacement()", new object[] {  });

			// Same counter rule as the other creating constructors: only the helper calls advance
			// it.
			int count = 0;
			lock( this.LockObject )
			{
				while(count < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// No request is sent while the session is marked not alive and not
						// initializing; ForceCheckAlive runs and the loop starts over.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
							continue;
						}

						// Whatever the service returns for a blank create becomes this object's
						// state.
						LoadData( GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (System.ServiceModel.CommunicationException ce_) 
					{
						// Communication failures are retried until count reaches
						// MaxNumberOfRetryAttempts.
						ReliableChannelHelper.HandleCommunicationError(ref count, ce_, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se_) 
					{
						ReliableChannelHelper.HandleCommunicationError(ref count, se_, SessionInstance);
					}
					catch( Exception exc )
					{
						// Any other failure is logged and ends construction.
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ComponentPlacement(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[] {  } );
						throw;
					}
				}
			}
        }

        /// <summary>
        /// Internal constructor which is used to create a proxy object when receiving a notification from the server.
        /// This constructor is not intended for public use.
        /// </summary>
        public ComponentPlacement(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Same flow as the parameterless constructor, but bound to the given session through
            // the base constructor.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting ComponentPlacement()", new object[] {  });

			int count = 0;
			lock( this.LockObject )
			{
				while(count < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
							continue;
						}

						// Loads the service's blank object, marks the session alive, and returns;
						// there is no transaction commit here.
						LoadData( GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (System.ServiceModel.CommunicationException ce_) 
					{
						// Channel errors are handled by the helper and the loop tries again.
						ReliableChannelHelper.HandleCommunicationError(ref count, ce_, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se_) 
					{
						ReliableChannelHelper.HandleCommunicationError(ref count, se_, SessionInstance);
					}
					catch( Exception exc )
					{
						// Unexpected errors are logged with this overload's name and rethrown.
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ComponentPlacement(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[] {  } );
						throw;
					}
				}
			}
        }

                /// <summary>
        /// Internal constructor which is used to create a proxy object when receiving a notification from the server.
        /// This constructor is not intended for public use.
        /// </summary>
        internal ComponentPlacement(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // The parent is set before LoadData runs, and the cache entry is added only after the
            // data is in place, so the cache never receives an object without data.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

                /// <summary>
        /// Internal constructor which is used to create a proxy object when receiving a notification from the server.
        /// This constructor is not intended for public use.
        /// </summary>
        internal ComponentPlacement(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Differs from the overload above in the second SetParent flag and in keeping the
            // supplied association id.
            SetParent(parent, false, true);
            LoadData(data);
            // If LoadData assigns _aid, that value is overwritten here by aid.
            _aid = aid; //init _aid after LoadData
            // Cache registration comes last, as in the other data constructors.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal constructor which is used to create a proxy object when receiving a notification from the server.
        /// This constructor is not intended for public use.
        /// </summary>
        internal ComponentPlacement(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
        {
            // Builds the proxy from a create-notification instead of calling the service. The
            // notification also goes to the base constructor.
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ComponentPlacement);
            // A create-notification may carry an update. When present, it is applied right away so
            // the new proxy starts with those values.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Builds the alternative-components list proxy for its association id. Handlers are
            // hooked for adding, removing, clearing, swapping and moving, so changes made through
            // the list reach this object.
            this._fieldAlternativeComponents = new ListProxy<ProxyBiz.AlternativeComponent>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ComponentPlacement_m_spAlternativeComponents, false, false);
            this._fieldAlternativeComponents.ListAdding += OnAlternativeComponentsAdding;
            this._fieldAlternativeComponents.ListRemoving += OnAlternativeComponentsRemoving;
            this._fieldAlternativeComponents.ListClearing += OnAlternativeComponentsClearing;
            this._fieldAlternativeComponents.ListSwapping += OnAlternativeComponentsSwapping;
            this._fieldAlternativeComponents.ListMoving += OnAlternativeComponentsMoving;
            // One-element flag list passed to the inspection-type dictionary proxy; its single
            // entry is false.
            System.Collections.Generic.List<bool> keepUsedOnRemove = new System.Collections.Generic.List<bool>();
            keepUsedOnRemove.Add(false);
            // The inspection types are keyed by PlacementPositionInspectionType. Handlers follow
            // for adding, removing and clearing.
            this._fieldInspectionTypes = new DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementPositionInspectionType, ProxyBiz.PlacementPositionInspection>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ComponentPlacement_m_spInspectionTypes, false, keepUsedOnRemove);
            this._fieldInspectionTypes.DictionaryAdding += OnInspectionTypesAdding;
            this._fieldInspectionTypes.DictionaryRemoving += OnInspectionTypesRemoving;
            this._fieldInspectionTypes.DictionaryClearing += OnInspectionTypesClearing;

            // Marked loaded only after both association collections exist. The object is then
            // placed in the parent's cache.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

                /// <summary>
        /// Internal constructor which is used to create a proxy object when messing around in the GUI and the propertygrid "needs" a dummy object.
        /// This constructor is not intended for public use.
        /// </summary>
        internal ComponentPlacement(IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Builds a proxy without contacting the service or loading data. All attributes keep
            // their field initializers, for example TransparencyLevel 50 and empty strings.
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ComponentPlacement);
            // The collection proxies and handlers are wired exactly as in the notification
            // constructor, so both paths give the same collection behavior.
            this._fieldAlternativeComponents = new ListProxy<ProxyBiz.AlternativeComponent>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ComponentPlacement_m_spAlternativeComponents, false, false);
            this._fieldAlternativeComponents.ListAdding += OnAlternativeComponentsAdding;
            this._fieldAlternativeComponents.ListRemoving += OnAlternativeComponentsRemoving;
            this._fieldAlternativeComponents.ListClearing += OnAlternativeComponentsClearing;
            this._fieldAlternativeComponents.ListSwapping += OnAlternativeComponentsSwapping;
            this._fieldAlternativeComponents.ListMoving += OnAlternativeComponentsMoving;
            System.Collections.Generic.List<bool> keepUsedOnRemove = new System.Collections.Generic.List<bool>();
            keepUsedOnRemove.Add(false);
            this._fieldInspectionTypes = new DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementPositionInspectionType, ProxyBiz.PlacementPositionInspection>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ComponentPlacement_m_spInspectionTypes, false, keepUsedOnRemove);
            this._fieldInspectionTypes.DictionaryAdding += OnInspectionTypesAdding;
            this._fieldInspectionTypes.DictionaryRemoving += OnInspectionTypesRemoving;
            this._fieldInspectionTypes.DictionaryClearing += OnInspectionTypesClearing;

            _aid = aid; //init _aid after LoadData
            // Marked loaded even though no data was read, so the proxy counts as loaded with
            // default values.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion Constructors

        /// <summary>
        /// Accepts a base contract object and loads it only when it is a ComponentPlacement record.
        /// Any other type, or null, leaves this object unchanged without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement d = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement;
            if (d != null)
					LoadData(d);
        }
    }
}
