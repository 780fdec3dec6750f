/*
 * Declares a checksum contract: a long Value, Reset, and Update overloads for an int, a whole
 * buffer, or count bytes from offset.
 */
namespace ICSharpCode.SharpZipLib.Checksums
{
	public interface IChecksum
	{
		long Value { get; }

		void Reset();

		void Update(int value);

		void Update(byte[] buffer);

		void Update(byte[] buffer, int offset, int count);
	}
}
