using System;

public class hostProgram {
	/// <summary>
	/// Starts the lesson and shows the screen, then takes one command a line until the input ends.
	/// </summary>
	public static void Main() {
		lessonScene scene = new lessonScene();
		Console.WriteLine(scene.show());
		string line;
		while ((line = Console.ReadLine()) != null) {
			Console.WriteLine("\n> " + line);
			Console.WriteLine(scene.command(line));
		}
	}
}
