// Runs the example as a user would, a new process, and so a new scene, each time.
using System;
using System.Diagnostics;
using Xunit;

public class ExampleTests
{
	/// <summary>
	/// Returns only what the process wrote to standard output. The exit code is not read, so a
	/// crash shows up as missing text.
	/// </summary>
	static string Run (string args)
	{
		ProcessStartInfo info = new ProcessStartInfo ("dotnet", "example.dll " + args);
		info.WorkingDirectory = AppContext.BaseDirectory;
		info.RedirectStandardOutput = true;
		Process process = Process.Start (info);
		string output = process.StandardOutput.ReadToEnd ();
		process.WaitForExit ();
		return output;
	}

	[Fact]
	public void BillboardTurnsAboutYToFaceTheCamera ()
	{
		Assert.Contains ("billboard faces 0.6 0 0.8\n", Run ("3 5 4"));
	}

	/// <summary>
	/// The camera is at 3 5 4 in every case. The flare is absent, 1 1 10 ahead of the camera, 27
	/// off to one side, or 14 behind it.
	/// </summary>
	[Theory]
	[InlineData ("3 5 4", "Simple 0 0 0")]
	[InlineData ("3 5 4 4 6 14", "Advanced 0.2 0.5 0.25")]
	[InlineData ("3 5 4 30 5 5", "Simple 0.2 0 0")]
	[InlineData ("3 5 4 3 5 -10", "Simple 0.2 0 0")]
	public void VignettingFollowsTheLensFlare (string args, string settings)
	{
		Assert.Contains ("vignetting " + settings + "\n", Run (args));
	}
}
