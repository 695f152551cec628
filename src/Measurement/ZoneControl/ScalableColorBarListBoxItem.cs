namespace ATSII.Measurement.ZoneControl
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;    

    using AlraLio.UI.Scalable;
    using AlraLio.UI.Scalable.Control;    

    /// <summary>
    /// Colour bar list entry that raises clicks only while editable and keeps its selected look
    /// otherwise.
    /// </summary>
    public class ScalableColorBarListBoxItem : ScalableButton, IComparable
    {
        #region Private class used to track the editable and selected state of the ListBoxItem

        /// <summary>
        /// Holds the editable flag and the selection that was current when editing was switched
        /// off.
        /// </summary>
        private class EditableState
        {
            private bool bEditabled;
            private bool bSelectedState;

            public bool Editable
            {
                get { return bEditabled; }
            }
            public bool Selected
            {
                get { return bSelectedState; }
            }

            public void SetState(bool bEditabled, bool bSelectedState)
            {
                this.bEditabled = bEditabled;
                this.bSelectedState = bSelectedState;
            }

            public EditableState()
            {
                SetState(false, false);
            }
        }

        #endregion

        #region Delegates

        public delegate void DelegateListBoxItemClicked(object sender, System.EventArgs e);

        // Used to propogate up the item being clicked.
        public event DelegateListBoxItemClicked edelListBoxItemClicked;

        #endregion

        #region Members

        protected object m_ListBoxItemObject;               // object to be displayed for this item.               

        /// <summary>
        /// Unscaled height; it must match the 72 used for Size in InitializeComponent.
        /// </summary>
        public const int DEFAULT_LISTBOX_ITEM_HEIGHT = 72;

        // if win height changes then we need to update this file
        //  72 works which matches the swatch book selector

        private EditableState m_editableState;

        private static int DEFAULT_LISTBOX_ITEM_WIDTH = 742;
        /// <summary>
        /// Static, so every Scale call rewrites it for all items with the latest X scale factor.
        /// </summary>
        public static int LISTBOX_ITEM_WIDTH = DEFAULT_LISTBOX_ITEM_WIDTH;

        #endregion

        #region Class Initialization/Construction

        /// <summary>
        /// InitializeComponent must run before Initialize, because Initialize scales the controls
        /// it creates.
        /// </summary>
        public ScalableColorBarListBoxItem()
        {
            // Portions of Windows Forms code
            InitializeComponent();

            // initialize any members from constructor
            Initialize();

            Init();
        }

        #endregion

        #region Public Routines

        public void UpdateItem(object oTheItem)
        {
            m_ListBoxItemObject = oTheItem;

        }

        public static int GetScaledListBoxItemHeight()
        {
            // The 72 pixel design height times the current Y scale factor, e.g. 72 × 1.5 = 108.
            return (int)(DEFAULT_LISTBOX_ITEM_HEIGHT * ScreenResolution.GetScaleFactorY());
        }

        public void SetListBoxAsSelected()
        {
            base.EControlState = ScalableControl.EState.Active;
            this.Refresh();
        }

        public void SetListBoxAsUnSelected()
        {
            base.EControlState = ScalableControl.EState.Inactive;
            this.Refresh();
        }

        public object GetListBoxObject()
        {
            return m_ListBoxItemObject;
        }
        #endregion 

        #region Protected Routines

        /// <summary>
        ///   Do initialization -
        ///     Called after    InitializeComponents() in constructor
        /// </summary>
        protected void Initialize()
        {
            base.Scale();

            m_editableState = new EditableState();

            m_clrTransparent = Color.FromArgb(0, 255, 0);            
        }

        protected Boolean IsSelected()
        { 
            return base.EControlState == ScalableControl.EState.Active;
        }       

        #endregion

        #region Windows Form Construtor

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScalableColorBarListBoxItem));
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxInactive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxSelected)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pictureboxActive
            // 
            this.m_pictureboxActive.Anchor = System.Windows.Forms.AnchorStyles.None;

            this.m_pictureboxActive.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxActive.Image")));
            this.m_pictureboxActive.Location = new System.Drawing.Point(737, 17);
            this.m_pictureboxActive.Visible = false;
            // 
            // m_pictureboxInactive
            // 
            this.m_pictureboxInactive.Anchor = System.Windows.Forms.AnchorStyles.None;

            this.m_pictureboxInactive.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxInactive.Image")));
            this.m_pictureboxInactive.Location = new System.Drawing.Point(178, 17);            
            this.m_pictureboxInactive.Visible = false;
            // 
            // m_pictureboxSelected
            // 
            this.m_pictureboxSelected.Anchor = System.Windows.Forms.AnchorStyles.None;

            this.m_pictureboxSelected.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxSelected.Image")));
            this.m_pictureboxSelected.Location = new System.Drawing.Point(17, 17);
            this.m_pictureboxSelected.Visible = false;
            // 
            // ScalableColorBarListBoxItem
            // 
            this.Name = "ScalableColorBarListBoxItem";
            this.Size = new System.Drawing.Size(742, 72);
            this.Click += new System.EventHandler(this.ScalableColorBarListBoxItem_Click);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxInactive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxSelected)).EndInit();
            this.ResumeLayout(false);


        }
        #endregion

        #region Overrides
        /// <summary>
        /// Width is set before base.Scale so the base scaling works from the scaled width.
        /// </summary>
        public override void Scale()
        {
            LISTBOX_ITEM_WIDTH = (int)(DEFAULT_LISTBOX_ITEM_WIDTH * ScreenResolution.GetScaleFactorX());
            this.Width = LISTBOX_ITEM_WIDTH;
            base.Scale();
        }
        #endregion

        #region Event Handlers

        private void ScalableColorBarListBoxItem_Click(object sender, EventArgs e)
        {
            // When we lose editable state we no longer want the button to update
            // its visible pressed state so so force it silently to its previous state.
            // otherwise if we are still editable then we send the event
            // up to anyone listening. The thought is if we lose editable state, no one
            // should be paying attention to the re-generated event either.                  
            if (m_editableState.Editable)         
            {
                if (edelListBoxItemClicked != null)
                {
                    edelListBoxItemClicked(sender, e);
                }                
            }
            else
            {
                // Restores the selection saved when editing was switched off, undoing the visual
                // toggle of the click.
                Selected = m_editableState.Selected;
            }
        }
        #endregion

        #region IComparable implemenation

        /// <summary>
        /// Items are ordered by the text of ToString; a null argument throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            return ToString().CompareTo(obj.ToString());
        }

        #endregion
        
        #region Public Functions and Routines

        public void SetEditable(bool bEditable)
        {
            // don't propogate message if already in expected state
            if (bEditable == m_editableState.Editable)
            {
                return;
            }

            // otherwise update our state and call our button class
            // to update its internal state as well.
            m_editableState.SetState(bEditable, Selected);

            // if we aren't editable and not selected then don't let 
            // any clicks get processed at all
            if (!m_editableState.Editable && !m_editableState.Selected)
            {
                // A disabled item can take no clicks; a selected item stays enabled so it keeps
                // its look.
                Enabled = false;
            }
            else
            {
                Enabled = true;
            }
        }
        #endregion

    }
}
