using System;
using System.Reflection;

namespace TES4ModTranslator.Tests
{
    /// <summary>
    /// Runs this assembly's tests with NUnit's console runner, so that Application.StartupPath is this program's folder.
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            string[] runnerArgs = new string[args.Length + 1];
            runnerArgs[0] = Assembly.GetExecutingAssembly().Location;
            args.CopyTo(runnerArgs, 1);
            return NUnit.ConsoleRunner.Runner.Main(runnerArgs);
        }
    }
}
