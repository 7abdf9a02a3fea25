// Stand-in for Ecng.Interop's Platforms: the processor platform a component runs on.
namespace Ecng.Interop
{
	public enum Platforms
	{
		x86,
		AnyCPU,
	}
}
