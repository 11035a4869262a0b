// Runs the example host as a player would: a fresh process (a fresh engine, empty PlayerPrefs) fed
// input lines, returning what it printed.
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

public static class Play
{
	public static string Run(int scene, params string[] lines)
	{
		string example = Path.Combine(Path.GetDirectoryName(typeof(Play).Assembly.Location), "Example.dll");
		var start = new ProcessStartInfo("dotnet", $"\"{example}\" {scene}") { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false };
		using var process = Process.Start(start);
		process.StandardInput.Write(string.Join("\n", lines) + "\n");
		process.StandardInput.Close();
		string output = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		Assert.DoesNotContain("Exception", output);
		return output;
	}

	public static string Run(params string[] lines) { return Run(0, lines); }

	/// <summary>The last line the output gives for an object shown, or the last prefs line.</summary>
	public static string Last(string output, string start) { return output.Split('\n').Last(l => l.StartsWith(start)); }
}
