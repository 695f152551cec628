// Replacement for the maker's ColorLibrary.UI.ColorLibraryUserControl, written from this program's calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;
using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.Targets;
using ColorBar;

namespace ColorLibrary.UI
{
    /// <summary>
    /// A browser of the colour libraries: the libraries on the left, the inks of the chosen library
    /// (with a swatch) on the right. It reads the libraries of the current ColorLibraryModel when it
    /// is first shown; choosing an ink (double click or Select) raises
    /// eTargetColorSelectedEventHandler with the ink's target colour.
    /// </summary>
    public class ColorLibraryUserControl : ScalablePanel
    {
        public delegate void TargetColorSelectedEventHandler(TargetColor tc);

        public event TargetColorSelectedEventHandler eTargetColorSelectedEventHandler;

        private const int SwatchSize = 16;

        private readonly ListBox m_lbLibraries;
        private readonly ListView m_lvColors;
        private readonly Button m_btnSelect;
        private readonly ImageList m_imageList;
        private ColorDataSource m_colorDataSource;

        public ColorLibraryUserControl()
        {
            m_lbLibraries = new ListBox { Dock = DockStyle.Left, Width = 180, IntegralHeight = false };
            m_imageList = new ImageList { ImageSize = new Size(SwatchSize, SwatchSize) };
            m_lvColors = new ListView
            {
                Dock = DockStyle.Fill,
                View = View.List,
                MultiSelect = false,
                HideSelection = false,
                SmallImageList = m_imageList
            };
            m_btnSelect = new Button { Dock = DockStyle.Bottom, Text = "Select", Height = 28, Enabled = false };

            m_lbLibraries.SelectedIndexChanged += delegate { ShowColorsOfSelectedLibrary(); };
            m_lvColors.SelectedIndexChanged += delegate { m_btnSelect.Enabled = m_lvColors.SelectedItems.Count == 1; };
            m_lvColors.ItemActivate += delegate { SelectColor(); };
            m_btnSelect.Click += delegate { SelectColor(); };

            Controls.Add(m_lvColors);
            Controls.Add(m_btnSelect);
            Controls.Add(m_lbLibraries);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ColorLibraryModel model = ColorLibraryModel.Current;
            if (model == null)
                return;
            m_colorDataSource = model.ColorDataSource;
            m_lbLibraries.Items.Clear();
            foreach (TemplateColorGroup group in m_colorDataSource.ListColorGroups())
                m_lbLibraries.Items.Add(group.Name);
            if (m_lbLibraries.Items.Count > 0)
                m_lbLibraries.SelectedIndex = 0;
        }

        private void ShowColorsOfSelectedLibrary()
        {
            m_lvColors.BeginUpdate();
            m_lvColors.Items.Clear();
            m_imageList.Images.Clear();
            string strLibrary = m_lbLibraries.SelectedItem as string;
            if (strLibrary != null)
            {
                foreach (string strColorName in m_colorDataSource.ListInkNames(strLibrary))
                {
                    m_imageList.Images.Add(Swatch(m_colorDataSource.LoadTargetColor(strColorName, strLibrary)));
                    m_lvColors.Items.Add(new ListViewItem(strColorName, m_imageList.Images.Count - 1));
                }
            }
            m_lvColors.EndUpdate();
            m_btnSelect.Enabled = false;
        }

        private static Bitmap Swatch(TargetColor tc)
        {
            var bitmap = new Bitmap(SwatchSize, SwatchSize);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(tc.ColorData == null ? Color.Gray : PatchUtility.LabToDisplayColor(tc.ColorData.GetLab()));
                g.DrawRectangle(Pens.Black, 0, 0, SwatchSize - 1, SwatchSize - 1);
            }
            return bitmap;
        }

        private void SelectColor()
        {
            string strLibrary = m_lbLibraries.SelectedItem as string;
            if (strLibrary == null || m_lvColors.SelectedItems.Count != 1)
                return;
            TargetColor tc = m_colorDataSource.LoadTargetColor(m_lvColors.SelectedItems[0].Text, strLibrary);
            if (eTargetColorSelectedEventHandler != null)
                eTargetColorSelectedEventHandler(tc);
        }
    }
}
