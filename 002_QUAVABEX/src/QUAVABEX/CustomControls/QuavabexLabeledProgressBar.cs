/*
 * Shows a progress bar with a label to its left that prints the bar's value divided by Factor
 * through FormatString. The label is colored and styled by comparing the value with two limits.
 * Setting Value clamps it to the bar's range, repaints, rewrites the label and resizes the bar to
 * the width the label leaves; OnPaint then picks the label's color and font. Brightness and
 * TransparentKey feed the color matrix built by AdjustImageAttributes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace QUAVABEX.CustomControls
{
    public partial class QuavabexLabeledProgressBar
        : UserControl
    {
        #region Field

        /// <summary>
        /// Below firstLimit the label turns crimson with strikeout, below secondLimit firebrick
        /// italic; the middle band exists only when firstLimit is less than secondLimit.
        /// </summary>
        private int firstLimit;
        private int secondLimit;
        /// <summary>
        /// Divisor from raw bar value to displayed number.
        /// </summary>
        private float factor = 1;
        private string formatString = "{0:F2}";
        private Color transparentColor = Color.White;

        [DefaultValue(1.0)]
        private float brightness = 0;

        #endregion Field

        #region Contruction

        public QuavabexLabeledProgressBar()
        {
            InitializeComponent();

            // Set after InitializeComponent because the setters read pbMain.Minimum.
            FirstLimit = 0;
            SecondLimit = 0;
        }

        #endregion Contruction

        #region Public - Properties

        public float Brightness
        {
            get
            {
                return brightness;
            }
            set
            {
                // Values outside -1 to 1 are ignored without error, and a repaint happens only
                // when the value really changes.
                if (value <= 1 && value >= -1)
                {
                    if (Math.Abs(brightness - value) >= float.Epsilon)
                    {
                        brightness = value;
                        this.Invalidate();
                    }
                }
            }
        }

        public int FirstLimit
        {
            get
            {
                return firstLimit;
            }

            set
            {
                // A limit below the bar's Minimum is raised to it; a later change of Minimum does
                // not re-clamp it.
                if (pbMain.Minimum > value)
                    firstLimit = pbMain.Minimum;
                else
                    firstLimit = value;
            }
        }

        public int SecondLimit
        {
            get
            {
                return secondLimit;
            }

            set
            {
                if (pbMain.Minimum > value)
                    secondLimit = pbMain.Minimum;
                else
                    secondLimit = value;
            }
        }

        public Color TransparentKey
        {
            get
            {
                return transparentColor;
            }

            set
            {
                if (transparentColor.Equals(value))
                    return;

                transparentColor = value;
                Invalidate();
            }
        }

        public int Value
        {
            get
            {
                return pbMain.Value;
            }

            set
            {
                // Out-of-range values are clamped to Minimum or Maximum rather than rejected.
                if (value <= pbMain.Maximum)
                {
                    if (value >= pbMain.Minimum)
                    {
                        // Hack, damit der Wert neu gezeichnet wird.
                        if (value < pbMain.Maximum)
                            pbMain.Value = value + 1;
                        // When value equals Maximum only this write happens, because value + 1
                        // would leave the range.
                        pbMain.Value = value;
                    }
                    else
                        pbMain.Value = pbMain.Minimum;
                }
                else
                    pbMain.Value = pbMain.Maximum;

                Refresh();

                // Example: raw 311, Factor 100 and format {0:F2} give 3.11, with the current
                // culture's decimal separator; a Factor of 0 gives an infinite double, not an
                // exception.
                var tmpValue = (double)pbMain.Value / factor;
                pbMain.Text = string.Format(formatString, tmpValue);
                labelBatteryState.Text = string.Format(formatString, tmpValue);
                // The label auto-sizes to its new text, so the bar takes the rest of the control
                // width less 5 pixels.
                pbMain.Width = this.Size.Width - labelBatteryState.Width - 5;
            }
        }

        public int Maximum
        {
            get
            {
                return pbMain.Maximum;
            }

            set
            {
                if (pbMain.Maximum != value)
                    pbMain.Maximum = value;
            }
        }

        public int Minimum
        {
            get
            {
                return pbMain.Minimum;
            }

            set
            {
                if (pbMain.Minimum != value)
                    pbMain.Minimum = value;
            }
        }

        public float Factor
        {
            get
            {
                return factor;
            }

            set
            {
                factor = value;
                // Only repaints; the label keeps the old quotient until Value is set again.
                Refresh();
            }
        }

        public string FormatString
        {
            get
            {
                return formatString;
            }

            set
            {
                // A bare format such as F1 is wrapped to {0:F1}; anything containing a colon is
                // stored as given.
                if (value.IndexOf(":") == -1)
                    formatString = "{0:" + value + "}";
                else
                    formatString = value;
            }
        }
        #endregion Public - Properties

        #region Public - Methods
        #endregion Public - Methods

        #region Protected - Methods

        /// <summary>
        /// Scales red, green, blue and alpha by TransparentKey's channels as fractions of 255 and
        /// adds Brightness to each color channel, applied to bitmaps through spezAttrs. With a
        /// white key and Brightness 0 every factor is 1 and nothing is added, so images pass
        /// unchanged.
        /// </summary>
        private void AdjustImageAttributes(ref ImageAttributes spezAttrs)
        {
            float transparentRed = transparentColor.R / 255.0f;
            float transparentGreen = transparentColor.G / 255.0f;
            float transparentBlue = transparentColor.B / 255.0f;
            float transparentAlpha = transparentColor.A / 255.0f;

            float[][] colorMatrixElements =
            {
                new float[] {transparentRed, 0, 0, 0, 0},
                new float[] {0, transparentGreen, 0, 0, 0},
                new float[] {0, 0,  transparentBlue, 0, 0},
                new float[] {0, 0, 0, transparentAlpha,0},
                new float[] {  brightness, brightness, brightness, 1, 1}
            };

            var colorMatrix = new ColorMatrix(colorMatrixElements);

            spezAttrs.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Example with limits 300 and 330: 290 is crimson and struck through, 310 firebrick
            // italic, 340 the normal control text color in regular style.
            var infotext = Value < firstLimit ? Color.Crimson : (Value < secondLimit ? Color.Firebrick : Color.FromKnownColor(KnownColor.ControlText));

            labelBatteryState.ForeColor = infotext;

            var font = Value < firstLimit ? new Font(labelBatteryState.Font, FontStyle.Strikeout) : (Value < SecondLimit ? new Font(labelBatteryState.Font, FontStyle.Italic) : new Font(labelBatteryState.Font, FontStyle.Regular));

            labelBatteryState.Font = font;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Places the bar 15 pixels right of the label and sizes it as the control width minus
            // the label width.
            pbMain.Left = labelBatteryState.Left + labelBatteryState.Width + 15;
            pbMain.Width = this.Size.Width - labelBatteryState.Width;
        }

        #endregion Protected - Methods

        #region Private - Methods
        #endregion Private - Methods
    }
}
