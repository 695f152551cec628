/*
 * Panel whose background switches between a front image and a back image. The images come through
 * the write-only FrontIcon and BackIcon properties.
 */
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace ATSII.UI
{
	public class PnlToolBarColorBarFrontBack : ScalablePanel
	{
	    private Image m_imgFrontIcon;
	    private Image m_imgBackIcon;

	    public PnlToolBarColorBarFrontBack()
		{
		}

		/// <summary>
		/// Icons set later take effect only on the next call, and an icon never set assigns a null
		/// background.
		/// </summary>
		public void SetSideFrontBack(bool bFront)
		{
			if(bFront)
			{
				BackgroundImage = m_imgFrontIcon;
			}
			else
			{
                BackgroundImage = m_imgBackIcon;
			}
		}

        public Image FrontIcon
        {
            set { m_imgFrontIcon = value; }
        }

        public Image BackIcon
        {
            set{ m_imgBackIcon = value; }
        }

	} 
}
