/*
 * Holds the cross-cursor display settings as process-wide static fields and moves them to and from
 * persistent storage through the RegEdit getters and setters. Load and Save handle the same four
 * fields in the same order. Reset only restores fixed defaults in memory, so Save must run
 * afterwards to persist them.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace nortaLix.Utils
{
    public class CrossSetting
    {
        static public CrossCursor cursor = CrossCursor.Both;
        static public Color color;
        static public bool bPositionVisible = true;
        static public int transparency = 50;

        static public void Reset()
        {
            cursor = CrossCursor.Both;
            color = Color.Lime;
            bPositionVisible = true;
            transparency = 15;
        }

        static public void Load()
        {
            cursor = (CrossCursor)RegEdit.GetCrossCursor();
            // The stored integer is read back as ARGB, the same form that ToArgb produces in Save.
            color = Color.FromArgb(RegEdit.GetCrossColor());
            bPositionVisible = RegEdit.GetCrossPositionVisible();
            transparency = RegEdit.GetCrossTransparency();
        }

        static public void Save()
        {
            RegEdit.SetCrossCursor((int)cursor);
            RegEdit.SetCrossColor(color.ToArgb());
            RegEdit.SetCrossPositionVisible(bPositionVisible);
            RegEdit.SetCrossTransparency(transparency);
        }
    }
}
