namespace ICSharpCode.SharpZipLib.Core
{
	/// <summary>
	/// WindowsPathUtils provides simple utilities for handling windows paths.
	/// </summary>
	public abstract class WindowsPathUtils
	{
		#region Constructors
		/// <summary>
		/// Initialise a default instance of <see cref="WindowsPathUtils"></see>
		/// </summary>
		internal WindowsPathUtils()
		{
		}
		#endregion
		
		#region Class Methods

		/// <summary>
		/// Remove any path root present in the path
		/// </summary>
		/// <param name="path">A <see cref="string"/> containing path information.</param>
		/// <returns>The path with the root removed if it was present; path otherwise.</returns>
		public static string DropPathRoot(string path)
		{
			// Null and empty input come back unchanged.
			string result = path;
			if ((path != null) && (path.Length > 0)) {
				if ((path[0] == '\\') || (path[0] == '/')) {
					if(path.Length > 1) {
						if((path[1] == '\\') || (path[1] == '/')) {
							// For a UNC path the server and share names are both skipped, so
							// "\\server\share\dir\f.txt" becomes "dir\f.txt".
							int slashesToSkip = 2;
							int index = 2;

							while (index < path.Length) {
								if ((path[index] == '\\') || (path[index] == '/')) {
									slashesToSkip -= 1;
									if (slashesToSkip <= 0) {
										break;
									}
								}

								++index;
							}

							// Steps past the separator that ended the share name. When no text
							// follows it, the result is an empty string.
							++index;
							if (index < path.Length) {
								result = path.Substring(index);
							}
							else {
								result = "";
							}
						}
					}
				}
				else if ((path.Length > 1) && (path[1] == ':')) {
					// For a drive root, "C:\dir" becomes "dir" and a bare "C:dir" becomes "dir". A
					// path with one leading slash is returned unchanged.
					int i = 2;

					if(path.Length > 2) {
						if ((path[2] == '\\') || (path[2] == '/')) {
							i = 3;
						}
					}
					result = result.Remove(0, i);
				}
			}

			return result;
		}


		#endregion
	}
}
