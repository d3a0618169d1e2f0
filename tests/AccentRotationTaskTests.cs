// One test a job of the accent rotation task.
using System.IO;
using Xunit;

public class AccentRotationTaskTests
{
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
        return File.ReadAllText("registry/AccentColor");
    }

    [Fact]
    public void Queue()
    {
        Assert.Equal("0000FF", Run("False", "False", 2));
        Assert.Equal("0", File.ReadAllText("settings/LastQueueIndex"));
        Assert.Equal("FF0000", Run("False", "False", 5));
    }

    [Fact]
    public void Random()
    {
        Assert.Matches("^[0-9A-F]{6}$", Run("True", "False", 0));
    }

    [Fact]
    public void Wallpaper()
    {
        Assert.Equal("141E28", Run("False", "True", 0));
    }
}
