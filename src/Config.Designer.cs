namespace DosiBase.Forms
{
    partial class Config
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
            this.lName = new System.Windows.Forms.Label();
            this.tbValue = new System.Windows.Forms.TextBox();
            this.nValue = new System.Windows.Forms.NumericUpDown();
            this.cbValue = new System.Windows.Forms.CheckBox();
            this.bSave = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nValue)).BeginInit();
            this.SuspendLayout();
            // 
            // lName
            // 
            this.lName.AutoSize = true;
            this.lName.Location = new System.Drawing.Point(12, 18);
            this.lName.Name = "lName";
            this.lName.TabIndex = 0;
            this.lName.Text = "Name";
            // 
            // tbValue
            // 
            this.tbValue.Location = new System.Drawing.Point(180, 15);
            this.tbValue.Name = "tbValue";
            this.tbValue.Size = new System.Drawing.Size(160, 20);
            this.tbValue.TabIndex = 1;
            // 
            // nValue
            // 
            this.nValue.Location = new System.Drawing.Point(180, 15);
            this.nValue.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nValue.Name = "nValue";
            this.nValue.Size = new System.Drawing.Size(100, 20);
            this.nValue.TabIndex = 2;
            // 
            // cbValue
            // 
            this.cbValue.AutoSize = true;
            this.cbValue.Location = new System.Drawing.Point(180, 17);
            this.cbValue.Name = "cbValue";
            this.cbValue.TabIndex = 3;
            this.cbValue.Text = "On";
            this.cbValue.UseVisualStyleBackColor = true;
            // 
            // bSave
            // 
            this.bSave.Location = new System.Drawing.Point(180, 50);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 29);
            this.bSave.TabIndex = 4;
            this.bSave.Text = "Save";
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bCancel
            // 
            this.bCancel.Location = new System.Drawing.Point(265, 50);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 29);
            this.bCancel.TabIndex = 5;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // Config
            // 
            this.AcceptButton = this.bSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(360, 95);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.cbValue);
            this.Controls.Add(this.nValue);
            this.Controls.Add(this.tbValue);
            this.Controls.Add(this.lName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Config";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuration";
            ((System.ComponentModel.ISupportInitialize)(this.nValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lName;
        private System.Windows.Forms.TextBox tbValue;
        private System.Windows.Forms.NumericUpDown nValue;
        private System.Windows.Forms.CheckBox cbValue;
        private System.Windows.Forms.Button bSave;
        private System.Windows.Forms.Button bCancel;
    }
}
