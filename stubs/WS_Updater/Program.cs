// Stand-in for the update program (WS_Updater.exe) that the launcher starts from its own folder and waits
// for. It looks for no update: it appends the time of its start to WS_Updater.log beside it and ends with
// the exit code named by the environment variable WS_UPDATER_EXITCODE (0 when unset), which the launcher
// reads: 0 goes on, 1 (an update is being installed) ends the launcher.
using System;
using System.IO;

namespace WS_Updater
{
    static class Program
    {
        static int Main(string[] args)
        {
            string dir = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            File.AppendAllText(Path.Combine(dir, "WS_Updater.log"), DateTime.Now.ToString("s") + " started" + Environment.NewLine);
            string exitCode = Environment.GetEnvironmentVariable("WS_UPDATER_EXITCODE");
            return string.IsNullOrEmpty(exitCode) ? 0 : int.Parse(exitCode);
        }
    }
}
