// Stand-in for the Infragistics control library: the layout of a grid (its bands, defaults and look).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridLayout
    {
        private readonly BandsCollection bands = new BandsCollection();
        private readonly BandsSerializer serializer;
        private readonly UltraGridOverride layoutOverride = new UltraGridOverride();
        private UIElement element;

        internal UltraGridLayout(UltraGridBase grid)
        {
            Grid = grid;
            serializer = new BandsSerializer(this);
        }

        internal UltraGridBase Grid { get; private set; }

        public BandsCollection Bands
        {
            get { return bands; }
        }

        /// <summary>Takes the bands the designer declares; binding matches them to the data.</summary>
        public BandsSerializer BandsSerializer
        {
            get { return serializer; }
        }

        public UltraGridOverride Override
        {
            get { return layoutOverride; }
        }

        /// <summary>The grid's surface: ElementFromPoint finds the cell under a point.</summary>
        public UIElement UIElement
        {
            get { return element ?? (element = new UIElement(Grid, Grid.CellAtPoint)); }
        }

        /// <summary>
        /// These are only held in this stub and raise no layout change; in Infragistics they alter
        /// how the grid draws and scrolls.
        /// </summary>
        public Appearance Appearance { get; set; }
        public Appearance CaptionAppearance { get; set; }
        public AutoFitStyle AutoFitStyle { get; set; }
        public int InterBandSpacing { get; set; }
        public Color RowConnectorColor { get; set; }
        public RowConnectorStyle RowConnectorStyle { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public Scrollbars Scrollbars { get; set; }
        public bool UseFixedHeaders { get; set; }

        internal void AddBand(UltraGridBand band)
        {
            band.Layout = this;
            band.Index = bands.Count;
            bands.Add(band);
        }

        internal void LayoutChanged()
        {
            Grid.OnLayoutChanged();
        }
    }

    public class BandsSerializer
    {
        private readonly UltraGridLayout layout;

        internal BandsSerializer(UltraGridLayout layout)
        {
            this.layout = layout;
        }

        public void Add(UltraGridBand band)
        {
            layout.AddBand(band);
            layout.Grid.OnDesignerBandAdded();
        }
    }

    public class BandsCollection
    {
        private readonly List<UltraGridBand> bands = new List<UltraGridBand>();

        public int Count
        {
            get { return bands.Count; }
        }

        public UltraGridBand this[int index]
        {
            get { return bands[index]; }
        }

        public UltraGridBand this[string key]
        {
            get
            {
                UltraGridBand band = Find(key);
                if (band == null)
                    throw new ArgumentException("No band has the key '" + key + "'.", "key");
                return band;
            }
        }

        internal UltraGridBand Find(string key)
        {
            return bands.FirstOrDefault(b => string.Equals(b.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        internal void Add(UltraGridBand band)
        {
            bands.Add(band);
        }

        internal void Clear()
        {
            bands.Clear();
        }

        internal List<UltraGridBand> ToList()
        {
            return bands.ToList();
        }
    }

    /// <summary>Defaults for the whole grid or one band.</summary>
    public class UltraGridOverride
    {
        /// <summary>
        /// Only held in this stub; in Infragistics, AllowUpdate, AllowDelete and AllowAddNew decide
        /// whether rows may be edited, deleted or added.
        /// </summary>
        public Appearance ActiveRowAppearance { get; set; }
        public AllowAddNew AllowAddNew { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public DefaultableBoolean AllowUpdate { get; set; }
        public Appearance CardAreaAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public Appearance RowAppearance { get; set; }
        public RowFilterAction RowFilterAction { get; set; }
        public RowFilterMode RowFilterMode { get; set; }
        public Appearance RowSelectorAppearance { get; set; }
        public int RowSelectorWidth { get; set; }
        public RowSizing RowSizing { get; set; }
        public int RowSpacingBefore { get; set; }
        public Appearance SelectedRowAppearance { get; set; }
    }

    public class UltraGridCardSettings
    {
        public bool ShowCaption { get; set; }
    }
}
