// Replacement for the maker's ATSIICore.UI.Keys.PnlKeysView, written from this program's calls: the press's keys
// (ink zones) in a row, with buttons to scroll through them.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.SeriesHolder;
using AlraLio.UI.SeriesHolder.UI;

namespace ATSIICore.UI.Keys
{
    /// <summary>
    /// The keys are shown by a series holder between a scroll-left and a scroll-right button. A
    /// touched key raises KeySelected; the buttons raise KeysScrollLeftClicked and
    /// KeysScrollRightClicked, and the owner moves the window of keys with MoveKeysSelection. A
    /// selection logic plugged in (the overview's) is followed: when its selection changes, the
    /// window moves to it.
    /// </summary>
    public class PnlKeysView : ScalablePanel
    {
        public delegate void KeySelectedDelegate();

        public delegate void KeysScrollLeftClickedDelegate();

        public delegate void KeysScrollRightClickedDelegate();

        public event KeySelectedDelegate KeySelected;

        public event KeysScrollLeftClickedDelegate KeysScrollLeftClicked;

        public event KeysScrollRightClickedDelegate KeysScrollRightClicked;

        private const int ButtonWidth = 40;

        private readonly ScalableButton _btnScrollLeft;
        private readonly ScalableButton _btnScrollRight;
        private readonly SeriesHolderUserControl _seriesHolder;
        private OneStepSelectorBusinessLogic _pluggedSelector;
        private bool _scrollLeftShown = true;
        private bool _scrollRightShown = true;

        public PnlKeysView()
        {
            Size = new Size(600, 100);
            _btnScrollLeft = new ScalableButton { Text = "<", Size = new Size(ButtonWidth, 100) };
            _btnScrollRight = new ScalableButton { Text = ">", Size = new Size(ButtonWidth, 100) };
            _seriesHolder = new SeriesHolderUserControl { Size = new Size(600 - 2 * ButtonWidth, 100) };
            _btnScrollLeft.Click += (sender, e) => Fire(KeysScrollLeftClicked);
            _btnScrollRight.Click += (sender, e) => Fire(KeysScrollRightClicked);
            _seriesHolder.eElementSelected += () => Fire(KeySelected);
            Controls.Add(_btnScrollLeft);
            Controls.Add(_seriesHolder);
            Controls.Add(_btnScrollRight);
            LayoutParts();
        }

        public SeriesHolderUserControl SeriesHolderUserControl
        {
            get { return _seriesHolder; }
        }

        public int SeriesHolderHeight
        {
            get { return _seriesHolder.Height; }
            set
            {
                _seriesHolder.Height = value;
                LayoutParts();
            }
        }

        public bool ScrollLeftButtonVisible
        {
            get { return _btnScrollLeft.Visible; }
            set
            {
                _btnScrollLeft.Visible = _scrollLeftShown = value;
                LayoutParts();
            }
        }

        public bool ScrollRightButtonVisible
        {
            get { return _btnScrollRight.Visible; }
            set
            {
                _btnScrollRight.Visible = _scrollRightShown = value;
                LayoutParts();
            }
        }

        /// <summary>Shows the zones as numbered keys, selected through the selector, a window of numberOfZonesInSelection keys at a time.</summary>
        public void InitializeKeysSeriesHolder(int iNumberOfZones, SelectorBusinessLogic selector, int iNumberOfZonesInSelection)
        {
            _seriesHolder.InitializeMembers(new IdenticalWeightedObjectArrayList(iNumberOfZones), new KeyNumberPainter(selector),
                new SeriesSelectorPainterNone(), new ClassicTickPainter(), selector,
                0, Math.Min(iNumberOfZones, iNumberOfZonesInSelection) - 1);
        }

        /// <summary>Follows the selection of the overview's selection logic.</summary>
        public void Plug(OneStepSelectorBusinessLogic selector)
        {
            if (_pluggedSelector != null)
            {
                _pluggedSelector.SelectionChanged -= OnPluggedSelectionChanged;
            }
            _pluggedSelector = selector;
            if (_pluggedSelector != null)
            {
                _pluggedSelector.SelectionChanged += OnPluggedSelectionChanged;
            }
        }

        /// <summary>Shows the plugged selection again (after the keys changed).</summary>
        public void UpdateStatus()
        {
            if (_pluggedSelector != null && _pluggedSelector.GetStartSelection() >= 0)
            {
                MoveKeysSelection(_pluggedSelector.GetStartSelection(), _pluggedSelector.GetEndSelection());
            }
            _seriesHolder.Invalidate(true);
        }

        public void MoveKeysSelection(int iStartIndex, int iEndIndex)
        {
            _seriesHolder.ShowSelection(iStartIndex, iEndIndex);
        }

        public void EnableKeysSelector(bool bEnable)
        {
            _seriesHolder.Enabled = bEnable;
        }

        public void EnableKeysScrollLeft(bool bEnable)
        {
            _btnScrollLeft.Enabled = bEnable;
        }

        public void EnableKeysScrollRight(bool bEnable)
        {
            _btnScrollRight.Enabled = bEnable;
        }

        public void Deselect()
        {
            _seriesHolder.Deselect();
        }

        /// <summary>Centres the series holder (and its buttons) in the panel.</summary>
        public void CenterComponents()
        {
            LayoutParts();
        }

        /// <summary>
        /// Scales the panel and its parts, then puts them side by side again: scaling the panel lays
        /// them out at its new width before they are scaled themselves.
        /// </summary>
        public override void Scale()
        {
            base.Scale();
            LayoutParts();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (_seriesHolder != null)
            {
                LayoutParts();
            }
        }

        private void OnPluggedSelectionChanged()
        {
            UpdateStatus();
        }

        /// <summary>
        /// The buttons keep their (scaled) width at the ends; the series holder takes the rest. Whether
        /// a button shows is the panel's own setting: Visible reads false until the form is shown.
        /// </summary>
        private void LayoutParts()
        {
            int buttonWidth = _btnScrollLeft.Width;
            int left = _scrollLeftShown ? buttonWidth : 0;
            int right = _scrollRightShown ? buttonWidth : 0;
            int top = Math.Max(0, (Height - _seriesHolder.Height) / 2);
            _btnScrollLeft.Bounds = new Rectangle(0, top, buttonWidth, _seriesHolder.Height);
            _btnScrollRight.Bounds = new Rectangle(Width - buttonWidth, top, buttonWidth, _seriesHolder.Height);
            _seriesHolder.Bounds = new Rectangle(left, top, Math.Max(1, Width - left - right), _seriesHolder.Height);
        }

        private static void Fire(Delegate handler)
        {
            if (handler != null)
            {
                handler.DynamicInvoke();
            }
        }

        /// <summary>A key: its number in a box, filled when the selector has it selected.</summary>
        private sealed class KeyNumberPainter : APainter
        {
            private readonly SelectorBusinessLogic _selector;

            public KeyNumberPainter(SelectorBusinessLogic selector)
            {
                _selector = selector;
            }

            public override Type GetWeightedObjectType()
            {
                return typeof(object);
            }

            public override void DrawImpl(PanelObjectContainer poc, Graphics g)
            {
                Rectangle box = new Rectangle(1, 1, Math.Max(1, poc.Width - 3), Math.Max(1, poc.Height - 3));
                bool selected = _selector != null && _selector.IsSelected(poc.Index);
                using (var fill = new SolidBrush(selected ? Color.FromArgb(0, 122, 204) : Color.White))
                using (var font = new Font(FontFamily.GenericSansSerif, 9f))
                using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    g.FillRectangle(fill, box);
                    g.DrawRectangle(Pens.Gray, box);
                    g.DrawString((poc.Index + 1).ToString(CultureInfo.CurrentCulture), font,
                        selected ? Brushes.White : Brushes.Black, box, format);
                }
            }
        }
    }
}
