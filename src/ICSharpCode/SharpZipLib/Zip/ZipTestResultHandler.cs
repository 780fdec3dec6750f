namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// Declares a callback that receives a TestStatus along with a text message.
	/// </summary>
	public delegate void ZipTestResultHandler(TestStatus status, string message);
}
