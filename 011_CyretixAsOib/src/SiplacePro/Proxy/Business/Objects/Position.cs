/*
 * Post-call hooks for Rotate, Translate and Clear: each ignores its arguments and calls
 * BusinessRuleReload after the server call's transaction has been committed.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    public sealed partial class Position {
        private void OnRotateBusinessRuleCheck(global::System.Double dBeta, ref global::System.Double pdPhi) {
            this.BusinessRuleReload();
        }

        private void OnTranslateBusinessRuleCheck(global::System.Double dX, global::System.Double dY, global::System.Double dZ) {
            this.BusinessRuleReload();
        }

        private void OnClearBusinessRuleCheck() {
            this.BusinessRuleReload();
        }
    }
}
