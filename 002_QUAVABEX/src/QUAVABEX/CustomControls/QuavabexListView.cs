/*
 * Wraps an owner-drawn, variable-height ListBox so each ListBoxItem shows as a checkbox at the
 * left, its caption on the first line and its colored text lines beneath. ListBoxBaseMeasureItem
 * sizes each row from those texts before ListBoxBaseDrawItem paints it from the same measurements.
 * ListBoxBaseMouseClick flips IsChecked when the left strip of a row is clicked. Entries of other
 * types keep default height and are not painted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QUAVABEX.CustomControls
{
    /// <summary>
    /// QuavabexListView displays a listbox with a checkbox.
    /// The instances of the ListBoxItem class provide all needed
    /// informations.
    /// </summary>

    public partial class QuavabexListView : UserControl
    {
        #region Field
        /// <summary>
        /// Used three ways: centering the checkbox vertically, as the x start of the caption and
        /// text lines, and as the width of the clickable strip in ListBoxBaseMouseClick.
        /// </summary>
        private Size checkBoxSize = new Size(13, 13);
        /// <summary>
        /// Offsets added after the checkbox width: text lines start at 13 + 10 = 23 pixels, the
        /// caption at 13 + 5 = 18.
        /// </summary>
        private int indentText = 10;
        private int indentCaption = 5;
        #endregion Field

        #region Property
        #endregion Property

        #region Construction
        public QuavabexListView()
        {
            InitializeComponent();
        }
        #endregion Construction

        #region Protected - Methods
        #endregion Protected Methods

        #region Private - Methods
        #endregion Private Methods

        #region Event Delegate
        /// <summary>
        /// Paints one ListBoxItem row in layers: background and top separator line chosen by
        /// selection and enabled state, then the checkbox, then the caption and its colored lines.
        /// Rows holding other object types are left unpainted.
        /// </summary>
        private void ListBoxBaseDrawItem(object sender, DrawItemEventArgs e)
        {
            var colorforecolor = SystemColors.ControlText;

            // DrawItem can arrive with index -1, for example for an empty list that has focus.
            if (listBoxBase.Items == null || e.Index < 0)
                return;

            var item = listBoxBase.Items[e.Index];

            if (item is ListBoxItem)
            {
                var lbitem = (ListBoxItem)item;
                var textlist = lbitem.ColoredTextlist;

                var newRectangle = new Rectangle();

                newRectangle = e.Bounds;

                // Inset so the highlight frame stays inside the row: bounds 200 by 40 give a frame
                // 199 wide, starting 1 lower and 38 high.
                var frameRectangle = e.Bounds;
                frameRectangle.Width = frameRectangle.Width - 1;
                frameRectangle.Y += 1;
                frameRectangle.Height = frameRectangle.Height - 2;

                // A selected row keeps the control background and is marked by a highlight frame
                // rather than a filled highlight; a selected disabled row gets grey caption text
                // and no frame.
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {

                    if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled)
                    {
                        e.Graphics.FillRectangle(SystemBrushes.Control, newRectangle);
                        colorforecolor = SystemColors.GrayText;
                    }
                    else
                    {
                        e.Graphics.FillRectangle(SystemBrushes.Control, newRectangle);
                        e.Graphics.DrawRectangle(SystemPens.Highlight, frameRectangle);
                        colorforecolor = SystemColors.ControlText;
                    }

                    e.Graphics.DrawLine(SystemPens.ControlLight, newRectangle.Location, new Point(newRectangle.Right, newRectangle.Top));

                    if (lbitem.IsChecked)
                    {
                        // Checkbox x is bounds X + 2 and y centers 13 pixels in the row: for a row
                        // 40 high at Top 0, y = 20 - 6 = 14.
                        CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(newRectangle.X + 2, newRectangle.Top + newRectangle.Height / 2 - checkBoxSize.Height / 2), (e.State & DrawItemState.Disabled) == DrawItemState.Disabled ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled : System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);
                    }
                    else
                    {
                        CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(newRectangle.X + 2, newRectangle.Top + newRectangle.Height / 2 - checkBoxSize.Height / 2), (e.State & DrawItemState.Disabled) == DrawItemState.Disabled ? System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                    }
                }
                else
                {
                    // Unselected rows get the control background when disabled and the window
                    // background otherwise; the caption color stays ControlText in both.
                    if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled)
                    {
                        e.Graphics.FillRectangle(SystemBrushes.Control, newRectangle);
                        e.Graphics.DrawLine(SystemPens.ControlLight, newRectangle.Location, new Point(newRectangle.Right, newRectangle.Top));

                        if (lbitem.IsChecked)
                        {
                            CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(newRectangle.X + 2, newRectangle.Top + newRectangle.Height / 2 - checkBoxSize.Height / 2), System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled);
                        }
                        else
                        {
                            CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(newRectangle.X + 2, newRectangle.Top + newRectangle.Height / 2 - checkBoxSize.Height / 2), System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled);
                        }
                    }
                    else
                    {
                        e.Graphics.FillRectangle(SystemBrushes.Window, newRectangle);
                        e.Graphics.DrawLine(SystemPens.ControlLight, newRectangle.Location, new Point(newRectangle.Right, newRectangle.Top));

                        if (lbitem.IsChecked)
                        {
                            CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(newRectangle.X + 2, newRectangle.Top + newRectangle.Height / 2 - checkBoxSize.Height / 2), System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);
                        }
                        else
                        {
                            CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(newRectangle.X + 2, newRectangle.Top + newRectangle.Height / 2 - checkBoxSize.Height / 2), System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                        }
                    }
                }

                // The measured caption height moves the first text line below the caption.
                var sizef = e.Graphics.MeasureString(lbitem.Caption, listBoxBase.Font);

                PointF pointf = new PointF(checkBoxSize.Width + indentCaption, frameRectangle.Y);
                PointF pointfNewline = new PointF(checkBoxSize.Width + indentText, frameRectangle.Y + sizef.Height);

                // Only the caption takes the state color; text lines use their own TextColor even
                // when the row is disabled.
                using (var captionBrush = new SolidBrush(colorforecolor))
                    e.Graphics.DrawString(lbitem.Caption,
                                          Font,
                                          captionBrush,
                                          pointf);

                foreach (var coloredText in textlist)
                {
                    var sizefTmp = e.Graphics.MeasureString(coloredText.Text, listBoxBase.Font);
                    using (var textBrush = new SolidBrush(coloredText.TextColor))
                        e.Graphics.DrawString(coloredText.Text,
                                              e.Font,
                                              textBrush,
                                              pointfNewline);
                    // Each line advances by its own measured height, the same heights that
                    // ListBoxBaseMeasureItem sums.
                    pointfNewline.Y = pointfNewline.Y + sizefTmp.Height;
                }
            }
        }

        /// <summary>
        /// Toggles IsChecked when a click lands at x 0 to 13 inclusive on a ListBoxItem row, then
        /// invalidates the whole list so the checkbox repaints.
        /// </summary>
        private void ListBoxBaseMouseClick(object sender, MouseEventArgs e)
        {
            // IndexFromPoint gives -1 when the point hits no item.
            int index = listBoxBase.IndexFromPoint(e.X, e.Y);

            if (index > -1)
            {
                var item = listBoxBase.Items[index];

                if (item is ListBoxItem)
                {
                    if (e.X <= checkBoxSize.Width)
                    {
                        var lbitem = (ListBoxItem)item;

                        if (lbitem.IsChecked)
                            lbitem.IsChecked = false;
                        else
                            lbitem.IsChecked = true;

                        listBoxBase.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Row height is the caption height plus the height of every colored line, truncated: 13.8
        /// + 2 × 13.8 = 41.4 gives 41.
        /// </summary>
        private void ListBoxBaseMeasureItem(object sender, MeasureItemEventArgs e)
        {
            var item = listBoxBase.Items[e.Index];

            if (item is ListBoxItem)
            {
                var lbitem = (ListBoxItem)item;
                var sizef = e.Graphics.MeasureString(lbitem.Caption, listBoxBase.Font);
                float floatTmp = sizef.Height;

                foreach (var coloredText in lbitem.ColoredTextlist)
                {
                    var sizefTmp = e.Graphics.MeasureString(coloredText.Text, listBoxBase.Font);
                    floatTmp += sizefTmp.Height;
                }

                e.ItemHeight = (int)floatTmp;
                // ItemHeight only grows, to the tallest row measured so far, and is never lowered
                // here.
                listBoxBase.ItemHeight = Math.Max(listBoxBase.ItemHeight, e.ItemHeight);
            }
        }
        #endregion Event Delegate

        #region Public - Property

        /// <summary>
        /// The inner ListBox collection itself; only ListBoxItem entries are measured, drawn and
        /// toggled.
        /// </summary>
        public System.Windows.Forms.ListBox.ObjectCollection Items
        {
            get
            {
                return listBoxBase.Items;
            }
        }

        /// <summary>
        /// Horizontal offset of the text lines after the checkbox width; the list is redrawn with
        /// it at once.
        /// </summary>
        public int IndentText
        {
            get
            {
                return indentText;
            }
            set
            {
                indentText = value;
                Invalidate(true);
            }
        }

        /// <summary>
        /// Gap between the checkbox width and the caption; Invalidate(true) also repaints the inner
        /// list.
        /// </summary>
        public int IndentCaption
        {
            get
            {
                return indentCaption;
            }
            set
            {
                indentCaption = value;
                Invalidate(true);
            }
        }

        #endregion  Property
    }
}
