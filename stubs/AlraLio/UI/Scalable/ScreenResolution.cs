// Replacement for the maker's AlraLio.UI.Scalable.ScreenResolution, written from this program's calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlraLio.UI.Scalable
{
    /// <summary>
    /// The screen the forms were designed for (TargetScreenWidth x TargetScreenHeight, set by the
    /// program at start) and the factors that take a design size to the screen the program runs on.
    /// The factors are the screen's size over the design size; a form that would not fit at those
    /// factors gets smaller ones (UpdateTargetScalingRatiosForFormSize).
    /// </summary>
    public static class ScreenResolution
    {
        private static int s_targetScreenWidth = 1920;
        private static int s_targetScreenHeight = 1080;
        private static double s_scaleFactorX;
        private static double s_scaleFactorY;
        private static bool s_factorsSet;

        /// <summary>Width in pixels of the screen the forms were designed for.</summary>
        public static int TargetScreenWidth
        {
            get { return s_targetScreenWidth; }
            set
            {
                s_targetScreenWidth = value;
                ResetScalingRatios();
            }
        }

        /// <summary>Height in pixels of the screen the forms were designed for.</summary>
        public static int TargetScreenHeight
        {
            get { return s_targetScreenHeight; }
            set
            {
                s_targetScreenHeight = value;
                ResetScalingRatios();
            }
        }

        /// <summary>Horizontal factor from design pixels to screen pixels.</summary>
        public static double GetScaleFactorX()
        {
            EnsureFactors();
            return s_scaleFactorX;
        }

        /// <summary>Vertical factor from design pixels to screen pixels.</summary>
        public static double GetScaleFactorY()
        {
            EnsureFactors();
            return s_scaleFactorY;
        }

        /// <summary>Height of the task bar: the part of the screen outside its working area.</summary>
        public static int GetTaskBarSize()
        {
            Screen screen = Screen.PrimaryScreen;
            return screen == null ? 0 : Math.Max(0, screen.Bounds.Height - screen.WorkingArea.Height);
        }

        /// <summary>
        /// True when the screen has the aspect ratio of the design screen (16:9 for 1920 x 1080), so
        /// both factors are the same.
        /// </summary>
        public static bool IsFullScreenAspectRatio()
        {
            Rectangle bounds = ScreenBounds();
            double screenRatio = (double)bounds.Width / bounds.Height;
            double targetRatio = (double)s_targetScreenWidth / s_targetScreenHeight;
            return Math.Abs(screenRatio - targetRatio) < 0.01;
        }

        /// <summary>
        /// Sets the factors for a form of the given design size: the screen factors, made smaller
        /// along an axis where the scaled form would not fit the working area. Controls scaled
        /// afterwards (tab pages added later) then match that form.
        /// </summary>
        public static void UpdateTargetScalingRatiosForFormSize(Size formDesignSize)
        {
            ResetScalingRatios();
            EnsureFactors();
            Screen screen = Screen.PrimaryScreen;
            Rectangle area = screen != null ? screen.WorkingArea : ScreenBounds();
            if (formDesignSize.Width > 0 && formDesignSize.Width * s_scaleFactorX > area.Width)
            {
                s_scaleFactorX = (double)area.Width / formDesignSize.Width;
            }
            if (formDesignSize.Height > 0 && formDesignSize.Height * s_scaleFactorY > area.Height)
            {
                s_scaleFactorY = (double)area.Height / formDesignSize.Height;
            }
        }

        /// <summary>Back to the plain screen factors.</summary>
        internal static void ResetScalingRatios()
        {
            s_factorsSet = false;
        }

        /// <summary>The primary screen; the design screen where there is none.</summary>
        private static Rectangle ScreenBounds()
        {
            Screen screen = Screen.PrimaryScreen;
            return screen != null ? screen.Bounds : new Rectangle(0, 0, s_targetScreenWidth, s_targetScreenHeight);
        }

        private static void EnsureFactors()
        {
            if (s_factorsSet)
            {
                return;
            }
            Rectangle bounds = ScreenBounds();
            s_scaleFactorX = s_targetScreenWidth > 0 ? (double)bounds.Width / s_targetScreenWidth : 1.0;
            s_scaleFactorY = s_targetScreenHeight > 0 ? (double)bounds.Height / s_targetScreenHeight : 1.0;
            s_factorsSet = true;
        }
    }
}
