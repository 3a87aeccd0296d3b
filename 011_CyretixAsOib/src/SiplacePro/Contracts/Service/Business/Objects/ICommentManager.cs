/*
 * Defines a session-bound WCF contract that loads a comment manager by a single id and edits its
 * comment types. Each comment type is keyed by a pair of integers and holds a string value. Unlike
 * the recipe contracts, the editing operations take no object id at all.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	[global::System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ICommentManager", SessionMode=global::System.ServiceModel.SessionMode.Required)]
	public interface ICommentManager
	{
		/// <summary>
		/// The C# method is Load, but its wire name is LoadFromId, and LoadNi goes out as
		/// LoadFromIdNi. Client and service must agree on the Name, not on the method name.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CommentManager Load(int nOid);
		
		[global::System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
		[global::Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CommentManager LoadNi(int nOid);
		
		[global::System.ServiceModel.OperationContractAttribute(Name="CommentTypesAdd")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void CommentTypesAdd(int key1, int key2, string value1);
		
		[global::System.ServiceModel.OperationContractAttribute(Name="CommentTypesRemove")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void CommentTypesRemove(int key1, int key2);
		
		[global::System.ServiceModel.OperationContractAttribute(Name="CommentTypesClear")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void CommentTypesClear();
		
		/// <summary>
		/// Takes the same arguments as CommentTypesAdd but returns an int. Both are request-reply,
		/// so failures come back as the declared fault either way.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="CommentTypesAdd2")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		int CommentTypesAdd2(int key1, int key2, string value1);
	}
}
