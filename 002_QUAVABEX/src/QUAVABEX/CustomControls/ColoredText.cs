/*
 * Holds a piece of text with its color and margin as public mutable fields; every constructor
 * first applies the defaults of empty text, margin 5 and the system ControlText color.
 */
using System;
using System.Drawing;

namespace QUAVABEX.CustomControls
{
    public class ColoredText
    {
        public String Text;
        public Color TextColor;
        public int Margin;

        public ColoredText()
        {
            this.Text = String.Empty;
            this.Margin = 5;
            this.TextColor = Color.FromKnownColor(KnownColor.ControlText);
        }

        public ColoredText(String spezCaption): this()
        {
            this.Text = spezCaption;
        }

        public ColoredText(String spezCaption, Color spezForeColor): this()
        {
            this.Text = spezCaption;
            this.TextColor = spezForeColor;
        }
    }
}
