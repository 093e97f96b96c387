namespace QUAVABEX.CustomControls
{
    partial class QuavabexListView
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
            this.listBoxBase = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listBoxBase
            // 
            this.listBoxBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxBase.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listBoxBase.FormattingEnabled = true;
            this.listBoxBase.IntegralHeight = false;
            this.listBoxBase.Location = new System.Drawing.Point(0, 0);
            this.listBoxBase.Name = "listBoxBase";
            this.listBoxBase.ScrollAlwaysVisible = true;
            this.listBoxBase.Size = new System.Drawing.Size(204, 119);
            this.listBoxBase.TabIndex = 0;
            this.listBoxBase.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ListBoxBaseMouseClick);
            this.listBoxBase.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ListBoxBaseDrawItem);
            this.listBoxBase.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.ListBoxBaseMeasureItem);
            // 
            // QuavabexListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBoxBase);
            this.Name = "QuavabexListView";
            this.Size = new System.Drawing.Size(204, 119);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ListBox listBoxBase;
    }
}
