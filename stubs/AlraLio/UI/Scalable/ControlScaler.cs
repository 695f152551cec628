// Part of the replacement for the maker's scalable controls (AlraLio.UI.Scalable.*): the scaling
// they share, written from this program's calls (Scale, AdjustFormToUsersResolution,
// SaveCurrentLocationAsOriginal).
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using WinControl = System.Windows.Forms.Control;

namespace AlraLio.UI.Scalable
{
    /// <summary>
    /// A control that scales itself and its children (the maker's scalable panels, buttons and
    /// forms; the program overrides Scale to scale its own numbers after the base).
    /// </summary>
    internal interface IScalable
    {
        void Scale();
    }

    /// <summary>
    /// Scales controls from their design bounds and fonts to the current ScreenResolution factors.
    /// The design bounds are the ones a control had when it was first scaled (or when
    /// SaveCurrentLocationAsOriginal recorded its location), so scaling again gives the same result.
    /// </summary>
    internal static class ControlScaler
    {
        private sealed class Original
        {
            public Point Location;
            public Size Size;
            public Font Font;
        }

        private static readonly ConditionalWeakTable<WinControl, Original> s_originals =
            new ConditionalWeakTable<WinControl, Original>();

        /// <summary>Scales the bounds of a control from its design bounds.</summary>
        public static void ScaleBounds(WinControl control)
        {
            Original original = GetOriginal(control);
            // The children's design bounds are taken before the resize moves the anchored ones.
            foreach (WinControl child in control.Controls)
            {
                GetOriginal(child);
            }
            double fx = ScreenResolution.GetScaleFactorX();
            double fy = ScreenResolution.GetScaleFactorY();
            control.Bounds = new Rectangle(
                (int)Math.Round(original.Location.X * fx), (int)Math.Round(original.Location.Y * fy),
                Math.Max(1, (int)Math.Round(original.Size.Width * fx)),
                Math.Max(1, (int)Math.Round(original.Size.Height * fy)));
        }

        /// <summary>Scales the font of a plain control from its design font.</summary>
        public static void ScaleFont(WinControl control)
        {
            Original original = GetOriginal(control);
            if (original.Font == null)
            {
                return;
            }
            float size = original.Font.SizeInPoints * ScalableFontFactory.GetFontScaleFactor();
            control.Font = new Font(original.Font.FontFamily, Math.Max(1f, size), original.Font.Style,
                GraphicsUnit.Point);
        }

        /// <summary>
        /// Scales every child: a scalable child scales itself (and its children); any other child
        /// has its bounds, font and children scaled here.
        /// </summary>
        public static void ScaleChildren(WinControl parent)
        {
            WinControl[] children = new WinControl[parent.Controls.Count];
            parent.Controls.CopyTo(children, 0);
            parent.SuspendLayout();
            try
            {
                foreach (WinControl child in children)
                {
                    IScalable scalable = child as IScalable;
                    if (scalable != null)
                    {
                        scalable.Scale();
                    }
                    else
                    {
                        ScaleBounds(child);
                        if (child.Font != null && !IsParentFont(child))
                        {
                            ScaleFont(child);
                        }
                        ScaleChildren(child);
                    }
                }
            }
            finally
            {
                parent.ResumeLayout(false);
            }
        }

        /// <summary>Records the control's current location as its design location.</summary>
        public static void SaveLocationAsOriginal(WinControl control)
        {
            GetOriginal(control).Location = control.Location;
        }

        private static Original GetOriginal(WinControl control)
        {
            return s_originals.GetValue(control, c => new Original
            {
                Location = c.Location,
                Size = c.Size,
                Font = IsParentFont(c) ? null : c.Font,
            });
        }

        private static bool IsParentFont(WinControl control)
        {
            return control.Parent != null && ReferenceEquals(control.Font, control.Parent.Font);
        }
    }
}
