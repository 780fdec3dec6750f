/*
 * Declares a callback taking the archive, the entry and a text message, for progress messages.
 */
namespace ICSharpCode.SharpZipLib.Tar
{
	public delegate void ProgressMessageHandler(TarArchive archive, TarEntry entry, string message);
}
