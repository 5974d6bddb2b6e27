// Stand-in for the maker's command library, which can't be had: it runs no real command.
using System;

namespace HPSACommand;

public static class CommandEntry
{
	/// <summary>
	/// Writes the command it was given to standard output and returns 0.
	/// </summary>
	public static int Run(string[] args)
	{
		Console.WriteLine(string.Join(" ", args));
		return 0;
	}
}
