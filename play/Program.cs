using System;

public static class Program
{
    // dotnet run --project play -- N: N players (1 or 2), then one command a line from standard input.
    private static int Main(string[] args)
    {
        if (args.Length > 1 || (args.Length == 1 && args[0] != "1" && args[0] != "2"))
        {
            Console.Error.WriteLine("usage: dotnet run --project play -- [1|2]");
            return 2;
        }
        Game.Build(args.Length == 1 ? int.Parse(args[0]) : 1);
        Console.Write(Game.State());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string message = Game.Run(line);
            if (message != null)
            {
                Console.WriteLine(message);
            }
            Console.Write(Game.State());
        }
        return 0;
    }
}
