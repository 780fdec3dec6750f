/*
 * Declares a source that returns a Stream for a given ZipEntry and name.
 */
using System.IO;

namespace ICSharpCode.SharpZipLib.Zip
{
	public interface IZipEntrySource
	{
		Stream GetSource(ZipEntry entry, string name);
	}
}
