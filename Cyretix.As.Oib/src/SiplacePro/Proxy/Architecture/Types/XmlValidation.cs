/*
 * Outcome of XML validation: two valid results, then schema, version, model version or type
 * failures.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types
{
    public enum XmlValidation
    {
		Valid,
		ValidSecurity,
		InvalidSchema,
		InvalidVersion,
        InvalidModelVersion,
        UnsupportedTypeObjects
	}
}
