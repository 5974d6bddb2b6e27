/*
 * Runs the command entry only when an assembly-load hook has accepted the HPSACommand assembly's
 * location and signature and the process self-check returns 0. Otherwise the first failure code
 * becomes the exit code.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security;
using System.Text.RegularExpressions;
using HPSACommand;

namespace HPSAAppLauncher;

internal class Program
{
	private static int AssemblyValidationResult;

	static Program()
	{
		try
		{
			// Attached in the static constructor so that loads happening before Main's body runs
			// are checked too; a SecurityException leaves the hook unattached.
			AppDomain.CurrentDomain.AssemblyLoad += CurrentDomain_AssemblyLoad;
		}
		catch (SecurityException)
		{
		}
	}

	private static int Main(string[] args)
	{
		if (AssemblyValidationResult != 0)
		{
			return AssemblyValidationResult;
		}
		int processCheckResult = CurrentProcessChecker.CheckCurrentProcess();
		if (processCheckResult == 0)
		{
			return CommandEntry.Run(args);
		}
		return processCheckResult;
	}

	private static void CurrentDomain_AssemblyLoad(object sender, AssemblyLoadEventArgs args)
	{
		if (AssemblyValidationResult != 0)
		{
			return;
		}
		Assembly loadedAssembly = args.LoadedAssembly;
		if (!loadedAssembly.FullName.Contains("HPSACommand"))
		{
			return;
		}
		// Uses the same path rule as the process check: a wrong location sets 3 and a failed
		// signature sets 4, and a set code stops later checks.
		if (string.Compare(Path.Combine(PathUtil.ProgramFilesPath, "IXVEVO\\HPX Support\\Resources\\HPSACommand.dll"), loadedAssembly.Location, true) != 0 && !Regex.IsMatch(loadedAssembly.Location, PathUtil.GetStoreAppPathPattern("HPSACommand.dll"), RegexOptions.IgnoreCase))
		{
			AssemblyValidationResult = 3;
		}
		else if (!Validation.VerifyHPSignature(loadedAssembly.Location))
		{
			AssemblyValidationResult = 4;
		}
	}
}
