// Stand-in for the ChartDirector renderer: an axis (fixed or automatic scale, label font, label step).
namespace ChartDirector
{
    public class Axis
    {
        internal bool Fixed;
        internal double Lower, Upper, Tick;
        internal string LabelFont = "Arial";
        internal double LabelSize = 8;
        internal int LabelStep = 1;

        public void setLinearScale(double lowerLimit, double upperLimit, double majorTickInc)
        {
            Fixed = true;
            Lower = lowerLimit;
            Upper = upperLimit;
            Tick = majorTickInc;
        }

        public void setAutoScale()
        {
            Fixed = false;
        }

        /// <summary>
        /// ChartDirector returns a TextBox from setLabelStyle; this stub returns nothing.
        /// </summary>
        public void setLabelStyle(string font)
        {
            LabelFont = font;
        }

        public void setLabelStyle(string font, double fontSize)
        {
            LabelFont = font;
            LabelSize = fontSize;
        }

        public void setLabelStep(int majorTickStep)
        {
            LabelStep = majorTickStep < 1 ? 1 : majorTickStep;
        }
    }
}
