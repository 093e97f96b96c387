/*
 * Holds the data for one row of QuavabexListView: a checked flag, a fixed caption, an ordered list
 * of colored text lines and an arbitrary tag. The list view draws the caption first and each
 * colored line beneath it, and flips IsChecked when the row's checkbox strip is clicked.
 */
using System.Collections.Generic;
using System.Drawing;

namespace QUAVABEX.CustomControls
{
    /// <summary>
    /// This class is for the QuavabexListView control.
    /// It's provide all available listbox item informations.
    /// </summary>
    public class ListBoxItem
    {
        bool isChecked;
        string caption;
        /// <summary>
        /// Created with the object and never replaced, so it is never null; the two-argument
        /// constructor leaves it empty, the others add one entry.
        /// </summary>
        List<ColoredText> coloredTextlist = new List<ColoredText>();
        object tag;

        #region Property

        /// <summary>
        /// Toggled by QuavabexListView on a click in the checkbox strip.
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return isChecked;
            }
            set
            {
                isChecked = value;
            }
        }

        public string Caption
        {
            get
            {
                return caption;
            }
        }

        public List<ColoredText> ColoredTextlist
        {
            get
            {
                return coloredTextlist;
            }
        }

        public object Tag
        {
            get
            {
                return tag;
            }
            set
            {
                tag = value;
            }
        }

        /// <summary>
        /// First colored line, or null when the list is empty; Text likewise gives that line's text
        /// or an empty string.
        /// </summary>
        public ColoredText ColoredText
        {
            get
            {
                if (coloredTextlist != null && coloredTextlist.Count > 0)
                    return coloredTextlist[0];
                else
                    return null;
            }
        }

        public string Text
        {
            get
            {
                if(coloredTextlist!=null && coloredTextlist.Count>0)
                    return coloredTextlist[0].Text;
                else
                    return "";
            }
        }

        #endregion Property

        #region Construction

        public ListBoxItem(bool spezState, string spezCaption)
        {
            isChecked = spezState;
            caption = spezCaption;
        }

        public ListBoxItem(bool spezState, string spezCaption, string spezText)
        {
            isChecked = spezState;
            caption = spezCaption;
            coloredTextlist.Add(new ColoredText(spezText));
        }

        public ListBoxItem(bool spezState, string spezCaption, string spezText, Color spezForecolor)
        {
            isChecked = spezState;
            caption = spezCaption;
            coloredTextlist.Add(new ColoredText(spezText, spezForecolor));
        }

        #endregion Construction
    }
}
