// Stand-in for the Infragistics control library: a form edge where a toolbars manager docks its toolbars.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum DockedPosition { Top, Bottom, Left, Right }

    public class UltraToolbarsDockArea : Control
    {
        private DockedPosition dockedPosition;
        private UltraToolbarsManager toolbarsManager;

        public UltraToolbarsDockArea()
        {
            Dock = DockStyle.Top;
        }

        public DockedPosition DockedPosition
        {
            get { return dockedPosition; }
            set
            {
                dockedPosition = value;
                Dock = value == DockedPosition.Bottom ? DockStyle.Bottom
                    : value == DockedPosition.Left ? DockStyle.Left
                    : value == DockedPosition.Right ? DockStyle.Right
                    : DockStyle.Top;
                if (toolbarsManager != null)
                    toolbarsManager.StructureChanged();
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return toolbarsManager; }
            set
            {
                toolbarsManager = value;
                if (value != null)
                    value.AddDockArea(this);
            }
        }

        /// <summary>Puts the manager's toolbars on this area (all toolbars dock at the top) and sizes it to them.</summary>
        internal void Build(UltraToolbarsManager manager)
        {
            while (Controls.Count > 0)
                Controls[0].Dispose();
            int size = 0;
            if (dockedPosition == DockedPosition.Top)
            {
                List<UltraToolbar> toolbars = new List<UltraToolbar>(manager.Toolbars.Items);
                toolbars.Sort((a, b) => a.DockedRow != b.DockedRow ? a.DockedRow - b.DockedRow : a.DockedColumn - b.DockedColumn);
                // The last strip added docks first, so the first row is added last and ends up on top.
                for (int i = toolbars.Count - 1; i >= 0; i--)
                {
                    ToolStrip strip = manager.CreateStrip(toolbars[i]);
                    strip.Dock = DockStyle.Top;
                    Controls.Add(strip);
                    size += strip.PreferredSize.Height;
                }
            }
            if (Dock == DockStyle.Top || Dock == DockStyle.Bottom)
                Height = size;
            else
                Width = size;
            Visible = size > 0;
        }
    }
}
