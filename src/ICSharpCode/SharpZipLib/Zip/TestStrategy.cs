/*
 * Chooses between stopping at the first error and collecting all errors.
 */
namespace ICSharpCode.SharpZipLib.Zip
{
	public enum TestStrategy
	{
		FindFirstError = 0,
		FindAllErrors = 0x1
	}
}
