// Stand-in for SevenZipSharp (namespace SevenZip). The program only declares fields, properties
// and lists of these types; it calls no member of them, so they carry nothing.
namespace SevenZip
{
	public struct ArchiveFileInfo
	{
	}

	public class SevenZipExtractor
	{
	}
}
