/*
 * Three feeder setup modes; an unset field defaults to Disabled.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types {
    public enum RandomFeederSetupMode {
        Disabled = 0,
        Line = 1,
        Table = 2,
    }
}
