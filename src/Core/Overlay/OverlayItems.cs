/*
 * Loads and edits overlay choices stored as an index into a kinds array plus a colour. Editing
 * shows OverlayOptionsForm and, when the user picks an item, passes its position and colour to a
 * save callback.
 */
using System;
using System.Drawing;
using Mars.Common.Tools;
using Mars.inPhoto.Core.Properties;

namespace Mars.inPhoto.Core.Overlay
{
    internal static class OverlayItems
    {
        public static T Load<T>(T[] kinds, int index, Color color) where T : OverlayItem
        {
            // An index outside the array throws IndexOutOfRangeException.
            kinds[index].Color = color;
            return kinds[index];
        }

        /// <summary>Loads the kind and colour saved in the setting of that name and its "Color" twin.</summary>
        public static OverlayItem Load(OverlayItem[] kinds, string setting)
        {
            // Reads the named setting as the index and the setting with "Color" appended as the
            // colour.
            return Load(kinds, (int)Settings.Default[setting], (Color)Settings.Default[setting + "Color"]);
        }

        public static Maybe<OverlayItem> Edit(OverlayItem[] kinds, string setting, OverlayItem current, string title)
        {
            return Edit(kinds, (int)Settings.Default[setting], current, title, (index, color) =>
            {
                Settings.Default[setting] = index;
                Settings.Default[setting + "Color"] = color;
                // Saves both values at once, and only when the user picked an item.
                Settings.Default.Save();
            });
        }

        public static Maybe<T> Edit<T>(T[] kinds, int index, T current, string title, Action<int, Color> save)
            where T : OverlayItem
        {
            // Puts the live item in the slot of the saved kind so the dialog shows it with its
            // current colour.
            kinds[index] = current;
            return OverlayOptionsForm.ShowOptions(kinds, current, title).Map(item =>
            {
                // IndexOf compares references, which finds the position because the dialog picks
                // from these same instances.
                save(Array.IndexOf(kinds, item), item.Color);
                return (T)item;
            });
        }
    }
}
