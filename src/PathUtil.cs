/*
 * Supplies the two install-path forms the launcher accepts: a cached Program Files folder and a
 * regex for the store-package path.
 */
using System;
using System.IO;
using static System.Environment;

namespace HPSAAppLauncher;

internal class PathUtil
{
	private static string m_progFilesPath;

	internal static string ProgramFilesPath
	{
		get
		{
			if (m_progFilesPath == null)
			{
				// On 64-bit Windows both branches yield the x86 Program Files folder, since a
				// 32-bit process also gets that folder from ProgramFiles.
				m_progFilesPath = (Is64BitProcess ? GetFolderPath(SpecialFolder.ProgramFilesX86) : GetFolderPath(SpecialFolder.ProgramFiles));
			}
			return m_progFilesPath;
		}
	}

	public static bool Is64BitProcess
	{
		get
		{
			bool result = true;
			if (IntPtr.Size == 4)
			{
				result = false;
			}
			return result;
		}
	}

	internal static string GetStoreAppPathPattern(string fileName)
	{
		string pattern = "^C:\\\\Program Files\\\\WindowsApps\\\\[Aa][Dd]2[Ff]1837\\.my[Hh][Pp]_\\d+(\\.\\d+){0,3}_(x64|x86)__v10z8vjag6ke6\\\\IXVEVO\\.Support\\.Engine\\\\HPSFCopy\\\\Resources\\\\" + fileName + "$";
		string drive = Path.GetPathRoot(SystemDirectory);
		drive = drive.Substring(0, 1);
		// Swaps the hard-coded C for the system drive letter, so a system directory of
		// D:\Windows\system32 gives a pattern starting ^D:.
		return pattern.Replace("^C", "^" + drive);
	}
}
