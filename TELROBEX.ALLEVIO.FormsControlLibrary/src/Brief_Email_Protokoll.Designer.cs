namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class Brief_Email_Protokoll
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Brief_Email_Protokoll));
            this.txt_Statusbericht = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txt_Statusbericht
            // 
            this.txt_Statusbericht.Location = new System.Drawing.Point(16, 42);
            this.txt_Statusbericht.Margin = new System.Windows.Forms.Padding(4);
            this.txt_Statusbericht.Multiline = true;
            this.txt_Statusbericht.Name = "txt_Statusbericht";
            this.txt_Statusbericht.Size = new System.Drawing.Size(491, 392);
            this.txt_Statusbericht.TabIndex = 0;
            // 
            // btn_OK
            // 
            this.btn_OK.AutoSize = true;
            this.btn_OK.Location = new System.Drawing.Point(16, 442);
            this.btn_OK.Margin = new System.Windows.Forms.Padding(4);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(105, 32);
            this.btn_OK.TabIndex = 7;
            this.btn_OK.Text = "Schließen";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(491, 22);
            this.label1.TabIndex = 8;
            this.label1.Text = "Folgende Sendungen konnten nicht durchgeführt werden.";
            // 
            // Brief_Email_Protokoll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 22F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 486);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.txt_Statusbericht);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(542, 531);
            this.Name = "Brief_Email_Protokoll";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Statusbericht";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txt_Statusbericht;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Label label1;
    }
}
