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

	/// <summary>An endless run started from the menu, then these lines.</summary>
	public static string Endless(params string[] lines) { return Run(new[] { "press \"Main Menu\"" }.Concat(lines).ToArray()); }

	/// <summary>Earns diamonds in an endless run of so many frames, goes home, steps the skins with these presses and buys or selects one, then these lines.</summary>
	public static string WithSkin(int frames, string[] steps, params string[] lines)
	{
		var earn = new[] { "press \"Main Menu\"", "frames " + frames, "collide Player \"Roboto(Clone)\"", "press \"Retry Panel/Home\"", "frames 2" };
		var select = new[] { "press \"TextName/Change\"", "frames 40" };
		return Run(earn.Concat(steps.Select(step => "press \"Cube Panel/" + step + " Skin\"")).Concat(select).Concat(lines).ToArray());
	}

	/// <summary>The lines of the output that start so: an object shown ("Player:") or the PlayerPrefs ("prefs:").</summary>
	public static string[] All(string output, string start) { return output.Split('\n').Where(l => l.StartsWith(start)).ToArray(); }

	public static string Last(string output, string start) { return All(output, start).Last(); }

	/// <summary>How many times a clip was played in one shown audio line.</summary>
	public static int Played(string line, string clip) { return line.Substring(line.IndexOf("played [")).Split('[', ']')[1].Split(", ").Count(c => c == clip); }
}
