using System.Diagnostics;
using System.IO;
using Xunit;

namespace HPSAAppLauncher.Tests;

public class LauncherTests
{
	/// <summary>
	/// Off the install and store-app folders, with no system drive, the launcher refuses with 5
	/// and never hands the command on.
	/// </summary>
	[Fact]
	public void StartOffTheInstallFolderExitsFiveWithoutRunningTheCommand()
	{
		var exe = Path.GetFullPath(Path.Combine(System.AppContext.BaseDirectory, "../../../../../src/bin/Debug/net48/HPSAAppLauncher.exe"));
		var start = new ProcessStartInfo("mono") { RedirectStandardOutput = true };
		start.ArgumentList.Add(exe);
		start.ArgumentList.Add("scan");
		start.ArgumentList.Add("now");
		using var launcher = Process.Start(start);
		string output = launcher.StandardOutput.ReadToEnd();
		launcher.WaitForExit();
		Assert.Equal(5, launcher.ExitCode);
		Assert.DoesNotContain("scan now", output);
	}
}
