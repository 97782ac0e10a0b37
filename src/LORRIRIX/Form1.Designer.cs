using System.Media;
using System.Diagnostics;
using System.Collections;
using PortSIP;

namespace LORRIRIX 
{
	public partial class Form1 : System.Windows.Forms.Form, SIPCallbackEvents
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.lorriRixToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.audioSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.updatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.minimizeSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panel_login = new System.Windows.Forms.Panel();
			this.Label1 = new System.Windows.Forms.Label();
			this.TextBoxUserName = new System.Windows.Forms.TextBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.TextBoxPassword = new System.Windows.Forms.TextBox();
			this.Button1 = new CustomButton.cuteButton();
			this.panel_advance = new System.Windows.Forms.Panel();
			this.ck_remember = new System.Windows.Forms.CheckBox();
			this.ck_auto_login = new System.Windows.Forms.CheckBox();
			this.btn_Advanced = new CustomButton.cuteButton();
			this.ch_TLS = new System.Windows.Forms.CheckBox();
			this.panel_login_loading = new System.Windows.Forms.Panel();
			this.lbl_Loading = new System.Windows.Forms.Label();
			this.panel_number_details = new System.Windows.Forms.Panel();
			this.lbl_name = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lnk_recharge = new System.Windows.Forms.LinkLabel();
			this.label4 = new System.Windows.Forms.Label();
			this.lnk_renew = new System.Windows.Forms.LinkLabel();
			this.btn_Logout = new CustomButton.cuteButton();
			this.panel_tabs = new System.Windows.Forms.Panel();
			this.btn_Call_Panel = new CustomButton.cuteButton();
			this.btn_history_panel = new CustomButton.cuteButton();
			this.btn_sms_panel = new CustomButton.cuteButton();
			this.panel_call = new System.Windows.Forms.Panel();
			this.panel_flag = new System.Windows.Forms.Panel();
			this.TextBoxPhoneNumber = new System.Windows.Forms.TextBox();
			this.but_clear = new CustomButton.cuteButton();
			this.lbl_status_log = new System.Windows.Forms.Label();
			this.lbl_timer = new System.Windows.Forms.Label();
			this.Button3 = new CustomButton.cuteButton();
			this.Button4 = new CustomButton.cuteButton();
			this.Button5 = new CustomButton.cuteButton();
			this.Button8 = new CustomButton.cuteButton();
			this.Button7 = new CustomButton.cuteButton();
			this.Button6 = new CustomButton.cuteButton();
			this.Button11 = new CustomButton.cuteButton();
			this.Button10 = new CustomButton.cuteButton();
			this.Button9 = new CustomButton.cuteButton();
			this.Button14 = new CustomButton.cuteButton();
			this.Button13 = new CustomButton.cuteButton();
			this.Button12 = new CustomButton.cuteButton();
			this.ButtonDial = new CustomButton.cuteButton();
			this.ButtonHangUp = new CustomButton.cuteButton();
			this.ButtonHold = new CustomButton.cuteButton();
			this.but_mute = new CustomButton.cuteButton();
			this.TrackBarSpeaker = new System.Windows.Forms.TrackBar();
			this.TrackBarMicrophone = new System.Windows.Forms.TrackBar();
			this.panel_history = new System.Windows.Forms.Panel();
			this.gdHistory = new System.Windows.Forms.DataGridView();
			this.lbl_NoHistory = new System.Windows.Forms.Label();
			this.btn_DeleteAllHistory = new CustomButton.cuteButton();
			this.btn_fullHistory = new CustomButton.cuteButton();
			this.panel_sms = new System.Windows.Forms.Panel();
			this.webBrowser1 = new System.Windows.Forms.WebBrowser();
			this.panel_ads = new System.Windows.Forms.Panel();
			this.webBrowser2 = new System.Windows.Forms.WebBrowser();
			this.notifyMenu = new System.Windows.Forms.ContextMenu();
			this.mnuAbout = new System.Windows.Forms.MenuItem();
			this.mnuExit = new System.Windows.Forms.MenuItem();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.timer_clear = new System.Windows.Forms.Timer(this.components);
			this.timer_focus = new System.Windows.Forms.Timer(this.components);
			this.timer_renew_recharge = new System.Windows.Forms.Timer(this.components);
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.menuStrip1.SuspendLayout();
			this.panel_login.SuspendLayout();
			this.panel_advance.SuspendLayout();
			this.panel_login_loading.SuspendLayout();
			this.panel_number_details.SuspendLayout();
			this.panel_tabs.SuspendLayout();
			this.panel_call.SuspendLayout();
			this.panel_history.SuspendLayout();
			this.panel_sms.SuspendLayout();
			this.panel_ads.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TrackBarSpeaker)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TrackBarMicrophone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gdHistory)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.lorriRixToolStripMenuItem2});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(300, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Visible = false;
			// 
			// lorriRixToolStripMenuItem2
			// 
			this.lorriRixToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.audioSettingsToolStripMenuItem,
				this.updatesToolStripMenuItem,
				this.minimizeSettingsToolStripMenuItem,
				this.aboutStripMenuItem,
				this.exitToolStripMenuItem});
			this.lorriRixToolStripMenuItem2.Name = "lorriRixToolStripMenuItem2";
			this.lorriRixToolStripMenuItem2.Text = "LORRIRIX";
			// 
			// audioSettingsToolStripMenuItem
			// 
			this.audioSettingsToolStripMenuItem.Name = "audioSettingsToolStripMenuItem";
			this.audioSettingsToolStripMenuItem.Text = "Audio Settings";
			this.audioSettingsToolStripMenuItem.Click += new System.EventHandler(this.audioSettingsToolStripMenuItem_Click);
			// 
			// updatesToolStripMenuItem
			// 
			this.updatesToolStripMenuItem.Name = "updatesToolStripMenuItem";
			this.updatesToolStripMenuItem.Text = "Updates";
			this.updatesToolStripMenuItem.Click += new System.EventHandler(this.updatesToolStripMenuItem_Click);
			// 
			// minimizeSettingsToolStripMenuItem
			// 
			this.minimizeSettingsToolStripMenuItem.Name = "minimizeSettingsToolStripMenuItem";
			this.minimizeSettingsToolStripMenuItem.Text = "Minimize Settings";
			this.minimizeSettingsToolStripMenuItem.Click += new System.EventHandler(this.minimizeSettingsToolStripMenuItem_Click);
			// 
			// aboutStripMenuItem
			// 
			this.aboutStripMenuItem.Name = "aboutStripMenuItem";
			this.aboutStripMenuItem.Text = "About";
			this.aboutStripMenuItem.Click += new System.EventHandler(this.aboutStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// panel_login
			// 
			this.panel_login.Controls.Add(this.Label1);
			this.panel_login.Controls.Add(this.TextBoxUserName);
			this.panel_login.Controls.Add(this.Label2);
			this.panel_login.Controls.Add(this.TextBoxPassword);
			this.panel_login.Controls.Add(this.Button1);
			this.panel_login.Controls.Add(this.panel_advance);
			this.panel_login.Location = new System.Drawing.Point(0, 0);
			this.panel_login.Name = "panel_login";
			this.panel_login.Size = new System.Drawing.Size(300, 590);
			this.panel_login.TabIndex = 1;
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(30, 120);
			this.Label1.Name = "Label1";
			this.Label1.TabIndex = 0;
			this.Label1.Text = "LORRIRIX Number";
			// 
			// TextBoxUserName
			// 
			this.TextBoxUserName.Location = new System.Drawing.Point(30, 138);
			this.TextBoxUserName.Name = "TextBoxUserName";
			this.TextBoxUserName.Size = new System.Drawing.Size(240, 20);
			this.TextBoxUserName.TabIndex = 1;
			this.TextBoxUserName.TextChanged += new System.EventHandler(this.TextBoxUserName_TextChanged);
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(30, 168);
			this.Label2.Name = "Label2";
			this.Label2.TabIndex = 2;
			this.Label2.Text = "Password";
			// 
			// TextBoxPassword
			// 
			this.TextBoxPassword.Location = new System.Drawing.Point(30, 186);
			this.TextBoxPassword.Name = "TextBoxPassword";
			this.TextBoxPassword.PasswordChar = '*';
			this.TextBoxPassword.Size = new System.Drawing.Size(240, 20);
			this.TextBoxPassword.TabIndex = 3;
			// 
			// Button1
			// 
			this.Button1.Location = new System.Drawing.Point(30, 220);
			this.Button1.Name = "Button1";
			this.Button1.Size = new System.Drawing.Size(240, 30);
			this.Button1.TabIndex = 4;
			this.Button1.Text = "Login";
			this.Button1.UseVisualStyleBackColor = true;
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			// 
			// panel_advance
			// 
			this.panel_advance.Controls.Add(this.ck_remember);
			this.panel_advance.Controls.Add(this.ck_auto_login);
			this.panel_advance.Controls.Add(this.btn_Advanced);
			this.panel_advance.Controls.Add(this.ch_TLS);
			this.panel_advance.Location = new System.Drawing.Point(30, 258);
			this.panel_advance.Name = "panel_advance";
			this.panel_advance.Size = new System.Drawing.Size(240, 72);
			this.panel_advance.TabIndex = 5;
			// 
			// ck_remember
			// 
			this.ck_remember.AutoSize = true;
			this.ck_remember.Location = new System.Drawing.Point(3, 3);
			this.ck_remember.Name = "ck_remember";
			this.ck_remember.TabIndex = 0;
			this.ck_remember.Text = "Remember";
			this.ck_remember.UseVisualStyleBackColor = true;
			this.ck_remember.Click += new System.EventHandler(this.ck_remember_Click);
			// 
			// ck_auto_login
			// 
			this.ck_auto_login.AutoSize = true;
			this.ck_auto_login.Enabled = false;
			this.ck_auto_login.Location = new System.Drawing.Point(3, 24);
			this.ck_auto_login.Name = "ck_auto_login";
			this.ck_auto_login.TabIndex = 1;
			this.ck_auto_login.Text = "Auto login";
			this.ck_auto_login.UseVisualStyleBackColor = true;
			this.ck_auto_login.CheckedChanged += new System.EventHandler(this.ck_auto_login_CheckedChanged);
			// 
			// btn_Advanced
			// 
			this.btn_Advanced.Location = new System.Drawing.Point(3, 46);
			this.btn_Advanced.Name = "btn_Advanced";
			this.btn_Advanced.Size = new System.Drawing.Size(90, 23);
			this.btn_Advanced.TabIndex = 2;
			this.btn_Advanced.Text = "Advanced";
			this.btn_Advanced.UseVisualStyleBackColor = true;
			this.btn_Advanced.Click += new System.EventHandler(this.btn_Advanced_Click);
			// 
			// ch_TLS
			// 
			this.ch_TLS.AutoSize = true;
			this.ch_TLS.Location = new System.Drawing.Point(3, 80);
			this.ch_TLS.Name = "ch_TLS";
			this.ch_TLS.TabIndex = 3;
			this.ch_TLS.Text = "TLS";
			this.ch_TLS.UseVisualStyleBackColor = true;
			this.ch_TLS.Visible = false;
			// 
			// panel_login_loading
			// 
			this.panel_login_loading.Controls.Add(this.lbl_Loading);
			this.panel_login_loading.Location = new System.Drawing.Point(0, 0);
			this.panel_login_loading.Name = "panel_login_loading";
			this.panel_login_loading.Size = new System.Drawing.Size(300, 590);
			this.panel_login_loading.TabIndex = 2;
			this.panel_login_loading.Visible = false;
			// 
			// lbl_Loading
			// 
			this.lbl_Loading.AutoSize = true;
			this.lbl_Loading.Location = new System.Drawing.Point(120, 200);
			this.lbl_Loading.Name = "lbl_Loading";
			this.lbl_Loading.TabIndex = 0;
			this.lbl_Loading.Text = "Loading...";
			// 
			// panel_number_details
			// 
			this.panel_number_details.Controls.Add(this.lbl_name);
			this.panel_number_details.Controls.Add(this.label3);
			this.panel_number_details.Controls.Add(this.lnk_recharge);
			this.panel_number_details.Controls.Add(this.label4);
			this.panel_number_details.Controls.Add(this.lnk_renew);
			this.panel_number_details.Controls.Add(this.btn_Logout);
			this.panel_number_details.Location = new System.Drawing.Point(0, 24);
			this.panel_number_details.Name = "panel_number_details";
			this.panel_number_details.Size = new System.Drawing.Size(300, 64);
			this.panel_number_details.TabIndex = 3;
			this.panel_number_details.Visible = false;
			// 
			// lbl_name
			// 
			this.lbl_name.AutoSize = true;
			this.lbl_name.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.lbl_name.Location = new System.Drawing.Point(8, 6);
			this.lbl_name.Name = "lbl_name";
			this.lbl_name.TabIndex = 0;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 26);
			this.label3.Name = "label3";
			this.label3.TabIndex = 1;
			this.label3.Text = "Balance:";
			// 
			// lnk_recharge
			// 
			this.lnk_recharge.AutoSize = true;
			this.lnk_recharge.Location = new System.Drawing.Point(70, 26);
			this.lnk_recharge.Name = "lnk_recharge";
			this.lnk_recharge.TabIndex = 2;
			this.lnk_recharge.TabStop = true;
			this.lnk_recharge.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_recharge_LinkClicked);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 44);
			this.label4.Name = "label4";
			this.label4.TabIndex = 3;
			this.label4.Text = "Expiry:";
			// 
			// lnk_renew
			// 
			this.lnk_renew.AutoSize = true;
			this.lnk_renew.Location = new System.Drawing.Point(70, 44);
			this.lnk_renew.Name = "lnk_renew";
			this.lnk_renew.TabIndex = 4;
			this.lnk_renew.TabStop = true;
			this.lnk_renew.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_renew_LinkClicked);
			// 
			// btn_Logout
			// 
			this.btn_Logout.Location = new System.Drawing.Point(222, 20);
			this.btn_Logout.Name = "btn_Logout";
			this.btn_Logout.Size = new System.Drawing.Size(70, 24);
			this.btn_Logout.TabIndex = 5;
			this.btn_Logout.Text = "Logout";
			this.btn_Logout.UseVisualStyleBackColor = true;
			this.btn_Logout.Click += new System.EventHandler(this.btn_Logout_Click);
			// 
			// panel_tabs
			// 
			this.panel_tabs.Controls.Add(this.btn_Call_Panel);
			this.panel_tabs.Controls.Add(this.btn_history_panel);
			this.panel_tabs.Controls.Add(this.btn_sms_panel);
			this.panel_tabs.Location = new System.Drawing.Point(0, 90);
			this.panel_tabs.Name = "panel_tabs";
			this.panel_tabs.Size = new System.Drawing.Size(300, 30);
			this.panel_tabs.TabIndex = 4;
			this.panel_tabs.Visible = false;
			// 
			// btn_Call_Panel
			// 
			this.btn_Call_Panel.Location = new System.Drawing.Point(5, 3);
			this.btn_Call_Panel.Name = "btn_Call_Panel";
			this.btn_Call_Panel.Size = new System.Drawing.Size(92, 24);
			this.btn_Call_Panel.TabIndex = 0;
			this.btn_Call_Panel.Text = "Call";
			this.btn_Call_Panel.UseVisualStyleBackColor = true;
			this.btn_Call_Panel.Click += new System.EventHandler(this.btn_Call_Panel_Click);
			// 
			// btn_history_panel
			// 
			this.btn_history_panel.Location = new System.Drawing.Point(103, 3);
			this.btn_history_panel.Name = "btn_history_panel";
			this.btn_history_panel.Size = new System.Drawing.Size(92, 24);
			this.btn_history_panel.TabIndex = 1;
			this.btn_history_panel.Text = "History";
			this.btn_history_panel.UseVisualStyleBackColor = true;
			this.btn_history_panel.Click += new System.EventHandler(this.btn_history_panel_Click);
			// 
			// btn_sms_panel
			// 
			this.btn_sms_panel.Location = new System.Drawing.Point(201, 3);
			this.btn_sms_panel.Name = "btn_sms_panel";
			this.btn_sms_panel.Size = new System.Drawing.Size(92, 24);
			this.btn_sms_panel.TabIndex = 2;
			this.btn_sms_panel.Text = "SMS";
			this.btn_sms_panel.UseVisualStyleBackColor = true;
			this.btn_sms_panel.Click += new System.EventHandler(this.btn_sms_panel_Click);
			// 
			// panel_call
			// 
			this.panel_call.Controls.Add(this.panel_flag);
			this.panel_call.Controls.Add(this.TextBoxPhoneNumber);
			this.panel_call.Controls.Add(this.but_clear);
			this.panel_call.Controls.Add(this.lbl_status_log);
			this.panel_call.Controls.Add(this.lbl_timer);
			this.panel_call.Controls.Add(this.Button3);
			this.panel_call.Controls.Add(this.Button4);
			this.panel_call.Controls.Add(this.Button5);
			this.panel_call.Controls.Add(this.Button8);
			this.panel_call.Controls.Add(this.Button7);
			this.panel_call.Controls.Add(this.Button6);
			this.panel_call.Controls.Add(this.Button11);
			this.panel_call.Controls.Add(this.Button10);
			this.panel_call.Controls.Add(this.Button9);
			this.panel_call.Controls.Add(this.Button14);
			this.panel_call.Controls.Add(this.Button13);
			this.panel_call.Controls.Add(this.Button12);
			this.panel_call.Controls.Add(this.ButtonDial);
			this.panel_call.Controls.Add(this.ButtonHangUp);
			this.panel_call.Controls.Add(this.ButtonHold);
			this.panel_call.Controls.Add(this.but_mute);
			this.panel_call.Controls.Add(this.TrackBarSpeaker);
			this.panel_call.Controls.Add(this.TrackBarMicrophone);
			this.panel_call.Location = new System.Drawing.Point(0, 122);
			this.panel_call.Name = "panel_call";
			this.panel_call.Size = new System.Drawing.Size(300, 360);
			this.panel_call.TabIndex = 5;
			this.panel_call.Visible = false;
			this.panel_call.VisibleChanged += new System.EventHandler(this.panel_call_VisibleChanged);
			// 
			// panel_flag
			// 
			this.panel_flag.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.panel_flag.Location = new System.Drawing.Point(8, 8);
			this.panel_flag.Name = "panel_flag";
			this.panel_flag.Size = new System.Drawing.Size(35, 22);
			this.panel_flag.TabIndex = 0;
			// 
			// TextBoxPhoneNumber
			// 
			this.TextBoxPhoneNumber.Font = new System.Drawing.Font("Verdana", 12F);
			this.TextBoxPhoneNumber.Location = new System.Drawing.Point(48, 6);
			this.TextBoxPhoneNumber.Name = "TextBoxPhoneNumber";
			this.TextBoxPhoneNumber.Size = new System.Drawing.Size(200, 27);
			this.TextBoxPhoneNumber.TabIndex = 1;
			this.TextBoxPhoneNumber.TextChanged += new System.EventHandler(this.TextBoxPhoneNumber_TextChanged);
			this.TextBoxPhoneNumber.Click += new System.EventHandler(this.TextBoxPhoneNumber_Click);
			this.TextBoxPhoneNumber.Leave += new System.EventHandler(this.TextBoxPhoneNumber_Leave);
			// 
			// but_clear
			// 
			this.but_clear.Location = new System.Drawing.Point(254, 6);
			this.but_clear.Name = "but_clear";
			this.but_clear.Size = new System.Drawing.Size(38, 27);
			this.but_clear.TabIndex = 2;
			this.but_clear.Text = "<";
			this.but_clear.UseVisualStyleBackColor = true;
			this.but_clear.Click += new System.EventHandler(this.but_clear_Click);
			this.but_clear.MouseDown += new System.Windows.Forms.MouseEventHandler(this.but_clear_MouseDown);
			this.but_clear.MouseUp += new System.Windows.Forms.MouseEventHandler(this.but_clear_MouseUp);
			this.but_clear.MouseEnter += new System.EventHandler(this.but_clear_MouseEnter);
			this.but_clear.MouseLeave += new System.EventHandler(this.but_clear_MouseLeave);
			// 
			// lbl_status_log
			// 
			this.lbl_status_log.Location = new System.Drawing.Point(8, 38);
			this.lbl_status_log.Name = "lbl_status_log";
			this.lbl_status_log.Size = new System.Drawing.Size(284, 16);
			this.lbl_status_log.TabIndex = 3;
			this.lbl_status_log.TextChanged += new System.EventHandler(this.lbl_status_log_TextChanged);
			// 
			// lbl_timer
			// 
			this.lbl_timer.Location = new System.Drawing.Point(8, 56);
			this.lbl_timer.Name = "lbl_timer";
			this.lbl_timer.Size = new System.Drawing.Size(100, 16);
			this.lbl_timer.TabIndex = 4;
			// 
			// Button3
			// 
			this.Button3.Location = new System.Drawing.Point(40, 76);
			this.Button3.Name = "Button3";
			this.Button3.Size = new System.Drawing.Size(70, 34);
			this.Button3.TabIndex = 5;
			this.Button3.Text = "1";
			this.Button3.UseVisualStyleBackColor = true;
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			// 
			// Button4
			// 
			this.Button4.Location = new System.Drawing.Point(115, 76);
			this.Button4.Name = "Button4";
			this.Button4.Size = new System.Drawing.Size(70, 34);
			this.Button4.TabIndex = 6;
			this.Button4.Text = "2";
			this.Button4.UseVisualStyleBackColor = true;
			this.Button4.Click += new System.EventHandler(this.Button4_Click);
			// 
			// Button5
			// 
			this.Button5.Location = new System.Drawing.Point(190, 76);
			this.Button5.Name = "Button5";
			this.Button5.Size = new System.Drawing.Size(70, 34);
			this.Button5.TabIndex = 7;
			this.Button5.Text = "3";
			this.Button5.UseVisualStyleBackColor = true;
			this.Button5.Click += new System.EventHandler(this.Button5_Click);
			// 
			// Button8
			// 
			this.Button8.Location = new System.Drawing.Point(40, 114);
			this.Button8.Name = "Button8";
			this.Button8.Size = new System.Drawing.Size(70, 34);
			this.Button8.TabIndex = 8;
			this.Button8.Text = "4";
			this.Button8.UseVisualStyleBackColor = true;
			this.Button8.Click += new System.EventHandler(this.Button8_Click);
			// 
			// Button7
			// 
			this.Button7.Location = new System.Drawing.Point(115, 114);
			this.Button7.Name = "Button7";
			this.Button7.Size = new System.Drawing.Size(70, 34);
			this.Button7.TabIndex = 9;
			this.Button7.Text = "5";
			this.Button7.UseVisualStyleBackColor = true;
			this.Button7.Click += new System.EventHandler(this.Button7_Click);
			// 
			// Button6
			// 
			this.Button6.Location = new System.Drawing.Point(190, 114);
			this.Button6.Name = "Button6";
			this.Button6.Size = new System.Drawing.Size(70, 34);
			this.Button6.TabIndex = 10;
			this.Button6.Text = "6";
			this.Button6.UseVisualStyleBackColor = true;
			this.Button6.Click += new System.EventHandler(this.Button6_Click);
			// 
			// Button11
			// 
			this.Button11.Location = new System.Drawing.Point(40, 152);
			this.Button11.Name = "Button11";
			this.Button11.Size = new System.Drawing.Size(70, 34);
			this.Button11.TabIndex = 11;
			this.Button11.Text = "7";
			this.Button11.UseVisualStyleBackColor = true;
			this.Button11.Click += new System.EventHandler(this.Button11_Click);
			// 
			// Button10
			// 
			this.Button10.Location = new System.Drawing.Point(115, 152);
			this.Button10.Name = "Button10";
			this.Button10.Size = new System.Drawing.Size(70, 34);
			this.Button10.TabIndex = 12;
			this.Button10.Text = "8";
			this.Button10.UseVisualStyleBackColor = true;
			this.Button10.Click += new System.EventHandler(this.Button10_Click);
			// 
			// Button9
			// 
			this.Button9.Location = new System.Drawing.Point(190, 152);
			this.Button9.Name = "Button9";
			this.Button9.Size = new System.Drawing.Size(70, 34);
			this.Button9.TabIndex = 13;
			this.Button9.Text = "9";
			this.Button9.UseVisualStyleBackColor = true;
			this.Button9.Click += new System.EventHandler(this.Button9_Click);
			// 
			// Button14
			// 
			this.Button14.Location = new System.Drawing.Point(40, 190);
			this.Button14.Name = "Button14";
			this.Button14.Size = new System.Drawing.Size(70, 34);
			this.Button14.TabIndex = 14;
			this.Button14.Text = "*";
			this.Button14.UseVisualStyleBackColor = true;
			this.Button14.Click += new System.EventHandler(this.Button14_Click);
			// 
			// Button13
			// 
			this.Button13.Location = new System.Drawing.Point(115, 190);
			this.Button13.Name = "Button13";
			this.Button13.Size = new System.Drawing.Size(70, 34);
			this.Button13.TabIndex = 15;
			this.Button13.Text = "0";
			this.Button13.UseVisualStyleBackColor = true;
			this.Button13.Click += new System.EventHandler(this.Button13_Click);
			// 
			// Button12
			// 
			this.Button12.Location = new System.Drawing.Point(190, 190);
			this.Button12.Name = "Button12";
			this.Button12.Size = new System.Drawing.Size(70, 34);
			this.Button12.TabIndex = 16;
			this.Button12.Text = "#";
			this.Button12.UseVisualStyleBackColor = true;
			this.Button12.Click += new System.EventHandler(this.Button12_Click);
			// 
			// ButtonDial
			// 
			this.ButtonDial.Location = new System.Drawing.Point(8, 234);
			this.ButtonDial.Name = "ButtonDial";
			this.ButtonDial.Size = new System.Drawing.Size(92, 34);
			this.ButtonDial.TabIndex = 17;
			this.ButtonDial.Text = "Dial";
			this.ButtonDial.UseVisualStyleBackColor = true;
			this.ButtonDial.Click += new System.EventHandler(this.ButtonDial_Click);
			// 
			// ButtonHangUp
			// 
			this.ButtonHangUp.Location = new System.Drawing.Point(104, 234);
			this.ButtonHangUp.Name = "ButtonHangUp";
			this.ButtonHangUp.Size = new System.Drawing.Size(92, 34);
			this.ButtonHangUp.TabIndex = 18;
			this.ButtonHangUp.Text = "Hang up";
			this.ButtonHangUp.UseVisualStyleBackColor = true;
			this.ButtonHangUp.Click += new System.EventHandler(this.ButtonHangUp_Click);
			// 
			// ButtonHold
			// 
			this.ButtonHold.Enabled = false;
			this.ButtonHold.Location = new System.Drawing.Point(200, 234);
			this.ButtonHold.Name = "ButtonHold";
			this.ButtonHold.Size = new System.Drawing.Size(44, 34);
			this.ButtonHold.TabIndex = 19;
			this.ButtonHold.Text = "Hold";
			this.ButtonHold.UseVisualStyleBackColor = true;
			this.ButtonHold.Click += new System.EventHandler(this.ButtonHold_Click);
			// 
			// but_mute
			// 
			this.but_mute.Enabled = false;
			this.but_mute.Location = new System.Drawing.Point(248, 234);
			this.but_mute.Name = "but_mute";
			this.but_mute.Size = new System.Drawing.Size(44, 34);
			this.but_mute.TabIndex = 20;
			this.but_mute.Text = "Mute";
			this.but_mute.UseVisualStyleBackColor = true;
			this.but_mute.Click += new System.EventHandler(this.but_mute_Click);
			// 
			// TrackBarSpeaker
			// 
			this.TrackBarSpeaker.LargeChange = 15000;
			this.TrackBarSpeaker.Location = new System.Drawing.Point(8, 276);
			this.TrackBarSpeaker.Maximum = 65535;
			this.TrackBarSpeaker.Name = "TrackBarSpeaker";
			this.TrackBarSpeaker.Size = new System.Drawing.Size(284, 45);
			this.TrackBarSpeaker.SmallChange = 15000;
			this.TrackBarSpeaker.TabIndex = 21;
			this.TrackBarSpeaker.TickStyle = System.Windows.Forms.TickStyle.None;
			this.TrackBarSpeaker.ValueChanged += new System.EventHandler(this.TrackBarSpeaker_ValueChanged);
			// 
			// TrackBarMicrophone
			// 
			this.TrackBarMicrophone.LargeChange = 15000;
			this.TrackBarMicrophone.Location = new System.Drawing.Point(8, 316);
			this.TrackBarMicrophone.Maximum = 65535;
			this.TrackBarMicrophone.Name = "TrackBarMicrophone";
			this.TrackBarMicrophone.Size = new System.Drawing.Size(284, 45);
			this.TrackBarMicrophone.SmallChange = 15000;
			this.TrackBarMicrophone.TabIndex = 22;
			this.TrackBarMicrophone.TickStyle = System.Windows.Forms.TickStyle.None;
			this.TrackBarMicrophone.ValueChanged += new System.EventHandler(this.TrackBarMicrophone_ValueChanged);
			// 
			// panel_history
			// 
			this.panel_history.Controls.Add(this.lbl_NoHistory);
			this.panel_history.Controls.Add(this.gdHistory);
			this.panel_history.Controls.Add(this.btn_DeleteAllHistory);
			this.panel_history.Controls.Add(this.btn_fullHistory);
			this.panel_history.Location = new System.Drawing.Point(0, 122);
			this.panel_history.Name = "panel_history";
			this.panel_history.Size = new System.Drawing.Size(300, 360);
			this.panel_history.TabIndex = 6;
			this.panel_history.Visible = false;
			// 
			// gdHistory
			// 
			this.gdHistory.AllowUserToAddRows = false;
			this.gdHistory.AllowUserToDeleteRows = false;
			this.gdHistory.BackgroundColor = System.Drawing.SystemColors.Window;
			this.gdHistory.ColumnHeadersVisible = false;
			this.gdHistory.Location = new System.Drawing.Point(0, 0);
			this.gdHistory.Name = "gdHistory";
			this.gdHistory.ReadOnly = true;
			this.gdHistory.RowHeadersVisible = false;
			this.gdHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gdHistory.Size = new System.Drawing.Size(300, 320);
			this.gdHistory.TabIndex = 0;
			this.gdHistory.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gdHistory_DataBindingComplete);
			this.gdHistory.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gdHistory_CellClick);
			this.gdHistory.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gdHistory_MouseMove);
			// 
			// lbl_NoHistory
			// 
			this.lbl_NoHistory.AutoSize = true;
			this.lbl_NoHistory.Location = new System.Drawing.Point(110, 150);
			this.lbl_NoHistory.Name = "lbl_NoHistory";
			this.lbl_NoHistory.TabIndex = 1;
			this.lbl_NoHistory.Text = "No history";
			// 
			// btn_DeleteAllHistory
			// 
			this.btn_DeleteAllHistory.Location = new System.Drawing.Point(8, 328);
			this.btn_DeleteAllHistory.Name = "btn_DeleteAllHistory";
			this.btn_DeleteAllHistory.Size = new System.Drawing.Size(100, 26);
			this.btn_DeleteAllHistory.TabIndex = 2;
			this.btn_DeleteAllHistory.Text = "Delete all";
			this.btn_DeleteAllHistory.UseVisualStyleBackColor = true;
			this.btn_DeleteAllHistory.Click += new System.EventHandler(this.btn_DeleteAllHistory_Click);
			// 
			// btn_fullHistory
			// 
			this.btn_fullHistory.Location = new System.Drawing.Point(192, 328);
			this.btn_fullHistory.Name = "btn_fullHistory";
			this.btn_fullHistory.Size = new System.Drawing.Size(100, 26);
			this.btn_fullHistory.TabIndex = 3;
			this.btn_fullHistory.Text = "Full history";
			this.btn_fullHistory.UseVisualStyleBackColor = true;
			this.btn_fullHistory.Click += new System.EventHandler(this.btn_fullHistory_Click);
			// 
			// panel_sms
			// 
			this.panel_sms.Controls.Add(this.webBrowser1);
			this.panel_sms.Location = new System.Drawing.Point(0, 122);
			this.panel_sms.Name = "panel_sms";
			this.panel_sms.Size = new System.Drawing.Size(300, 360);
			this.panel_sms.TabIndex = 7;
			this.panel_sms.Visible = false;
			// 
			// webBrowser1
			// 
			this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser1.Name = "webBrowser1";
			this.webBrowser1.TabIndex = 0;
			// 
			// panel_ads
			// 
			this.panel_ads.Controls.Add(this.webBrowser2);
			this.panel_ads.Location = new System.Drawing.Point(0, 486);
			this.panel_ads.Name = "panel_ads";
			this.panel_ads.Size = new System.Drawing.Size(300, 100);
			this.panel_ads.TabIndex = 8;
			this.panel_ads.Visible = false;
			// 
			// webBrowser2
			// 
			this.webBrowser2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser2.Name = "webBrowser2";
			this.webBrowser2.ScrollBarsEnabled = false;
			this.webBrowser2.TabIndex = 0;
			this.webBrowser2.Url = new System.Uri("http://www.lorririx.example/ads/index", System.UriKind.Absolute);
			this.webBrowser2.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.webBrowser2_Navigated);
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// timer_clear
			// 
			this.timer_clear.Interval = 150;
			this.timer_clear.Tick += new System.EventHandler(this.timer_clear_Tick);
			// 
			// timer_focus
			// 
			this.timer_focus.Interval = 1000;
			this.timer_focus.Tick += new System.EventHandler(this.timer_focus_Tick);
			// 
			// timer_renew_recharge
			// 
			this.timer_renew_recharge.Interval = 300000;
			this.timer_renew_recharge.Tick += new System.EventHandler(this.timer_renew_recharge_Tick);
			// 
			// notifyMenu
			// 
			this.notifyMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuAbout,
				this.mnuExit});
			// 
			// mnuAbout
			// 
			this.mnuAbout.Index = 0;
			this.mnuAbout.Text = "About";
			this.mnuAbout.Click += new System.EventHandler(this.aboutStripMenuItem_Click);
			// 
			// mnuExit
			// 
			this.mnuExit.Index = 1;
			this.mnuExit.Text = "Exit";
			this.mnuExit.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.ContextMenu = this.notifyMenu;
			this.notifyIcon1.Icon = this.Icon;
			this.notifyIcon1.Text = "LORRIRIX";
			this.notifyIcon1.Visible = true;
			this.notifyIcon1.DoubleClick += new System.EventHandler(this.textClick);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(300, 590);
			this.Controls.Add(this.panel_login_loading);
			this.Controls.Add(this.panel_login);
			this.Controls.Add(this.panel_ads);
			this.Controls.Add(this.panel_sms);
			this.Controls.Add(this.panel_history);
			this.Controls.Add(this.panel_call);
			this.Controls.Add(this.panel_tabs);
			this.Controls.Add(this.panel_number_details);
			this.Controls.Add(this.menuStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "LORRIRIX";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.TrackBarSpeaker)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TrackBarMicrophone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gdHistory)).EndInit();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.panel_login.ResumeLayout(false);
			this.panel_login.PerformLayout();
			this.panel_advance.ResumeLayout(false);
			this.panel_advance.PerformLayout();
			this.panel_login_loading.ResumeLayout(false);
			this.panel_login_loading.PerformLayout();
			this.panel_number_details.ResumeLayout(false);
			this.panel_number_details.PerformLayout();
			this.panel_tabs.ResumeLayout(false);
			this.panel_tabs.PerformLayout();
			this.panel_call.ResumeLayout(false);
			this.panel_call.PerformLayout();
			this.panel_history.ResumeLayout(false);
			this.panel_history.PerformLayout();
			this.panel_sms.ResumeLayout(false);
			this.panel_sms.PerformLayout();
			this.panel_ads.ResumeLayout(false);
			this.panel_ads.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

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
