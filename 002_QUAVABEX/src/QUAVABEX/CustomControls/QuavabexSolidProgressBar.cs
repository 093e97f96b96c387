/*
 * Draws a progress bar entirely by itself: the themed track, a fill proportional to Value over
 * Maximum, and centered text showing Value divided by Factor. The fill uses BarBrush unless either
 * gradient color has been changed from the known Window color, in which case a temporary gradient
 * brush is built for that paint. FirstLimit and SecondLimit pick the text color and style.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace QUAVABEX.CustomControls
{
    public partial class QuavabexSolidProgressBar : ProgressBar
    {
        private Brush _barBrush;
        public Brush BarBrush
        {
            get { return _barBrush; }
            set { _barBrush = value; }
        }

        private Color _gradientColorFrom;
        public Color GradientColorFrom
        {
            get { return _gradientColorFrom; }
            set { _gradientColorFrom = value; }
        }

        private Color _gradientColorTo;
        public Color GradientColorTo
        {
            get { return _gradientColorTo; }
            set { _gradientColorTo = value; }

        }

        private int _firstLimit;
        public int FirstLimit
        {
            get { return _firstLimit; }
            set { _firstLimit = value; }
        }

        private int _secondLimit;
        public int SecondLimit
        {
            get { return _secondLimit; }
            set { _secondLimit = value; }
        }

        private string _formatString;
        public string FormatString
        {
            get { return _formatString; }
            set { _formatString = value; }
        }

        private double _factor;
        public double Factor
        {
            get { return _factor; }
            set { _factor = value; }
        }

        public QuavabexSolidProgressBar()
        {
            // UserPaint makes WinForms call OnPaint instead of the native control drawing;
            // DoubleBuffer draws off screen first to reduce flicker.
            SetStyle(ControlStyles.UserPaint | ControlStyles.DoubleBuffer, true);
            //Brushes Creation
            BarBrush = new LinearGradientBrush(new Point(0, 0), new Point(0, ClientRectangle.Height), Color.Bisque, Color.ForestGreen);
            // Both gradient colors set to the known Window color mean "use BarBrush"; OnPaint
            // tests this by color name, so a Window-valued color made from ARGB counts as custom.
            GradientColorFrom = Color.FromKnownColor(KnownColor.Window);
            GradientColorTo = Color.FromKnownColor(KnownColor.Window);
            FirstLimit = Minimum;
            SecondLimit = Minimum;
            Factor = 1.0d;
            FormatString = "{0:F2} V";

        }


        /// <summary>
        /// Called on Paint
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle tempRect = ClientRectangle;
            Brush tempBrush;
            // Example: width 204, Value 50, Maximum 100 gives 102 - 4 = 98 pixels; at Value equal
            // to Maximum the fill spans x 2 to 202, leaving 2 pixels at each side.
            tempRect.Width = (int)(tempRect.Width * ((double)Value / Maximum)) - 4;
            ProgressBarRenderer.DrawHorizontalBar(e.Graphics, ClientRectangle);
            tempRect.Height = Height - 4;

            if (!GradientColorFrom.Name.Equals("Window") || !GradientColorTo.Name.Equals("Window"))
                tempBrush = new LinearGradientBrush(new Point(0, 0), new Point(0, ClientRectangle.Height), GradientColorFrom, GradientColorTo);
            else
                tempBrush = BarBrush;
            e.Graphics.FillRectangle(tempBrush, 2, 2, tempRect.Width, tempRect.Height);
            // Only the brush created above is disposed; BarBrush belongs to the control and is
            // reused on every paint.
            if (tempBrush != BarBrush)
                tempBrush.Dispose();

            // Text

            double pcFactor = (double)Value / Factor;
            string progressText = String.Format(FormatString, pcFactor);



            Size textSize = TextRenderer.MeasureText(progressText, Font);
            // Centers the text horizontally and puts its bottom Margin.Top pixels above the
            // control's bottom edge.
            Point txLocation = new Point(((Width - textSize.Width) / 2), (Height - Margin.Top) - (textSize.Height));
            // Value below FirstLimit gives crimson struck-out text, below SecondLimit firebrick
            // italic, otherwise ControlText bold; e.g. limits 20 and 50 with Value 30 give italic
            // firebrick.
            Color txColor = Value < FirstLimit ? Color.Crimson : Value < SecondLimit ? Color.Firebrick : Color.FromKnownColor(KnownColor.ControlText);
            Font textFont = Value < FirstLimit ? new Font(Font, FontStyle.Strikeout) : Value < SecondLimit ? new Font(Font, FontStyle.Italic) : new Font(Font, FontStyle.Bold);

            TextRenderer.DrawText(e.Graphics, progressText, textFont, txLocation, txColor);
            textFont.Dispose();
        }
    }
}
