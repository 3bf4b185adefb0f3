using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

// The engine stand-in is one static world, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the start as a player would: a fresh records folder, typed commands, and what the host
/// printed.
/// </summary>
public sealed class Play : IDisposable {

	public readonly string Data_Path;
	public readonly List<string> Output = new List<string>();

	public Play (int Seed = 1, Action<string> Before_Start = null) {
		Data_Path = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Data_Path);
		if (Before_Start != null) {
			Before_Start(Data_Path);
		}
		Engine.Print = Output.Add;
		Host.Start(Data_Path, Seed);
	}

	/// <summary>
	/// Runs commands, one a line; returns what they printed.
	/// </summary>
	public List<string> Run (params string[] Commands) {
		int From = Output.Count;
		foreach (string Line in Commands) {
			Host.Command(Line);
		}
		return Output.Skip(From).ToList();
	}

	/// <summary>
	/// Runs frames, Each_Frame before each, until Done holds; fails after Max_Frames.
	/// </summary>
	public void Until (Func<bool> Done, int Max_Frames = 6000, Action Each_Frame = null) {
		for (int i = 0; !Done(); i++) {
			Xunit.Assert.True(i < Max_Frames, "condition not met in time, in " + Engine.Level_Name);
			if (Each_Frame != null) {
				Each_Frame();
			}
			Run("frames 1");
		}
	}

	/// <summary>
	/// The screen of the last frame, as the show command prints it.
	/// </summary>
	public List<string> Screen () {
		return Run("show");
	}

	public string File_Text (string Name) {
		string Path_Name = Path.Combine(Data_Path, Name);
		return File.Exists(Path_Name) ? File.ReadAllText(Path_Name) : null;
	}

	public void Dispose () {
		Engine.Print = Console.WriteLine;
		try { Directory.Delete(Data_Path, true); } catch (IOException) { }
	}
}
