using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using DataContractArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using DataContractBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
using DataContractBizObj = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataContractBizTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
//--------------------------------------------------------------------------------------
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable]
    // Class definition
    public sealed class GridPanelType : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Fields

        /// <summary>
        /// The field initialisers give a new proxy these values until the first LoadData, which
        /// replaces all of them with server data.
        /// </summary>
        private Double _fieldRowPitch = 5;
        private Double _fieldColumnPitch = 5;
        private System.Drawing.Color _fieldColor;
        private Double _fieldPackageSizeX = 4;
        private Double _fieldPackageSizeY = 4;
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod _fieldCorrectionMethod;
        private FiducialList _fieldFiducials;
        private Boolean _fieldTransparent;
        private Int32 _fieldTransparencyLevel = 50;
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Char, GridPackageType> _fieldPackageTypes;
        private GridPackageMap _fieldPackageArray;
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.GridOutlineShape _fieldShape;
        private Double _fieldOutlineSizeX;
        private Double _fieldOutlineSizeY;
        private Double _fieldPackageArrayOffsetX;
        private Double _fieldPackageArrayOffsetY;
        private FiducialList _fieldHeightMeasurementPoints;
        private FiducialPlacement _fieldBarcodeFiducial;
        /// <summary>
        /// The Coupler holds the barcode OID separately from the object, so the reference can be
        /// dropped and resolved again lazily.
        /// </summary>
        private readonly Coupler _fieldBarcodeFiducialId = new Coupler();
        /// <summary>
        /// Center is the default origin until server data is loaded.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordinateSystemOrigin _fieldCoordinateSystemOrigin = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordinateSystemOrigin.Center;

        #endregion
        #region Constructors

		//@wizdoc_funcblock_start Constructors
#pragma warning disable 0618

		/// <summary>Instantiates an object of this class.</summary>
		/// <param name="dRowPitch"> Sets the value of the attribute RowPitch = Pitch of the rows (in Y direction) in mm.</param> 
		/// <param name="dColumnPitch"> Sets the value of the attribute ColumnPitch = Pitch of the columns (in X direction) in mm.</param> 
		/// <param name="objColor"> Sets the value of the attribute Color = Changes an object&apos;s color in SIPLACE Pro Desk.</param> 
		/// <param name="dPackageSizeX"> Sets the value of the attribute PackageSizeX = Size of a package in X</param> 
		/// <param name="dPackageSizeY"> Sets the value of the attribute PackageSizeY = Size of the package itself in Y direction.</param> 
		/// <param name="objCorrectionMethod"> Sets the value of the attribute CorrectionMethod = Determines the position correction method the station will use to correct the component positions while placing.</param> 
		/// <param name="bTransparent"> Sets the value of the attribute Transparent = Determines whether the grid panel type is shown transparent in SIPLACE Pro Desk.</param> 
		/// <param name="nTransparencyLevel"> Sets the value of the attribute TransparencyLevel = The level of transparency. Is evaluated if Transparent property is set to true.</param> 
		/// <param name="objShape"> Sets the value of the attribute Shape = Defines the shape of the grid outline</param> 
		/// <param name="dOutlineSizeX"> Sets the value of the attribute OutlineSizeX = Size of the outline shape in X direction.</param> 
		/// <param name="dOutlineSizeY"> Sets the value of the attribute OutlineSizeY = Size of the outline shape in Y direction.</param> 
		/// <param name="dPackageArrayOffsetX"> Sets the value of the attribute PackageArrayOffsetX = Shifts the package array by an X offset</param> 
		/// <param name="dPackageArrayOffsetY"> Sets the value of the attribute PackageArrayOffsetY = Shifts the package array by an Y offset</param>
		/// <remarks>
        /// This constructor only works when connecting to one SPI adapter. Please use 
        /// GridPanelType(ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </remarks>
		/// <include file="WizDocBase.xml" path="WizDoc/CreateDoc/ExceptionConstructors/*" />
		/// <include file="WizDocBase.xml" path="WizDoc/MemberDocGroup/Constructors/ProxyObject/BizModelSameSpecialFromExample[@name=&quot;GridPanelType&quot;]/*"/>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridPanelType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
public GridPanelType ( Nullable<Double> dRowPitch, Nullable<Double> dColumnPitch, Nullable<System.Drawing.Color> objColor, Nullable<Double> dPackageSizeX, Nullable<Double> dPackageSizeY, Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod> objCorrectionMethod, Nullable<Boolean> bTransparent, Nullable<Int32> nTransparencyLevel, Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.GridOutlineShape> objShape, Nullable<Double> dOutlineSizeX, Nullable<Double> dOutlineSizeY, Nullable<Double> dPackageArrayOffsetX, Nullable<Double> dPackageArrayOffsetY )
		//@wizdoc_funcblock_end
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPanelType(dRowPitch,dColumnPitch,objColor,dPackageSizeX,dPackageSizeY,(DataContractBizTypes.PositionCorrectionMethod)(int)objCorrectionMethod,bTransparent,nTransparencyLevel,(DataContractBizTypes.GridOutlineShape)(int)objShape,dOutlineSizeX,dOutlineSizeY,dPackageArrayOffsetX,dPackageArrayOffsetY)");
            }

            // This Using Section with the Transaction Scope ensures that this call will be in the same transaction as the parent,
            // in case the parent is in a transaction scope of the Client. If the parent has no Transaction Scope, the call will be
            // executed directly in a single transaction.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {

                // The same retry loop as CallWithRetries is written out inline here. A failure
                // after the lock is taken still leaves this object without data, because LoadData
                // never ran.
                int retriesCounter = 0; // Counter for the Retry Attempts that are defined in the session.
                                        // If we have a connection failure, we will try again a defined number of times

                lock (LockObject)
                {
                    while (retriesCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // First check if the service is alive. If not, we have to reconnect befor proceeding the call.
                            // At this point, we don't need to do a WakeUp, because we can just create a new object.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesCounter);
                                continue;
                            }

							// Only arguments that were given are copied. Null arguments keep the
							// defaults of the data contract, and the server fills in the rest.
							DataContractBiz.Objects.GridPanelType gridpaneltypeData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType();
							if(dRowPitch.HasValue)
							{
								gridpaneltypeData.RowPitch = dRowPitch.Value;
							}
							if(dColumnPitch.HasValue)
							{
								gridpaneltypeData.ColumnPitch = dColumnPitch.Value;
							}
							if(objColor.HasValue)
							{
								gridpaneltypeData.Color = objColor.Value;
							}
							if(dPackageSizeX.HasValue)
							{
								gridpaneltypeData.PackageSizeX = dPackageSizeX.Value;
							}
							if(dPackageSizeY.HasValue)
							{
								gridpaneltypeData.PackageSizeY = dPackageSizeY.Value;
							}
							if(objCorrectionMethod.HasValue)
							{
								// Enums go over the wire as Int32, and LoadData casts them back.
								// The numeric values of the proxy and contract enums must
								// therefore stay aligned.
								gridpaneltypeData.CorrectionMethod_Int = (Int32)(objCorrectionMethod.Value);
							}
							if(bTransparent.HasValue)
							{
								gridpaneltypeData.Transparent = bTransparent.Value;
							}
							if(nTransparencyLevel.HasValue)
							{
								gridpaneltypeData.TransparencyLevel = nTransparencyLevel.Value;
							}
							if(objShape.HasValue)
							{
								gridpaneltypeData.Shape_Int = (Int32)(objShape.Value);
							}
							if(dOutlineSizeX.HasValue)
							{
								gridpaneltypeData.OutlineSizeX = dOutlineSizeX.Value;
							}
							if(dOutlineSizeY.HasValue)
							{
								gridpaneltypeData.OutlineSizeY = dOutlineSizeY.Value;
							}
							if(dPackageArrayOffsetX.HasValue)
							{
								gridpaneltypeData.PackageArrayOffsetX = dPackageArrayOffsetX.Value;
							}
							if(dPackageArrayOffsetY.HasValue)
							{
								gridpaneltypeData.PackageArrayOffsetY = dPackageArrayOffsetY.Value;
							}

							// The server returns the created object, and LoadData takes its OID
							// and state from that result rather than from the values sent.
							LoadData(GetChannel().CreateWithInitialData(gridpaneltypeData));

                            // Set the service state
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        // One of the following can happen:
                        //  - The service host dies without signalling us
                        //  - There were network problems
                        //  - Something else went wrong on the backend
                        // In the 1st and 2nd case we will retry, a certain amount of time in case 2 we will retry
                        // until we reach the maximum amount of retries
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retriesCounter, exception, SessionInstance);
                            continue;
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retriesCounter, exception, SessionInstance);
                            continue;
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("GridPanelType(double? dRowPitch,double? dColumnPitch,System.Drawing.Color? objColor,double? dPackageSizeX,double? dPackageSizeY,ProxyBizTypes.PositionCorrectionMethod? objCorrectionMethod,bool? bTransparent,int? nTransparencyLevel,ProxyBizTypes.GridOutlineShape? objShape,double? dOutlineSizeX,double? dOutlineSizeY,double? dPackageArrayOffsetX,double? dPackageArrayOffsetY): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }

                // Complete the transaction.
                // This is necessary only if the current call added something to the active transaction. If not, then the statement can be ommited.
                transaction.Commit();
            }
        }

#pragma warning restore 0618

		/// <summary>Instantiates an object of this class.</summary>
		/// <param name="dRowPitch"> Sets the value of the attribute RowPitch = Pitch of the rows (in Y direction) in mm.</param> 
		/// <param name="dColumnPitch"> Sets the value of the attribute ColumnPitch = Pitch of the columns (in X direction) in mm.</param> 
		/// <param name="objColor"> Sets the value of the attribute Color = Changes an object&apos;s color in SIPLACE Pro Desk.</param> 
		/// <param name="dPackageSizeX"> Sets the value of the attribute PackageSizeX = Size of a package in X</param> 
		/// <param name="dPackageSizeY"> Sets the value of the attribute PackageSizeY = Size of the package itself in Y direction.</param> 
		/// <param name="objCorrectionMethod"> Sets the value of the attribute CorrectionMethod = Determines the position correction method the station will use to correct the component positions while placing.</param> 
		/// <param name="bTransparent"> Sets the value of the attribute Transparent = Determines whether the grid panel type is shown transparent in SIPLACE Pro Desk.</param> 
		/// <param name="nTransparencyLevel"> Sets the value of the attribute TransparencyLevel = The level of transparency. Is evaluated if Transparent property is set to true.</param> 
		/// <param name="objShape"> Sets the value of the attribute Shape = Defines the shape of the grid outline</param> 
		/// <param name="dOutlineSizeX"> Sets the value of the attribute OutlineSizeX = Size of the outline shape in X direction.</param> 
		/// <param name="dOutlineSizeY"> Sets the value of the attribute OutlineSizeY = Size of the outline shape in Y direction.</param> 
		/// <param name="dPackageArrayOffsetX"> Sets the value of the attribute PackageArrayOffsetX = Shifts the package array by an X offset</param> 
		/// <param name="dPackageArrayOffsetY"> Sets the value of the attribute PackageArrayOffsetY = Shifts the package array by an Y offset</param>
        /// <param name="session">Session of the SIPLACE system this object belongs to.</param>
		/// <include file="WizDocBase.xml" path="WizDoc/CreateDoc/ExceptionConstructors/*" />
		/// <include file="WizDocBase.xml" path="WizDoc/MemberDocGroup/Constructors/ProxyObject/BizModelSameSpecialFromExample[@name=&quot;GridPanelType&quot;]/*"/>
		//@wizdoc_funcblock_start Constructors
public GridPanelType ( Nullable<Double> dRowPitch, Nullable<Double> dColumnPitch, Nullable<System.Drawing.Color> objColor, Nullable<Double> dPackageSizeX, Nullable<Double> dPackageSizeY, Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod> objCorrectionMethod, Nullable<Boolean> bTransparent, Nullable<Int32> nTransparencyLevel, Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.GridOutlineShape> objShape, Nullable<Double> dOutlineSizeX, Nullable<Double> dOutlineSizeY, Nullable<Double> dPackageArrayOffsetX, Nullable<Double> dPackageArrayOffsetY, Session session )
			: this( dRowPitch, dColumnPitch, objColor, dPackageSizeX, dPackageSizeY, objCorrectionMethod, bTransparent, nTransparencyLevel, objShape, dOutlineSizeX, dOutlineSizeY, dPackageArrayOffsetX, dPackageArrayOffsetY, null, session )
		{
		}
		//@wizdoc_funcblock_end

		/// <summary>Instantiates an object of this class.</summary>
		/// <param name="dRowPitch"> Sets the value of the attribute RowPitch = Pitch of the rows (in Y direction) in mm.</param> 
		/// <param name="dColumnPitch"> Sets the value of the attribute ColumnPitch = Pitch of the columns (in X direction) in mm.</param> 
		/// <param name="objColor"> Sets the value of the attribute Color = Changes an object&apos;s color in SIPLACE Pro Desk.</param> 
		/// <param name="dPackageSizeX"> Sets the value of the attribute PackageSizeX = Size of a package in X</param> 
		/// <param name="dPackageSizeY"> Sets the value of the attribute PackageSizeY = Size of the package itself in Y direction.</param> 
		/// <param name="objCorrectionMethod"> Sets the value of the attribute CorrectionMethod = Determines the position correction method the station will use to correct the component positions while placing.</param> 
		/// <param name="bTransparent"> Sets the value of the attribute Transparent = Determines whether the grid panel type is shown transparent in SIPLACE Pro Desk.</param> 
		/// <param name="nTransparencyLevel"> Sets the value of the attribute TransparencyLevel = The level of transparency. Is evaluated if Transparent property is set to true.</param> 
		/// <param name="objShape"> Sets the value of the attribute Shape = Defines the shape of the grid outline</param> 
		/// <param name="dOutlineSizeX"> Sets the value of the attribute OutlineSizeX = Size of the outline shape in X direction.</param> 
		/// <param name="dOutlineSizeY"> Sets the value of the attribute OutlineSizeY = Size of the outline shape in Y direction.</param> 
		/// <param name="dPackageArrayOffsetX"> Sets the value of the attribute PackageArrayOffsetX = Shifts the package array by an X offset</param> 
		/// <param name="dPackageArrayOffsetY"> Sets the value of the attribute PackageArrayOffsetY = Shifts the package array by an Y offset</param>
        /// <param name="barcode"> Defines a barcode which can be read by the vision system. Null in case no barcode is defined.</param>
        /// <param name="session">Session of the SIPLACE system this object belongs to.</param>
		/// <include file="WizDocBase.xml" path="WizDoc/CreateDoc/ExceptionConstructors/*" />
		/// <include file="WizDocBase.xml" path="WizDoc/MemberDocGroup/Constructors/ProxyObject/BizModelSameSpecialFromExample[@name=&quot;GridPanelType&quot;]/*"/>
		//@wizdoc_funcblock_start Constructors
public GridPanelType ( Nullable<Double> dRowPitch, Nullable<Double> dColumnPitch, Nullable<System.Drawing.Color> objColor, Nullable<Double> dPackageSizeX, Nullable<Double> dPackageSizeY, Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod> objCorrectionMethod, Nullable<Boolean> bTransparent, Nullable<Int32> nTransparencyLevel, Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.GridOutlineShape> objShape, Nullable<Double> dOutlineSizeX, Nullable<Double> dOutlineSizeY, Nullable<Double> dPackageArrayOffsetX, Nullable<Double> dPackageArrayOffsetY, Barcode barcode, Session session )
			: base(session)
		//@wizdoc_funcblock_end
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPanelType(dRowPitch,dColumnPitch,objColor,dPackageSizeX,dPackageSizeY,(DataContractBizTypes.PositionCorrectionMethod)(int)objCorrectionMethod,bTransparent,nTransparencyLevel,(DataContractBizTypes.GridOutlineShape)(int)objShape,dOutlineSizeX,dOutlineSizeY,dPackageArrayOffsetX,dPackageArrayOffsetY)");
            }

            // This Using Section with the Transaction Scope ensures that this call will be in the same transaction as the parent,
            // in case the parent is in a transaction scope of the Client. If the parent has no Transaction Scope, the call will be
            // executed directly in a single transaction.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {

                int retriesCounter = 0; // Counter for the Retry Attempts that are defined in the session.
                                        // If we have a connection failure, we will try again a defined number of times

                lock (LockObject)
                {
                    while (retriesCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // First check if the service is alive. If not, we have to reconnect befor proceeding the call.
                            // At this point, we don't need to do a WakeUp, because we can just create a new object.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesCounter);
                                continue;
                            }

							DataContractBiz.Objects.GridPanelType gridpaneltypeData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType();
							
							if (barcode != null)
							{
								// The barcode is passed by its OID together with the OID of its
								// server parent. 0 is sent when the barcode has no server parent.
								gridpaneltypeData.BarcodeFiducial_Long = barcode.OID_Long;
								gridpaneltypeData.BarcodeFiducial_ServerOID_Long = barcode.ServerParent == null ? 0 : barcode.ServerParent.OID_Long;
							}
							
							if(dRowPitch.HasValue)
							{
								gridpaneltypeData.RowPitch = dRowPitch.Value;
							}
							if(dColumnPitch.HasValue)
							{
								gridpaneltypeData.ColumnPitch = dColumnPitch.Value;
							}
							if(objColor.HasValue)
							{
								gridpaneltypeData.Color = objColor.Value;
							}
							if(dPackageSizeX.HasValue)
							{
								gridpaneltypeData.PackageSizeX = dPackageSizeX.Value;
							}
							if(dPackageSizeY.HasValue)
							{
								gridpaneltypeData.PackageSizeY = dPackageSizeY.Value;
							}
							if(objCorrectionMethod.HasValue)
							{
								gridpaneltypeData.CorrectionMethod_Int = (Int32)(objCorrectionMethod.Value);
							}
							if(bTransparent.HasValue)
							{
								gridpaneltypeData.Transparent = bTransparent.Value;
							}
							if(nTransparencyLevel.HasValue)
							{
								gridpaneltypeData.TransparencyLevel = nTransparencyLevel.Value;
							}
							if(objShape.HasValue)
							{
								gridpaneltypeData.Shape_Int = (Int32)(objShape.Value);
							}
							if(dOutlineSizeX.HasValue)
							{
								gridpaneltypeData.OutlineSizeX = dOutlineSizeX.Value;
							}
							if(dOutlineSizeY.HasValue)
							{
								gridpaneltypeData.OutlineSizeY = dOutlineSizeY.Value;
							}
							if(dPackageArrayOffsetX.HasValue)
							{
								gridpaneltypeData.PackageArrayOffsetX = dPackageArrayOffsetX.Value;
							}
							if(dPackageArrayOffsetY.HasValue)
							{
								gridpaneltypeData.PackageArrayOffsetY = dPackageArrayOffsetY.Value;
							}
							
							
							LoadData(GetChannel().CreateWithInitialData(gridpaneltypeData));

                            // Set the service state
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        // One of the following can happen:
                        //  - The service host dies without signalling us
                        //  - There were network problems
                        //  - Something else went wrong on the backend
                        // In the 1st and 2nd case we will retry, a certain amount of time in case 2 we will retry
                        // until we reach the maximum amount of retries
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retriesCounter, exception, SessionInstance);
                            continue;
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retriesCounter, exception, SessionInstance);
                            continue;
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("GridPanelType(double? dRowPitch,double? dColumnPitch,System.Drawing.Color? objColor,double? dPackageSizeX,double? dPackageSizeY,ProxyBizTypes.PositionCorrectionMethod? objCorrectionMethod,bool? bTransparent,int? nTransparencyLevel,ProxyBizTypes.GridOutlineShape? objShape,double? dOutlineSizeX,double? dOutlineSizeY,double? dPackageArrayOffsetX,double? dPackageArrayOffsetY, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }

                // Complete the transaction.
                // This is necessary only if the current call added something to the active transaction. If not, then the statement can be ommited.
                transaction.Commit();
            }
        }

        /// <summary>Instantiates an object of this class with default values.</summary>
        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter. Please use 
        /// GridPanelType(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridPanelType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GridPanelType()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPanelType()");
            }

            // The parameterless constructor gets all defaults from the server's Create call. The
            // field initialisers above are overwritten by LoadData.
            CallWithRetries("GridPanelType(): Got exception!", () => LoadData(GetChannel().Create()));
        }

        /// <summary>Instantiates an object of this class with default values.</summary>
        /// <param name="session">Session of the SIPLACE system this object belongs to.</param>
        public GridPanelType(Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPanelType()");
            }

            CallWithRetries("GridPanelType(ProxyArch.Session session): Got exception!", () => LoadData(GetChannel().Create()));
        }

        internal GridPanelType(DataContractBiz.Objects.GridPanelType data, IObject parent, Session session)
            : base(session)
        {
            // The two true flags differ from the overloads below, which pass false as the second
            // argument. That argument is taken from the caller's choice of constructor.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        internal GridPanelType(DataContractBiz.Objects.GridPanelType data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is set after LoadData, and it is read later by
            // OnUpdatedAssociation.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        internal GridPanelType(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.GridPanelType);

            // A create notification can carry the first property values. Those are applied before
            // the package type dictionary exists, so they must not touch it.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            List<bool> packageTypesFlags = new List<bool>();
            packageTypesFlags.Add(false);
            // Objects created from a notification get an empty, change-tracking dictionary. Its
            // entries arrive later through create notifications routed in
            // ProcessCreateNotification.
            _fieldPackageTypes = new DictionaryProxy<Char, GridPackageType>(SessionInstance, this, AssociationId.GridPanelType_m_spPackageTypes, false, packageTypesFlags);
            _fieldPackageTypes.DictionaryAdding += new DictionaryChangeEvent(OnPackageTypesAdding);
            _fieldPackageTypes.DictionaryRemoving += new DictionaryChangeEvent(OnPackageTypesRemoving);
            _fieldPackageTypes.DictionaryClearing += new DictionaryChangeEvent(OnPackageTypesClearing);

            // There is no LoadData call here. The object is marked loaded directly, so it reports
            // IsLoaded with only the notification's values set.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        internal GridPanelType(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.GridPanelType);

            List<bool> packageTypesFlags = new List<bool>();
            packageTypesFlags.Add(false);
            _fieldPackageTypes = new DictionaryProxy<Char, GridPackageType>(SessionInstance, this, AssociationId.GridPanelType_m_spPackageTypes, false, packageTypesFlags);
            _fieldPackageTypes.DictionaryAdding += new DictionaryChangeEvent(OnPackageTypesAdding);
            _fieldPackageTypes.DictionaryRemoving += new DictionaryChangeEvent(OnPackageTypesRemoving);
            _fieldPackageTypes.DictionaryClearing += new DictionaryChangeEvent(OnPackageTypesClearing);

            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion
        #region Event Handling

        /// <summary>
        /// Setting the grid size can make server business rules change the row and column counts.
        /// The whole object is therefore reloaded, and rollback is told to reload it too, instead
        /// of restoring single fields.
        /// </summary>
        private void OnSetGridSizeBusinessRuleCheck(Int32 lRows, Int32 lColumns)
        {
            // We must reload the GridPanelType, because the rules can change the
            // number of rows and columns
            Reload();

            // Set this transaction to Reload on Rollback
            SessionInstance.RequiresReloadOnRollback(this);
        }

        // This method is invoked after the object is deserialized. If the object is not a resource object at
        // the moment, we don't bother, since we will no longer have an object bound to the server.
        // If we don't check this, the serialization process will fail.
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // A deserialized object is bound to the session prepared for deserialization. Only
            // resource objects are re-registered, because other objects no longer have a server
            // counterpart after serialization.
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);

            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Parent links are restored after the session is set. Setting a parent relies on
            // SessionInstance.
            SetParentsAfterDeserialization();
        }

        #endregion

        #region Loading

        internal override void LoadDataFromBase(DataContractArch.BaseClasses.ObjectBase data)
        {
            DataContractBiz.Objects.GridPanelType gridPanelTypeData = data as DataContractBiz.Objects.GridPanelType;
            if (gridPanelTypeData != null)
            {
                LoadData(gridPanelTypeData);
            }
        }

        internal void LoadData(DataContractBiz.Objects.GridPanelType data)
        {
            lock (LockObject)
            {
                // Resource objects are loaded only once.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                Logger.DoLog("Loading GridPanelType with OID: {0}", data.OID_Long);
                // The object counts as not loaded while its fields are rewritten, and IsLoaded is
                // set again only at the end. If an exception occurs part-way through, the object
                // stays marked as not loaded.
                IsLoaded = false;

                // A temporary OID may have been mapped to its final one in the meantime.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                SetOid(data.OID_Long);
                base.LoadData(data);
                // The object is registered under its final OID before any child is created.
                // Children created below look this parent up through the session cache.
                SessionInstance.ObjectCache.AddNonServerReference(OID_Long, this);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                _fieldRowPitch = data.RowPitch;
                _fieldColumnPitch = data.ColumnPitch;
                _fieldColor = data.Color;
                _fieldPackageSizeX = data.PackageSizeX;
                _fieldPackageSizeY = data.PackageSizeY;
                _fieldCorrectionMethod = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod)data.CorrectionMethod_Int;
                _fieldTransparent = data.Transparent;
                _fieldTransparencyLevel = data.TransparencyLevel;
                _fieldShape = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.GridOutlineShape)data.Shape_Int;
                _fieldOutlineSizeX = data.OutlineSizeX;
                _fieldOutlineSizeY = data.OutlineSizeY;
                _fieldPackageArrayOffsetX = data.PackageArrayOffsetX;
                _fieldPackageArrayOffsetY = data.PackageArrayOffsetY;
                _fieldCoordinateSystemOrigin = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordinateSystemOrigin)data.CoordinateSystemOrigin_Int;

                // Fiducials
                if (data.Fiducials != null)
                {
                    // The existing child proxy is updated in place only when both its OID and its
                    // object type match the incoming data. Otherwise a proxy is fetched or
                    // created, so references held by callers stay valid across reloads of the same
                    // child.
                    if (_fieldFiducials != null && _fieldFiducials.OID_Long == data.Fiducials.OID_Long && (Int32)_fieldFiducials.ObjectType == data.Fiducials.ObjectType_Int)
                    {
                        _fieldFiducials.LoadData(data.Fiducials);
                    }
                    else
                    {
                        _fieldFiducials = ObjectInstanceHelper.GetOrCreateNonserver<DataContractBizObj.FiducialList, FiducialList>(SessionInstance, data.Fiducials, this, AssociationId.GridPanelType_m_spFiducials, false);
                    }
                }
                else
                {
                    _fieldFiducials = null;
                }

                // PackageTypes
                if (_fieldPackageTypes == null)
                {
                    List<bool> packageTypesFlags = new List<bool>();
                    packageTypesFlags.Add(false);

                    // A resource object gets a dictionary with no association and no change
                    // handlers. Edits to it are therefore never sent to the server.
                    if (IsResourceObject)
                    {
                        _fieldPackageTypes = new DictionaryProxy<Char, GridPackageType>(SessionInstance, this, false, packageTypesFlags);
                    }
                    else
                    {
                        _fieldPackageTypes = new DictionaryProxy<Char, GridPackageType>(SessionInstance, this, AssociationId.GridPanelType_m_spPackageTypes, false, packageTypesFlags);
                        _fieldPackageTypes.DictionaryAdding += new DictionaryChangeEvent(OnPackageTypesAdding);
                        _fieldPackageTypes.DictionaryRemoving += new DictionaryChangeEvent(OnPackageTypesRemoving);
                        _fieldPackageTypes.DictionaryClearing += new DictionaryChangeEvent(OnPackageTypesClearing);
                    }

                    if (data.PackageTypes != null)
                    {
                        foreach (KeyValuePair<Char, DataContractBiz.Objects.GridPackageType> packageTypeEntry in data.PackageTypes)
                        {
                            GridPackageType packageType = ObjectInstanceHelper.GetOrCreateNonserver<DataContractBiz.Objects.GridPackageType, GridPackageType>(SessionInstance, packageTypeEntry.Value, _fieldPackageTypes, AssociationId.GridPanelType_m_spPackageTypes, false);
                            // AddInternal is used rather than Add, so the DictionaryAdding handler
                            // does not fire. Loading server data must not echo a PackageTypesAdd
                            // call back to the server.
                            _fieldPackageTypes.AddInternal(packageTypeEntry.Key, packageType, -1);
                        }
                    }
                }
                else if (data.PackageTypes != null)
                {
                    Dictionary<Char, DataContractBiz.Objects.GridPackageType> changedPackageTypes;
                    // This compares the current entries with the incoming ones. It returns the
                    // keys that no longer exist, and through changedPackageTypes the keys whose
                    // package type differs.
                    Dictionary<Char, GridPackageType> packageTypesToRemove = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<Char, GridPackageType, DataContractBiz.Objects.GridPackageType>(_fieldPackageTypes, data.PackageTypes, out changedPackageTypes);

                    foreach (KeyValuePair<Char, DataContractBiz.Objects.GridPackageType> packageTypeEntry in data.PackageTypes)
                    {
                        Char key = packageTypeEntry.Key;
                        GridPackageType packageType = ObjectInstanceHelper.GetOrCreateNonserver<DataContractBiz.Objects.GridPackageType, GridPackageType>(SessionInstance, packageTypeEntry.Value, _fieldPackageTypes, AssociationId.GridPanelType_m_spPackageTypes, false);

                        // A new key is added, and a changed key is replaced by a remove followed
                        // by an add. A key that is unchanged keeps its existing proxy.
                        if (!_fieldPackageTypes.ContainsKey(key))
                        {
                            _fieldPackageTypes.AddInternal(key, packageType, -1);
                        }
                        else if (changedPackageTypes.ContainsKey(key))
                        {
                            _fieldPackageTypes.RemoveInternal(key);
                            _fieldPackageTypes.AddInternal(key, packageType, -1);
                        }
                    }

                    // Removal runs after all additions and replacements, so a key present in the
                    // new data is never removed by mistake.
                    foreach (KeyValuePair<Char, GridPackageType> removedEntry in packageTypesToRemove)
                    {
                        _fieldPackageTypes.RemoveInternal(removedEntry.Key);
                    }

                    // Removed package types are re-parented to the dictionary and re-added to the
                    // sub-object cache. This keeps them findable, for example to undo the removal.
                    foreach (KeyValuePair<Char, GridPackageType> removedEntry in packageTypesToRemove)
                    {
                        if (removedEntry.Value != null)
                        {
                            removedEntry.Value.SetParent(_fieldPackageTypes, false, true);
                            removedEntry.Value.AddToServerObjectSubObjectCache(_fieldPackageTypes);
                        }
                    }
                }
                else
                {
                    // When the server sends no package types, the dictionary is emptied without
                    // raising change events, which would call the server.
                    _fieldPackageTypes.ClearInternal();
                }

                // PackageArray
                if (data.PackageArray != null)
                {
                    if (_fieldPackageArray != null && _fieldPackageArray.OID_Long == data.PackageArray.OID_Long && (Int32)_fieldPackageArray.ObjectType == data.PackageArray.ObjectType_Int)
                    {
                        _fieldPackageArray.LoadData(data.PackageArray);
                    }
                    else
                    {
                        _fieldPackageArray = ObjectInstanceHelper.GetOrCreateNonserver<DataContractBizObj.GridPackageMap, GridPackageMap>(SessionInstance, data.PackageArray, this, AssociationId.GridPanelType_m_spPackageArray, false);
                    }
                }
                else
                {
                    _fieldPackageArray = null;
                }

                // HeightMeasurementPoints
                if (data.HeightMeasurementPoints != null)
                {
                    if (_fieldHeightMeasurementPoints != null && _fieldHeightMeasurementPoints.OID_Long == data.HeightMeasurementPoints.OID_Long && (Int32)_fieldHeightMeasurementPoints.ObjectType == data.HeightMeasurementPoints.ObjectType_Int)
                    {
                        _fieldHeightMeasurementPoints.LoadData(data.HeightMeasurementPoints);
                    }
                    else
                    {
                        _fieldHeightMeasurementPoints = ObjectInstanceHelper.GetOrCreateNonserver<DataContractBizObj.FiducialList, FiducialList>(SessionInstance, data.HeightMeasurementPoints, this, AssociationId.GridPanelType_m_spHeightMeasurementPoints, false);
                    }
                }
                else
                {
                    _fieldHeightMeasurementPoints = null;
                }

                // BarcodeFiducial is loaded on demand
                _fieldBarcodeFiducialId.SetOID(data.BarcodeFiducial_Long, SessionInstance);
                // The barcode reference is dropped on every load, while its OID is kept in the
                // Coupler. The BarcodeFiducial getter resolves it again on first access, so a load
                // never follows a stale object.
                _fieldBarcodeFiducial = null;

                // Resource objects are also kept in the static cache. Their OID must be final at
                // this point, since SetOid ran above.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.GridPanelType);
                // IsLoaded is set only after OnLoadDataComplete, so any custom completion work
                // still sees the object as loading.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        #endregion

        #region Business relevant Methods and Properties

		//@wizdoc_memberblock_start Businessrelevant Methods
        /// <summary>Pitch of the rows (in Y direction) in mm.</summary>
        [RangeValue(0, 99999)]
        [DefaultValue(5)]
        [Documentation("Pitch of the rows (in Y direction) in mm.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Double RowPitch
        {
            get
            {
                return _fieldRowPitch;
            }
            set
            {
                // The setter returns without a service call, and without a rollback entry, when
                // the value is unchanged. For doubles, Equals treats NaN as equal to NaN.
                if (_fieldRowPitch.Equals(value))
                {
                    return;
                }

                // All primitive setters follow the same order: first the server call, then
                // recording the old value for rollback, then the local field. If the service call
                // throws, nothing is recorded and the local field keeps its old value.
                SetWithRetries("GridPanelType:double RowPitch: Got exception!", () =>
                {
                    GetChannel().set_RowPitch_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                    RollbackManager.Set(_fieldRowPitch, PropertyId.GridPanelType_RowPitch, this);
                    _fieldRowPitch = value;
                });
            }
        }

        /// <summary>Pitch of the columns (in X direction) in mm.</summary>
        [RangeValue(0, 99999)]
        [DefaultValue(5)]
        [Documentation("Pitch of the columns (in X direction) in mm.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Double ColumnPitch
        {
            get
            {
                return _fieldColumnPitch;
            }
            set
            {
                if (_fieldColumnPitch.Equals(value))
                {
                    return;
                }

                SetWithRetries("GridPanelType:double ColumnPitch: Got exception!", () =>
                {
                    GetChannel().set_ColumnPitch_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                    RollbackManager.Set(_fieldColumnPitch, PropertyId.GridPanelType_ColumnPitch, this);
                    _fieldColumnPitch = value;
                });
            }
        }

        /// <summary>Changes an object's color in SIPLACE Pro Desk.</summary>
        [Documentation("Changes an object's color in SIPLACE Pro Desk.")]
        [DefaultValue((string)null)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public System.Drawing.Color Color
        {
            get
            {
                return _fieldColor;
            }
            set
            {
                if (_fieldColor.Equals(value))
                {
                    return;
                }

                SetWithRetries("GridPanelType:System.Drawing.Color Color: Got exception!", () =>
                {
                    GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                    RollbackManager.Set(_fieldColor, PropertyId.GridPanelType_Color, this);
                    _fieldColor = value;
                });
            }
        }

        /// <summary>Size of a package in X</summary>
        [RangeValue(0, 99999)]
        [DefaultValue(4)]
        [Documentation("Size of a package in X")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Double PackageSizeX
        {
            get
            {
                return _fieldPackageSizeX;
            }
            set
            {
                if (_fieldPackageSizeX.Equals(value))
                {
                    return;
                }

                SetWithRetries("GridPanelType:double PackageSizeX: Got exception!", () =>
                {
                    GetChannel().set_PackageSizeX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                    RollbackManager.Set(_fieldPackageSizeX, PropertyId.GridPanelType_PackageSizeX, this);
                    _fieldPackageSizeX = value;
                });
            }
        }

        /// <summary>Size of the package itself in Y direction.</summary>
        [RangeValue(0, 99999)]
        [DefaultValue(4)]
        [Documentation("Size of the package itself in Y direction.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Double PackageSizeY
        {
            get
            {
                return _fieldPackageSizeY;
            }
            set
            {
                if (_fieldPackageSizeY.Equals(value))
                {
                    return;
                }

                SetWithRetries("GridPanelType:double PackageSizeY: Got exception!", () =>
                {
                    GetChannel().set_PackageSizeY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                    RollbackManager.Set(_fieldPackageSizeY, PropertyId.GridPanelType_PackageSizeY, this);
                    _fieldPackageSizeY = value;
                });
            }
        }

        /// <summary>Determines the position correction method the station will use to correct the component positions while placing.</summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod.Undefined)]
        [Documentation("Determines the position correction method the station will use to correct the component positions while placing.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod CorrectionMethod
        {
            get
            {
                return _fieldCorrectionMethod;
            }
            set
            {
                if (_fieldCorrectionMethod.Equals(value))
                {
                    return;
                }

                SetWithRetries("GridPanelType:ProxyBizTypes.PositionCorrectionMethod CorrectionMethod: Got exception!", () =>
                {
                    GetChannel().set_CorrectionMethod_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (Int32)value);
                    RollbackManager.Set(_fieldCorrectionMethod, PropertyId.GridPanelType_CorrectionMethod, this);
                    _fieldCorrectionMethod = value;
                });
            }
        }

        /// <summary>Defines all fiducials of the grid panel type</summary>
		/// <include file="WizDocBase.xml" path="WizDoc/MemberDocGroup/PropertiesWithResult/ProxyObject/ObjectBizModelFromExampleMemberSameA[@name=&quot;GridPanelType&quot;, @attribute=&quot;Fiducials&quot;]/*"/>
		[Documentation("Defines all fiducials of the grid panel type")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialList Fiducials
        {
            get
            {
                return this._fieldFiducials;
            }
        }

        /// <summary>Determines whether the grid panel type is shown transparent in SIPLACE Pro Desk.</summary>
        [DefaultValue(false)]
        [Documentation("Determines whether the grid panel type is shown transparent in SIPLACE Pro Desk.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Boolean Transparent
        {
            get
            {
                return _fieldTransparent;
            }
            set
            {
                if (_fieldTransparent.Equals(value))
                {
                    return;
                }

                SetWithRetries("GridPanelType:bool Transparent: Got exception!", () =>
                {
                    GetChannel().set_Transparent_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                    RollbackManager.Set(_fieldTransparent, PropertyId.GridPanelType_Transparent, this);
                    _fieldTransparent = value;
                });
            }
        }

        /// <summary>The level of transparency. Is evaluated if Transparent property is set to true.</summary>
        [RangeValue(0, 100)]
        [DefaultValue(50)]
        [Documentation("The level of transparency. Is evaluated if Transparent property is set to true.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Int32 TransparencyLevel
        {
            get
            {
                return _fieldTransparencyLevel;
            }
            set
            {
                if (_fieldTransparencyLevel.Equals(value))
                {
                    return;
                }

                SetWithRetries("GridPanelType:int TransparencyLevel: Got exception!", () =>
                {
                    GetChannel().set_TransparencyLevel_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                    RollbackManager.Set(_fieldTransparencyLevel, PropertyId.GridPanelType_TransparencyLevel, this);
                    _fieldTransparencyLevel = value;
                });
            }
        }

        /// <summary>Map of package types</summary>
		/// <include file="WizDocBase.xml" path="WizDoc/MemberDocGroup/PropertiesWithResult/ProxyObject/ObjectBizModelFromExampleMemberSameA[@name=&quot;GridPanelType&quot;, @attribute=&quot;PackageTypes&quot;]/*"/>
		[Documentation("Map of package types")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
		[CollectionType("char", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Char, PropertyId.GridPackageTypeCollection_Token1)]
		[CollectionType("GridPackageType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.GridPackageTypeCollection_Token2)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Char,Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GridPackageType> PackageTypes
        {
            get
            {
                return this._fieldPackageTypes;
            }
        }

        /// <summary>Defines the distribution of the package types on the grid panel type.</summary>
		/// <include file="WizDocBase.xml" path="WizDoc/MemberDocGroup/PropertiesWithResult/ProxyObject/ObjectBizModelFromExampleMemberSameA[@name=&quot;GridPanelType&quot;, @attribute=&quot;PackageArray&quot;]/*"/>
		[Documentation("Defines the distribution of the package types on the grid panel type.")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GridPackageMap PackageArray
        {
            get
            {
                return this._fieldPackageArray;
            }
        }

        /// <summary>Defines the shape of the grid outline</summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.GridOutlineShape.Undefined)]
        [Documentation("Defines the shape of the grid outline")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.GridOutlineShape Shape
        {
            get
            {
                return _fieldShape;
            }
            set
            {
                if (_fieldShape.Equals(value))
                {
                    return;
                }

                SetWithRetries("GridPanelType:ProxyBizTypes.GridOutlineShape Shape: Got exception!", () =>
                {
                    GetChannel().set_Shape_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (Int32)value);
                    RollbackManager.Set(_fieldShape, PropertyId.GridPanelType_Shape, this);
                    _fieldShape = value;
                });
            }
        }

        /// <summary>Size of the outline shape in X direction.</summary>
        [RangeValue(0, 2000)]
        [DefaultValue(0)]
        [Documentation("Size of the outline shape in X direction.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Double OutlineSizeX
        {
            get
            {
                return _fieldOutlineSizeX;
            }
            set
            {
                if (_fieldOutlineSizeX.Equals(value))
                {
                    return;
                }

                SetWithRetries("GridPanelType:double OutlineSizeX: Got exception!", () =>
                {
                    GetChannel().set_OutlineSizeX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                    RollbackManager.Set(_fieldOutlineSizeX, PropertyId.GridPanelType_OutlineSizeX, this);
                    _fieldOutlineSizeX = value;
                });
            }
        }

        /// <summary>Size of the outline shape in Y direction.</summary>
        [RangeValue(0, 2000)]
        [DefaultValue(0)]
        [Documentation("Size of the outline shape in Y direction.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Double OutlineSizeY
        {
            get
            {
                return _fieldOutlineSizeY;
            }
            set
            {
                if (_fieldOutlineSizeY.Equals(value))
                {
                    return;
                }

                SetWithRetries("GridPanelType:double OutlineSizeY: Got exception!", () =>
                {
                    GetChannel().set_OutlineSizeY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                    RollbackManager.Set(_fieldOutlineSizeY, PropertyId.GridPanelType_OutlineSizeY, this);
                    _fieldOutlineSizeY = value;
                });
            }
        }

        /// <summary>Shifts the package array by an X offset</summary>
        [RangeValue(-2000, 2000)]
        [DefaultValue(0)]
        [Documentation("Shifts the package array by an X offset")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Double PackageArrayOffsetX
        {
            get
            {
                return _fieldPackageArrayOffsetX;
            }
            set
            {
                if (_fieldPackageArrayOffsetX.Equals(value))
                {
                    return;
                }

                SetWithRetries("GridPanelType:double PackageArrayOffsetX: Got exception!", () =>
                {
                    GetChannel().set_PackageArrayOffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                    RollbackManager.Set(_fieldPackageArrayOffsetX, PropertyId.GridPanelType_PackageArrayOffsetX, this);
                    _fieldPackageArrayOffsetX = value;
                });
            }
        }

        /// <summary>Shifts the package array by an Y offset</summary>
        [RangeValue(-2000, 2000)]
        [DefaultValue(0)]
        [Documentation("Shifts the package array by an Y offset")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Double PackageArrayOffsetY
        {
            get
            {
                return _fieldPackageArrayOffsetY;
            }
            set
            {
                if (_fieldPackageArrayOffsetY.Equals(value))
                {
                    return;
                }

                SetWithRetries("GridPanelType:double PackageArrayOffsetY: Got exception!", () =>
                {
                    GetChannel().set_PackageArrayOffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                    RollbackManager.Set(_fieldPackageArrayOffsetY, PropertyId.GridPanelType_PackageArrayOffsetY, this);
                    _fieldPackageArrayOffsetY = value;
                });
            }
        }

        /// <summary>List of fiducial placements which are used for height measurement and not for vision system.</summary>
        [Documentation("List of fiducial placements which are used for height measurement and not for vision system.")]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public FiducialList HeightMeasurementPoints
        {
            get
            {
                return _fieldHeightMeasurementPoints;
            }
        }

        /// <summary>Defines a barcode which can be read by the vision system. Null in case no barcode is defined.</summary>
        [Documentation("Defines a barcode which can be read by the vision system. Null in case no barcode is defined.")]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
        public FiducialPlacement BarcodeFiducial
        {
            get
            {
                int retriesCounter = 0; // Counter for the Retry Attempts that are defined in the session.

                lock (LockObject)
                {
                    while (retriesCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // First check if the service is alive. If not, we have to reconnect befor proceeding the call
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesCounter);
                                continue;
                            }

                            // The reference is loaded on first access only.
                            if (_fieldBarcodeFiducial == null)
                            {
                                // Only an OID that is already known is resolved from the session
                                // cache. This avoids a service call when the barcode object was
                                // created earlier in this session.
                                if (_fieldBarcodeFiducialId.IsLoaded)
                                {
                                    _fieldBarcodeFiducial = SessionInstance.ObjectCache.GetSubObject<FiducialPlacement>(_fieldBarcodeFiducialId.OID, false);
                                }

                                // The server is asked for the barcode in two cases: no OID is
                                // known, or the cache has no object for the known OID. If the
                                // server returns null, the field stays null, so the next access
                                // asks the server again.
                                if (_fieldBarcodeFiducialId.IsEmpty || _fieldBarcodeFiducial == null)
                                {
                                    DataContractBizObj.FiducialPlacement barcodeFiducialData = GetChannel().get_BarcodeFiducialNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;

                                    if (barcodeFiducialData != null)
                                    {
                                        _fieldBarcodeFiducialId.SetOID(barcodeFiducialData.OID_Long, SessionInstance);
                                        _fieldBarcodeFiducial = ObjectInstanceHelper.GetOrCreateNonserverReference<DataContractBizObj.FiducialPlacement, FiducialPlacement>(SessionInstance, barcodeFiducialData, this, ServerParentNamed);
                                    }
                                }
                            }

                            break;
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retriesCounter, exception, SessionInstance);
                            continue;
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retriesCounter, exception, SessionInstance);
                            continue;
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("GridPanelType:ProxyBiz.FiducialPlacement BarcodeFiducial: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }

                return _fieldBarcodeFiducial;
            }
            set
            {
                // The setter returns early in two cases: the value equals the cached reference, or
                // null is assigned while no barcode OID has been loaded. The second test checks
                // the Coupler rather than the field, because the field is filled lazily and can be
                // null even when a barcode exists on the server.
                if ((_fieldBarcodeFiducial != null && _fieldBarcodeFiducial.Equals(value)) || (!_fieldBarcodeFiducialId.IsLoaded && value == null))
                {
                    return;
                }

                // The new value must belong to the same session as this object. This is checked
                // before any service call.
                ValidateObjectSessionInstances(value);

                SetWithRetries("GridPanelType:ProxyBiz.FiducialPlacement BarcodeFiducial: Got exception!", () =>
                {
                    if (value != null)
                    {
                        // A proxy that is new on the client (negative OID) and has no server
                        // object of its own yet is addressed through the server object of the
                        // assigned fiducial. In every other case its own ServerObjectId is used.
                        if (OID_Long < 0 && ServerObjectId == 0)
                        {
                            GetChannel().set_BarcodeFiducialRef_Long(OID_Long, ParentId_Long, value.ServerObjectId, value.OID_Long);
                        }
                        else
                        {
                            GetChannel().set_BarcodeFiducialRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                        }

                        _fieldBarcodeFiducialId.SetOID(value.OID_Long, SessionInstance);
                        // RollbackManager records the old reference before the field changes. Undo
                        // can then swap back to it.
                        RollbackManager.Set(_fieldBarcodeFiducial, PropertyId.GridPanelType_BarcodeFiducial, this);
                        _fieldBarcodeFiducial = value;
                    }
                    else
                    {
                        // Clearing the reference uses a different service call, with a null id.
                        // The Coupler is reset to OID 0, which is the value IsLoaded is tested
                        // against above.
                        GetChannel().set_BarcodeFiducial_Long(OID_Long, ParentId_Long, ServerObjectId, (Nullable<Int64>)null);
                        _fieldBarcodeFiducialId.SetOID(0, SessionInstance);
                        RollbackManager.Set(_fieldBarcodeFiducial, PropertyId.GridPanelType_BarcodeFiducial, this);

                        // The cleared barcode is removed from the named server parent, so that
                        // lookups through the parent no longer return it.
                        if (ServerParentNamed != null)
                        {
                            ServerParentNamed.RemoveSubObject(_fieldBarcodeFiducial);
                        }
                        _fieldBarcodeFiducial = null;
                    }
                });
            }
        }

        /// <summary>Specifies the origin of the coordinate system</summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordinateSystemOrigin.Center)]
        [Documentation("Specifies the origin of the coordinate system")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordinateSystemOrigin CoordinateSystemOrigin
        {
            get
            {
                return _fieldCoordinateSystemOrigin;
            }
            set
            {
                if (_fieldCoordinateSystemOrigin.Equals(value))
                {
                    return;
                }

                SetWithRetries("GridPanelType:ProxyBizTypes.CoordinateSystemOrigin CoordinateSystemOrigin: Got exception!", () =>
                {
                    GetChannel().set_CoordinateSystemOrigin_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (Int32)value);
                    RollbackManager.Set(_fieldCoordinateSystemOrigin, PropertyId.GridPanelType_CoordinateSystemOrigin, this);
                    _fieldCoordinateSystemOrigin = value;
                });
            }
        }

        /// <summary>Name of the grid panel type, read from the server on each access.</summary>
        [Model(false)]
        public String Name
        {
            get
            {
                // Name, SizeX, SizeY, Rows and Columns are not cached, and every get costs a
                // service call. Without a session, each returns its default value (null or 0)
                // instead of calling.
                String name = null;
                if (SessionInstance != null)
                {
                    CallWithRetries("GridPanelType:string Name: Got exception!", () =>
                    {
                        name = GetChannel().get_Name_Long(OID_Long, ParentId_Long, ServerObjectId);
                    });
                }
                return name;
            }
            set
            {
                // Setting Name does not compare with the current value and records no rollback
                // entry. Undo therefore cannot restore it.
                SetWithRetries("GridPanelType:string Name: Got exception!", () =>
                {
                    GetChannel().set_Name_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                });
            }
        }

        /// <summary>Size in X direction, read from the server on each access.</summary>
        [Model(false)]
        public Double SizeX
        {
            get
            {
                Double sizeX = 0;
                if (SessionInstance != null)
                {
                    CallWithRetries("GridPanelType:double SizeX: Got exception!", () =>
                    {
                        sizeX = GetChannel().get_SizeX_Long(OID_Long, ParentId_Long, ServerObjectId);
                    });
                }
                return sizeX;
            }
        }

        /// <summary>Size in Y direction, read from the server on each access.</summary>
        [Model(false)]
        public Double SizeY
        {
            get
            {
                Double sizeY = 0;
                if (SessionInstance != null)
                {
                    CallWithRetries("GridPanelType:double SizeY: Got exception!", () =>
                    {
                        sizeY = GetChannel().get_SizeY_Long(OID_Long, ParentId_Long, ServerObjectId);
                    });
                }
                return sizeY;
            }
        }

        /// <summary>Number of rows (m) in this matrix. Rows represent Packages with respect to the y-Axis.</summary>
        [RangeValue(1, 999999)]
        [DefaultValue(1)]
        [Documentation("Number of rows (m) in this matrix. Rows represent Packages with respect to the y-Axis.")]
        [Model(false)]
        public Int32 Rows
        {
            get
            {
                Int32 rows = 0;
                if (SessionInstance != null)
                {
                    CallWithRetries("GridPanelType:int Rows: Got exception!", () =>
                    {
                        // Rows and Columns come from the server, because business rules on the
                        // server can change them. The RangeValue attributes above them are not
                        // enforced here.
                        rows = GetChannel().get_Rows_Long(OID_Long, ParentId_Long, ServerObjectId);
                    });
                }
                return rows;
            }
        }

        /// <summary>Number of columns (n) in this matrix.</summary>
        [RangeValue(1, 999999)]
        [DefaultValue(1)]
        [Documentation("Number of columns (n) in this matrix. Rows represent Packages with respect to the x-Axis.")]
        [Model(false)]
        public Int32 Columns
        {
            get
            {
                Int32 columns = 0;
                if (SessionInstance != null)
                {
                    CallWithRetries("GridPanelType:int Columns: Got exception!", () =>
                    {
                        columns = GetChannel().get_Columns_Long(OID_Long, ParentId_Long, ServerObjectId);
                    });
                }
                return columns;
            }
        }

        public void GetPackage(System.Int32 lRow, System.Int32 lColumn, out Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GridPackageType packageType, out System.Double dOffsetX, out System.Double dOffsetY)
        {
			
			DataContractBiz.Objects.GridPackageType packageTypeTemp;
			
			packageType = null;
			dOffsetX = 0;
			dOffsetY = 0;
            // This method catches all exceptions outside the lock, unlike the other retry loops.
            // Any non-communication failure is logged once and rethrown after the lock has been
            // released.
            try
            {
                //Get the result
				Int32 nRow = lRow;
				Int32 nColumn = lColumn;

                int retriesCounter = 0; // Counter for the Retry Attempts that are defined in the session.
                                        // If we have a connection failure, we will try again a defined number of times

                // Synchronization block. Because we can access this chain from multiple threads on the same Session, we have to
                // make sure, we will not perform concurrent Service Calls on the same Session. This is often necessary, when we
                // use NamedObjects which can play on multiple threads.
                lock (LockObject)
                {
                    while (retriesCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // First check if the service is alive. If not, we have to reconnect befor proceeding the call
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesCounter);
                                continue;
                            }

							// The package type is converted to a proxy only when this object has a
							// named server parent. Otherwise packageType stays null even though
							// the server returned one.
							GetChannel().GetPackage_Long(OID_Long, ParentId_Long, ServerObjectId, nRow, nColumn, out packageTypeTemp, out dOffsetX, out dOffsetY);
							
							
							// Only convert if we got something, and only if we HAVE a
							// Named Parent. Packages can stand alone, in which case we don't
							// bother creating and returning a reference to package type.
							if (ServerParentNamed != null && packageTypeTemp != null)
							packageType = ObjectInstanceHelper.GetOrCreateNonserver<DataContractBiz.Objects.GridPackageType, GridPackageType>(SessionInstance, packageTypeTemp, this, false);
							
							
                            // Set the service state
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        // One of the following can happen:
                        //  - The service host dies without signalling us
                        //  - There were network problems
                        // In both cases we will retry until we reach the maximum amount of retries
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retriesCounter, exception, SessionInstance);
                            continue;
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retriesCounter, exception, SessionInstance);
                            continue;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("GridPanelType.GetPackage(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        public void GetPackageOffset(System.Int32 lRow, System.Int32 lColumn, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GridPackageType packageType, out System.Double dOffsetX, out System.Double dOffsetY)
        {
			
			dOffsetX = 0;
			dOffsetY = 0;
            try
            {
                //Get the result
				Int32 nRow = lRow;
				Int32 nColumn = lColumn;
				// A null package type is sent as a null OID. The server call accepts that form.
				Nullable<Int64> packageTypeOid = packageType == null ? (Nullable<Int64>)null : packageType.OID_Long;

                int retriesCounter = 0; // Counter for the Retry Attempts that are defined in the session.
                                        // If we have a connection failure, we will try again a defined number of times

                // Synchronization block. Because we can access this chain from multiple threads on the same Session, we have to
                // make sure, we will not perform concurrent Service Calls on the same Session. This is often necessary, when we
                // use NamedObjects which can play on multiple threads.
                lock (LockObject)
                {
                    while (retriesCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // First check if the service is alive. If not, we have to reconnect befor proceeding the call
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesCounter);
                                continue;
                            }

							GetChannel().GetPackageOffset_Long(OID_Long, ParentId_Long, ServerObjectId, nRow, nColumn, packageTypeOid, out dOffsetX, out dOffsetY);
							
							
                            // Set the service state
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        // One of the following can happen:
                        //  - The service host dies without signalling us
                        //  - There were network problems
                        // In both cases we will retry until we reach the maximum amount of retries
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retriesCounter, exception, SessionInstance);
                            continue;
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retriesCounter, exception, SessionInstance);
                            continue;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("GridPanelType.GetPackageOffset(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #region Collection accessors/mutators for PackageTypes

		//@wizdoc_funcblock_start Dictionary<Char,Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GridPackageType> PackageTypes accessors
        private long OnPackageTypesAdding(object sender, DictionaryChangeArgs args)
        {
            long nOidChange = -1;

            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Value);

                lock (LockObject)
                {
					// The handler validates the session and calls the server inside a transaction.
					// An exception here propagates to the DictionaryProxy operation that raised
					// the event, and the method always returns -1.
					GetChannel().PackageTypesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, (Char)(args.Key), ((GridPackageType)(args.Value)).OID_Long);
					
					
                }

                transaction.Commit();
            }
            return nOidChange;
        }

        private long OnPackageTypesRemoving(object sender, DictionaryChangeArgs args)
        {
            long nOidChange = -1;

            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
					// Removal is sent by key only. The server resolves which package type is
					// removed.
					GetChannel().PackageTypesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, (Char)(args.Key));
					
					
                }

                transaction.Commit();
            }
            return nOidChange;
        }
        private long OnPackageTypesClearing(object sender, DictionaryChangeArgs args)
        {
            long nOidChange = -1;

            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
					// Clearing sends one call for all entries, not one call per key.
					GetChannel().PackageTypesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
					
					
                }

                transaction.Commit();
            }
            return nOidChange;
        }		
		//@wizdoc_funcblock_end

        #endregion


		//@wizdoc_memberblock_end
        #endregion

        #region Convenience Methods
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPanelType.Reload()");
            }

            int retriesCounter = 0; // Counter for the Retry Attempts that are defined in the session.
                                    // If we have a connection failure, we will try again a defined number of times

            // Synchronization block. Because we can access this chain from multiple threads on the same Session, we have to
            // make sure, we will not perform concurrent Service Calls on the same Session. This is often necessary, when we
            // use NamedObjects which can play on multiple threads.
            lock (LockObject)
            {
                while (retriesCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // First check if the service is alive. If not, we have to reconnect befor proceeding the call.
                        // At this point, we don't need to do a WakeUp, because we can just create a new object.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesCounter);
                            continue;
                        }

                        // The reload reply is cast to this data contract type, so the server must
                        // return a GridPanelType for this OID.
                        DataContractBiz.Objects.GridPanelType data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        // For resource objects that are already loaded, LoadData ignores this
                        // data, so Reload has no local effect on them.
                        LoadData(data);

                        // Set the service state
                        SessionInstance.IsServiceAlive = true;

                        break;
                    }
                    // One of the following can happen:
                    //  - The service host dies without signalling us
                    //  - There were network problems
                    //  - Something else went wrong on the backend
                    // In the 1st and 2nd case we will retry, a certain amount of time in case 2 we will retry
                    // until we reach the maximum amount of retries
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retriesCounter, exception, SessionInstance);
                        continue;
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retriesCounter, exception, SessionInstance);
                        continue;
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("GridPanelType.Reload(): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }

        // Tells the server that the association of this object to its parent has changed.
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPanelType.OnUpdatedAssociation()");
            }

            CallWithRetries("GridPanelType.OnUpdatedAssociation(): Got exception!", () =>
            {
                // ServerObjectId is passed in the OID position as well as the server-object
                // position. The association id used is the one stored at construction.
                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32)_aid);
            });
        }

        #endregion

        #region Service call helpers

        // Performs a service call with the session's reconnect and retry handling.
        private void CallWithRetries(String strErrorMessage, Action serviceCall)
        {
            // The counter is advanced only by the ReliableChannelHelper calls. When it reaches
            // MaxNumberOfRetryAttempts the loop ends and the method returns normally, without
            // having performed serviceCall.
            int retriesCounter = 0; // Counter for the Retry Attempts that are defined in the session.

            // All calls for this object hold LockObject, so service calls on the same session
            // never overlap. The lock is not re-entrant across threads, so a call that waits on
            // another thread's access to this object would deadlock.
            lock (LockObject)
            {
                while (retriesCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // First check if the service is alive. If not, we have to reconnect befor proceeding the call
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesCounter);
                            continue;
                        }

                        serviceCall();

                        // Set the service state
                        SessionInstance.IsServiceAlive = true;

                        break;
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retriesCounter, exception, SessionInstance);
                        continue;
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retriesCounter, exception, SessionInstance);
                        continue;
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog(strErrorMessage, Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }

        // Performs a modifying service call inside the transaction of the session.
        private void SetWithRetries(String strErrorMessage, Action serviceCall)
        {
            // The call joins the caller's transaction if the client opened one, and otherwise runs
            // in its own. Commit is skipped when the call throws, so the scope is disposed without
            // committing.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                CallWithRetries(strErrorMessage, serviceCall);

                transaction.Commit();
            }
        }

        #endregion

        #region Find object

        // Find object by the specified oid
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(Int32 nOid)
        {
            // The Int32 overload widens to long, so results match the long overload for every int
            // value.
            return FindObject((long) nOid);
        }
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(Int64 nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectFound = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPanelType[{1}]:FindObject({0})",nOid, this.OID_Long);
            }

            try
            {
                // These public finders only add logging around the internal search. They log the
                // result in finally, so each call writes a line even on failure.
                objectFound = InternalFindObject(nOid);
                return objectFound;
            }
            catch (Exception exception)
            {
                Logger.DoLog("GridPanelType.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if(objectFound != null)
                {
                    Logger.DoLog("GridPanelType[{2}].FindObject({0}) found object type: {1}", nOid, objectFound.GetType().Name , this.OID_Long);
                }
                else
                {
                    Logger.DoLog("GridPanelType[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long) nOid);
        }
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectFound = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPanelType[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            }

            try
            {
                objectFound = InternalFindObjectDeep(nOid);
                return objectFound;
            }
            catch (Exception exception)
            {
                Logger.DoLog("GridPanelType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if(objectFound != null)
                {
                    Logger.DoLog("GridPanelType[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectFound.GetType().Name , this.OID_Long);
                }
                else
                {
                    Logger.DoLog("GridPanelType[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long) nServerObjectId);
        }
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectFound = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPanelType[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }

            try
            {
                objectFound = InternalFindServerObject(nServerObjectId);
                return objectFound;
            }
            catch (Exception exception)
            {
                Logger.DoLog("GridPanelType.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if(objectFound != null)
                {
                    Logger.DoLog("GridPanelType[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectFound.GetType().Name , this.OID_Long);
                }
                else
                {
                    Logger.DoLog("GridPanelType[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
        }

        #endregion

        #region Client Server Notifications

        // The next function will process a Notification for Object Creation. The functionality
        // which has to be executed by each object is always the same. If the object
        // is a parent of a ServerObject, it will call the same function in its parent and so
        // on, until the Root object is reached. Then, the Root Object will find the corresponding
        // ServerObject by the ServerObjectId, and call the LoadData on that. This will cause
        // the whole object Tree to be created as it was in the SIPLACE system (Examples are
        // Placements on a PlacementList or FiducialPlacement on a FiducialList...)
        // For performance and efficiency reasons, this block is now a abstract virtual function
        // which is generated only if the object has any children.
        internal override void ProcessCreateNotification(DataContractArch.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // The association id decides which child receives a creation. Unknown ids go to the
            // custom hook.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
				//@wizdoc_start ProcessCreateNotificationCase
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridPanelType_m_spFiducials:
				// A child created earlier is replaced only when it is missing or still has OID 0,
				// which marks a placeholder. A real child already loaded is kept.
				if (_fieldFiducials == null || _fieldFiducials.OID_Long == 0)
				{
				_fieldFiducials = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialList>(SessionInstance, notificationCreate, this);
				}
				break;

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridPanelType_m_spPackageTypes:
				// Package type creations are handed to the dictionary, which owns its entries.
				// _fieldPackageTypes must therefore be non-null by this time; every constructor
				// shown here, or LoadData, sets it.
				_fieldPackageTypes.ProcessCreateNotification(notificationCreate);
				break;

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridPanelType_m_spPackageArray:
				if (_fieldPackageArray == null || _fieldPackageArray.OID_Long == 0)
				{
				_fieldPackageArray = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GridPackageMap>(SessionInstance, notificationCreate, this);
				}
				break;

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridPanelType_m_spHeightMeasurementPoints:
				if (_fieldHeightMeasurementPoints == null || _fieldHeightMeasurementPoints.OID_Long == 0)
				{
				_fieldHeightMeasurementPoints = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialList>(SessionInstance, notificationCreate, this);
				}
				break;

				//@wizdoc_end ProcessCreateNotificationCase
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
            }
        }

        // Note: Currently no generic solution exists to iterate through sub objects of collection type.
        // This will be solved in the Architecture when using generics, until then this code has to be added manually
        // to all block classes that have at least one collection property. This is normally done by the code generator.
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
			if (_fieldFiducials != null && _fieldFiducials.OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldFiducials);
				}
				_fieldFiducials = null;
				return true;
			}
			
			// The dictionary is asked before the remaining composites. It returns true only when
			// it owned and removed the deleted entry.
			if (_fieldPackageTypes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			
			if (_fieldPackageArray != null && _fieldPackageArray.OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldPackageArray);
				}
				_fieldPackageArray = null;
				return true;
			}
			
			if (_fieldHeightMeasurementPoints != null && _fieldHeightMeasurementPoints.OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldHeightMeasurementPoints);
				}
				_fieldHeightMeasurementPoints = null;
				return true;
			}
			
			
			// A deleted OID that matches no composite child falls through to the custom hook,
			// which decides the return value.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

        // Notifications have to come to the client only for modified tracked members.
        // In addition, a Notification with a single member change is of little use,
        // so the server will send Updates in chunks of type DataContractArch.Notifications.NotificationUpdate
        // which contains an array of type of DataContractArch.Notifications.NotificationUpdatePacket
        // in this method, we process the Update notifications.
        // This method is invoked when there is any modification on a TrackedMember which we need
        // an update in this object.
        internal override void ProcessUpdateNotification(DataContractArch.Notifications.NotificationUpdate notificationUpdate)
        {
            // Loop on all packets of this Update
            foreach (DataContractArch.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The version is read once per packet and applies only to that packet's property.
                int version = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
					//@wizdoc_start ProcessUpdateNotificationCase
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanelType_RowPitch:
					// SetVersionAndUpdate receives the packet version with the value. The shown
					// code does not decide how stale versions are treated.
					SetVersionAndUpdate(PropertyId.GridPanelType_RowPitch, version, ref _fieldRowPitch, (Double)packet.NewValue);
					break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanelType_ColumnPitch:
					SetVersionAndUpdate(PropertyId.GridPanelType_ColumnPitch, version, ref _fieldColumnPitch, (Double)packet.NewValue);
					break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanelType_Color:
					// Color is taken from ColorValue without any version check, unlike the other
					// properties. A later color packet always overwrites an earlier one.
					_fieldColor = packet.ColorValue;
					break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanelType_PackageSizeX:
					SetVersionAndUpdate(PropertyId.GridPanelType_PackageSizeX, version, ref _fieldPackageSizeX, (Double)packet.NewValue);
					break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanelType_PackageSizeY:
					SetVersionAndUpdate(PropertyId.GridPanelType_PackageSizeY, version, ref _fieldPackageSizeY, (Double)packet.NewValue);
					break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanelType_CorrectionMethod:
					SetVersionAndUpdate(PropertyId.GridPanelType_CorrectionMethod, version, ref _fieldCorrectionMethod, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod)packet.NewValue);
					break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanelType_Fiducials:
					// The composite cases cast NewValue straight to a proxy type. A packet for
					// these ids must therefore carry an object of that type, or the cast throws.
					SetVersionAndUpdate(PropertyId.GridPanelType_Fiducials, version, ref _fieldFiducials, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialList)packet.NewValue);
					break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanelType_Transparent:
					SetVersionAndUpdate(PropertyId.GridPanelType_Transparent, version, ref _fieldTransparent, (Boolean)packet.NewValue);
					break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanelType_TransparencyLevel:
					SetVersionAndUpdate(PropertyId.GridPanelType_TransparencyLevel, version, ref _fieldTransparencyLevel, (Int32)packet.NewValue);
					break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanelType_PackageArray:
					SetVersionAndUpdate(PropertyId.GridPanelType_PackageArray, version, ref _fieldPackageArray, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GridPackageMap)packet.NewValue);
					break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanelType_Shape:
					SetVersionAndUpdate(PropertyId.GridPanelType_Shape, version, ref _fieldShape, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.GridOutlineShape)packet.NewValue);
					break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanelType_OutlineSizeX:
					SetVersionAndUpdate(PropertyId.GridPanelType_OutlineSizeX, version, ref _fieldOutlineSizeX, (Double)packet.NewValue);
					break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanelType_OutlineSizeY:
					SetVersionAndUpdate(PropertyId.GridPanelType_OutlineSizeY, version, ref _fieldOutlineSizeY, (Double)packet.NewValue);
					break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanelType_PackageArrayOffsetX:
					SetVersionAndUpdate(PropertyId.GridPanelType_PackageArrayOffsetX, version, ref _fieldPackageArrayOffsetX, (Double)packet.NewValue);
					break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanelType_PackageArrayOffsetY:
					SetVersionAndUpdate(PropertyId.GridPanelType_PackageArrayOffsetY, version, ref _fieldPackageArrayOffsetY, (Double)packet.NewValue);
					break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanelType_HeightMeasurementPoints:
					SetVersionAndUpdate(PropertyId.GridPanelType_HeightMeasurementPoints, version, ref _fieldHeightMeasurementPoints, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialList)packet.NewValue);
					break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanelType_BarcodeFiducial:
					// The barcode is an aggregate reference, so the packet carries an OID as
					// Int64. The reference helper gets both the cached object and the Coupler to
					// update.
					SetVersionAndUpdateReference<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(PropertyId.GridPanelType_BarcodeFiducial, version, ref _fieldBarcodeFiducial, _fieldBarcodeFiducialId, (Int64)packet.NewValue);
					break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanelType_CoordinateSystemOrigin:
					SetVersionAndUpdate(PropertyId.GridPanelType_CoordinateSystemOrigin, version, ref _fieldCoordinateSystemOrigin, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordinateSystemOrigin)packet.NewValue);
					break;

					//@wizdoc_end ProcessUpdateNotificationCase
					default:
						this.OnCustomProcessUpdateNotification(packet);
						break;
                }
            }
        }

        #endregion

        #region Undo/Rollback

        void IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Whenever we want to undo anything, we simply revert to the PropertyId
            // At the moment we have only one operation id, but we might add more, and the
            // switch will work the same
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object originValue = undoProperty.Value; // Save the value

            switch (propertyId)
            {
				//@wizdoc_start UndoCase
				case PropertyId.GridPanelType_RowPitch:
				// Every case swaps values: the stored old value goes into the field, and the
				// current value goes into originValue. Applying the same swap twice therefore
				// restores the state.
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRowPitch + "] Orig Value = [" + originValue + "].", "Undo");
				// swap
				object rowPitchTemp = _fieldRowPitch;
				_fieldRowPitch = (Double)originValue;
				originValue = rowPitchTemp;
				break;

				case PropertyId.GridPanelType_ColumnPitch:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldColumnPitch + "] Orig Value = [" + originValue + "].", "Undo");
				// swap
				object columnPitchTemp = _fieldColumnPitch;
				_fieldColumnPitch = (Double)originValue;
				originValue = columnPitchTemp;
				break;

				case PropertyId.GridPanelType_Color:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldColor + "] Orig Value = [" + originValue + "].", "Undo");
				// swap
				object colorTemp = _fieldColor;
				_fieldColor = (System.Drawing.Color)originValue;
				originValue = colorTemp;
				break;

				case PropertyId.GridPanelType_PackageSizeX:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPackageSizeX + "] Orig Value = [" + originValue + "].", "Undo");
				// swap
				object packageSizeXTemp = _fieldPackageSizeX;
				_fieldPackageSizeX = (Double)originValue;
				originValue = packageSizeXTemp;
				break;

				case PropertyId.GridPanelType_PackageSizeY:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPackageSizeY + "] Orig Value = [" + originValue + "].", "Undo");
				// swap
				object packageSizeYTemp = _fieldPackageSizeY;
				_fieldPackageSizeY = (Double)originValue;
				originValue = packageSizeYTemp;
				break;

				case PropertyId.GridPanelType_CorrectionMethod:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCorrectionMethod + "] Orig Value = [" + originValue + "].", "Undo");
				// swap
				object correctionMethodTemp = _fieldCorrectionMethod;
				_fieldCorrectionMethod = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod)originValue;
				originValue = correctionMethodTemp;
				break;

				case PropertyId.GridPanelType_Transparent:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTransparent + "] Orig Value = [" + originValue + "].", "Undo");
				// swap
				object transparentTemp = _fieldTransparent;
				_fieldTransparent = (Boolean)originValue;
				originValue = transparentTemp;
				break;

				case PropertyId.GridPanelType_TransparencyLevel:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTransparencyLevel + "] Orig Value = [" + originValue + "].", "Undo");
				// swap
				object transparencyLevelTemp = _fieldTransparencyLevel;
				_fieldTransparencyLevel = (Int32)originValue;
				originValue = transparencyLevelTemp;
				break;

				case PropertyId.GridPanelType_Shape:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldShape + "] Orig Value = [" + originValue + "].", "Undo");
				// swap
				object shapeTemp = _fieldShape;
				_fieldShape = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.GridOutlineShape)originValue;
				originValue = shapeTemp;
				break;

				case PropertyId.GridPanelType_OutlineSizeX:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOutlineSizeX + "] Orig Value = [" + originValue + "].", "Undo");
				// swap
				object outlineSizeXTemp = _fieldOutlineSizeX;
				_fieldOutlineSizeX = (Double)originValue;
				originValue = outlineSizeXTemp;
				break;

				case PropertyId.GridPanelType_OutlineSizeY:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOutlineSizeY + "] Orig Value = [" + originValue + "].", "Undo");
				// swap
				object outlineSizeYTemp = _fieldOutlineSizeY;
				_fieldOutlineSizeY = (Double)originValue;
				originValue = outlineSizeYTemp;
				break;

				case PropertyId.GridPanelType_PackageArrayOffsetX:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPackageArrayOffsetX + "] Orig Value = [" + originValue + "].", "Undo");
				// swap
				object packageArrayOffsetXTemp = _fieldPackageArrayOffsetX;
				_fieldPackageArrayOffsetX = (Double)originValue;
				originValue = packageArrayOffsetXTemp;
				break;

				case PropertyId.GridPanelType_PackageArrayOffsetY:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPackageArrayOffsetY + "] Orig Value = [" + originValue + "].", "Undo");
				// swap
				object packageArrayOffsetYTemp = _fieldPackageArrayOffsetY;
				_fieldPackageArrayOffsetY = (Double)originValue;
				originValue = packageArrayOffsetYTemp;
				break;

				case PropertyId.GridPanelType_BarcodeFiducial:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldBarcodeFiducial + "] Orig Value = [" + originValue + "].", "Undo");
				
				// Remove from ObjectCache if necessary.
				if ( _fieldBarcodeFiducial != null && ( (object) _fieldBarcodeFiducial != (FiducialPlacement) originValue))
				_fieldBarcodeFiducial.RemoveFromSubObjectCacheAndSetParentNull();
				
				object barcodeFiducialTemp = _fieldBarcodeFiducial;
				_fieldBarcodeFiducial = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement)originValue;
				
				// Set Parent to this object.
				if (_fieldBarcodeFiducial != null)
				{
				// The restored barcode is attached to this object again and registered in the
				// cache, because the null branch of the setter removed it from the server parent.
				_fieldBarcodeFiducial.SetParent(this, false, true);
				_fieldBarcodeFiducial.AddToServerObjectSubObjectCache(this);
				}
				
				originValue = barcodeFiducialTemp;
				break;

				case PropertyId.GridPanelType_CoordinateSystemOrigin:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCoordinateSystemOrigin + "] Orig Value = [" + originValue + "].", "Undo");
				// swap
				object coordinateSystemOriginTemp = _fieldCoordinateSystemOrigin;
				_fieldCoordinateSystemOrigin = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordinateSystemOrigin)originValue;
				originValue = coordinateSystemOriginTemp;
				break;

				//@wizdoc_end UndoCase
				default:
					// Property ids not handled here go to the custom hook, which returns the value
					// to keep in originValue.
					originValue = this.OnCustomUndo(propertyId, originValue);
					break;
            }
        }
  
        #endregion

        #region Find Object, single node
        /// <summary>
        /// Find object in the current node by oid.
        /// </summary>
        ///
        /// <remarks>
        /// This method is for SDK internal use only, and will not check for Session validity.
        /// It will work even after a session has been disconnected, therefore only use it
        /// if you know what you are doing.
        /// </remarks>
        ///
        /// <param name="nOid">OID of the object</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)                  
        {
            return InternalFindObject((long) nOid);
        }
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                // Check if this object is really the one.
                if(this.OID_Long == nOid)
                {
                    return this;
                }

                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectFound = null;

                // Check if we have children.
				//@wizdoc_start FindChild
				if (_fieldFiducials != null)
				{
				if (_fieldFiducials.OID_Long == nOid)
				{
				return _fieldFiducials;
				}
				objectFound = ((InternalIObject)_fieldFiducials).InternalFindObject(nOid);

				if (objectFound != null)
				{
				return objectFound;
				}
				}

				if (_fieldPackageTypes != null)
				{
				if (_fieldPackageTypes.OID_Long == nOid)
				{
				return _fieldPackageTypes;
				}
				objectFound = ((InternalIObject)_fieldPackageTypes).InternalFindObject(nOid);

				if (objectFound != null)
				{
				return objectFound;
				}
				}

				if (_fieldPackageArray != null)
				{
				if (_fieldPackageArray.OID_Long == nOid)
				{
				return _fieldPackageArray;
				}
				objectFound = ((InternalIObject)_fieldPackageArray).InternalFindObject(nOid);

				if (objectFound != null)
				{
				return objectFound;
				}
				}

				if (_fieldHeightMeasurementPoints != null)
				{
				if (_fieldHeightMeasurementPoints.OID_Long == nOid)
				{
				return _fieldHeightMeasurementPoints;
				}
				objectFound = ((InternalIObject)_fieldHeightMeasurementPoints).InternalFindObject(nOid);

				if (objectFound != null)
				{
				return objectFound;
				}
				}

				// Only a barcode that has already been resolved is searched. The lazy getter is
				// not triggered, so an unresolved barcode is not found here.
				if (_fieldBarcodeFiducial != null)
				{
				if (_fieldBarcodeFiducial.OID_Long == nOid)
				{
				return _fieldBarcodeFiducial;
				}
				objectFound = ((InternalIObject)_fieldBarcodeFiducial).InternalFindObject(nOid);

				if (objectFound != null)
				{
				return objectFound;
				}
				}
				
				//@wizdoc_end FindChild
				// Optional call to object own implementation that cannot be auto generated.
				objectFound = OnInternalFindObject(nOid);
				return objectFound;
            }
            catch (Exception exception)
            {
                Logger.DoLog("GridPanelType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion
        #region Find Object Deep
        /// <summary>
        /// Recursive search for oid in all children.
        /// </summary>
        ///
        /// <remarks>
        /// This method is for SDK internal use only, and will not check for Session validity.
        /// It will work even after a session has been disconnected, therefore only use it
        /// if you know what you are doing.
        /// </remarks>
        ///
        /// <param name="nOid">OID of the searched object</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)                  
        {
            return InternalFindObjectDeep((long) nOid);
        }
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectFound = null;

                // Check if this object is really the one.
                if(OID_Long == nOid)
                {
                    return this;
                }

				//@wizdoc_start FindChildDeep
				if (_fieldFiducials != null)
				{
				if (_fieldFiducials.OID_Long == nOid)
				{
				return _fieldFiducials;
				}
				objectFound = ((InternalIObject)_fieldFiducials).InternalFindObjectDeep(nOid);
				
				if(objectFound != null)
				{
				return objectFound;
				}
				}

				if (_fieldPackageTypes != null)
				{
				if (_fieldPackageTypes.OID_Long == nOid)
				{
				return _fieldPackageTypes;
				}
				objectFound = ((InternalIObject)_fieldPackageTypes).InternalFindObjectDeep(nOid);
				
				if(objectFound != null)
				{
				return objectFound;
				}
				}

				if (_fieldPackageArray != null)
				{
				if (_fieldPackageArray.OID_Long == nOid)
				{
				return _fieldPackageArray;
				}
				objectFound = ((InternalIObject)_fieldPackageArray).InternalFindObjectDeep(nOid);
				
				if(objectFound != null)
				{
				return objectFound;
				}
				}

				if (_fieldHeightMeasurementPoints != null)
				{
				if (_fieldHeightMeasurementPoints.OID_Long == nOid)
				{
				return _fieldHeightMeasurementPoints;
				}
				objectFound = ((InternalIObject)_fieldHeightMeasurementPoints).InternalFindObjectDeep(nOid);
				
				if(objectFound != null)
				{
				return objectFound;
				}
				}

				if (_fieldBarcodeFiducial != null)
				{
				if (_fieldBarcodeFiducial.OID_Long == nOid)
				{
				return _fieldBarcodeFiducial;
				}
				objectFound = ((InternalIObject)_fieldBarcodeFiducial).InternalFindObjectDeep(nOid);
				
				if(objectFound != null)
				{
				return objectFound;
				}
				}
				
				//@wizdoc_end FindChildDeep
				// Optional call to object own implementation that cannot be auto generated.
				objectFound = OnInternalFindObjectDeep(nOid);
				return objectFound;
            }
            catch (Exception exception)
            {
                Logger.DoLog("GridPanelType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion
        #region Find Server Object
        /// <summary>
        /// Find server object when doing Wakeup.
        /// </summary>
        ///
        /// <remarks>
        /// This method is for SDK internal use only, and will not check for Session validity.
        /// It will work even after a session has been disconnected, therefore only use it
        /// if you know what you are doing.
        /// </remarks>
        ///
        /// <param name="nServerObjectId">Searched object.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)                  
        {
            return InternalFindServerObject((long) nServerObjectId);
        }
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // This search does not check this object itself. It starts with the children.
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectFound = null;
				//@wizdoc_start InternalFindServerObjectBlock
				if (_fieldFiducials != null)
				{
				// Every composite child is asked in a fixed order, and the first non-null result
				// is returned.
				objectFound = ((InternalIObject)_fieldFiducials).InternalFindServerObject(nServerObjectId);
				if (objectFound != null)
				{
				return objectFound;
				}
				}

				if (_fieldPackageTypes != null)
				{
				objectFound = ((InternalIObject)_fieldPackageTypes).InternalFindServerObject(nServerObjectId);
				if (objectFound != null)
				{
				return objectFound;
				}
				}

				if (_fieldPackageArray != null)
				{
				objectFound = ((InternalIObject)_fieldPackageArray).InternalFindServerObject(nServerObjectId);
				if (objectFound != null)
				{
				return objectFound;
				}
				}

				if (_fieldHeightMeasurementPoints != null)
				{
				objectFound = ((InternalIObject)_fieldHeightMeasurementPoints).InternalFindServerObject(nServerObjectId);
				if (objectFound != null)
				{
				return objectFound;
				}
				}

				if (_fieldBarcodeFiducial != null)
				{
				objectFound = ((InternalIObject)_fieldBarcodeFiducial).InternalFindServerObject(nServerObjectId);
				if (objectFound != null)
				{
				return objectFound;
				}
				}
				
				//@wizdoc_end InternalFindServerObjectBlock
				// Optional call to object own implementation that cannot be auto generated.
				objectFound = OnInternalFindServerObject(nServerObjectId);
				return objectFound;
            }
            catch (Exception exception)
            {
                Logger.DoLog("GridPanelType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion
        #region Get child server objects (CloneServerObjects)

        /// <summary>
        /// Builds up a list of objects that should be cloned when cloning this ServerObject.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only include Server Objects that is loaded.</param>
        /// <param name="nHierarchyLevel">Current hierarchy level.</param>
        /// <param name="dictServerObjects">All child server objects should be returned in this dictionary.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPanelType[{2}]:GetChildServerObjects({0},{1})",bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("GridPanelType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // The count is logged in finally and dictServerObjects is known to be non-null
                // here, so the log line always shows how many entries the dictionary holds,
                // including entries added before this call.
                Logger.DoLog("GridPanelType[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }
        /// <summary>
        /// Recursively find all children in hierarchy.
        /// </summary>
        ///
        /// <remarks>
        /// This method is for SDK internal use only.
        /// </remarks>
        ///
        /// <param name="childObjects">Result list.</param>
        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            if(childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("GridPanelType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Recursively find all Server Object children in hierarchy.
        /// </summary>
        ///
        /// <remarks>
        /// This method is for SDK internal use only.
        /// </remarks>
        ///
        /// <param name="bOnlyIncludeLoaded">
        /// Only include Server Objects that is loaded.</param>
        /// <param name="nHierarchyLevel">Current hierarchy level.</param>
        /// <param name="dictServerObjects">
        /// Dictionary mapping all Server Objects to current hierarchy level.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // Children are recorded one level deeper than this object. Resource children are
                // skipped, so shared objects are never cloned.
                ++nHierarchyLevel;
				//@wizdoc_start InternalGetChildServerObjects
				if (_fieldFiducials != null && !_fieldFiducials.IsResourceObject)
				{
				((InternalIObject)_fieldFiducials).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (_fieldPackageTypes != null && !_fieldPackageTypes.IsResourceObject)
				{
				((InternalIObject)_fieldPackageTypes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (_fieldPackageArray != null && !_fieldPackageArray.IsResourceObject)
				{
				((InternalIObject)_fieldPackageArray).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (_fieldHeightMeasurementPoints != null && !_fieldHeightMeasurementPoints.IsResourceObject)
				{
				((InternalIObject)_fieldHeightMeasurementPoints).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (_fieldBarcodeFiducial != null && !_fieldBarcodeFiducial.IsResourceObject)
				{
				((InternalIObject)_fieldBarcodeFiducial).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				
				//@wizdoc_end InternalGetChildServerObjects
				this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("GridPanelType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        /// <summary>
        /// Add all children in hierarchy to list.
        /// </summary>
        ///
        /// <remarks>
        /// This method is for SDK internal use only.
        /// </remarks>
        ///
        /// <param name="childObjects">List to add this instance and all its children to.</param>
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is always added first. Children that are resource or named objects
                // are not descended into, because they have their own lifetime.
                childObjects.Add(this);
				//@wizdoc_start InternalGetChildSubObjects
				if (_fieldFiducials != null && !_fieldFiducials.IsResourceObject && !_fieldFiducials.IsNamedObject)
				{
				((InternalIObject)_fieldFiducials).InternalGetChildSubObjects(childObjects);
				}

				if (_fieldPackageTypes != null && !_fieldPackageTypes.IsResourceObject && !_fieldPackageTypes.IsNamedObject)
				{
				((InternalIObject)_fieldPackageTypes).InternalGetChildSubObjects(childObjects);
				}

				if (_fieldPackageArray != null && !_fieldPackageArray.IsResourceObject && !_fieldPackageArray.IsNamedObject)
				{
				((InternalIObject)_fieldPackageArray).InternalGetChildSubObjects(childObjects);
				}

				if (_fieldHeightMeasurementPoints != null && !_fieldHeightMeasurementPoints.IsResourceObject && !_fieldHeightMeasurementPoints.IsNamedObject)
				{
				((InternalIObject)_fieldHeightMeasurementPoints).InternalGetChildSubObjects(childObjects);
				}

				if (_fieldBarcodeFiducial != null && !_fieldBarcodeFiducial.IsResourceObject && !_fieldBarcodeFiducial.IsNamedObject)
				{
				((InternalIObject)_fieldBarcodeFiducial).InternalGetChildSubObjects(childObjects);
				}
				
				//@wizdoc_end InternalGetChildSubObjects
				this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("GridPanelType.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        #endregion

        #region Is Referenced
        /// <summary>
        /// Checks if current instance is referenced anywhere in its Hierarchy.
        /// </summary>
        ///
        /// <remarks>
        /// This method is for SDK internal use only.
        /// </remarks>
        ///
        /// <param name="nOid">Searched instance.</param>
        /// <returns>
        /// True if searched instance was found in hierarchy, else false.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long) nOid);
        }
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool result = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPanelType[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            }

            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
                return result;
            }
            catch (Exception exception)
            {
                Logger.DoLog("GridPanelType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Logger.DoLog("GridPanelType[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, this.OID_Long);
            }
        }
        /// <summary>
        /// Checks if current instance is referenced anywhere in its Hierarchy.
        /// </summary>
        /// <param name="nOid">Searched instance.</param>
        /// <returns>True if searched instance was found in hierarchy, else false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)                  
        {
            return InternalIsReferencedInHierarchy((long) nOid);
        }
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Check if this object is really the one.
                if(this.OID_Long == nOid)
                {
                    return true;
                }

				//@wizdoc_start FindReference
				if (_fieldFiducials != null)
				{
				if (_fieldFiducials.OID_Long == nOid)
				{
				return true;
				}
				if (((InternalIObject)_fieldFiducials).InternalIsReferencedInHierarchy(nOid))
				{
				return true;
				}
				}

				if (_fieldPackageTypes != null)
				{
				if (_fieldPackageTypes.OID_Long == nOid)
				{
				return true;
				}
				if (((InternalIObject)_fieldPackageTypes).InternalIsReferencedInHierarchy(nOid))
				{
				return true;
				}
				}

				if (_fieldPackageArray != null)
				{
				if (_fieldPackageArray.OID_Long == nOid)
				{
				return true;
				}
				if (((InternalIObject)_fieldPackageArray).InternalIsReferencedInHierarchy(nOid))
				{
				return true;
				}
				}

				if (_fieldHeightMeasurementPoints != null)
				{
				if (_fieldHeightMeasurementPoints.OID_Long == nOid)
				{
				return true;
				}
				if (((InternalIObject)_fieldHeightMeasurementPoints).InternalIsReferencedInHierarchy(nOid))
				{
				return true;
				}
				}

				if (_fieldBarcodeFiducial != null)
				{
				if (_fieldBarcodeFiducial.OID_Long == nOid)
				{
				return true;
				}
				if (((InternalIObject)_fieldBarcodeFiducial).InternalIsReferencedInHierarchy(nOid))
				{
				return true;
				}
				}
				
				//@wizdoc_end FindReference
				// Optional call to object own implementation that cannot be auto generated.
				return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("GridPanelType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

		//@wizdoc_funcblock_start Channel
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGridPanelType GetChannel()
		{
			// The channel is looked up from the session on every call and is not kept in a field.
			// A reconnect handled by the retry logic is therefore picked up on the next attempt.
			return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGridPanelType>("IGridPanelType", SessionInstance); 
		}

		object IProxy.GetProxy()
		{
			return GetChannel(); 
		}
		//@wizdoc_funcblock_end

        #endregion
    }
}
