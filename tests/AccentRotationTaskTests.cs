// One test a job of the accent rotation task.
using System.IO;
using Xunit;

public class AccentRotationTaskTests
{
    /// <summary>
    /// Rewrites every setting and registry file first, so no run depends on an earlier one, and
    /// returns the written accent and stored queue index joined by a space.
    /// </summary>
    static string Run(string random, string wallpaper, int index)
    {
        Directory.CreateDirectory("settings");
        Directory.CreateDirectory("registry");
        File.WriteAllText("settings/RandomAccentsChange", random);
        File.WriteAllText("settings/ChangeAccentBasedOnStartWallpaper", wallpaper);
        File.WriteAllText("settings/LastQueueIndex", index.ToString());
        File.WriteAllText("settings/AccentsQueue", "FF0000\n00FF00\n0000FF\n");
        File.WriteAllText("registry/Wallpaper", "../../../wallpaper.png");
        File.WriteAllText("registry/AccentColor", "");
        new ObsaRel.AccentRotationTask().Run(null);
        return File.ReadAllText("registry/AccentColor") + " " + File.ReadAllText("settings/LastQueueIndex");
    }

    [Fact]
    public void Queue()
    {
        // Index 1 applies the second colour and stores 2; index 5, past the three entries, gives
        // the first colour and stores 0.
        Assert.Equal("00FF00 2", Run("False", "False", 1));
        Assert.Equal("FF0000 0", Run("False", "False", 5));
    }

    [Fact]
    public void Random()
    {
        // Random mode should differ across two identical runs.
        Assert.NotEqual(Run("True", "False", 1), Run("True", "False", 1));
    }

    [Fact]
    public void Wallpaper()
    {
        // Wallpaper mode expects the averaged wallpaper colour and keeps the stored index at 1.
        Assert.Equal("141E28 1", Run("False", "True", 1));
    }
}
