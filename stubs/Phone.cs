// Stand-ins for Windows and the phone; the registry keeps a file a value in registry/.
// Windows' task host: one run of the task.
new ObsaRel.AccentRotationTask().Run(null);

static class PhoneRegistry
{
    public static void Open()
    {
        Directory.CreateDirectory("registry");
    }

    public static string GetValue(string name)
    {
        return File.ReadAllText("registry/" + name).Trim();
    }

    public static void SetValue(string name, string value)
    {
        File.WriteAllText("registry/" + name, value);
    }
}

namespace Windows.ApplicationModel.Background
{
    interface IBackgroundTask
    {
        void Run(IBackgroundTaskInstance taskInstance);
    }

    interface IBackgroundTaskInstance
    {
    }
}

namespace Windows.UI
{
    struct Color
    {
        public byte R, G, B;
    }
}

namespace Windows.UI.Xaml.Media
{
    class SolidColorBrush
    {
        public Windows.UI.Color Color;
    }
}
