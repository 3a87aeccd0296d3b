/*
 * Device contract that exposes its Identity and a read-only recipe download flag.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
	using Architecture.Objects;

	public interface IDownloadableDevice
	{
		Identity Identity { get; }
		bool RecipeDownload { get; }
	}
}
