#pragma warning disable 1591
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects; 
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using System.ServiceModel;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{

	/// <summary>
	/// SessionMode.Required means the binding must support sessions, and calls made through one
	/// proxy share a single service session. Because the contract extends IChannelPing, a proxy for
	/// it also carries the ping operations declared there. The Name values on the operations below
	/// set their wire names, and each one is unique, so long and int forms never collide on the
	/// wire.
	/// </summary>
	[ServiceContract(
	SessionMode = SessionMode.Required,
	Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IDIPF")]
	public interface IDIPF : IChannelPing
	{



	#region 

		/// <summary>
		/// This operation has no explicit Name, so its wire name is the method name. Like every
		/// int-id overload here, it can only address objects whose ids fit in an int, which is at
		/// most 2,147,483,647.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AdjustOverallDIPFSize(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// This is the long-id form to use for new calls. For example, an object with an nOid of
		/// 3,000,000,000 is above the int range and can only be reached through _Long operations
		/// such as this one.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AdjustOverallDIPFSize_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// This operation builds a DIPF from individual values and returns it. Every value except
		/// objBody is nullable, so a caller may leave them out by sending null; objBody must always
		/// be given as a plain int. What the service does with a null value is not fixed by this
		/// contract.
		/// </summary>
		[OperationContract(Name="CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete]
		DIPF CreateInitialized(double? dSizeTolX, double? dSizeTolY, double? dSizeTolZ, double? dOrthogonalLimitError, int? nVersion, CSDIPFType? objCSDIPFType, DIPF_Symmetry? objDIPFSymmetry, bool? bGeometryIncomplete, double? dWidthICOS, double? dLengthICOS, int objBody, bool? bHasDifferentGroupCollection);


		/// <summary>
		/// This returns the object's current state as a DIPF data contract. Because WCF serializes
		/// the result, the client receives its own deserialized instance, and later changes made
		/// through set_ calls are not reflected in it until Reload is called again.
		/// </summary>
		[OperationContract(Name="Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		DIPF Reload(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// This is the long-id form of Reload, returning the same DIPF data contract.
		/// </summary>
		[OperationContract(Name="Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DIPF Reload_Long(long nOid, long nParentId, long nServerId);


		/// <summary>
		/// This is the enum-typed form, taking an AssociationId, and it is marked obsolete without
		/// a message. The two operations that follow carry the association as a plain int instead.
		/// </summary>
		[OperationContract(Name="AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
		/// <summary>
		/// This takes the association as an int rather than an AssociationId, so the caller must
		/// supply a valid numeric value for it.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
		/// <summary>
		/// This is the long-id form of the int-typed association notification, and it is not marked
		/// obsolete.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		/// <summary>
		/// This takes no arguments and returns the new object as a DIPF data contract. The caller
		/// then reads the ids from that object to use in later calls.
		/// </summary>
		[OperationContract(Name="Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DIPF Create();

		/// <summary>
		/// dcInitializeData is passed as a DIPF data contract to seed the new object, so its
		/// serialized members travel with the request.
		/// </summary>
		[OperationContract(Name="CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DIPF CreateWithInitialData(DIPF dcInitializeData);

		/// <summary>
		/// This returns an ObjectBase rather than a DIPF, so the caller gets the base data-contract
		/// type and may need to check its actual type.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ObjectBase NewBodyType(int nOid, int nParentId, int nServerId, BodyType newVal);
		/// <summary>
		/// This is the same operation as NewBodyType, but with the new body type sent as an int
		/// instead of a BodyType.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ObjectBase NewBodyType_Int(int nOid, int nParentId, int nServerId, int newVal);
		/// <summary>
		/// This is the long-id, int-valued body type operation, and it is not marked obsolete.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ObjectBase NewBodyType_Int_Long(long nOid, long nParentId, long nServerId, int newVal);

		/// <summary>
		/// Each set_X and set_X_Long pair below changes one value on the server only. A DIPF
		/// instance the client got earlier keeps its old value until Reload is called.
		/// </summary>
		[OperationContract(Name="set_SizeTolX")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_SizeTolX(int nOid, int nParentId, int nServerId, double value);
		/// <summary>
		/// This is the long-id form of the setter; the value stays a double in both forms.
		/// </summary>
		[OperationContract(Name="set_SizeTolX_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SizeTolX_Long(long nOid, long nParentId, long nServerId, double value);
		/// <summary>
		/// This follows the same pattern as set_SizeTolX, applied to the Y tolerance value.
		/// </summary>
		[OperationContract(Name="set_SizeTolY")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_SizeTolY(int nOid, int nParentId, int nServerId, double value);
		/// <summary>
		/// This is the long-id form of set_SizeTolY.
		/// </summary>
		[OperationContract(Name="set_SizeTolY_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SizeTolY_Long(long nOid, long nParentId, long nServerId, double value);
		/// <summary>
		/// This follows the same pattern as set_SizeTolX, applied to the Z tolerance value.
		/// </summary>
		[OperationContract(Name="set_SizeTolZ")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_SizeTolZ(int nOid, int nParentId, int nServerId, double value);
		/// <summary>
		/// This is the long-id form of set_SizeTolZ.
		/// </summary>
		[OperationContract(Name="set_SizeTolZ_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SizeTolZ_Long(long nOid, long nParentId, long nServerId, double value);
		/// <summary>
		/// This setter takes a double, sent as is.
		/// </summary>
		[OperationContract(Name="set_OrthogonalLimitError")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OrthogonalLimitError(int nOid, int nParentId, int nServerId, double value);
		/// <summary>
		/// This is the long-id form of set_OrthogonalLimitError.
		/// </summary>
		[OperationContract(Name="set_OrthogonalLimitError_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OrthogonalLimitError_Long(long nOid, long nParentId, long nServerId, double value);
		/// <summary>
		/// The value is a nullable int, so a caller may send null here; the effect of null depends
		/// on the service.
		/// </summary>
		[OperationContract(Name="set_Body")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Body(int nOid, int nParentId, int nServerId, int? value);
		/// <summary>
		/// Here the value widens to long?, matching the long ids, so a body id above the int range
		/// can be set only through this form.
		/// </summary>
		[OperationContract(Name="set_Body_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Body_Long(long nOid, long nParentId, long nServerId, long? value);
		/// <summary>
		/// This setter takes the version as a plain int in both the int-id and long-id forms.
		/// </summary>
		[OperationContract(Name="set_Version")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Version(int nOid, int nParentId, int nServerId, int value);
		/// <summary>
		/// This is the long-id form of set_Version; only the ids widen, and the value stays an int.
		/// </summary>
		[OperationContract(Name="set_Version_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Version_Long(long nOid, long nParentId, long nServerId, int value);
		/// <summary>
		/// This int-valued form of the CSDIPFType setter sends the enum as a number.
		/// </summary>
		[OperationContract(Name="set_CSDIPFType_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_CSDIPFType_Int(int nOid, int nParentId, int nServerId, int value);
		/// <summary>
		/// This is the only setter for CSDIPFType that is not marked obsolete, so the long-id path
		/// sends the type as an int rather than as the enum.
		/// </summary>
		[OperationContract(Name="set_CSDIPFType_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CSDIPFType_Int_Long(long nOid, long nParentId, long nServerId, int value);
		/// <summary>
		/// This enum-typed setter exists only with int ids.
		/// </summary>
		[OperationContract(Name="set_CSDIPFType")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_CSDIPFType(int nOid, int nParentId, int nServerId, CSDIPFType value);
		/// <summary>
		/// This int-valued form of the DIPF_Symmetry setter sends the value as a number.
		/// </summary>
		[OperationContract(Name="set_DIPFSymmetry_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DIPFSymmetry_Int(int nOid, int nParentId, int nServerId, int value);
		/// <summary>
		/// This is the only symmetry setter that is not marked obsolete, and it sends the value as
		/// an int.
		/// </summary>
		[OperationContract(Name="set_DIPFSymmetry_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DIPFSymmetry_Int_Long(long nOid, long nParentId, long nServerId, int value);
		/// <summary>
		/// This enum-typed symmetry setter exists only with int ids.
		/// </summary>
		[OperationContract(Name="set_DIPFSymmetry")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DIPFSymmetry(int nOid, int nParentId, int nServerId, DIPF_Symmetry value);
		/// <summary>
		/// This setter takes a plain bool in both id forms.
		/// </summary>
		[OperationContract(Name="set_GeometryIncomplete")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_GeometryIncomplete(int nOid, int nParentId, int nServerId, bool value);
		/// <summary>
		/// This is the long-id form of set_GeometryIncomplete.
		/// </summary>
		[OperationContract(Name="set_GeometryIncomplete_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_GeometryIncomplete_Long(long nOid, long nParentId, long nServerId, bool value);
		/// <summary>
		/// This setter takes a plain double.
		/// </summary>
		[OperationContract(Name="set_WidthICOS")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_WidthICOS(int nOid, int nParentId, int nServerId, double value);
		/// <summary>
		/// This is the long-id form of set_WidthICOS.
		/// </summary>
		[OperationContract(Name="set_WidthICOS_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_WidthICOS_Long(long nOid, long nParentId, long nServerId, double value);
		/// <summary>
		/// This setter takes a plain double.
		/// </summary>
		[OperationContract(Name="set_LengthICOS")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_LengthICOS(int nOid, int nParentId, int nServerId, double value);
		/// <summary>
		/// This is the long-id form of set_LengthICOS.
		/// </summary>
		[OperationContract(Name="set_LengthICOS_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_LengthICOS_Long(long nOid, long nParentId, long nServerId, double value);
		/// <summary>
		/// The color is exchanged as a serialized System.Drawing.Color.
		/// </summary>
		[OperationContract(Name="get_Color")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		System.Drawing.Color get_Color(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// This is the long-id form of get_Color.
		/// </summary>
		[OperationContract(Name="get_Color_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.Drawing.Color get_Color_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// This writes a System.Drawing.Color value.
		/// </summary>
		[OperationContract(Name="set_Color")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);
		/// <summary>
		/// This is the long-id form of set_Color.
		/// </summary>
		[OperationContract(Name="set_Color_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Color_Long(long nOid, long nParentId, long nServerId, System.Drawing.Color value);
		/// <summary>
		/// The polarity mark type comes in three value forms: int, int with long ids, and enum. Of
		/// these, only the _Int_Long getter and setter are not marked obsolete.
		/// </summary>
		[OperationContract(Name="get_PolarityMarkType_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_PolarityMarkType_Int(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// This returns the PolarityMarkType as a plain int, which the caller converts itself.
		/// </summary>
		[OperationContract(Name="get_PolarityMarkType_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_PolarityMarkType_Int_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// This writes the polarity mark type as an int.
		/// </summary>
		[OperationContract(Name="set_PolarityMarkType_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PolarityMarkType_Int(int nOid, int nParentId, int nServerId, int value);
		/// <summary>
		/// This is the long-id setter that is not marked obsolete, and it carries the value as an
		/// int.
		/// </summary>
		[OperationContract(Name="set_PolarityMarkType_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PolarityMarkType_Int_Long(long nOid, long nParentId, long nServerId, int value);
		/// <summary>
		/// This enum-typed getter works with int ids.
		/// </summary>
		[OperationContract(Name="get_PolarityMarkType")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		PolarityMarkType get_PolarityMarkType(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// This enum-typed getter with long ids is also marked obsolete, so the int-valued
		/// _Int_Long form is the unmarked route.
		/// </summary>
		[OperationContract(Name="get_PolarityMarkType_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete]
		PolarityMarkType get_PolarityMarkType_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// This enum-typed setter works with int ids.
		/// </summary>
		[OperationContract(Name="set_PolarityMarkType")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PolarityMarkType(int nOid, int nParentId, int nServerId, PolarityMarkType value);
		/// <summary>
		/// This enum-typed setter with long ids is marked obsolete without a message.
		/// </summary>
		[OperationContract(Name="set_PolarityMarkType_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete]
		void set_PolarityMarkType_Long(long nOid, long nParentId, long nServerId, PolarityMarkType value);
		/// <summary>
		/// Polarity mark side follows the same three-form pattern as polarity mark type, and only
		/// the _Int_Long pair is not marked obsolete.
		/// </summary>
		[OperationContract(Name="get_PolarityMarkSide_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_PolarityMarkSide_Int(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// This returns PolarityMarkSide as a plain int.
		/// </summary>
		[OperationContract(Name="get_PolarityMarkSide_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_PolarityMarkSide_Int_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// This writes the polarity mark side as an int.
		/// </summary>
		[OperationContract(Name="set_PolarityMarkSide_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PolarityMarkSide_Int(int nOid, int nParentId, int nServerId, int value);
		/// <summary>
		/// This is the unmarked long-id setter, taking an int value.
		/// </summary>
		[OperationContract(Name="set_PolarityMarkSide_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PolarityMarkSide_Int_Long(long nOid, long nParentId, long nServerId, int value);
		/// <summary>
		/// This enum-typed getter works with int ids.
		/// </summary>
		[OperationContract(Name="get_PolarityMarkSide")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		PolarityMarkSide get_PolarityMarkSide(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// This enum-typed getter with long ids is marked obsolete.
		/// </summary>
		[OperationContract(Name="get_PolarityMarkSide_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete]
		PolarityMarkSide get_PolarityMarkSide_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// This enum-typed setter works with int ids.
		/// </summary>
		[OperationContract(Name="set_PolarityMarkSide")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PolarityMarkSide(int nOid, int nParentId, int nServerId, PolarityMarkSide value);
		/// <summary>
		/// This enum-typed setter with long ids is marked obsolete.
		/// </summary>
		[OperationContract(Name="set_PolarityMarkSide_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete]
		void set_PolarityMarkSide_Long(long nOid, long nParentId, long nServerId, PolarityMarkSide value);
		/// <summary>
		/// This returns a System.Drawing.PointF, so both coordinates arrive as single-precision
		/// floats rather than doubles.
		/// </summary>
		[OperationContract(Name="get_DIPFOffset")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		System.Drawing.PointF get_DIPFOffset(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// This is the long-id form of get_DIPFOffset.
		/// </summary>
		[OperationContract(Name="get_DIPFOffset_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.Drawing.PointF get_DIPFOffset_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// This is a separate offset read that also returns a PointF.
		/// </summary>
		[OperationContract(Name="get_DIPFOffsetICOS")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		System.Drawing.PointF get_DIPFOffsetICOS(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// This is the long-id form of get_DIPFOffsetICOS.
		/// </summary>
		[OperationContract(Name="get_DIPFOffsetICOS_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.Drawing.PointF get_DIPFOffsetICOS_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// This setter takes a plain bool.
		/// </summary>
		[OperationContract(Name="set_HasDifferentGroupCollection")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_HasDifferentGroupCollection(int nOid, int nParentId, int nServerId, bool value);
		/// <summary>
		/// This is the long-id form of set_HasDifferentGroupCollection.
		/// </summary>
		[OperationContract(Name="set_HasDifferentGroupCollection_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_HasDifferentGroupCollection_Long(long nOid, long nParentId, long nServerId, bool value);
		/// <summary>
		/// Length, Width and Height appear in this contract only as getters, and each returns a
		/// double.
		/// </summary>
		[OperationContract(Name="get_Length")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		double get_Length(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// This is the long-id form of get_Length.
		/// </summary>
		[OperationContract(Name="get_Length_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_Length_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// This returns the width as a double.
		/// </summary>
		[OperationContract(Name="get_Width")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		double get_Width(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// This is the long-id form of get_Width.
		/// </summary>
		[OperationContract(Name="get_Width_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_Width_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// This returns the height as a double.
		/// </summary>
		[OperationContract(Name="get_Height")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		double get_Height(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// This is the long-id form of get_Height.
		/// </summary>
		[OperationContract(Name="get_Height_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_Height_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// HeightICOS, unlike Height, has both a getter and a setter.
		/// </summary>
		[OperationContract(Name="get_HeightICOS")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		double get_HeightICOS(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// This is the long-id form of get_HeightICOS.
		/// </summary>
		[OperationContract(Name="get_HeightICOS_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_HeightICOS_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// This writes HeightICOS as a double.
		/// </summary>
		[OperationContract(Name="set_HeightICOS")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_HeightICOS(int nOid, int nParentId, int nServerId, double value);
		/// <summary>
		/// This is the long-id form of set_HeightICOS.
		/// </summary>
		[OperationContract(Name="set_HeightICOS_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_HeightICOS_Long(long nOid, long nParentId, long nServerId, double value);
		/// <summary>
		/// This adds an entry to the Groups collection under the string key1, with value1 as a
		/// nullable int id. The contract does not say what happens with a duplicate or null key.
		/// </summary>
		[OperationContract(Name="GroupsAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void GroupsAdd(int nOid, int nParentId, int nServerId, string key1, int? value1);
		/// <summary>
		/// This is the long-id form, in which value1 also widens to long?.
		/// </summary>
		[OperationContract(Name="GroupsAdd_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void GroupsAdd_Long(long nOid, long nParentId, long nServerId, string key1, long? value1);
		/// <summary>
		/// This removes the Groups entry with the given key1.
		/// </summary>
		[OperationContract(Name="GroupsRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void GroupsRemove(int nOid, int nParentId, int nServerId, string key1);
		/// <summary>
		/// This is the long-id form of GroupsRemove.
		/// </summary>
		[OperationContract(Name="GroupsRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void GroupsRemove_Long(long nOid, long nParentId, long nServerId, string key1);
		/// <summary>
		/// This empties the Groups collection of the addressed object.
		/// </summary>
		[OperationContract(Name="GroupsClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void GroupsClear(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// This is the long-id form of GroupsClear.
		/// </summary>
		[OperationContract(Name="GroupsClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void GroupsClear_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// This works like GroupsAdd but on the separate GroupsSIPLACEVision collection, using the
		/// same key and value shape.
		/// </summary>
		[OperationContract(Name="GroupsSIPLACEVisionAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void GroupsSIPLACEVisionAdd(int nOid, int nParentId, int nServerId, string key1, int? value1);
		/// <summary>
		/// This is the long-id form, and value1 here is long?.
		/// </summary>
		[OperationContract(Name="GroupsSIPLACEVisionAdd_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void GroupsSIPLACEVisionAdd_Long(long nOid, long nParentId, long nServerId, string key1, long? value1);
		/// <summary>
		/// This removes the GroupsSIPLACEVision entry with the given key1.
		/// </summary>
		[OperationContract(Name="GroupsSIPLACEVisionRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void GroupsSIPLACEVisionRemove(int nOid, int nParentId, int nServerId, string key1);
		/// <summary>
		/// This is the long-id form of GroupsSIPLACEVisionRemove.
		/// </summary>
		[OperationContract(Name="GroupsSIPLACEVisionRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void GroupsSIPLACEVisionRemove_Long(long nOid, long nParentId, long nServerId, string key1);
		/// <summary>
		/// This empties only GroupsSIPLACEVision and leaves the Groups collection unchanged.
		/// </summary>
		[OperationContract(Name="GroupsSIPLACEVisionClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void GroupsSIPLACEVisionClear(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// This is the long-id form of GroupsSIPLACEVisionClear.
		/// </summary>
		[OperationContract(Name="GroupsSIPLACEVisionClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void GroupsSIPLACEVisionClear_Long(long nOid, long nParentId, long nServerId);
	#endregion


	}
}
#pragma warning restore 1591
