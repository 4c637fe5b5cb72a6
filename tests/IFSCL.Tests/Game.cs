using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

// Runs the game as a user does: the player program, fed input lines, in its own process and home folder.
public sealed class Game
{
    /// <summary>
    /// A fresh folder per Game keeps saved preferences apart between tests, while repeated runs of
    /// one Game share them.
    /// </summary>
    public readonly string Home = Path.Combine(Path.GetTempPath(), "ifscl-" + Guid.NewGuid().ToString("N"));

    public string Run(params string[] lines)
    {
        string player = Path.Combine(AppContext.BaseDirectory, "Player.dll");
        Directory.CreateDirectory(Path.Combine(Home, "Documents"));
        var info = new ProcessStartInfo("dotnet", "\"" + player + "\"")
        {
            RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false, WorkingDirectory = Home
        };
        // SaveFile searches under Home, so the player's saves have to land there.
        info.Environment["HOME"] = Home;
        using (Process p = Process.Start(info))
        {
            // Reading starts before the input is written, so a full output pipe cannot stall the
            // player while input is still going in.
            var output = p.StandardOutput.ReadToEndAsync();
            p.StandardInput.Write(string.Join("\n", lines) + "\n");
            // Closing input marks its end for the player.
            p.StandardInput.Close();
            // The limit is 600000 ms, ten minutes.
            p.WaitForExit(600000);
            return output.Result;
        }
    }

    // Console commands as the user enters them: each typed, Return pressed, a second waited; wait and show lines pass as they are.
    public static string[] Commands(params string[] cmds)
    {
        // Any command that starts with "wait" or "show" is passed on as a line, not typed.
        return cmds.SelectMany(c => c.StartsWith("wait") || c.StartsWith("show") ? new[] { c } : new[] { "type " + c, "key Return", "wait 1" }).ToArray();
    }

    public string SaveFile(string name)
    {
        // Single throws unless exactly one file of that name exists under Home.
        return Directory.GetFiles(Home, name, SearchOption.AllDirectories).Single();
    }
}
