/*
 * Declares the callback signature that receives a ScanEventArgs for a file being processed.
 */
namespace ICSharpCode.SharpZipLib.Core
{
	public delegate void ProcessFileHandler(object sender, ScanEventArgs e);
}
