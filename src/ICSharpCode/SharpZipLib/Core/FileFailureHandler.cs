/*
 * Declares the callback signature that receives a ScanFailureEventArgs for a failure on a file.
 */
namespace ICSharpCode.SharpZipLib.Core
{
	public delegate void FileFailureHandler(object sender, ScanFailureEventArgs e);
}
