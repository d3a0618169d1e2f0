// The app's own helper: its settings and the phone's accent colour.
using System.Collections.ObjectModel;
using StbImageSharp;
using Windows.UI;
using Windows.UI.Xaml.Media;

static class PersonalizationHelper
{
    /// <summary>
    /// Holds one queued accent as a brush; the queue reader builds one per line of the AccentsQueue
    /// setting.
    /// </summary>
    public class AccentQueueClass
    {
        public SolidColorBrush AccentColor { get; set; }
    }

    /// <summary>
    /// Reads settings/&lt;name&gt; relative to the working directory and trims surrounding
    /// whitespace, so a trailing newline in the file is ignored.
    /// </summary>
    static string GetSetting(string name)
    {
        return File.ReadAllText("settings/" + name).Trim();
    }

    public static bool InternalSettings_GetRandomAccentsChange()
    {
        return bool.Parse(GetSetting("RandomAccentsChange"));
    }

    public static bool InternalSettings_GetChangeAccentBasedOnStartWallpaper()
    {
        return bool.Parse(GetSetting("ChangeAccentBasedOnStartWallpaper"));
    }

    public static int InternalSettings_GetLastQueueIndex()
    {
        return int.Parse(GetSetting("LastQueueIndex"));
    }

    public static void InternalSettings_SetLastQueueIndex(int index)
    {
        File.WriteAllText("settings/LastQueueIndex", index.ToString());
    }

    public static ObservableCollection<AccentQueueClass> InternalSettings_GetAccentsQueue()
    {
        ObservableCollection<AccentQueueClass> queue = new();
        // Because GetSetting trims, a final newline leaves no empty entry; each line must hold at
        // least six hex digits, since an odd length throws and an empty line gives ToColor no
        // bytes.
        foreach (string line in GetSetting("AccentsQueue").Split('\n'))
        {
            queue.Add(new AccentQueueClass { AccentColor = new SolidColorBrush { Color = ToColor(Convert.FromHexString(line.Trim())) } });
        }
        return queue;
    }

    public static void InitializeRegistryAccess()
    {
        PhoneRegistry.Open();
    }

    public static void PhoneAccentSetter(byte Red, byte Blue, byte Green)
    {
        // Bytes are written red, green, blue as six uppercase hex digits: Red 255, Blue 0, Green
        // 128 gives FF8000.
        PhoneRegistry.SetValue("AccentColor", Convert.ToHexString([Red, Green, Blue]));
    }

    /// <summary>
    /// Returns an already completed task; each channel average is cast to byte, so red values 10
    /// and 21 give 15.
    /// </summary>
    public static Task<Color> GetColorBasedOnWallpaper()
    {
        PhoneRegistry.Open();
        // The registry's Wallpaper value is an image path; decoding with RedGreenBlue yields three
        // bytes per pixel whatever the file's channels.
        byte[] pixels = ImageResult.FromMemory(File.ReadAllBytes(PhoneRegistry.GetValue("Wallpaper")), ColorComponents.RedGreenBlue).Data;
        // Each channel's average; the pixels' bytes run red, green, blue.
        return Task.FromResult(ToColor(new[] { 0, 1, 2 }.Select(channel => (byte)pixels.Where((value, index) => index % 3 == channel).Average(value => value)).ToArray()));
    }

    static Color ToColor(byte[] rgb)
    {
        return new Color { R = rgb[0], G = rgb[1], B = rgb[2] };
    }
}
