// The console start: `dotnet run --project example -- [--data DIR]`; reads commands from standard
// input, one a line, until quit, the end of input or Application.Quit.
using System;

public static class Program
{
    public static void Main(string[] args)
    {
        int i = Array.IndexOf(args, "--data");
        var shell = new Shell(i >= 0 && i + 1 < args.Length ? args[i + 1] : "data", true);
        string line;
        while (!shell.Quit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            shell.Run(line);
        }
        shell.Run("quit");
    }
}
