/*
 * Declares an internal factory that builds ITaggedData from a tag and a slice of a byte buffer.
 */
using ICSharpCode.SharpZipLib.Zip;

internal interface ITaggedDataFactory
{
	ITaggedData CreateTaggedData(short tag, byte[] data, int offset, int count);
}
