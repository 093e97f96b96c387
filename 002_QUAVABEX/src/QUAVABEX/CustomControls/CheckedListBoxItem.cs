/*
 * Describes one entry of a checkable list: a caption, a checked flag, a drawing state, the entry's
 * original position and a list of extra colored text pieces. The delimiter constructor chains
 * through the three-argument one and then splits the caption, keeping the first part as the
 * caption and turning the rest into detail entries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QUAVABEX.CustomControls
{
    public class CheckedListBoxItem
    {
        string caption;
        bool isChecked;
        DrawItemState state;
        List<ColoredText> detailedText;
        int originalIndex;

        public CheckedListBoxItem()
        {
            detailedText = new List<ColoredText>();
        }

        /// <summary>
        /// Sets the state to None explicitly; the detail list is already created by the chained
        /// parameterless constructor.
        /// </summary>
        public CheckedListBoxItem(int spezIndex, string spezCaption, bool spezIsChecked): this()
        {
            originalIndex = spezIndex;
            caption = spezCaption;
            isChecked = spezIsChecked;
            state = DrawItemState.None;
        }

        public CheckedListBoxItem(int spezIndex, string spezCaption, bool spezIsChecked, string spezDelimiter): this(spezIndex, spezCaption, spezIsChecked)
        {
            // IndexOf tests for the whole delimiter string, but Split uses each character of it as
            // a separate separator. Example: caption "Pump;3 V;ok" with ";" gives caption "Pump"
            // and two details, "3 V" and "ok", each with margin 5 and the ControlText color.
            if (spezDelimiter != null && spezCaption.IndexOf(spezDelimiter) > -1)
            {
                string[] splittedString = spezCaption.Split(spezDelimiter.ToCharArray());
                caption = splittedString[0];
                for (int i = 1; i < splittedString.Length; i++)
                {
                    ColoredText cdtText = new ColoredText();
                    cdtText.Margin = 5;
                    cdtText.Text = splittedString[i];
                    cdtText.TextColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlText);
                    detailedText.Add(cdtText);
                }
            }
            else
            {
                caption = spezCaption;
            }
        }

        public List<ColoredText> DetailedData
        {
            get { return detailedText; }
            set { detailedText = value; }
        }

        public ColoredText this[int index]
        {
            get { return detailedText[index]; }
            set { detailedText[index] = value; }
        }

        public String Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        public bool IsChecked
        {
            get { return isChecked; }
            set { isChecked = value; }
        }

        public DrawItemState State
        {
            get { return state; }
            set { state = value; }
        }

        public int OriginalIndex
        {
            get { return originalIndex; }
            set { originalIndex = value; }
        }
    }
}
