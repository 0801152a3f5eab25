using System;
using UnityEngine;

/// <summary>
/// dotnet run --project example -- chemistry|farm, then one command a line on standard input.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length != 1 || (args[0] != "chemistry" && args[0] != "farm"))
        {
            Console.Error.WriteLine("Usage: dotnet run --project example -- chemistry|farm");
            return 2;
        }
        var host = Host.Start(args[0]);
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
            Console.Write(host.Do(line));
        return 0;
    }
}
