/*
 * Offers three Zip64 settings: Off, On and Dynamic, coded 0, 1 and 2.
 */
namespace ICSharpCode.SharpZipLib.Zip
{
	public enum UseZip64
	{
		Off = 0,
		On = 0x1,
		Dynamic = 0x2
	}
}
