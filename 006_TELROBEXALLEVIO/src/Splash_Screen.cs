/*
 * Borderless splash window with a status label and a progress bar, driven from another thread.
 * Either Show method sets a background image, sizes the window to it and runs a message loop on
 * the calling thread until CloseSplashScreen closes the form. Each public method checks
 * InvokeRequired and, when needed, posts itself through BeginInvoke to the thread owning the
 * form's handle and returns at once.
 */
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TELROBEX.ALLEVIO.TELROBEXSystem;

namespace TELROBEX.ALLEVIO
{
  public class Splash_Screen : Form
  {



    #region Konstruktoren

    /// <summary>
    /// Ein klassischer Konstruktor, der die visuellen Komponenten initialisiert.
    /// </summary>
    public Splash_Screen()
    {
      InitializeComponent();

    }
    #endregion Konstruktoren

    #region Methoden

    /// <summary>
    /// Zeige den Splashscreen
    /// Die Methode wird über delegate als Thread gestartet
    /// </summary>
    public void ShowGVSplashScreen()
    {
      // If we should be running on a different thread, re-invoke
      // using that thread.
      if (InvokeRequired)
      {
        BeginInvoke(new SplashShowCloseDelegate(ShowGVSplashScreen));
        return;
      }

      this.BackgroundImage = TELROBEX.ALLEVIO.Properties.Resources.Startscreen_GV;
      ClientSize = BackgroundImage.Size;
      Show();

      // Application.Run blocks until the form closes, so the calling thread stays in the splash
      // screen's loop until CloseSplashScreen runs.
      Application.Run(this);
    }
    /// <summary>
    /// Zeige den Splashscreen
    /// Die Methode wird über delegate als Thread gestartet
    /// </summary>
    public void ShowEBSplashScreen()
    {
      // If we should be running on a different thread, re-invoke
      // using that thread.
      if (InvokeRequired)
      {
        BeginInvoke(new SplashShowCloseDelegate(ShowEBSplashScreen));
        return;
      }

      this.BackgroundImage = TELROBEX.ALLEVIO.Properties.Resources.Startscreen_EB;
      // ClientSize follows the image, so the window takes the image's dimensions instead of the
      // 465 by 100 set in InitializeComponent.
      ClientSize = BackgroundImage.Size;
      Show();

      Application.Run(this);
    }

    /// <summary>
    /// percent must lie within the progress bar's default range of 0 to 100; any other value makes
    /// setting Value throw ArgumentOutOfRangeException on the form's thread.
    /// </summary>
    public void udpateStatus(int percent, string text)
    {
      // If we should be running on a different thread, re-invoke
      // using that thread.
      if (InvokeRequired)
      {
        // BeginInvoke does not wait, so the caller may continue before the bar and label change.
        BeginInvoke(new StatusParameterDelegate(udpateStatus), new object[] { percent, text });
        return;
      }
      // Verarbeite den eigentlichen Aufruf hier
      progressBar1.Value = percent;
      lbAktion.Text = text;
    }
    /// <summary>
    /// Splashscreen schliesen
    /// Die Methode wird über delegate als Thread gestartet
    /// </summary>
    public void CloseSplashScreen()
    {
      // If we should be running on a different thread, re-invoke
      // using that thread.
      if (InvokeRequired)
      {
        // Closing on the owning thread ends the Application.Run loop started by the Show method.
        BeginInvoke(new SplashShowCloseDelegate(CloseSplashScreen));
        return;
      }

      // Verarbeite den eigentlichen Aufruf hier
      this.Close();
    }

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



    #endregion Methoden

    /// <summary>
    /// Delegate types for the BeginInvoke calls: one without parameters for showing and closing,
    /// and one carrying the percent and text for status updates.
    /// </summary>
    private delegate void SplashShowCloseDelegate();
    private delegate void StatusParameterDelegate(int Percent, string Text);

    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Splash_Screen));
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lbAktion = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.BackColor = System.Drawing.Color.Black;
            this.progressBar1.Location = new System.Drawing.Point(324, 30);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(0);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(70, 19);
            this.progressBar1.TabIndex = 0;
            // 
            // lbAktion
            // 
            this.lbAktion.AutoSize = true;
            this.lbAktion.BackColor = System.Drawing.Color.Transparent;
            this.lbAktion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAktion.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAktion.ForeColor = System.Drawing.Color.Gray;
            this.lbAktion.Location = new System.Drawing.Point(0, 0);
            this.lbAktion.Margin = new System.Windows.Forms.Padding(0);
            this.lbAktion.Name = "lbAktion";
            this.lbAktion.Size = new System.Drawing.Size(394, 30);
            this.lbAktion.TabIndex = 0;
            this.lbAktion.Text = "Init";
            this.lbAktion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 373F));
            this.tableLayoutPanel1.Controls.Add(this.lbAktion, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.progressBar1, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 44);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(394, 49);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // Splash_Screen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(465, 100);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Splash_Screen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SolriNix";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

    }

    private System.ComponentModel.IContainer components;
    private BackgroundWorker backgroundWorker1;
    private Label lbAktion;
    private ProgressBar progressBar1;
    private TableLayoutPanel tableLayoutPanel1;
  }
}
