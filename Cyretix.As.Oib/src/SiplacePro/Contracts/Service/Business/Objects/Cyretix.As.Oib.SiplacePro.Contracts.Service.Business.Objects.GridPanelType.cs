/*
 * Declares a session-bound WCF service contract for remote work on a grid panel type object. It
 * covers reloading and creating the object, reading and writing single properties, asking for the
 * package and offset of a grid cell, and editing a map of package types keyed by char. Every
 * operation except Create and CreateWithInitialData names its target with an OID, a parent id and
 * a server id, and those three values are passed again on each call. Most operations come as a
 * pair: an int-id form marked obsolete and a current long-id form ending in _Long. Because
 * SessionMode is Required, a binding without session support fails when the channel or host is
 * built. Every operation declares SiplaceProInterfaceFault as the typed fault it may return.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System.Drawing;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    [ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGridPanelType", SessionMode=SessionMode.Required)]
    public partial interface IGridPanelType : IChannelPing
    {
    
        #region OIB PANT OMs
    
        /// <summary>
        /// Returns the object's current state as a GridPanelType data object. The Name in
        /// OperationContractAttribute fixes the operation's name on the wire, so the C# method can
        /// be renamed freely, but changing Name breaks existing clients. ObsoleteAttribute only
        /// raises compiler warnings for callers; the operation stays in the contract and can still
        /// be called.
        /// </summary>
        [OperationContractAttribute(Name="Reload")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        GridPanelType Reload(int nOid, int nParentId, int nServerId);
      
        /// <summary>
        /// This is the long-id replacement for Reload. It needs a Name that differs from Reload
        /// because WCF rejects two operations with the same name in one contract, and the int and
        /// long forms would otherwise clash.
        /// </summary>
        [OperationContractAttribute(Name="Reload_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        GridPanelType Reload_Long(long nOid, long nParentId, long nServerId);
      /// <summary>
      /// Marked obsolete without a message and with no long-id form that takes the typed
      /// AssociationId. Callers holding long ids use AssociationChanged_Int_Long instead and pass
      /// the association id as a plain int.
      /// </summary>
      [OperationContractAttribute(Name="AssociationChanged")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
      
        /// <summary>
        /// No Name is given here, so the method name itself becomes the wire name. Renaming this
        /// method therefore changes the contract that clients see, unlike the operations that set
        /// Name explicitly.
        /// </summary>
        [OperationContractAttribute]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
      
        /// <summary>
        /// Only the three object ids widen to long. The association id stays an int, the same type
        /// as in the obsolete int form.
        /// </summary>
        [OperationContractAttribute]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
      
        /// <summary>
        /// Unlike almost every other operation, this one takes no OID, parent id or server id. It
        /// returns the newly created object as a GridPanelType data object.
        /// </summary>
        [OperationContractAttribute(Name="Create")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        GridPanelType Create();
        
        /// <summary>
        /// The caller supplies a GridPanelType data object as the starting values. How fields left
        /// at their defaults are treated is not expressed in the contract.
        /// </summary>
        [OperationContractAttribute(Name="CreateWithInitialData")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        GridPanelType CreateWithInitialData(GridPanelType dcInitializeData);
        
        /// <summary>
        /// Out parameters come back in the reply message, so one round trip returns the package
        /// type and both offsets for the cell at lRow and lColumn. A proxy exposes them as out
        /// arguments in the same way.
        /// </summary>
        [OperationContractAttribute]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void GetPackage(int nOid, int nParentId, int nServerId, int lRow, int lColumn, out GridPackageType packageType, out double dOffsetX, out double dOffsetY);
      
        /// <summary>
        /// Row and column stay int even in the long-id form; only the object ids are widened.
        /// </summary>
        [OperationContractAttribute]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void GetPackage_Long(long nOid, long nParentId, long nServerId, int lRow, int lColumn, out GridPackageType packageType, out double dOffsetX, out double dOffsetY);
      
        /// <summary>
        /// packageType is nullable, so a caller may ask for an offset without naming a package
        /// type. The result comes back only through the two out doubles, with no return value.
        /// </summary>
        [OperationContractAttribute]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void GetPackageOffset(int nOid, int nParentId, int nServerId, int lRow, int lColumn, Nullable<int> packageType, out double dOffsetX, out double dOffsetY);
      
        /// <summary>
        /// The package type id widens to Nullable&lt;long&gt; together with the object ids, while
        /// row and column remain int.
        /// </summary>
        [OperationContractAttribute]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void GetPackageOffset_Long(long nOid, long nParentId, long nServerId, int lRow, int lColumn, Nullable<long> packageType, out double dOffsetX, out double dOffsetY);
      /// <summary>
      /// The setters copy C# property accessor naming but are ordinary service operations. Each one
      /// is a separate request that changes one value on the object named by the id triple.
      /// </summary>
      [OperationContractAttribute(Name="set_RowPitch")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_RowPitch(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Same value as set_RowPitch, addressed by long ids; the int form above is the obsolete
        /// one.
        /// </summary>
        [OperationContractAttribute(Name="set_RowPitch_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_RowPitch_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Column pitch is sent in its own request, so setting both pitches takes two round trips;
        /// no operation in the contract sets them together.
        /// </summary>
        [OperationContractAttribute(Name="set_ColumnPitch")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_ColumnPitch(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContractAttribute(Name="set_ColumnPitch_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_ColumnPitch_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// The value crosses the wire as a System.Drawing.Color, so both client and service need
        /// System.Drawing to serialize this parameter.
        /// </summary>
        [OperationContractAttribute(Name="set_Color")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);
        
        [OperationContractAttribute(Name="set_Color_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_Color_Long(long nOid, long nParentId, long nServerId, System.Drawing.Color value);
        
        /// <summary>
        /// Package size in X and package size in Y are set by separate operations, and the contract
        /// has no getter for either.
        /// </summary>
        [OperationContractAttribute(Name="set_PackageSizeX")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_PackageSizeX(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContractAttribute(Name="set_PackageSizeX_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_PackageSizeX_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Mirrors set_PackageSizeX for the Y direction, with the same obsolete int and current
        /// long forms.
        /// </summary>
        [OperationContractAttribute(Name="set_PackageSizeY")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_PackageSizeY(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContractAttribute(Name="set_PackageSizeY_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_PackageSizeY_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// The _Int suffix marks that the value travels as a plain int. The contract does not state
        /// which ints are valid.
        /// </summary>
        [OperationContractAttribute(Name="set_CorrectionMethod_Int")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_CorrectionMethod_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// The long-id form keeps the value as an int; _Long is appended after the existing _Int
        /// suffix.
        /// </summary>
        [OperationContractAttribute(Name="set_CorrectionMethod_Int_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_CorrectionMethod_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Transparent is a bool, and TransparencyLevel is set by a separate int operation. The
        /// contract links the two only by name, so each needs its own call.
        /// </summary>
        [OperationContractAttribute(Name="set_Transparent")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_Transparent(int nOid, int nParentId, int nServerId, bool value);
        
        [OperationContractAttribute(Name="set_Transparent_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_Transparent_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// The level is a plain int; its range is not expressed in the contract.
        /// </summary>
        [OperationContractAttribute(Name="set_TransparencyLevel")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_TransparencyLevel(int nOid, int nParentId, int nServerId, int value);
        
        [OperationContractAttribute(Name="set_TransparencyLevel_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_TransparencyLevel_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Like the other _Int setters, the shape travels as a plain int rather than a typed value.
        /// </summary>
        [OperationContractAttribute(Name="set_Shape_Int")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_Shape_Int(int nOid, int nParentId, int nServerId, int value);
        
        [OperationContractAttribute(Name="set_Shape_Int_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_Shape_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Outline size in X and in Y are set by separate calls, in the same way as the package
        /// size setters.
        /// </summary>
        [OperationContractAttribute(Name="set_OutlineSizeX")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_OutlineSizeX(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContractAttribute(Name="set_OutlineSizeX_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_OutlineSizeX_Long(long nOid, long nParentId, long nServerId, double value);
        
        [OperationContractAttribute(Name="set_OutlineSizeY")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_OutlineSizeY(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContractAttribute(Name="set_OutlineSizeY_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_OutlineSizeY_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// The package array offsets in X and in Y are each set by their own operation.
        /// </summary>
        [OperationContractAttribute(Name="set_PackageArrayOffsetX")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_PackageArrayOffsetX(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContractAttribute(Name="set_PackageArrayOffsetX_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_PackageArrayOffsetX_Long(long nOid, long nParentId, long nServerId, double value);
        
        [OperationContractAttribute(Name="set_PackageArrayOffsetY")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_PackageArrayOffsetY(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContractAttribute(Name="set_PackageArrayOffsetY_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_PackageArrayOffsetY_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// get_BarcodeFiducialNi and get_BarcodeFiducial both return a FiducialPlacement for the
        /// same id triple. The contract alone does not say how the two results differ.
        /// </summary>
        [OperationContractAttribute(Name="get_BarcodeFiducialNi")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        FiducialPlacement get_BarcodeFiducialNi(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute(Name="get_BarcodeFiducialNi_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        FiducialPlacement get_BarcodeFiducialNi_Long(long nOid, long nParentId, long nServerId);
        
        [OperationContractAttribute(Name="get_BarcodeFiducial")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        FiducialPlacement get_BarcodeFiducial(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute(Name="get_BarcodeFiducial_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        FiducialPlacement get_BarcodeFiducial_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The value is nullable, so a client may send no value at all. The long form widens it to
        /// Nullable&lt;long&gt;.
        /// </summary>
        [OperationContractAttribute(Name="set_BarcodeFiducial")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_BarcodeFiducial(int nOid, int nParentId, int nServerId, Nullable<int> value);
        
        [OperationContractAttribute(Name="set_BarcodeFiducial_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeFiducial_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
        
        /// <summary>
        /// nCouplerOid is nullable, like the value in set_BarcodeFiducial, and widens to
        /// Nullable&lt;long&gt; in the long form.
        /// </summary>
        [OperationContractAttribute(Name="set_BarcodeFiducialRef")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_BarcodeFiducialRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
        
        [OperationContractAttribute(Name="set_BarcodeFiducialRef_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeFiducialRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Returns a plain int, not a nullable, even though set_BarcodeFiducialRef accepts null.
        /// The value seen after setting null is defined by the service.
        /// </summary>
        [OperationContractAttribute(Name="get_BarcodeFiducialRef")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int get_BarcodeFiducialRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The long form returns a plain long, so the same non-nullable rule applies.
        /// </summary>
        [OperationContractAttribute(Name="get_BarcodeFiducialRef_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        long get_BarcodeFiducialRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The origin travels as a plain int, following the _Int pattern of the other setters.
        /// </summary>
        [OperationContractAttribute(Name="set_CoordinateSystemOrigin_Int")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_CoordinateSystemOrigin_Int(int nOid, int nParentId, int nServerId, int value);
        
        [OperationContractAttribute(Name="set_CoordinateSystemOrigin_Int_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_CoordinateSystemOrigin_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// The name passes as a string in both directions. The contract does not say whether null
        /// or empty is accepted.
        /// </summary>
        [OperationContractAttribute(Name="get_Name")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        string get_Name(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute(Name="get_Name_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        string get_Name_Long(long nOid, long nParentId, long nServerId);
        
        [OperationContractAttribute(Name="set_Name")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_Name(int nOid, int nParentId, int nServerId, string value);
        
        [OperationContractAttribute(Name="set_Name_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_Name_Long(long nOid, long nParentId, long nServerId, string value);
        
        /// <summary>
        /// Size in X and size in Y have getters only. Unlike most properties in this contract, they
        /// have no setters here.
        /// </summary>
        [OperationContractAttribute(Name="get_SizeX")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        double get_SizeX(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute(Name="get_SizeX_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        double get_SizeX_Long(long nOid, long nParentId, long nServerId);
        
        [OperationContractAttribute(Name="get_SizeY")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        double get_SizeY(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute(Name="get_SizeY_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        double get_SizeY_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Rows and Columns are read-only in this contract. Both stay int in the long-id forms,
        /// matching the int lRow and lColumn taken by GetPackage.
        /// </summary>
        [OperationContractAttribute(Name="get_Rows")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int get_Rows(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute(Name="get_Rows_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        int get_Rows_Long(long nOid, long nParentId, long nServerId);
        
        [OperationContractAttribute(Name="get_Columns")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int get_Columns(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute(Name="get_Columns_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        int get_Columns_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Adds an entry keyed by a single char. Because the value is nullable, a key can be added
        /// with no value attached.
        /// </summary>
        [OperationContractAttribute(Name = "PackageTypesAdd")]
        [FaultContractAttribute(typeof (SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void PackageTypesAdd(int nOid, int nParentId, int nServerId, char key1, Nullable<int> value1);

        /// <summary>
        /// The key stays a char; only the object ids and the value widen to long.
        /// </summary>
        [OperationContractAttribute(Name = "PackageTypesAdd_Long")]
        [FaultContractAttribute(typeof (SiplaceProInterfaceFault))]
        void PackageTypesAdd_Long(long nOid, long nParentId, long nServerId, char key1, Nullable<long> value1);

        /// <summary>
        /// Removes an entry by its char key alone, without needing the stored value.
        /// </summary>
        [OperationContractAttribute(Name="PackageTypesRemove")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void PackageTypesRemove(int nOid, int nParentId, int nServerId, char key1);

        [OperationContractAttribute(Name="PackageTypesRemove_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void PackageTypesRemove_Long(long nOid, long nParentId, long nServerId, char key1);

        /// <summary>
        /// Empties the whole char-keyed map in one call, instead of one PackageTypesRemove call per
        /// key.
        /// </summary>
        [OperationContractAttribute(Name="PackageTypesClear")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void PackageTypesClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This is the long-id form of the clear operation; the int form above is marked obsolete.
        /// </summary>
        [OperationContractAttribute(Name="PackageTypesClear_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void PackageTypesClear_Long(long nOid, long nParentId, long nServerId);
        #endregion
    }
}
