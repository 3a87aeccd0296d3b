using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class GerberData
    {
        #region Event handling: ReInitParser Method

        /// <summary>
        /// Called on ReInitParser CallMethod before internal method is call.
        /// </summary>
        private void OnReInitParserBusinessRuleCheck()
        {
        }
        #endregion Event handling: ReInitParser Method

        #region Event handling: AddGerberFile Method

        /// <summary>
        /// Called on AddGerberFile CallMethod before internal method is call.
        /// </summary>
        private void OnAddGerberFileBusinessRuleCheck()
        {
            //Let the client ask the server for new values if AddGerberFile is called.
            BusinessRuleReload();
        }
        #endregion Event handling: AddGerberFile Method

        #region Event handling: GetLayerName Method

        /// <summary>
        /// Called on GetLayerName CallMethod before internal method is call.
        /// </summary>
        private string OnGetLayerNameBusinessRuleCheck(string proxyReturn, GerberLayerDisplaySetting layerSetting)
        {
            // The value is passed through unchanged; the layer setting is not used.
            return proxyReturn;
        }
        #endregion Event handling: GetLayerName Method

        #region Event handling: CleanUp Method

        /// <summary>
        /// Called on CleanUp CallMethod before internal method is call.
        /// </summary>
        private void OnCleanUpBusinessRuleCheck()
        {
            //Let the client ask the server for new values if CleanUp is called.
            BusinessRuleReload();
        }
        #endregion Event handling: CleanUp Method

    }
}
