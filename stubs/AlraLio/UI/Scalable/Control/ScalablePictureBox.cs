// Replacement for the maker's AlraLio.UI.Scalable.Control.ScalablePictureBox, written from this
// program's calls.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// A picture box that leaves out the pixels of TransparentColor and that is scaled with its
    /// form from the design size to the screen (ScreenResolution).
    /// </summary>
    public class ScalablePictureBox : PictureBox, IScalable
    {
        private Color m_clrTransparent = Color.Empty;

        public ScalablePictureBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>Pixels of this colour are not drawn (Color.Empty: all are).</summary>
        public Color TransparentColor
        {
            get { return m_clrTransparent; }
            set
            {
                m_clrTransparent = value;
                Invalidate();
            }
        }

        public void BeginInit()
        {
            ((ISupportInitialize)this).BeginInit();
        }

        public void EndInit()
        {
            ((ISupportInitialize)this).EndInit();
        }

        void IScalable.Scale()
        {
            ControlScaler.ScaleBounds(this);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Image image = Image;
            if (image == null || m_clrTransparent.IsEmpty || m_clrTransparent.A < 255)
            {
                base.OnPaint(pe);
                return;
            }
            using (ImageAttributes attributes = new ImageAttributes())
            {
                attributes.SetColorKey(m_clrTransparent, m_clrTransparent);
                pe.Graphics.DrawImage(image, GetImageRectangle(image), 0, 0, image.Width, image.Height,
                    GraphicsUnit.Pixel, attributes);
            }
        }

        /// <summary>Where the picture goes for the SizeMode.</summary>
        private Rectangle GetImageRectangle(Image image)
        {
            Rectangle client = ClientRectangle;
            switch (SizeMode)
            {
                case PictureBoxSizeMode.StretchImage:
                    return client;
                case PictureBoxSizeMode.CenterImage:
                    return new Rectangle((client.Width - image.Width) / 2, (client.Height - image.Height) / 2, image.Width, image.Height);
                case PictureBoxSizeMode.Zoom:
                    float ratio = System.Math.Min((float)client.Width / image.Width, (float)client.Height / image.Height);
                    int width = (int)(image.Width * ratio);
                    int height = (int)(image.Height * ratio);
                    return new Rectangle((client.Width - width) / 2, (client.Height - height) / 2, width, height);
                default:
                    return new Rectangle(0, 0, image.Width, image.Height);
            }
        }
    }
}
