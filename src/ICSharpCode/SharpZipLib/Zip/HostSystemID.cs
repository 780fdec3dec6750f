/*
 * Numbers host systems from 0 to 0x13 in order, with Unknown placed apart at 0x63.
 */
namespace ICSharpCode.SharpZipLib.Zip
{
	public enum HostSystemID
	{
		Msdos = 0,
		Amiga = 1,
		OpenVms = 2,
		Unix = 3,
		VMCms = 4,
		AtariST = 5,
		OS2 = 6,
		Macintosh = 7,
		ZSystem = 8,
		Cpm = 9,
		WindowsNT = 0xA,
		MVS = 0xB,
		Vse = 0xC,
		AcornRisc = 0xD,
		Vfat = 0xE,
		AlternateMvs = 0xF,
		BeOS = 0x10,
		Tandem = 0x11,
		OS400 = 0x12,
		OSX = 0x13,
		Unknown = 0x63
	}
}
