using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QUAVABEX.CustomControls
{
	/// <summary>
	/// This control provides a highly advanced List view that can display multiple lines as a single ListViewItem
	/// </summary>
	public class QuavabexMultilineCheckedListBox : UserControl
	{
		#region member

		private ImageList imgs;
		private int imageIndex;

		private string delimiter;

		private Color defaultItemColor;
		private Color defaultSubItemColor;
		private Color gridColor;

		private CheckedListBoxItem lastSelectedItem;
		private CheckedListBoxItem selectedItem;
		private bool colorFromPalette;

		private Point checkBoxPosition;
		private Size checkBoxSize;
		private Size buttonSize;
		private bool itemUnderlined;

		private int lastSelected;
		private string selectAllImageKey;
		private string unselectAllImageKey;
		private string switchSelectImageKey;

		public event ItemCheckedChangedEventHandler ItemCheckedChanged;
		public event ListBoxSelectedIndexChangedHandler ListBoxSelectedItemChanged;

		#endregion

		#region designer member

		private System.Windows.Forms.TableLayoutPanel tlpStruct;
		private System.Windows.Forms.ImageList listBoxImageList;
		private System.Windows.Forms.ListBox listBoxView;
		public System.Windows.Forms.Button btnInvertChecked;
		public System.Windows.Forms.Button btnUnCheckAll;
		public System.Windows.Forms.Button btnCheckAll;
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region property

		/// <summary>
		/// Sets / Gets the Button Size
		/// </summary>
		public Size ButtonSize
		{
			get { return buttonSize; }
			set
			{
				buttonSize = value;
				// All three buttons always share a single size.
				btnCheckAll.Size = buttonSize;
				btnUnCheckAll.Size = buttonSize;
				btnInvertChecked.Size = buttonSize;
			}
		}

		/// <summary>
		/// Gets the Items collection
		/// </summary>
		[Browsable(false)]
		public ListBox.ObjectCollection Items
		{
			get { return listBoxView.Items; }
		}

		/// <summary>
		/// Gets / Sets the base class object at the given index
		/// </summary>
		[Browsable(false)]
		public object this[int index]
		{
			get { return listBoxView.Items[index]; }
			set { listBoxView.Items[index] = value; }
		}

		/// <summary>
		/// Gets the selected CheckedListBoxItem
		/// </summary>
		[Browsable(false)]
		public CheckedListBoxItem SelectedItem
		{
			get { return selectedItem; }
		}

		/// <summary>
		/// Gets / Sets the index of the first visible item
		/// </summary>
		[Browsable(false)]
		public int ListTopIndex
		{
			get { return listBoxView.TopIndex; }
			set { listBoxView.TopIndex = value; }
		}

		/// <summary>
		/// Gets / Sets the index of the selected item
		/// </summary>
		[Browsable(false)]
		public int ListSelectedIndex
		{
			get { return listBoxView.SelectedIndex; }
			set
			{
				// Clearing the previous item's State first keeps only one item drawn as
				// highlighted.
				if (lastSelectedItem != null)
					lastSelectedItem.State = DrawItemState.None;

				listBoxView.SelectedIndex = value;

				// The cast assumes every entry is a CheckedListBoxItem. Setting -1 clears the
				// selection without updating lastSelectedItem.
				if (listBoxView.SelectedIndex > -1 && listBoxView.Items[value] != null)
					lastSelectedItem = (CheckedListBoxItem)listBoxView.Items[value];
			}
		}

		public ImageList ListBoxImageList
		{
			get { return listBoxImageList; }
			set { listBoxImageList = value; }
		}

		/// <summary>
		/// Sets the key of the Image associated with Button btnCheckAll
		/// </summary>
		[Browsable(true), TypeConverter(typeof(System.Windows.Forms.ImageKeyConverter)),
		Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor)),
		RelatedImageList("ListBoxImageList")]
		public string SelectAllImageKey
		{
			get { return selectAllImageKey; }
			set
			{
				selectAllImageKey = value;

				// The key takes effect only while an image list is present, and it looks up images
				// in ListBoxImageList, not in Images.
				if (listBoxImageList != null)
				{
					btnCheckAll.ImageList = listBoxImageList;
					btnCheckAll.ImageKey = selectAllImageKey;
				}
			}
		}

		/// <summary>
		/// Sets the key of the Image associated with Button btnUnCheckAll
		/// </summary>
		[Browsable(true), TypeConverter(typeof(System.Windows.Forms.ImageKeyConverter)),
		Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor)),
		RelatedImageList("ListBoxImageList")]
		public string UnselectAllImageKey
		{
			get { return unselectAllImageKey; }
			set
			{
				unselectAllImageKey = value;

				if (listBoxImageList != null)
				{
					btnUnCheckAll.ImageList = listBoxImageList;
					btnUnCheckAll.ImageKey = unselectAllImageKey;
				}
			}
		}

		/// <summary>
		/// Sets the key of the Image associated with Button btnInvertChecked
		/// </summary>
		[Browsable(true), TypeConverter(typeof(System.Windows.Forms.ImageKeyConverter)),
		Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor)),
		RelatedImageList("ListBoxImageList")]
		public string SwitchSelectImageKey
		{
			get { return switchSelectImageKey; }
			set
			{
				switchSelectImageKey = value;

				if (listBoxImageList != null)
				{
					btnInvertChecked.ImageList = listBoxImageList;
					btnInvertChecked.ImageKey = switchSelectImageKey;
				}
			}
		}

		/// <summary>
		/// Sets / Gets the default color of the ListViewI main item
		/// </summary>
		public Color DefaultItemColor
		{
			get { return defaultItemColor; }
			set { defaultItemColor = value; }
		}

		/// <summary>
		/// Sets / Gets the default color of the ListViewI sub item
		/// </summary>
		public Color DefaultSubItemColor
		{
			get { return defaultSubItemColor; }
			set { defaultSubItemColor = value; }
		}

		/// <summary>
		/// Sets / Gets the default color of the ListViewI grid line
		/// </summary>
		public Color GridColor
		{
			get { return gridColor; }
			set { gridColor = value; }
		}

		/// <summary>
		/// Sets / Gets if to write a grid line after each item in the ListViewI
		/// </summary>
		public bool ItemUnderlined
		{
			get { return itemUnderlined; }
			set { itemUnderlined = value; }
		}

		/// <summary>
		/// Gets the item check state collection
		/// </summary>
		[Browsable(false)]
		public bool[] ItemStates
		{
			get
			{
				// The result is a snapshot in item order, so later changes to the items are not
				// reflected in the array. Every item must be a CheckedListBoxItem.
				bool[] items = new bool[listBoxView.Items.Count];
				for (int i = 0; i < listBoxView.Items.Count; i++)
					items[i] = (listBoxView.Items[i] as CheckedListBoxItem).IsChecked;

				return items;
			}
		}

		/// <summary>
		/// Sets / Gets the base Imagelist for the icon
		/// </summary>
		public ImageList Images
		{
			get { return imgs; }
			set { imgs = value; }
		}

		/// <summary>
		/// Sets / Gets the base imageindex for the icon
		/// </summary>
		public int ImageIndex
		{
			get { return imageIndex; }
			set { imageIndex = value; }
		}

		/// <summary>
		/// Sets / Gets the delimiter for multilines
		/// </summary>
		public string Delimiter
		{
			get { return delimiter; }
			set { delimiter = value; }
		}

		#endregion property

		#region public

		/// <summary>
		/// Gets called when a new entry is added to the control
		/// </summary>
		/// <param name="spezCaption">caption</param>
		/// <param name="spezIsSelected">selection state</param>
		public void Add(string spezCaption, bool spezIsSelected)
		{
			CheckedListBoxItem itm = new CheckedListBoxItem();
			string[] captions;

			// An item is split into several lines only when a delimiter is set and occurs in the
			// caption. Split treats each character of the delimiter as a separate separator, so a
			// delimiter longer than one character splits on any of its characters. The first part
			// becomes the caption and the rest become detail lines.
			if (!string.IsNullOrEmpty(delimiter) && spezCaption.IndexOf(delimiter) > -1)
			{
				// mulitline item found
				captions = spezCaption.Split(delimiter.ToCharArray());
				itm.Caption = captions[0];

				for (int i = 1; i < captions.Length; i++)
				{
					ColoredText coloredtext = new ColoredText();
					// Detail lines are indented 5 pixels beyond the caption's left edge and take
					// the sub-item colour that applies at the moment the item is added.
					coloredtext.Margin = 5;
					coloredtext.Text = captions[i];
					coloredtext.TextColor = defaultSubItemColor;

					itm.DetailedData.Add(coloredtext);
				}
			}
			else
			{
				itm.Caption = spezCaption;
			}

			itm.IsChecked = spezIsSelected;

			listBoxView.Items.Add(itm);
		}

		/// <summary>
		/// Adds a new range of unselected items
		/// </summary>
		/// <param name="spezCaptions">captions</param>
		public void AddUnSelectedRange(string[] spezCaptions)
		{
			// A null array throws here. Each caption is added through Add and follows its
			// delimiter rules.
			int len = spezCaptions.Length;

			for (int i = 0; i < len; i++)
				Add(spezCaptions[i], false);
		}

		/// <summary>
		/// Adds a new range of selected items
		/// </summary>
		/// <param name="spezCaptions">captions</param>
		public void AddSelectedRange(string[] spezCaptions)
		{
			int len = spezCaptions.Length;

			for (int i = 0; i < len; i++)
				Add(spezCaptions[i], true);
		}

		/// <summary>
		/// Clears all Items
		/// </summary>
		public void ClearItems()
		{
			listBoxView.Items.Clear();
		}

		#endregion

		/// <summary>
		/// Ctor
		/// </summary>
		public QuavabexMultilineCheckedListBox()
		{
			InitializeComponent();

			imgs = new ImageList();
			imageIndex = -1;
			listBoxImageList = listBoxImageList ?? new ImageList();

			defaultItemColor = Color.FromKnownColor(KnownColor.ControlText);
			defaultSubItemColor = Color.FromKnownColor(KnownColor.ControlText);
			gridColor = Color.FromKnownColor(KnownColor.ControlLight);

			colorFromPalette = true;
			itemUnderlined = false;

			delimiter = string.Empty;
		}

		#region Controls Methods

		/// <summary>
		/// Check all Checkbox
		/// </summary>
		/// <param name="sender">the sender object</param>
		/// <param name="e">the EventArgs containing event details</param>
		private void btnCheckAll_Click(object sender, System.EventArgs e)
		{
			// These buttons change check states without raising ItemCheckedChanged, then repaint
			// the list to show the new states.
			for (int i = 0; i < listBoxView.Items.Count; i++)
				(listBoxView.Items[i] as CheckedListBoxItem).IsChecked = true;

			listBoxView.Invalidate();
		}

		/// <summary>
		/// UnCheck all Checkbox
		/// </summary>
		/// <param name="sender">the sender object</param>
		/// <param name="e">the EventArgs containing event details</param>
		private void btnUnCheckAll_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < listBoxView.Items.Count; i++)
				(listBoxView.Items[i] as CheckedListBoxItem).IsChecked = false;

			listBoxView.Invalidate();
		}

		/// <summary>
		/// Invert all Checkboxes
		/// </summary>
		/// <param name="sender">the sender object</param>
		/// <param name="e">the EventArgs containing event details</param>
		private void btnInvertChecked_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < listBoxView.Items.Count; i++)
				(listBoxView.Items[i] as CheckedListBoxItem).IsChecked = !(listBoxView.Items[i] as CheckedListBoxItem).IsChecked;

			listBoxView.Invalidate();
		}

		#region listBoxView controls methods

		/// <summary>
		/// Gets called when the user presses down the mousekey on the listbox view
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">EventArgs</param>
		private void listBoxView_MouseDown(object sender, MouseEventArgs e)
		{
			// The previous item's highlight is cleared on press; MouseUp then marks whatever the
			// list box has selected by then.
			if (lastSelectedItem != null)
				lastSelectedItem.State = DrawItemState.None;

			if (e.Button == System.Windows.Forms.MouseButtons.Left && (sender as ListBox).SelectedItem != null)
				((sender as ListBox).SelectedItem as CheckedListBoxItem).State = DrawItemState.None;
		}

		/// <summary>
		/// Gets called when the user releases the mousedown
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">EventArgs</param>
		private void listBoxView_MouseUp(object sender, MouseEventArgs e)
		{
			// IndexFromPoint returns 65535 when the point lies below the last item, so that value
			// is treated like a miss and nothing is selected or raised.
			int index = (sender as ListBox).IndexFromPoint(e.Location);

			if (index < 0 || index == 65535)
				return;

			selectedItem = (sender as ListBox).Items[index] as CheckedListBoxItem;

			if (e.Button == System.Windows.Forms.MouseButtons.Left && (sender as ListBox).SelectedItem != null)
			{
				// This rectangle holds the glyph position from the most recent DrawItem call,
				// which may belong to a different item than the one under the mouse, so the
				// hit-test is only as accurate as the last item painted.
				Rectangle rect = new Rectangle(checkBoxPosition, checkBoxSize);

				if (rect.Contains(e.Location))
					selectedItem.IsChecked = !selectedItem.IsChecked;

				// The event is raised on every left click over an item, even when the click missed
				// the checkbox and the check state did not change.
				if (ItemCheckedChanged != null)
					ItemCheckedChanged(this, new CheckedItemChagedEventArgs(listBoxView.Items.IndexOf(selectedItem), selectedItem));
			}

			(sender as ListBox).Invalidate();

			// Whatever item the list box has selected is marked Selected, and it is remembered so
			// the next click or focus loss can clear it.
			if ((sender as ListBox).SelectedItem != null)
			{
				((sender as ListBox).SelectedItem as CheckedListBoxItem).State = DrawItemState.Selected;
				lastSelectedItem = (sender as ListBox).SelectedItem as CheckedListBoxItem;
			}

			if (ListBoxSelectedItemChanged != null)
				ListBoxSelectedItemChanged(listBoxView, new EventArgs());
		}

		/// <summary>
		/// Gets called when the State of an item has changed
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">DrawItemEventArgs containing the environment</param>
		private void listBoxView_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index < 0 || (sender as ListBox).Items.Count == 0)
				return;

			Brush color = null;

			CheckedListBoxItem item = (sender as ListBox).Items[e.Index] as CheckedListBoxItem;
			Brush selectionBrush = null;

			// The highlight follows the item's own State field rather than e.State, so the
			// selection drawn is the one tracked by the mouse and key handlers.
			if ((item.State & DrawItemState.Selected) == DrawItemState.Selected)
			{
				selectionBrush = new SolidBrush(Color.FromKnownColor(KnownColor.Highlight));
				e.Graphics.FillRectangle(selectionBrush, e.Bounds);
				color = new SolidBrush(Color.FromKnownColor(KnownColor.HighlightText));
				// The highlight text brush is used for the caption and every detail line while
				// this flag stays false; otherwise the configured item and sub-item colours are
				// used.
				colorFromPalette = false;
			}
			else
			{
				selectionBrush = new SolidBrush(Color.FromKnownColor(KnownColor.Window));
				e.Graphics.FillRectangle(selectionBrush, e.Bounds);
				colorFromPalette = true;
			}

			int spacing = 3;

			checkBoxSize = CheckBoxRenderer.GetGlyphSize(e.Graphics, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);
			// The glyph is centred vertically in the item bounds, and the position is stored so
			// MouseUp can hit-test the same rectangle. Example: bounds top 40, height 30, glyph
			// height 13 gives a top of 40 + 15 - 6 = 49.
			checkBoxPosition = new Point(e.Bounds.X + spacing, e.Bounds.Top + (e.Bounds.Height / 2) - (checkBoxSize.Height / 2));

			Image mainIcon = null;

			// When imageIndex is -1 no icon is drawn and no space is reserved for one. Otherwise
			// the same icon from imgs is drawn for every item.
			if (imageIndex > -1)
				mainIcon = imgs.Images[imageIndex];

			if (item.IsChecked)
			{
				CheckBoxRenderer.DrawCheckBox(e.Graphics, checkBoxPosition, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);
				// The horizontal text offset grows past the checkbox and the optional icon, with 5
				// pixels after each. Example: spacing 3, glyph width 13 and no icon give 3 + 18 +
				// 5 = 26.
				spacing += checkBoxSize.Width + 5;

				if (mainIcon != null)
				{
					e.Graphics.DrawImage(mainIcon, spacing, e.Bounds.Top + e.Bounds.Height / 2 - mainIcon.Size.Height / 2);
					spacing += mainIcon.Size.Width + 5;
				}
			}
			else
			{
				CheckBoxRenderer.DrawCheckBox(e.Graphics, checkBoxPosition, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
				spacing += checkBoxSize.Width + 5;

				if (mainIcon != null)
				{
					e.Graphics.DrawImage(mainIcon, spacing, e.Bounds.Top + e.Bounds.Height / 2 - mainIcon.Size.Height / 2);
					spacing += mainIcon.Size.Width + 5;
				}
			}

			spacing += 5;

			Font drawFont = new Font((sender as ListBox).Font.FontFamily, (sender as ListBox).Font.SizeInPoints, (sender as ListBox).Font.Style);

			try
			{
				// The caption is drawn bold. If the bold font cannot be created, the font from the
				// line above, using the list box's own style, is kept.
				drawFont = new Font((sender as ListBox).Font.FontFamily, (sender as ListBox).Font.SizeInPoints, FontStyle.Bold);
			}
			catch
			{ }

			if (colorFromPalette)
				color = new SolidBrush(defaultItemColor);

			e.Graphics.DrawString(item.Caption, drawFont, color, new PointF(spacing, e.Bounds.Top));

			for (int i = 0; i < item.DetailedData.Count; i++)
			{
				// Detail lines are placed using the bold caption font's height and carry no extra
				// pixel, so their spacing differs slightly from the height reserved in
				// MeasureItem.
				int IndividualHeight = e.Bounds.Top + ((i + 1) * drawFont.Height);
				int IndividualWidth = spacing + item.DetailedData[i].Margin;

				try
				{
					drawFont = new Font((sender as ListBox).Font.FontFamily, (sender as ListBox).Font.SizeInPoints, FontStyle.Regular);
				}
				catch
				{ }

				if (colorFromPalette)
					color = new SolidBrush(item.DetailedData[i].TextColor);

				e.Graphics.DrawString(item.DetailedData[i].Text, drawFont, color, new PointF(IndividualWidth, IndividualHeight));
			}

			if (itemUnderlined)
				using (Pen gridPen = new Pen(gridColor))
					e.Graphics.DrawLine(gridPen, e.Bounds.Left, e.Bounds.Bottom, e.Bounds.Right, e.Bounds.Bottom);
		}

		/// <summary>
		/// Measures an list box item
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">MeasureItemEventArgs containing information</param>
		private void listBoxView_MeasureItem(object sender, MeasureItemEventArgs e)
		{
			if (e.Index < 0 || (sender as ListBox).Items.Count == 0)
				return;

			if ((sender as ListBox).Items[e.Index] == null)
				return;

			CheckedListBoxItem item = (sender as ListBox).Items[e.Index] as CheckedListBoxItem;

			// Each item reserves one font line for the caption plus one per detail line, each one
			// pixel taller than the font. Example: font height 13 and two detail lines give (13 +
			// 1) * 3 = 42 pixels.
			e.ItemHeight = ((sender as ListBox).Font.Height + 1) * (item.DetailedData.Count + 1);
		}

		#endregion listBoxView controls methods

		#region MultilineCheckedListBox control methods

		/// <summary>
		/// FontChanged event
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="e">The EventArgs containing event details</param>
		private void MultilineCheckedListBox_FontChanged(object sender, EventArgs e)
		{
			// With OwnerDrawVariable the list box measures an item only when it is added, so the
			// items are removed and re-added after the font change to make MeasureItem run again
			// with the new font height.
			object[] items = new object[listBoxView.Items.Count];
			listBoxView.Items.CopyTo(items, 0);
			listBoxView.Items.Clear();

			listBoxView.Font = this.Font;
			// The list ends 20 pixels above the buttons; Resize applies the same rule.
			listBoxView.Height = btnCheckAll.Top - 20;

			listBoxView.Items.AddRange(items);

			this.Invalidate();
		}

		/// <summary>
		/// Resize event
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="e">The EventArgs containing event details</param>
		private void MultilineCheckedListBox_Resize(object sender, EventArgs e)
		{
			// The buttons sit 40 pixels above the bottom edge of the control, and all three share
			// the top of btnCheckAll.
			btnCheckAll.Top = this.Height - 40;
			btnInvertChecked.Top = btnCheckAll.Top;
			btnUnCheckAll.Top = btnCheckAll.Top;

			listBoxView.Width = this.Width - listBoxView.Margin.Right;
			listBoxView.Height = btnCheckAll.Top - 20;

			listBoxView.Invalidate();
		}

		/// <summary>
		/// Leave event
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="e">The EventArgs containing event details</param>
		private void MultilineCheckedListBox_Leave(object sender, EventArgs e)
		{
			if (lastSelectedItem != null)
				lastSelectedItem.State &= DrawItemState.NoFocusRect;

			listBoxView.Invalidate();
		}

		#endregion MultilineCheckedListBox control methods

		#region listBoxView_SelectedIndexChanged

		/// <summary>
		/// SelectedIndexChanged event
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="e">The EventArgs containing event details</param>
		void ListBoxViewSelectedIndexChanged(object sender, EventArgs e)
		{
			int current = listBoxView.SelectedIndex;

			// lastSelected is set in KeyDown, so this comparison covers keyboard moves; the item
			// at that index is un-highlighted and the new one is highlighted.
			if (!current.Equals(lastSelected))
			{
				((CheckedListBoxItem)listBoxView.Items[current]).State = DrawItemState.Selected;
				((CheckedListBoxItem)listBoxView.Items[lastSelected]).State = DrawItemState.None;
				listBoxView.Invalidate();
			}
		}

		#endregion //listBoxView_SelectedIndexChanged

		#region  listBoxView_Key... events

		/// <summary>
		/// KeyUp event
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="e">The EventArgs containing event details</param>
		private void listBoxView_KeyUp(object sender, KeyEventArgs e)
		{
		}

		/// <summary>
		/// KeyDown event
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="e">The EventArgs containing event details</param>
		private void listBoxView_KeyDown(object sender, KeyEventArgs e)
		{
			// The index is recorded before the key is processed so that SelectedIndexChanged can
			// un-highlight the item that was selected before.
			lastSelected = listBoxView.SelectedIndex;

			switch (e.KeyCode)
			{
				case Keys.Space:
					e.Handled = false;

					// With no selection, the Space key does nothing.
					if (lastSelected < 0)
						break;

					//toggle the check state of the item
					bool currentState = ((CheckedListBoxItem)listBoxView.Items[lastSelected]).IsChecked;
					((CheckedListBoxItem)listBoxView.Items[lastSelected]).IsChecked = !currentState;
					listBoxView.Invalidate();
					break;
				case Keys.Up:
				case Keys.Down:
					//handle the input to enough to let the keys to work in the default way
					e.Handled = false;
					break;
				case Keys.Left:
					//handle the input to enough to let the keys to work in the default way
					e.Handled = false;
					//jump to first item; an empty list keeps no selection, as with Right
					listBoxView.SelectedIndex = Math.Min(0, listBoxView.Items.Count - 1);
					break;
				case Keys.Right:
					//handle the input to enough to let the keys to work in the default way
					e.Handled = false;
					//jump to last item
					listBoxView.SelectedIndex = listBoxView.Items.Count - 1;
					break;
				default:
					// All other keys are marked as handled so the list box does not act on them.
					e.Handled = true;
					break;
			}
		}

		/// <summary>
		/// KeyPress event
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="e">The EventArgs containing event details</param>
		private void listBoxView_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		#endregion // listBoxView_Key... events

		#endregion // Controls Methods

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuavabexMultilineCheckedListBox));
			this.listBoxImageList = new System.Windows.Forms.ImageList(this.components);
			this.tlpStruct = new System.Windows.Forms.TableLayoutPanel();
			this.listBoxView = new System.Windows.Forms.ListBox();
			this.btnInvertChecked = new System.Windows.Forms.Button();
			this.btnUnCheckAll = new System.Windows.Forms.Button();
			this.btnCheckAll = new System.Windows.Forms.Button();
			this.tlpStruct.SuspendLayout();
			this.SuspendLayout();
			// 
			// listBoxImageList
			// 
			this.listBoxImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("listBoxImageList.ImageStream")));
			this.listBoxImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.listBoxImageList.Images.SetKeyName(0, "chheck-ivert-bullet.png");
			this.listBoxImageList.Images.SetKeyName(1, "chheck-all_bullet.png");
			this.listBoxImageList.Images.SetKeyName(2, "chheck-all_bullet_green.png");
			this.listBoxImageList.Images.SetKeyName(3, "unchheck-all.png");
			this.listBoxImageList.Images.SetKeyName(4, "check-all.png");
			this.listBoxImageList.Images.SetKeyName(5, "check-invertl.png");
			// 
			// tlpStruct
			// 
			this.tlpStruct.ColumnCount = 4;
			this.tlpStruct.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
			this.tlpStruct.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
			this.tlpStruct.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
			this.tlpStruct.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
			this.tlpStruct.Controls.Add(this.listBoxView, 0, 0);
			this.tlpStruct.Controls.Add(this.btnInvertChecked, 0, 1);
			this.tlpStruct.Controls.Add(this.btnUnCheckAll, 0, 1);
			this.tlpStruct.Controls.Add(this.btnCheckAll, 0, 1);
			this.tlpStruct.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpStruct.Location = new System.Drawing.Point(0, 0);
			this.tlpStruct.Name = "tlpStruct";
			this.tlpStruct.RowCount = 2;
			this.tlpStruct.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 88.94231F));
			this.tlpStruct.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.05769F));
			this.tlpStruct.Size = new System.Drawing.Size(289, 416);
			this.tlpStruct.TabIndex = 8;
			this.tlpStruct.SetColumnSpan(this.listBoxView, 4);
			// 
			// listBoxView
			// 
			this.listBoxView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBoxView.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.listBoxView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listBoxView.FormattingEnabled = true;
			this.listBoxView.Location = new System.Drawing.Point(3, 3);
			this.listBoxView.Name = "listBoxView";
			this.listBoxView.Size = new System.Drawing.Size(283, 363);
			this.listBoxView.TabIndex = 9;
			this.listBoxView.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxView_DrawItem);
			this.listBoxView.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.listBoxView_MeasureItem);
			this.listBoxView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBoxView_MouseDown);
			this.listBoxView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listBoxView_MouseUp);
			this.listBoxView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBoxView_KeyDown);
			this.listBoxView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listBoxView_KeyUp);
			this.listBoxView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listBoxView_KeyPress);
			this.listBoxView.SelectedIndexChanged += new System.EventHandler(this.ListBoxViewSelectedIndexChanged);
			// 
			// btnInvertChecked
			// 
			this.btnInvertChecked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnInvertChecked.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnInvertChecked.FlatAppearance.BorderSize = 0;
			this.btnInvertChecked.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnInvertChecked.ImageKey = "check-invertl.png";
			this.btnInvertChecked.ImageList = this.listBoxImageList;
			this.btnInvertChecked.Location = new System.Drawing.Point(89, 379);
			this.btnInvertChecked.Name = "btnInvertChecked";
			this.btnInvertChecked.Size = new System.Drawing.Size(34, 34);
			this.btnInvertChecked.TabIndex = 8;
			this.btnInvertChecked.UseVisualStyleBackColor = true;
			this.btnInvertChecked.Click += new System.EventHandler(this.btnInvertChecked_Click);
			// 
			// btnUnCheckAll
			// 
			this.btnUnCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnUnCheckAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnUnCheckAll.FlatAppearance.BorderSize = 0;
			this.btnUnCheckAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnUnCheckAll.ImageKey = "unchheck-all.png";
			this.btnUnCheckAll.ImageList = this.listBoxImageList;
			this.btnUnCheckAll.Location = new System.Drawing.Point(46, 379);
			this.btnUnCheckAll.Name = "btnUnCheckAll";
			this.btnUnCheckAll.Size = new System.Drawing.Size(34, 34);
			this.btnUnCheckAll.TabIndex = 7;
			this.btnUnCheckAll.UseVisualStyleBackColor = true;
			this.btnUnCheckAll.Click += new System.EventHandler(this.btnUnCheckAll_Click);
			// 
			// btnCheckAll
			// 
			this.btnCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCheckAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnCheckAll.FlatAppearance.BorderSize = 0;
			this.btnCheckAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCheckAll.ImageKey = "check-all.png";
			this.btnCheckAll.ImageList = this.listBoxImageList;
			this.btnCheckAll.Location = new System.Drawing.Point(3, 379);
			this.btnCheckAll.Name = "btnCheckAll";
			this.btnCheckAll.Size = new System.Drawing.Size(34, 34);
			this.btnCheckAll.TabIndex = 6;
			this.btnCheckAll.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnCheckAll.UseVisualStyleBackColor = true;
			this.btnCheckAll.Click += new System.EventHandler(this.btnCheckAll_Click);
			// 
			// QuavabexMultilineCheckedListBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tlpStruct);
			this.DoubleBuffered = true;
			this.MinimumSize = new System.Drawing.Size(135, 100);
			this.Name = "QuavabexMultilineCheckedListBox";
			this.Size = new System.Drawing.Size(289, 416);
			this.FontChanged += new System.EventHandler(this.MultilineCheckedListBox_FontChanged);
			this.Leave += new System.EventHandler(this.MultilineCheckedListBox_Leave);
			this.Resize += new System.EventHandler(this.MultilineCheckedListBox_Resize);
			this.tlpStruct.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}

	public class CheckedItemChagedEventArgs
	{
		#region member

		private int index;
		private CheckedListBoxItem item;

		#endregion

		#region property

		public int Index
		{
			get { return index; }
		}

		public CheckedListBoxItem Item
		{
			get { return item; }
		}

		#endregion property

		public CheckedItemChagedEventArgs()
		{
			// The parameterless form reports index 0 together with a fresh item that is not in the
			// list.
			index = 0;
			item = new CheckedListBoxItem();
		}

		public CheckedItemChagedEventArgs(int spezItemIndex, CheckedListBoxItem spezItem)
		{
			index = spezItemIndex;
			item = spezItem;
		}
	}
}
