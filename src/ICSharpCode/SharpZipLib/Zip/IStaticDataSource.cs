/*
 * Declares a source that returns a Stream through a single GetSource call, which takes no
 * arguments.
 */
using System.IO;

namespace ICSharpCode.SharpZipLib.Zip
{
	public interface IStaticDataSource
	{
		Stream GetSource();
	}
}
