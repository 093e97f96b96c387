/*
 * A user control that joins a date picker and hour and minute spinners into one DateTime, and
 * raises DateTimeChanged when any of the three changes. The spinners allow one step past their
 * normal range, -1 to 24 for hours and -1 to 60 for minutes, so the ValueChanged handlers can
 * catch the overflow and wrap it, carrying into the hour and the date. Because those handlers set
 * spinner and picker values themselves, a single wrap re-enters them and raises several
 * DateTimeChanged events.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Chart
{
	public class QuavabexDateTimeControl : System.Windows.Forms.UserControl
    {
        #region eigene Ereignisse

        /// <summary>
        /// Raised with new empty EventArgs after each change of date, hour or minute, including
        /// changes made by the Value setter and by the wrap logic.
        /// </summary>
        public event DateTimeChangedEventHandler DateTimeChanged;

        #endregion

        private System.Windows.Forms.NumericUpDown numericUpDownHour;
		private System.Windows.Forms.DateTimePicker dateTimePicker;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label labelDate;
		private System.Windows.Forms.Label labelHour;
		private System.Windows.Forms.Label labelMinute;
		private System.Windows.Forms.NumericUpDown numericUpDownMinute;
		
		public QuavabexDateTimeControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		/// <summary>
		/// The argument e is not passed on; the event always carries a fresh empty EventArgs.
		/// </summary>
		protected virtual void OnDateTimeChanged(EventArgs e)
		{
			FireDateTimeChangedEvent();
		}
		
		public string TextDate
		{
			get{return this.labelDate.Text;}
			set{this.labelDate.Text = value;}
		}

		public string TextHour
		{
			get{return this.labelHour.Text;}
			set{this.labelHour.Text = value;}
		}

		public string TextMinute
		{
			get{return this.labelMinute.Text;}
			set{this.labelMinute.Text = value;}
		}

        /// <summary>
        /// Seconds are always 0.
        /// </summary>
        public DateTime Value
        {
            get
            {
                // Year, month and day come from the picker, and hour and minute from the spinners.
                // A spinner still at -1, 24 or 60 would make the DateTime constructor throw, which
                // is why the handlers wrap those values at once.
                DateTime spezDateTime = this.dateTimePicker.Value;               
                return new DateTime(spezDateTime.Year, this.dateTimePicker.Value.Month, this.dateTimePicker.Value.Day, Convert.ToInt32(this.numericUpDownHour.Value), Convert.ToInt32(this.numericUpDownMinute.Value), 00);               
            }

            set 
            {
                // Only the date part goes to the picker, so its time of day is dropped. Each
                // assignment that changes a value raises its own ValueChanged and therefore a
                // DateTimeChanged.
                this.dateTimePicker.Value = value.Date;               
                this.numericUpDownHour.Value = value.Hour;
                this.numericUpDownMinute.Value = value.Minute;               
            }
        }

        #region  Eigene Ereignisse feuern
        private void FireDateTimeChangedEvent()
        {
            if (DateTimeChanged != null)
            {
                DateTimeChanged(this, new EventArgs());
            }
        }
        #endregion //Eigene Ereignisse feuern

        #region EventHandler für Textänderung bei den NumericUpDown Controls
        /// <summary>
        /// The spinners allow -1 and 60 (hours -1 and 24) only so a step past the end can be caught
        /// here and wrapped, whether it was stepped or typed.
        /// </summary>
        private void numericUpDownMinute_ValueChanged(object sender, EventArgs e)
        {
            // Example: at 13:59, stepping up to 60 sets minute 0 and hour 14. At 23:59 it gives
            // 00:00 and moves the picker to the next day.
            if (numericUpDownMinute.Value == 60)
            {
                numericUpDownMinute.Value = 0;
                if ((this.numericUpDownHour.Value + 1) == 24)
                {
                    // Setting the hour straight to 0 rather than to 24 keeps the hour handler from
                    // adding a second day.
                    this.numericUpDownHour.Value = 0;
                    this.dateTimePicker.Value = this.dateTimePicker.Value.AddDays(1);
                }
                else
                {
                    this.numericUpDownHour.Value++;
                }                
            }

            // Mirror case: at 00:00, stepping down to -1 gives 23:59 on the previous day. Setting
            // 23 directly again avoids a second date change in the hour handler.
            if (numericUpDownMinute.Value == -1)
            {
                numericUpDownMinute.Value = 59;
                if ((this.numericUpDownHour.Value - 1) == -1)
                {
                    this.numericUpDownHour.Value = 23;
                    this.dateTimePicker.Value = this.dateTimePicker.Value.AddDays(-1);
                }
                else
                {
                    this.numericUpDownHour.Value--;
                }
            }

            // Fires even after a wrap, on top of the events already raised by the nested handler
            // calls.
            FireDateTimeChangedEvent();
           
        }

        private void numericUpDownHour_ValueChanged(object sender, EventArgs e)
        {
            // Hour 24 wraps to 0 and moves the date forward a day; hour -1 wraps to 23 and moves
            // it back a day. The minutes are left unchanged.
            if (this.numericUpDownHour.Value == 24)
            {
                this.numericUpDownHour.Value = 0;
                this.dateTimePicker.Value = this.dateTimePicker.Value.AddDays(1);
            }

            if (this.numericUpDownHour.Value == -1)
            {
                this.numericUpDownHour.Value = 23;
                this.dateTimePicker.Value = this.dateTimePicker.Value.AddDays(-1);
            }
            FireDateTimeChangedEvent();
        }

        private void dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            FireDateTimeChangedEvent();
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }	
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.numericUpDownHour = new System.Windows.Forms.NumericUpDown();
			this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.labelDate = new System.Windows.Forms.Label();
			this.labelHour = new System.Windows.Forms.Label();
			this.labelMinute = new System.Windows.Forms.Label();
			this.numericUpDownMinute = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinute)).BeginInit();
			this.SuspendLayout();
			// 
			// numericUpDownHour
			// 
			this.numericUpDownHour.Location = new System.Drawing.Point(87, 14);
			this.numericUpDownHour.Maximum = new System.Decimal(new int[] {
																			  24,
																			  0,
																			  0,
																			  0});
			this.numericUpDownHour.Minimum = new System.Decimal(new int[] {
																			  1,
																			  0,
																			  0,
																			  -2147483648});
			this.numericUpDownHour.Name = "numericUpDownHour";
			this.numericUpDownHour.Size = new System.Drawing.Size(33, 20);
			this.numericUpDownHour.TabIndex = 0;
			this.numericUpDownHour.Value = new System.Decimal(new int[] {
																			23,
																			0,
																			0,
																			0});
			this.numericUpDownHour.ValueChanged += new System.EventHandler(this.numericUpDownHour_ValueChanged);
			// 
			// dateTimePicker
			// 
			this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePicker.Location = new System.Drawing.Point(1, 14);
			this.dateTimePicker.Name = "dateTimePicker";
			this.dateTimePicker.Size = new System.Drawing.Size(80, 20);
			this.dateTimePicker.TabIndex = 1;
			this.dateTimePicker.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
			// 
			// labelDate
			// 
			this.labelDate.AutoSize = true;
			this.labelDate.Location = new System.Drawing.Point(-1, -1);
			this.labelDate.Name = "labelDate";
			this.labelDate.Size = new System.Drawing.Size(33, 13);
			this.labelDate.TabIndex = 2;
			this.labelDate.Text = "Date:";
			// 
			// labelHour
			// 
			this.labelHour.AutoSize = true;
			this.labelHour.Location = new System.Drawing.Point(84, -1);
			this.labelHour.Name = "labelHour";
			this.labelHour.Size = new System.Drawing.Size(33, 13);
			this.labelHour.TabIndex = 3;
			this.labelHour.Text = "Hour:";
			// 
			// labelMinute
			// 
			this.labelMinute.AutoSize = true;
			this.labelMinute.Location = new System.Drawing.Point(124, -1);
			this.labelMinute.Name = "labelMinute";
			this.labelMinute.Size = new System.Drawing.Size(42, 13);
			this.labelMinute.TabIndex = 5;
			this.labelMinute.Text = "Minute:";
			// 
			// numericUpDownMinute
			// 
			this.numericUpDownMinute.Location = new System.Drawing.Point(126, 14);
			this.numericUpDownMinute.Maximum = new System.Decimal(new int[] {
																				60,
																				0,
																				0,
																				0});
			this.numericUpDownMinute.Minimum = new System.Decimal(new int[] {
																				1,
																				0,
																				0,
																				-2147483648});
			this.numericUpDownMinute.Name = "numericUpDownMinute";
			this.numericUpDownMinute.Size = new System.Drawing.Size(33, 20);
			this.numericUpDownMinute.TabIndex = 4;
			this.numericUpDownMinute.Value = new System.Decimal(new int[] {
																			  59,
																			  0,
																			  0,
																			  0});
			this.numericUpDownMinute.ValueChanged += new System.EventHandler(this.numericUpDownMinute_ValueChanged);
			// 
			// QuavabexTimeControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.labelMinute,
																		  this.numericUpDownMinute,
																		  this.labelHour,
																		  this.labelDate,
																		  this.dateTimePicker,
																		  this.numericUpDownHour});
			this.Name = "QuavabexTimeControl";
			this.Size = new System.Drawing.Size(161, 34);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinute)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
