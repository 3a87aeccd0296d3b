namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	/// <summary>
	/// Where a material is kept; a material movement's source.
	/// </summary>
	public enum EnMaterialLocationType
	{
		LocationType_IntermediateStorage = 1
	}
}
