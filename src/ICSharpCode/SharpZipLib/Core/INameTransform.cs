/*
 * Declares a contract that maps a name to another string, with separate methods for files and
 * directories.
 */
namespace ICSharpCode.SharpZipLib.Core
{
	public interface INameTransform
	{
		string TransformFile(string name);

		string TransformDirectory(string name);
	}
}
