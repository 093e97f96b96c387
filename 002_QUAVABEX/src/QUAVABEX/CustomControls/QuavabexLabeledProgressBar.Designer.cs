namespace QUAVABEX.CustomControls
{
    partial class QuavabexLabeledProgressBar
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.pbMain = new System.Windows.Forms.ProgressBar();
            this.labelBatteryState = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pbMain
            // 
            this.pbMain.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbMain.Location = new System.Drawing.Point(44, 0);
            this.pbMain.MarqueeAnimationSpeed = 0;
            this.pbMain.Name = "pbMain";
            this.pbMain.Size = new System.Drawing.Size(522, 19);
            this.pbMain.TabIndex = 0;
            // 
            // labelBatteryState
            // 
            this.labelBatteryState.AutoSize = true;
            this.labelBatteryState.Location = new System.Drawing.Point(3, 3);
            this.labelBatteryState.Name = "labelBatteryState";
            this.labelBatteryState.Size = new System.Drawing.Size(38, 13);
            this.labelBatteryState.TabIndex = 1;
            this.labelBatteryState.Text = "3,11 V";
            this.labelBatteryState.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // QuavabexLabeledProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelBatteryState);
            this.Controls.Add(this.pbMain);
            this.Name = "QuavabexLabeledProgressBar";
            this.Size = new System.Drawing.Size(566, 19);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar pbMain;
        private System.Windows.Forms.Label labelBatteryState;
    }
}
