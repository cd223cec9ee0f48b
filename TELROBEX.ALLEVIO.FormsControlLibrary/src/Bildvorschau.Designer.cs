namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class Bildvorschau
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
            this.pb_Bild = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Bild)).BeginInit();
            this.SuspendLayout();
            // 
            // pb_Bild
            // 
            this.pb_Bild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_Bild.Location = new System.Drawing.Point(0, 0);
            this.pb_Bild.Name = "pb_Bild";
            this.pb_Bild.Size = new System.Drawing.Size(600, 450);
            this.pb_Bild.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_Bild.TabIndex = 0;
            this.pb_Bild.TabStop = false;
            // 
            // Bildvorschau
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 450);
            this.Controls.Add(this.pb_Bild);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Bildvorschau";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bildvorschau";
            ((System.ComponentModel.ISupportInitialize)(this.pb_Bild)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pb_Bild;
    }
}
