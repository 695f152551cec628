/*
 * A Windows Forms gradient label shows one attribute's tolerance status as its color. It turns
 * gray when a non-density attribute is shown while the shared StateTrackDensityOnly reports
 * density-only mode. Otherwise it is LightSteelBlue from InitBackColor and the status color after
 * each update. Without a tracker it keeps the base class color and ignores updates.
 * LabelAttributeStatusNull is one shared instance, returned by GetNull, whose updates do nothing.
 */
using System.Windows.Forms;
using System.Drawing;
using ATSIICore.TargetTolerance;

namespace ATSII
{
    public class LabelAttributeStatus : LabelGradient
    {
        public LabelAttributeStatus(string strAttributeString, bool IsDensity, StateTrackDensityOnly stateTrackDensityOnly)
        {
            m_StateTrackDensityOnly = stateTrackDensityOnly;
  
            m_IsDensity = IsDensity;

            if (strAttributeString != null)
                this.Text = strAttributeString;

            this.Font = new Font("MS Shell Dlg", 12, System.Drawing.FontStyle.Bold);
            this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.InitBackColor();
        }

        public void InitBackColor()
        {
            if (m_StateTrackDensityOnly == null)
            {
                return;
            }

            // InitBackColor and OnUpdate apply this same test, so any change to the density-only
            // rule must be made in both.
            if ((!m_IsDensity) && m_StateTrackDensityOnly.IsDensityOnly())
            {
                this.gradientColorOne = Color.Gray;
            }
            else
            {
                this.gradientColorOne = Color.LightSteelBlue;
            }
            this.Refresh();

        }

        public static LabelAttributeStatus GetNull()
        {
            return LabelAttributeStatusNull.m_AttributeStatusNull;
        }

        public virtual void OnUpdate(EToleranceStatus EToleranceStatus)
        {
            if (m_StateTrackDensityOnly == null)
            {
                return;
            }

            if ((!m_IsDensity) && m_StateTrackDensityOnly.IsDensityOnly())
            {
                this.gradientColorOne = Color.Gray;
            }
            else
            {
                this.gradientColorOne = TarTolUtility.AttributeStatusToDisplayColor(EToleranceStatus);
            }
            this.Refresh();
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        protected bool m_IsDensity;

        protected StateTrackDensityOnly m_StateTrackDensityOnly;
    }


    public class LabelAttributeStatusNull : LabelAttributeStatus
    {
        protected LabelAttributeStatusNull(string strAttributeName, StateTrackDensityOnly stateTrackDensityOnly)
            : base(strAttributeName, false, stateTrackDensityOnly)
        {
            this.Text = "Null";
        }

        public override void OnUpdate(EToleranceStatus EToleranceStatus)
        {
        }

        /// <summary>
        /// This instance is created with a null tracker, so InitBackColor returns early and its
        /// color stays at the base default. As a single Control instance, it can sit in only one
        /// parent container at a time.
        /// </summary>
        public static LabelAttributeStatusNull m_AttributeStatusNull = new LabelAttributeStatusNull("Null", null);
    }
}
