using System.Media;
using System.Diagnostics;
using System.Collections;
using PortSIP;

namespace LORRIRIX 
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		private const int MAX_LINES = 9;
		private const int LINE_BASE = 1;

		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.OpenFileDialog OpenFileDialog1;
		internal System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog1;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.Panel panel_login;
		private System.Windows.Forms.Panel panel_advance;
		private System.Windows.Forms.CheckBox ch_TLS;
		private CustomButton.cuteButton btn_Advanced;
		private System.Windows.Forms.CheckBox ck_remember;
		private System.Windows.Forms.CheckBox ck_auto_login;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.TextBox TextBoxUserName;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.TextBox TextBoxPassword;
		internal CustomButton.cuteButton Button1;
		private System.Windows.Forms.Panel panel_call;
		private System.Windows.Forms.Label lbl_timer;
		private System.Windows.Forms.Label lbl_status_log;
		private CustomButton.cuteButton but_clear;
		internal System.Windows.Forms.TextBox TextBoxPhoneNumber;
		internal CustomButton.cuteButton Button3;
		internal CustomButton.cuteButton Button4;
		internal System.Windows.Forms.TrackBar TrackBarMicrophone;
		internal System.Windows.Forms.TrackBar TrackBarSpeaker;
		internal CustomButton.cuteButton Button5;
		internal CustomButton.cuteButton Button8;
		internal CustomButton.cuteButton Button7;
		internal CustomButton.cuteButton Button6;
		internal CustomButton.cuteButton ButtonHold;
		internal CustomButton.cuteButton Button11;
		internal CustomButton.cuteButton Button10;
		internal CustomButton.cuteButton Button9;
		internal CustomButton.cuteButton ButtonHangUp;
		internal CustomButton.cuteButton Button14;
		internal CustomButton.cuteButton ButtonDial;
		internal CustomButton.cuteButton Button13;
		internal CustomButton.cuteButton Button12;
		private System.Windows.Forms.Panel panel_history;
		private System.Windows.Forms.DataGridView gdHistory;
		internal System.Windows.Forms.GroupBox GroupBox1;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel_tabs;
		private CustomButton.cuteButton btn_Call_Panel;
		private System.Windows.Forms.Panel panel_number_details;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lbl_cridets;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lbl_expiry;
		private CustomButton.cuteButton btn_Logout;
		private System.Windows.Forms.Label lbl_name;
		private CustomButton.cuteButton btn_sms_panel;
		private CustomButton.cuteButton btn_history_panel;
		private CustomButton.cuteButton btn_DeleteAllHistory;
		private System.Windows.Forms.Label lbl_NoHistory;
		private System.Windows.Forms.Panel panel_sms;
		private System.Windows.Forms.WebBrowser webBrowser1;
		private System.Windows.Forms.Label lbl_Loading;
		private System.Windows.Forms.Panel panel_loading;
		private System.Windows.Forms.MenuStrip menuStrip2;
		private System.Windows.Forms.Panel panel_flag;
		private System.Windows.Forms.ToolStripMenuItem lorriRixToolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem audioSettingsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem4;
		private System.Windows.Forms.Panel panel_login_loading;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.Windows.Forms.ToolStripMenuItem aaaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem audioSettingsToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem6;
		private CustomButton.cuteButton but_mute;
		private System.Windows.Forms.Panel panel_ads;
		private CustomButton.cuteButton btn_radio;
		private System.Windows.Forms.WebBrowser webBrowser2;
		private System.Windows.Forms.Timer timer_clear;
		private System.Windows.Forms.LinkLabel lnk_renew;
		private System.Windows.Forms.LinkLabel lnk_recharge;
		private System.Windows.Forms.Timer timer_focus;
		private CustomButton.cuteButton btn_fullHistory;
		private System.Windows.Forms.ToolStripMenuItem updatesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem minimizeSettingsToolStripMenuItem;
		private System.Windows.Forms.Timer timer_renew_recharge;

		private bool _SIPInited;
		private bool _SIPLogined;
		private PortSIP.PortSIPCore _core;
		private PortSIP.DeviceManager _deviceManager;
		private bool is_hold;
		private bool is_mute;
		private System.Collections.ArrayList CodesList;
		private bool is_close;
		private bool is_advanced;
		private bool is_logout;
		private System.Windows.Forms.ContextMenu notifyMenu;
		private System.Windows.Forms.MenuItem mnuExit;
		private System.Windows.Forms.MenuItem mnuAbout;
		private bool can_clear;

		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

	}
}
