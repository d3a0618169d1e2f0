/*
 * Background task that changes the phone accent colour on each run, picking either a random
 * colour, a colour taken from the Start wallpaper, or the next entry of a saved accent queue.
 * Random mode is checked first. The queue is used only when both settings are off, and its stored
 * index is advanced and wrapped so that successive runs cycle through it.
 */
namespace ObsaRel
{
    sealed class AccentRotationTask : global::Windows.ApplicationModel.Background.IBackgroundTask
    {
        public async void Run(global::Windows.ApplicationModel.Background.IBackgroundTaskInstance taskInstance)
        {
            if (global::PersonalizationHelper.InternalSettings_GetRandomAccentsChange())
            {
                global::PersonalizationHelper.InitializeRegistryAccess();
                global::System.Random random = new global::System.Random();
                // Next(0, 255) excludes the upper bound, so each channel is 0–254 and
                // Convert.ToByte cannot overflow.
                int red = random.Next(0, 255);
                int green = random.Next(0, 255);
                int blue = random.Next(0, 255);

                global::PersonalizationHelper.PhoneAccentSetter(global::System.Convert.ToByte(red), global::System.Convert.ToByte(blue), global::System.Convert.ToByte(green));
            }
            else
            {
                if (global::PersonalizationHelper.InternalSettings_GetChangeAccentBasedOnStartWallpaper())
                {
                    global::Windows.UI.Color res = await global::PersonalizationHelper.GetColorBasedOnWallpaper();
                    global::PersonalizationHelper.PhoneAccentSetter(res.R, res.B, res.G);
                    // Returning early means the queue index is neither read nor advanced in
                    // wallpaper mode.
                    return;
                }

                global::PersonalizationHelper.InitializeRegistryAccess();
                int index = global::PersonalizationHelper.InternalSettings_GetLastQueueIndex();
                global::System.Collections.ObjectModel.ObservableCollection<global::PersonalizationHelper.AccentQueueClass> queue = global::PersonalizationHelper.InternalSettings_GetAccentsQueue();
                global::PersonalizationHelper.AccentQueueClass entry = null;
                try
                {
                    entry = queue[index];
                }
                catch
                {
                    // An out-of-range stored index falls back to the first entry; an empty queue
                    // throws here as well.
                    entry = queue[0];
                }

                global::PersonalizationHelper.PhoneAccentSetter(entry.AccentColor.Color.R, entry.AccentColor.Color.B, entry.AccentColor.Color.G);
                // Advances the stored index and wraps it to 0 after the last entry, so with 3
                // entries an index of 2 is saved as 0.
                if (index < (queue.Count - 1))
                {
                    global::PersonalizationHelper.InternalSettings_SetLastQueueIndex(++index);
                }
                else
                {
                    global::PersonalizationHelper.InternalSettings_SetLastQueueIndex(0);
                }
            }
        }
    }
}
