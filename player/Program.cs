using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The Unity player's part: opens the first scene (a GameObject with GameInstall and its
/// serialized textures as blank placeholders) and runs frames, paced to the frame rate, until the
/// game quits or the frame limit (first argument, default 900) is reached, then closes. Prints the
/// status line under the bar and the loaded scene whenever they change.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        int maxFrames = args.Length > 0 ? int.Parse(args[0]) : 900;
        var first = new GameObject("GameInstall");
        var install = first.AddComponent<GameInstall>();
        install.textureBg = new Texture2D(1245, 700);
        install.progress_back = new Texture2D(16, 20);
        install.progress_middle = new Texture2D(16, 20);
        install.progress_top = new Texture2D(16, 20);

        string shown = null, scene = SceneManager.GetActiveScene().name;
        var clock = Stopwatch.StartNew();
        for (int frame = 0; frame < maxFrames && !EngineLoop.QuitRequested; frame++)
        {
            EngineLoop.Frame();
            string status = string.Join("   ", EngineLoop.GuiLabels.Select(t => t.Trim('<', '>', ' ')));
            if (status != shown)
                Console.WriteLine("[screen] " + (shown = status));
            if (SceneManager.GetActiveScene().name != scene)
                Console.WriteLine("[scene] " + (scene = SceneManager.GetActiveScene().name));
            int wait = (int)((frame + 1) * 1000.0 * Time.deltaTime - clock.ElapsedMilliseconds);
            if (wait > 0)
                Thread.Sleep(wait);
        }
        // The player closes: the objects are destroyed, so the managers end their connection and worker thread.
        EngineLoop.Close();
        return 0;
    }
}
