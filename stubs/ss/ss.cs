// Stand-in for the virtual COM port driver's command-line setup tool, ss.exe,
// which frmMain.ExecCommand runs beside the program; these machines have no such driver.
// It keeps the port pairs in pairs.txt beside itself, one pair a line:
// "<N> <first port> <second port> <options>". Under Mono it is started as "<folder>\ss.exe"
// (MONO_IOMAP=all), so its folder is taken from its own path with either separator.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ss
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string folder = Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', Path.DirectorySeparatorChar));
            string file = Path.Combine(folder, "pairs.txt");
            List<string[]> pairs = File.Exists(file)
                ? File.ReadAllLines(file).Select(line => line.Split(' ')).Where(pair => pair.Length == 4).ToList()
                : new List<string[]>();
            string command = args.Length > 0 ? args[0].ToUpperInvariant() : "";
            if (command == "LIST" && args.Length == 1)
            {
                foreach (string[] pair in pairs)
                {
                    Console.WriteLine("CNCA" + pair[0] + " " + pair[1] + "," + pair[3]);
                    Console.WriteLine("CNCB" + pair[0] + " " + pair[2] + "," + pair[3]);
                }
                return 0;
            }
            if (command == "ADD" && args.Length >= 3)
            {
                int number = 0;
                while (pairs.Any(pair => pair[0] == number.ToString()))
                {
                    number++;
                }
                pairs.Add(new string[] { number.ToString(), args[1], args[2], string.Join(",", args.Skip(3)) });
            }
            else if (command == "REMOVE" && args.Length == 2)
            {
                pairs.RemoveAll(pair => pair[0] == args[1]);
            }
            else
            {
                Console.Error.WriteLine("usage: ss list | ADD <port> <port> [options...] | REMOVE <N>");
                return 1;
            }
            File.WriteAllLines(file, pairs.OrderBy(pair => int.Parse(pair[0])).Select(pair => string.Join(" ", pair)));
            return 0;
        }
    }
}
