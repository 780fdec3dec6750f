/*
 * Declares the callback signature that receives a ScanFailureEventArgs for a failure on a
 * directory.
 */
namespace ICSharpCode.SharpZipLib.Core
{
	public delegate void DirectoryFailureHandler(object sender, ScanFailureEventArgs e);
}
