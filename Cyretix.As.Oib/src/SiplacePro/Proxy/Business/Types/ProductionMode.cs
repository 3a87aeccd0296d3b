/*
 * Three production modes; an unset field defaults to zero, Undefined.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types {
    public enum ProductionMode {
        Undefined = 0,
        Production = 1,
        NewProductIntroduction = 2,
    }
}
