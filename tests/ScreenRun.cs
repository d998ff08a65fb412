using System;
using System.IO;
using Xunit;

// The engine stand-in keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts a screen the way the README does: the example host reads the commands from its input.
public static class ScreenRun
{
	public static string Play(string screen, params string[] commands)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Console.SetIn(new StringReader(string.Join("\n", commands)));
		Host.Main(new string[] { screen });
		return output.ToString();
	}
	// What the last frame printed.
	public static string LastFrame(string output)
	{
		return output.Substring(output.LastIndexOf("-- frame"));
	}
}
