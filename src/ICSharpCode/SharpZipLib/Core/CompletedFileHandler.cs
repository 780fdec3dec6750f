/*
 * Declares the callback signature that receives a ScanEventArgs when a file is reported completed.
 */
namespace ICSharpCode.SharpZipLib.Core
{
	public delegate void CompletedFileHandler(object sender, ScanEventArgs e);
}
