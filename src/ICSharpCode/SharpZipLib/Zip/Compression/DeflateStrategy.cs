/*
 * Lists three deflate strategies as the codes 0, 1 and 2, with Default being zero.
 */
namespace ICSharpCode.SharpZipLib.Zip.Compression
{
	public enum DeflateStrategy
	{
		Default = 0,
		Filtered = 0x1,
		HuffmanOnly = 0x2
	}
}
