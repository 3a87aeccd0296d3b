namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	/// <summary>
	/// What a material movement does with the material.
	/// </summary>
	public enum EnMaterialHandlingAction
	{
		MaterialHandlingAction_MoveIn = 1
	}
}
