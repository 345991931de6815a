// Stand-in for CoderPropID of the LZMA SDK, which no registry here serves; nothing reads one.
namespace SevenZip
{
	public enum CoderPropID
	{
	}
}
