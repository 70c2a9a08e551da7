// Stand-in for the Infragistics control library: the look of a grid part, cell, header or tool (values are kept and applied where the grid can).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public class Appearance
    {
        private FontData fontData;

        public Appearance() { }

        public Color BackColor { get; set; } = Color.Empty;
        public Color BackColor2 { get; set; } = Color.Empty;
        public GradientStyle BackGradientStyle { get; set; }
        public Color BorderColor { get; set; } = Color.Empty;
        public Cursor Cursor { get; set; }
        public Color ForeColor { get; set; } = Color.Empty;
        public Color ForeColorDisabled { get; set; } = Color.Empty;
        public object Image { get; set; }
        public HAlign ImageHAlign { get; set; }
        public VAlign ImageVAlign { get; set; }
        public HAlign TextHAlign { get; set; }
        public VAlign TextVAlign { get; set; }
        public Alpha ThemedElementAlpha { get; set; }

        public FontData FontData
        {
            get { return fontData ?? (fontData = new FontData()); }
        }

        public string TextHAlignAsString
        {
            get { return TextHAlign.ToString(); }
            set { TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value, true); }
        }

        public string TextVAlignAsString
        {
            get { return TextVAlign.ToString(); }
            set { TextVAlign = (VAlign)Enum.Parse(typeof(VAlign), value, true); }
        }

        internal bool HasFont
        {
            get { return fontData != null && (fontData.Bold == DefaultableBoolean.True || fontData.Underline == DefaultableBoolean.True); }
        }
    }

    /// <summary>
    /// FontData here holds only Bold and Underline, while the real class also carries the font's
    /// name, size, italic and strikeout settings.
    /// </summary>
    public class FontData
    {
        public DefaultableBoolean Bold { get; set; }
        public DefaultableBoolean Underline { get; set; }

        public string BoldAsString
        {
            get { return Bold.ToString(); }
            set { Bold = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); }
        }

        internal FontStyle Style
        {
            get
            {
                FontStyle style = FontStyle.Regular;
                if (Bold == DefaultableBoolean.True) style |= FontStyle.Bold;
                if (Underline == DefaultableBoolean.True) style |= FontStyle.Underline;
                return style;
            }
        }
    }
}
