/*
 * Progress states of a kernel run: Undefined (0), Idle, reading input, analysis, nine optimizing
 * stages, Complete and then WriteOutput.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    public enum KernelState
    {
	    Undefined = 0,
	    Idle,
	    ReadInput,
	    Analyzing,
	    Optimizing,
	    Optimizing2,
	    Optimizing3,
	    Optimizing4,
	    Optimizing5,
	    Optimizing6,
	    Optimizing7,
	    Optimizing8,
	    Optimizing9,
	    Complete,
	    WriteOutput
	}
}
