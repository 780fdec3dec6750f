/*
 * Names the bits of a 16-bit general-purpose flag word; the [Flags] attribute lets values be
 * combined with bitwise OR.
 */
using System;

namespace ICSharpCode.SharpZipLib.Zip
{
	[Flags]
	public enum GeneralBitFlags
	{
		Encrypted = 0x1,
		/// <summary>
		/// Method is 0x6, covering bits 0x2 and 0x4 together, so it must be tested as a mask and
		/// not as one flag.
		/// </summary>
		Method = 0x6,
		Descriptor = 0x8,
		ReservedPKware4 = 0x10,
		Patched = 0x20,
		StrongEncryption = 0x40,
		Unused7 = 0x80,
		Unused8 = 0x100,
		Unused9 = 0x200,
		Unused10 = 0x400,
		UnicodeText = 0x800,
		EnhancedCompress = 0x1000,
		HeaderMasked = 0x2000,
		ReservedPkware14 = 0x4000,
		ReservedPkware15 = 0x8000
	}
}
