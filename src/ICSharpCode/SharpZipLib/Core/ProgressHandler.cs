/*
 * Declares the callback signature that receives a ProgressEventArgs to report progress.
 */
namespace ICSharpCode.SharpZipLib.Core
{
	public delegate void ProgressHandler(object sender, ProgressEventArgs e);
}
