/*
 * Declares the callback signature that receives a DirectoryEventArgs for a directory being
 * processed.
 */
namespace ICSharpCode.SharpZipLib.Core
{
	public delegate void ProcessDirectoryHandler(object sender, DirectoryEventArgs e);
}
