// Stand-in for the Infragistics control library: drop-down lists bound to data - UltraDropDown for grid cells, UltraCombo as a combo box or cell editor.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A list bound to data whose rows a grid column offers; it is not shown itself.</summary>
    public class UltraDropDown : UltraGridBase
    {
        private string displayMember;
        private string valueMember;

        /// <summary>The column whose text the cells show.</summary>
        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value; OnRowsChanged(); }
        }

        /// <summary>The column whose value the cells store.</summary>
        public string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value; OnRowsChanged(); }
        }

        internal override string DisplayMemberKey { get { return displayMember; } }
        internal override string ValueMemberKey { get { return valueMember; } }

        internal override void OnRowsChanged()
        {
            InvalidateItems();
        }
    }

    /// <summary>A combo box whose list comes from bound data; also a cell editor for a grid column.</summary>
    public class UltraCombo : UltraGridBase
    {
        private readonly ComboBox box;
        private string displayMember;
        private string valueMember;
        private UltraComboStyle dropDownStyle;
        private bool fillPending;

        public UltraCombo()
        {
            box = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDown };
            box.TextChanged += (s, e) => base.Text = box.Text;
            Controls.Add(box);
            Height = box.Height;
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value; OnRowsChanged(); }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value; OnRowsChanged(); }
        }

        public UltraComboStyle DropDownStyle
        {
            get { return dropDownStyle; }
            set
            {
                dropDownStyle = value;
                box.DropDownStyle = value == UltraComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }

        public int DropDownWidth
        {
            get { return box.DropDownWidth; }
            set { box.DropDownWidth = Math.Max(1, value); }
        }

        public override string Text
        {
            get { return box.Text; }
            set { box.Text = value; base.Text = value; }
        }

        internal override string DisplayMemberKey { get { return displayMember; } }
        internal override string ValueMemberKey { get { return valueMember; } }

        internal override void OnRowsChanged()
        {
            InvalidateItems();
            if (!IsHandleCreated)
            {
                fillPending = true;
                return;
            }
            if (fillPending)
                return;
            fillPending = true;
            BeginInvoke((MethodInvoker)FillBox);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            FillBox();
        }

        private void FillBox()
        {
            fillPending = false;
            string text = box.Text;
            box.BeginUpdate();
            box.Items.Clear();
            foreach (KeyValuePair<object, string> item in Items())
                box.Items.Add(item.Value);
            box.EndUpdate();
            if (box.DropDownStyle == ComboBoxStyle.DropDown)
                box.Text = text;
        }
    }
}
