/*
 * Confirms the running executable sits at an accepted install path and passes Validation's
 * signature check. It returns 0 on success, 1 for a wrong path, 2 for a bad signature and 5 on any
 * exception.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using HPSACommand;

namespace HPSAAppLauncher;

internal static class CurrentProcessChecker
{
	internal static int CheckCurrentProcess()
	{
		try
		{
			string processExecutablePath = GetProcessExecutablePath();
			// An empty path, returned when the entry and executing assemblies differ, matches
			// neither form and yields 1.
			if (string.Compare(processExecutablePath, Path.Combine(PathUtil.ProgramFilesPath, "IXVEVO\\HPX Support\\Resources\\HPSAAppLauncher.exe"), true) != 0 && !Regex.IsMatch(processExecutablePath, PathUtil.GetStoreAppPathPattern("HPSAAppLauncher.exe"), RegexOptions.IgnoreCase))
			{
				return 1;
			}
			if (!Validation.VerifyHPSignature(processExecutablePath))
			{
				return 2;
			}
			return 0;
		}
		catch
		{
			return 5;
		}
	}

	private static string GetProcessExecutablePath()
	{
		try
		{
			string entryAssemblyPath = Uri.UnescapeDataString(Path.GetFullPath(Assembly.GetEntryAssembly().Location));
			string executingAssemblyPath = Uri.UnescapeDataString(Path.GetFullPath(Assembly.GetExecutingAssembly().Location));
			if (!entryAssemblyPath.Equals(executingAssemblyPath))
			{
				return string.Empty;
			}
			return executingAssemblyPath;
		}
		catch
		{
			// Falls back to the main module's file name when the assembly paths cannot be read.
			return System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
		}
	}
}
