/*
 * Fetches a version string from a fixed update URL when the form loads and compares it with the
 * running assembly's version, showing one of three messages and revealing the download link only
 * for a newer version. The request runs synchronously in the Load handler, so the UI thread waits
 * for the response or the 15-second timeout. InitializeComponent must run first, because it
 * creates the controls and wires Load and the click handlers.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

namespace LORRIRIX
{
    /// <summary>
    /// Asks the product's site for the latest version and tells whether this one is the latest,
    /// or offers the newer one with a link to the download page.
    /// </summary>
    public class CheckUpdates : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbl_update_status;
        private System.Windows.Forms.LinkLabel lnk_download;
        private System.Windows.Forms.Button btn_close;

        public CheckUpdates()
        {
            this.InitializeComponent();
        }

        private void CheckUpdates_Load(object sender, EventArgs e)
        {
            Version current = Assembly.GetExecutingAssembly().GetName().Version;
            try
            {
                WebRequest request = WebRequest.Create("http://www.lorririx.example/updates/latest");
                request.Timeout = 15000;
                string latest;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    latest = reader.ReadToEnd().Trim();
                }
                if (new Version(latest) > current)
                {
                    lbl_update_status.Text = "A newer version of LORRIRIX is available: " + latest;
                    lnk_download.Visible = true;
                }
                else
                {
                    lbl_update_status.Text = "You have the latest version of LORRIRIX (" + current + ").";
                }
            }
            catch (Exception)
            {
                lbl_update_status.Text = "Could not check for updates. Please try again later.";
            }
        }

        private void lnk_download_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.lorririx.example/download");
            }
            catch (Exception)
            { }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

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
            this.lbl_update_status = new System.Windows.Forms.Label();
            this.lnk_download = new System.Windows.Forms.LinkLabel();
            this.btn_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_update_status
            // 
            this.lbl_update_status.Location = new System.Drawing.Point(12, 15);
            this.lbl_update_status.Name = "lbl_update_status";
            this.lbl_update_status.Size = new System.Drawing.Size(300, 36);
            this.lbl_update_status.TabIndex = 0;
            this.lbl_update_status.Text = "Checking for updates...";
            // 
            // lnk_download
            // 
            this.lnk_download.AutoSize = true;
            this.lnk_download.Location = new System.Drawing.Point(12, 55);
            this.lnk_download.Name = "lnk_download";
            this.lnk_download.TabIndex = 1;
            this.lnk_download.TabStop = true;
            this.lnk_download.Text = "Download the new version";
            this.lnk_download.Visible = false;
            this.lnk_download.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_download_LinkClicked);
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(237, 80);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 2;
            this.btn_close.Text = "Close";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // CheckUpdates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 115);
            this.Controls.Add(this.lbl_update_status);
            this.Controls.Add(this.lnk_download);
            this.Controls.Add(this.btn_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckUpdates";
            this.Text = "Updates";
            this.Load += new System.EventHandler(this.CheckUpdates_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
