/*
 * Maps compression method names to numeric codes; the codes are not contiguous, jumping from 0 to
 * 8.
 */
namespace ICSharpCode.SharpZipLib.Zip
{
	public enum CompressionMethod
	{
		Stored = 0,
		Deflated = 8,
		Deflate64 = 0x9,
		BZip2 = 0xB,
		WinZipAes = 0x63
	}
}
