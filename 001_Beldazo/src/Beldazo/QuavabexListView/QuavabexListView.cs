/*
 * Draws a list box in which each entry shows a check box, a caption and any number of coloured
 * text lines below the caption, and clicking at the left edge toggles the check box. Variable
 * owner drawing makes the list box ask listBox1_MeasureItem for each entry's height, which sums
 * the caption and text-line heights, and then call listBox1_DrawItem, which stacks them in the
 * same order. A click on the check-box strip flips IsChecked on the ListBoxItem and repaints.
 * ListBoxItem holds the state for each entry; entries of any other type keep the default height
 * and are not painted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Beldazo.QuavabexListView {
   public partial class QuavabexListView : UserControl {
      /// <summary>
      /// Used to place the check box, as the width of the clickable strip in listBox1_MouseClick,
      /// and to offset the caption and the text horizontally.
      /// </summary>
      private Size checkBoxSize = new Size(13, 13);

      private int indentText = 10;
      private int indentCaption = 5;

      public QuavabexListView() {
         InitializeComponent();
         // Variable owner drawing makes the list box raise MeasureItem for each entry and leaves
         // all painting to DrawItem.
         listBox1.DrawMode = DrawMode.OwnerDrawVariable;
      }

      public int IndentText {
         get { return indentText; }
         set {
            indentText = value;
            this.Invalidate(true);
         }
      }

      public int IndentCaption {
         get { return indentCaption; }
         set {
            indentCaption = value;
            this.Invalidate(true);
         }
      }

      private void listBox1_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e) {
        Color forecolor = SystemColors.ControlText;

         if (listBox1.Items == null || e.Index < 0)
            return;

         object item = listBox1.Items[e.Index];
         if (item is ListBoxItem) {

            ListBoxItem lbItem = (ListBoxItem)item;
            Rectangle bounds = e.Bounds;
            // The highlight frame is pulled in so it fits inside the row: bounds at Y 40, width
            // 200 and height 45 give a frame at Y 41, width 199 and height 43.
            Rectangle borders = e.Bounds;
            borders.Width -= 1;
            borders.Y += 1;
            borders.Height -= 2;
            // The caption turns GrayText only for an entry that is both selected and disabled; in
            // every other case it stays ControlText.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected) {
               if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled) {
                  e.Graphics.FillRectangle(SystemBrushes.Control, bounds);
                  forecolor = SystemColors.GrayText;
               }
               else {
                  e.Graphics.FillRectangle(SystemBrushes.Control, bounds);
                  e.Graphics.DrawRectangle(SystemPens.Highlight, borders);
                  forecolor = SystemColors.ControlText;
               }

               // A light line along the top edge separates this entry from the one above.
               e.Graphics.DrawLine(SystemPens.ControlLight, bounds.Location, new Point(bounds.Right, bounds.Top));

               // The check box is centred vertically with integer division: Top 40 and Height 45
               // give Y = 40 + 22 - 6 = 56.
               if (lbItem.IsChecked)
                  CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(bounds.X + 2, bounds.Top + bounds.Height / 2 - checkBoxSize.Height / 2),
                                                (e.State & DrawItemState.Disabled) == DrawItemState.Disabled ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled : System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);
               else
                  CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(bounds.X + 2, bounds.Top + bounds.Height / 2 - checkBoxSize.Height / 2),
                                                (e.State & DrawItemState.Disabled) == DrawItemState.Disabled ? System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);

            }
            else if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled) {
               e.Graphics.FillRectangle(SystemBrushes.Control, bounds);

               e.Graphics.DrawLine(SystemPens.ControlLight, bounds.Location, new Point(bounds.Right, bounds.Top));

               if (lbItem.IsChecked)
                  CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(bounds.X + 2, bounds.Top + bounds.Height / 2 - checkBoxSize.Height / 2),
                                                System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled);
               else
                  CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(bounds.X + 2, bounds.Top + bounds.Height / 2 - checkBoxSize.Height / 2),
                                                System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled);
            }

            else {
               e.Graphics.FillRectangle(SystemBrushes.Window, bounds);

               e.Graphics.DrawLine(SystemPens.ControlLight, bounds.Location, new Point(bounds.Right, bounds.Top));


               if (lbItem.IsChecked)
                  CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(bounds.X + 2, bounds.Top + bounds.Height / 2 - checkBoxSize.Height / 2),
                                                System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);
               else
                  CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(bounds.X + 2, bounds.Top + bounds.Height / 2 - checkBoxSize.Height / 2),
                                                System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);

            }

            // Measured with listBox1.Font, as in listBox1_MeasureItem, so the first text line
            // starts where the height computation expects it.
            SizeF s = e.Graphics.MeasureString(lbItem.Caption, listBox1.Font);

            // Both positions are measured from the list box's left edge: 13 + 5 = 18 for the
            // caption and 13 + 10 = 23 for the text lines.
            PointF captionPos = new PointF(checkBoxSize.Width + indentCaption, borders.Y);

            PointF textPos = new PointF(checkBoxSize.Width + indentText, borders.Y + s.Height);

            using (SolidBrush captionBrush = new SolidBrush(forecolor))
               e.Graphics.DrawString(lbItem.Caption, this.Font, captionBrush, captionPos);

            foreach (ColoredText txt in lbItem.ColoredTextlist) {
               SizeF sz = e.Graphics.MeasureString(txt.Text,listBox1.Font);
               using (SolidBrush textBrush = new SolidBrush(txt.ForeColor))
                  e.Graphics.DrawString(txt.Text, e.Font, textBrush, textPos);
               // Each line moves the next one down by its own measured height, matching the sum in
               // listBox1_MeasureItem.
               textPos.Y += sz.Height;
            }
         }

      }

      private void listBox1_MouseClick(object sender, MouseEventArgs e) {

         if (listBox1.Items.Count <= 0)
            return;

         object item;

         // IndexFromPoint returns -1 for a point below the last entry, and such a click is
         // ignored.
         int indx = listBox1.IndexFromPoint(e.X, e.Y);

         if (indx > -1) {
            item = listBox1.Items[indx];
            // Only clicks at X up to 13, the check-box width, toggle the check box; clicks on the
            // caption or text only select the entry.
            if ((item is ListBoxItem) && (e.X <= checkBoxSize.Width)) {

               ListBoxItem lbItem = (ListBoxItem)item;

               if (lbItem.IsChecked)
                  lbItem.IsChecked = false;
               else
                  lbItem.IsChecked = true;

               // The list box is not told when IsChecked changes, so it is invalidated here to
               // show the new state.
               listBox1.Invalidate();
            }
         }

      }

      private void listBox1_MeasureItem(object sender, MeasureItemEventArgs e) {
         object item = listBox1.Items[e.Index];


         if (item is ListBoxItem) {
            ListBoxItem lbItem = (ListBoxItem)item;
            SizeF s = e.Graphics.MeasureString(lbItem.Caption, listBox1.Font);

            // The height is the caption plus each text line, truncated to int: 13.8 + 13.8 + 13.8
            // = 41.4 gives 41 pixels. Entries of other types keep the default height.
            float itemHeight = s.Height;

            foreach (ColoredText txt in lbItem.ColoredTextlist) {
               SizeF sz = e.Graphics.MeasureString(txt.Text, listBox1.Font);
               itemHeight += sz.Height;
            }

            e.ItemHeight = (int)itemHeight;
         }

      }
   }

   /// <summary>
   /// Holds the state of one entry in QuavabexListView: its check state, caption and coloured text
   /// lines, plus a free Tag that the control itself never reads.
   /// </summary>
   public class ListBoxItem {
      private bool isChecked;
      private string caption;
      private object tag;

      private List<ColoredText> coloredTextlist = new List<ColoredText>();

      /// <summary>
      /// Leaves the text list empty, so only the caption is drawn, Text returns an empty string and
      /// ColoredText returns null.
      /// </summary>
      public ListBoxItem(bool spezState, string spezCaption) {
         this.isChecked = spezState;
         this.caption = spezCaption;
      }

      public ListBoxItem(bool spezState, string spezCaption, string spezText) {
         this.isChecked = spezState;
         this.caption = spezCaption;
         this.coloredTextlist.Add(new ColoredText(spezText));
      }
      public ListBoxItem(bool spezState, string spezCaption, string spezText, Color spezForecolor) {
         this.isChecked = spezState;
         this.caption = spezCaption;
         this.coloredTextlist.Add(new ColoredText(spezText, spezForecolor));
      }

      public bool IsChecked {
         get { return this.isChecked; }
         set { this.isChecked = value; }
      }

      public string Caption { get { return caption; } }

      public List<ColoredText> ColoredTextlist { get { return coloredTextlist; } }

      public object Tag {
         get { return tag; }
         set { tag = value; }
      }

      public ColoredText ColoredText {
         get {
            if ((coloredTextlist != null) &&
                (coloredTextlist.Count > 0))
               return coloredTextlist[0];
            else
               return null;
         }
      }

      public string Text {
         get {
            if ((coloredTextlist != null) &&
                (coloredTextlist.Count > 0))
               return coloredTextlist[0].Text;
            else
               return "";
         }
      }

   }
}
