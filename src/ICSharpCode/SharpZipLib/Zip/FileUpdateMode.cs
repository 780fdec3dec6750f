/*
 * Offers two update modes, Safe as zero and Direct as one.
 */
namespace ICSharpCode.SharpZipLib.Zip
{
	public enum FileUpdateMode
	{
		Safe = 0,
		Direct = 0x1
	}
}
