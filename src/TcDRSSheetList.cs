/*
 * A scrollable control that stacks sheet item controls from the top and tracks which one is
 * selected. Assigning the item array rebuilds the child controls, and the selection properties
 * scan those children for the one whose line-select flag is set. The next and previous methods
 * move the selection by position and wrap around at either end.
 */
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALVAZA
{
    public class TcDRSSheetList : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public TcDRSSheetList()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoScroll = true;
            this.Name = "TcDRSSheetList";
            this.Size = new System.Drawing.Size(424, 150);

        }
        #endregion
        ArrayList litemCollections = new ArrayList();
        public ALVAZA.TcDRSSheetItem[] _Collections
        {
            get
            {
                // Builds a new array from the list on each read, so changing that array does not
                // add or remove items.
                return (TcDRSSheetItem[])litemCollections.ToArray(typeof(TcDRSSheetItem));
            }
            set
            {
                // Old items are taken out of Controls, and only those missing from the new array
                // are disposed, so reused items stay usable when added again below.
                foreach (TcDRSSheetItem old in this.litemCollections)
                {
                    this.Controls.Remove(old);
                    if (System.Array.IndexOf(value, old) < 0)
                        old.Dispose();
                }
                this.litemCollections.Clear();
                for (int i = 0; i < value.Length; i++)
                {
                    // Docking every item to the top stacks them vertically.
                    value[i].Dock = DockStyle.Top;
                    this.Controls.Add(value[i]);
                    this.litemCollections.Add(value[i]);
                }
            }
        }
        public TcDRSSheetItem _SelectedItem
        {
            get
            {
                // Every child is cast to TcDRSSheetItem, so any other kind of child control would
                // throw here; the first selected child in Controls order wins.
                foreach (TcDRSSheetItem tc in this.Controls)
                {
                    if (tc._Line_Select)
                        return tc;
                }
                return null;
            }
            set
            {
                if (value != null)
                    value.tcLineSelect();
            }
        }
        public int _SelectedItemIndex
        {
            get
            {
                foreach (TcDRSSheetItem tc in this.Controls)
                {
                    if (tc._Line_Select)
                        return tc._Index;
                }
                return -1;
            }
            set
            {
                // Out-of-range values are ignored; with 3 children, setting 5 or -1 does nothing.
                if (this.Controls.Count > value && value > -1)
                    ((TcDRSSheetItem)this.Controls[value]).tcLineSelect();
            }
        }
        public void tcSelectNextRtf()
        {
            if (this.Controls.Count > 0)
            {
                // With item 0 selected, i is -1 and the last child is selected; with nothing
                // selected, i is -2 and the last child is also chosen.
                int i = this._SelectedItemIndex - 1;
                if (i >= 0)
                    ((TcDRSSheetItem)this.Controls[i]).tcLineSelect();
                else
                    ((TcDRSSheetItem)this.Controls[this.Controls.Count - 1]).tcLineSelect();
            }
        }

        public void tcSelectPrvRtf()
        {
            if (this.Controls.Count > 0)
            {
                // With the last child selected, i equals Count and selection wraps to child 0;
                // with nothing selected, i is 0.
                int i = this._SelectedItemIndex + 1;
                if (this.Controls.Count > i)
                    ((TcDRSSheetItem)this.Controls[i]).tcLineSelect();
                else
                    ((TcDRSSheetItem)this.Controls[0]).tcLineSelect();
            }
        }
    }
}
