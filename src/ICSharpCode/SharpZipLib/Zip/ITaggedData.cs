/*
 * Declares a tagged block with a short TagID that can be loaded from a buffer slice or read back
 * as bytes.
 */
namespace ICSharpCode.SharpZipLib.Zip
{
	public interface ITaggedData
	{
		short TagID { get; }

		void SetData(byte[] data, int offset, int count);

		byte[] GetData();
	}
}
