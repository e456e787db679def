using System;
using System.Threading;
using Xunit.Runners;

namespace program.Tests
{
    /// <summary>
    /// Runs the tests in this process. Form1_Load treats any command-line argument as a start
    /// "with a parameter" and exits, so the tests run from an executable started without one.
    /// </summary>
    static class Start
    {
        static int Main()
        {
            int dobre = 0, zle = 0;
            ManualResetEvent koniec = new ManualResetEvent(false);
            using (AssemblyRunner runner = AssemblyRunner.WithoutAppDomain(typeof(Start).Assembly.Location))
            {
                runner.OnTestPassed = t => { dobre++; Console.WriteLine("PASS " + t.TestDisplayName); };
                runner.OnTestFailed = t => { zle++; Console.WriteLine("FAIL " + t.TestDisplayName + "\n" + t.ExceptionMessage + "\n" + t.ExceptionStackTrace); };
                runner.OnExecutionComplete = t => koniec.Set();
                string filtr = Environment.GetEnvironmentVariable("TEST");
                if (filtr != null) runner.TestCaseFilter = t => t.DisplayName.Contains(filtr);
                runner.Start(parallel: false);
                koniec.WaitOne();
                while (runner.Status != AssemblyRunnerStatus.Idle) Thread.Sleep(50);
            }
            Console.WriteLine(dobre + " passed, " + zle + " failed");
            return zle == 0 && dobre > 0 ? 0 : 1;
        }
    }
}
