using System;

/// <summary>
/// The start: does the engine host's part. Lays out the first scene, then reads one command a
/// line from standard input until its end or until the game quits.
/// </summary>
public static class Program {

	public static void Main () {
		Host.Start(null, null);
		string Line;
		while ((Line = Console.ReadLine()) != null) {
			if (!Host.Command(Line)) {
				break;
			}
		}
	}
}
