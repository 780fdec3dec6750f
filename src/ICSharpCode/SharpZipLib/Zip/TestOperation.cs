/*
 * Numbers the stages of a test run from Initialising at 0 to Complete at 5.
 */
namespace ICSharpCode.SharpZipLib.Zip
{
	public enum TestOperation
	{
		Initialising = 0,
		EntryHeader = 0x1,
		EntryData = 0x2,
		EntryComplete = 0x3,
		MiscellaneousTests = 0x4,
		Complete = 0x5
	}
}
