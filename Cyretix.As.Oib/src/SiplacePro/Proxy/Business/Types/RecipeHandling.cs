/*
 * Recipe handling choice; zero, None, is the default when unset.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types {
    public enum RecipeHandling {
        None = 0,

        FragmentalHeadSchedules = 1,
    }
}
