/*
 * Head timing axes numbered 0 to 5 in declared order.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
	public enum HeadTimeAxis
	{
		X = 0,
		Y = 1,
		Zup = 2,
		Zdown = 3,
		Stern = 4,
		Dp = 5
	}
}
