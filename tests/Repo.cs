using System.IO;
using System.Runtime.CompilerServices;

// The shipped sample content, as the tests copy it into their own folders.
static class Repo
{
    public static readonly string Root = Path.GetDirectoryName(Folder());

    static string Folder([CallerFilePath] string file = "") { return Path.GetDirectoryName(file); }

    /// <summary>Copies every file under the repo's folder (such as "Assets/StreamingAssets") into to.</summary>
    public static void Copy(string folder, string to)
    {
        string from = Path.Combine(Root, folder);
        foreach (string f in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            string file = Path.Combine(to, Path.GetRelativePath(from, f));
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.Copy(f, file);
        }
    }
}
