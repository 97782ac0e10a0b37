/*
 * Edits a single flag, settings/general/minimizeToTray, in settings.xml under the user's
 * application-data folder. The constructor checks the minimize button only when that element
 * exists and its text is exactly "true"; otherwise it checks the exit button. Save reloads the
 * file, writes the choice into the element and saves it. The file must already exist, since both
 * load it, and a file without the element is saved unchanged.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace LORRIRIX
{
    /// <summary>
    /// Minimize settings: whether closing the main window minimizes LORRIRIX to the tray or exits.
    /// The choice is kept in the shared settings.xml.
    /// </summary>
    public class Form6 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RadioButton rb_minimize;
        private System.Windows.Forms.RadioButton rb_exit;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_cancel;

        string newPath = System.IO.Path.Combine(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "LORRIRIX"), "settings.xml");

        public Form6()
        {
            this.InitializeComponent();

            XmlDocument xml = new XmlDocument();
            xml.Load(newPath);
            XmlElement tray = xml.SelectSingleNode("settings/general/minimizeToTray") as XmlElement;
            rb_minimize.Checked = tray != null && tray.InnerText == "true";
            rb_exit.Checked = !rb_minimize.Checked;
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            // Reloads the file rather than reusing the constructor's document, so anything written
            // to it since the dialog opened is kept.
            XmlDocument xml = new XmlDocument();
            xml.Load(newPath);
            XmlElement tray = xml.SelectSingleNode("settings/general/minimizeToTray") as XmlElement;
            // Lowercased to "true" or "false" so it matches the constructor's exact-text test.
            if (tray != null) { tray.InnerText = rb_minimize.Checked.ToString().ToLower(); }
            xml.Save(newPath);
            this.DialogResult = DialogResult.OK;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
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
            this.rb_minimize = new System.Windows.Forms.RadioButton();
            this.rb_exit = new System.Windows.Forms.RadioButton();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rb_minimize
            // 
            this.rb_minimize.AutoSize = true;
            this.rb_minimize.Location = new System.Drawing.Point(15, 15);
            this.rb_minimize.Name = "rb_minimize";
            this.rb_minimize.TabIndex = 0;
            this.rb_minimize.Text = "Closing the window minimizes LORRIRIX to the tray";
            this.rb_minimize.UseVisualStyleBackColor = true;
            // 
            // rb_exit
            // 
            this.rb_exit.AutoSize = true;
            this.rb_exit.Location = new System.Drawing.Point(15, 40);
            this.rb_exit.Name = "rb_exit";
            this.rb_exit.TabIndex = 1;
            this.rb_exit.Text = "Closing the window exits LORRIRIX";
            this.rb_exit.UseVisualStyleBackColor = true;
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(156, 75);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(75, 23);
            this.btn_save.TabIndex = 2;
            this.btn_save.Text = "Save";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(237, 75);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 3;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // Form6
            // 
            this.AcceptButton = this.btn_save;
            this.CancelButton = this.btn_cancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 110);
            this.Controls.Add(this.rb_minimize);
            this.Controls.Add(this.rb_exit);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form6";
            this.Text = "Minimize Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
