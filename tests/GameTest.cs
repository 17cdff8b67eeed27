// What the tests share: a game started by the Shell on a data folder of its own, commands run in
// turn, and the folder gone afterwards.
using System;
using System.IO;
using System.Text;

public abstract class GameTest : IDisposable
{
	protected readonly string dir = Path.Combine(Path.GetTempPath(), "game-" + System.Guid.NewGuid().ToString("N"));
	protected Shell shell;

	public void Dispose()
	{
		shell?.Run("quit");
		try { Directory.Delete(dir, true); } catch (IOException) { }
	}

	protected string Run(params string[] commands) => Run(shell, commands);

	protected static string Run(Shell s, params string[] commands)
	{
		var sb = new StringBuilder();
		foreach (string c in commands) sb.Append(s.Run(c));
		return sb.ToString();
	}
}
