namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    partial class CustomCheckBoxList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ListViewControl = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // ListViewControl
            // 
            this.ListViewControl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ListViewControl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListViewControl.Location = new System.Drawing.Point(0, 0);
            this.ListViewControl.Name = "ListViewControl";
            this.ListViewControl.Size = new System.Drawing.Size(116, 54);
            this.ListViewControl.TabIndex = 0;
            this.ListViewControl.UseCompatibleStateImageBehavior = false;
            // 
            // CustomCheckBoxList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.ListViewControl);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CustomCheckBoxList";
            this.Size = new System.Drawing.Size(113, 50);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView ListViewControl;
    }
}
