using System;
using System.IO;
using Xunit;

// The engine stand-in is one static world: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class TestHost
{
	// A fresh data folder (saved game and PlayerPrefs), as on a new phone.
	public static string NewData()
	{
		// A new Guid folder per call keeps one test's saved data out of the next.
		string dir = Path.Combine(Path.GetTempPath(), "clawmachine-tests", Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		// The host reads its data folder from this variable, so it must be set before
		// Session.Open.
		Environment.SetEnvironmentVariable("CLAWMACHINE_DATA", dir);
		return dir;
	}

	// Starts the host as `dotnet run --project host -- args` would, on a fresh data folder unless keepData.
	public static Session Open(string args, bool keepData = false)
	{
		if (!keepData)
		{
			NewData();
		}
		return Session.Open(args.Split(' ', StringSplitOptions.RemoveEmptyEntries));
	}
}
