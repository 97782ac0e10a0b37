/*
 * Runs a softphone window on the PortSIP engine: the constructor gives each line a Session and
 * makes sure the shared settings file exists, and the login button initializes the engine, sets
 * the account and registers it. SaveAccountData sets the per-number settings and history paths,
 * and logInHistory and BindHistoryGrid use those paths. Every call action works on the one Session
 * at _CurrentlyLine. Dial and hang-up are gated by the _SIPInited and _SIPLogined flags. Audio
 * options are reread from the shared settings file through GetXMLValue each time they are applied,
 * so changes saved between calls take effect at the next dial.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using CustomButton;
using PortSIP;

namespace LORRIRIX
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// One Session per line, all created in the constructor so no slot is ever null; every
        /// handler here reads and writes only the slot at _CurrentlyLine.
        /// </summary>
        private Session[] _CallSessions = new Session[MAX_LINES];
        /// <summary>
        /// Index of the line that the dial pad, dial, hang-up, hold and video buttons act on; it
        /// starts at LINE_BASE and nothing in this class moves it.
        /// </summary>
        private int _CurrentlyLine = LINE_BASE;
        /// <summary>
        /// One player serves key tones and the hang-up sound; button_tone stops it before each new
        /// sound, so a fast second key press cuts off the first tone.
        /// </summary>
        private System.Media.SoundPlayer Player = new System.Media.SoundPlayer();
        /// <summary>
        /// Caller name and number written to history by ButtonDial_Click and ButtonHangUp_Click
        /// when an incoming call is answered or rejected.
        /// </summary>
        private string CallerNameStr = "";
        private string CallerNumberStr = "";
        /// <summary>
        /// Display name from the balance reply, cut to at most 20 characters; the name label itself
        /// shows the full name.
        /// </summary>
        private string UserDisplayName = "";
        private string AppData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
        /// <summary>
        /// Path of the shared settings.xml under the application-data folder; GetXMLValue, the
        /// volume handlers, the login handlers and FormClosing all load it from disk each time.
        /// </summary>
        private string newPath = "";
        /// <summary>
        /// Per-number settings file, set by SaveAccountData; until then it is empty.
        /// </summary>
        private string currentNumberPath = "";
        /// <summary>
        /// history.xml beside the per-number settings; logInHistory writes it and BindHistoryGrid
        /// reads it.
        /// </summary>
        private string currentHistoryPath = "";
        /// <summary>
        /// Form1_Load logs in by itself only when this holds exactly "yes" and the auto-login box
        /// is checked.
        /// </summary>
        private string setting_autoLogin = "";
        /// <summary>
        /// countries.xml beside the executable, read once in the constructor for the code list and
        /// again on each phone-number keystroke for the flag file names.
        /// </summary>
        private string xmlCountryPath = "";
        private Dictionary<string, Image> statusImages = new Dictionary<string, Image>();

        public Form1()
        {
            InitializeComponent();

            for (int i = 0; i < MAX_LINES; i++)
            {
                _CallSessions[i] = new Session();
            }
            // The engine object is created here, but it gets a transport only at login, when
            // Button1_Click calls initialize.
            _core = new PortSIPCore(this);
            _deviceManager = new PortSIP.DeviceManager();
            _deviceManager.initialize();

            // The shared settings file, created with the audio dialog's defaults when absent.
            newPath = System.IO.Path.Combine(AppData, "LORRIRIX");
            Directory.CreateDirectory(newPath);
            newPath = System.IO.Path.Combine(newPath, "settings.xml");
            if (!File.Exists(newPath))
            {
                // Name/value pairs taken two at a time below; each name becomes an element under
                // settings/audio, which GetXMLValue looks up by the same name. Device indexes and
                // volumes start at 0.
                string[] audio = { "checkBoxG729", "true", "checkBoxG723", "true", "checkBoxPCMU", "true", "checkBoxPCMA", "true",
                    "checkBoxGSM", "true", "CheckBoxG722", "false", "CheckBoxAMRwb", "false", "CheckBoxSpeexWB", "false",
                    "CheckBoxSpeex", "false", "CheckBoxG7221", "false", "checkBoxILBC", "false", "ComboBoxSpeakers", "0",
                    "ComboBoxMicrophones", "0", "TrackBarSpeaker", "0", "TrackBarMicrophone", "0", "checkBoxAEC", "true",
                    "checkBoxAGC", "true", "checkBoxVAD", "false", "checkBoxCNG", "false" };
                // The file is written only when absent, so values saved earlier are never
                // overwritten by these defaults.
                FileStream objFilestream = new FileStream(newPath, FileMode.Create);
                XmlTextWriter objXMLwriter = new XmlTextWriter(objFilestream, Encoding.UTF8);
                objXMLwriter.WriteStartDocument();
                objXMLwriter.WriteStartElement("settings");
                objXMLwriter.WriteStartElement("login");
                // The element name is spelled this way everywhere it is read (Form1_Load,
                // checkForTLS, SaveAccountData), so all of them must change together.
                objXMLwriter.WriteElementString("defalitUserName", "");
                objXMLwriter.WriteElementString("autoLoginUserName", "");
                objXMLwriter.WriteEndElement();
                objXMLwriter.WriteStartElement("audio");
                // With i stepping by 2, i=0 writes checkBoxG729=true, i=2 writes
                // checkBoxG723=true, and so on; the array must have an even length or audio[i + 1]
                // goes out of range.
                for (int i = 0; i < audio.Length; i += 2)
                {
                    objXMLwriter.WriteElementString(audio[i], audio[i + 1]);
                }
                objXMLwriter.WriteEndElement();
                objXMLwriter.WriteStartElement("general");
                objXMLwriter.WriteElementString("minimizeToTray", "false");
                objXMLwriter.WriteEndElement();
                objXMLwriter.WriteEndElement();
                objXMLwriter.WriteEndDocument();
                // Flushing before the stream is closed puts the whole document on disk before
                // Form1_Load loads it.
                objXMLwriter.Flush();
                objFilestream.Close();
            }

            // Country codes, longest first, so the first code that prefixes a number is its country.
            xmlCountryPath = System.IO.Path.Combine(Application.StartupPath, "countries.xml");
            CodesList = new System.Collections.ArrayList();
            XmlDocument countries = new XmlDocument();
            countries.XmlResolver = null;
            // Load throws when countries.xml is missing or malformed, so the form cannot be built
            // without it.
            countries.Load(xmlCountryPath);
            foreach (XmlNode node in countries.SelectNodes("/array/Country"))
            {
                // Each Country node needs a code child; without one, node["code"] is null and
                // InnerText throws.
                CodesList.Add(node["code"].InnerText);
            }
            // Sorted by descending length: with codes "1" and "1264", "1264" comes first, so a
            // number 1264555… matches 1264 before 1. Codes of equal length keep no set order,
            // which does not matter because two different codes of one length cannot both prefix
            // the same number.
            CodesList.Sort(Comparer<string>.Create(delegate(string a, string b) { return b.Length - a.Length; }));
        }

        /// <summary>
        /// Makes every control's handle on the UI thread. The engine's callbacks reach controls
        /// through Invoke, and under Mono an Invoke on a control with no handle yet runs on the
        /// calling thread instead of the UI thread.
        /// </summary>
        static void createHandles(Control parent)
        {
            // Walks depth-first, so grandchildren inside panels get handles too, not only the
            // form's direct children.
            foreach (Control control in parent.Controls)
            {
                // Reading Handle is what forces the handle to be created; the value itself is
                // thrown away.
                IntPtr handle = control.Handle;
                createHandles(control);
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The handles are made before the auto-login below, which can start engine callbacks.
            createHandles(this);
            XmlDocument xml = new XmlDocument();
            xml.Load(newPath);
            // Prefills the last number that logged in, which SaveAccountData stores in this
            // element.
            XmlElement defaultusername = xml.SelectSingleNode("settings/login/defalitUserName") as XmlElement;
            if (defaultusername != null)
            {
                TextBoxUserName.Text = defaultusername.InnerText;
            }
            if (setting_autoLogin == "yes" && ck_auto_login.Checked)
            {
                // Auto-login reuses the login button's handler with null sender and arguments;
                // that handler reads neither.
                Button1_Click(null, null);
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // is_close is set by the Exit menu item, so Exit really closes even when
            // minimize-to-tray is on; without the settings file the window simply closes.
            if (is_close || !File.Exists(newPath))
            {
                return;
            }
            XmlDocument xml = new XmlDocument();
            xml.Load(newPath);
            XmlElement tray = xml.SelectSingleNode("settings/general/minimizeToTray") as XmlElement;
            if (tray != null && tray.InnerText == "true")
            {
                // Cancelling the close and hiding the window keeps the process, the engine and the
                // registration running.
                e.Cancel = true;
                this.Hide();
            }
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            panel_login_loading.Visible = true;
            panel_login_loading.BringToFront();
            // The TLS checkbox picks the transport; UDP is used otherwise.
            _core.initialize(ch_TLS.Checked ? TRANSPORT_TYPE.TRANSPORT_TLS : TRANSPORT_TYPE.TRANSPORT_UDP);
            // The flag is set as soon as initialize returns. Dial and hang-up also need
            // _SIPLogined, which this method leaves as it is.
            _SIPInited = true;
            // User name and password are trimmed before they go to the engine, and the SIP domain
            // is fixed.
            _core.setUser(TextBoxUserName.Text.Trim(), TextBoxPassword.Text.Trim(), "sip.voice-portal.example");
            // int.Parse throws on the "" that GetXMLValue returns for a missing element, so both
            // device elements must exist in the shared file.
            _core.setAudioDeviceId(int.Parse(GetXMLValue("ComboBoxMicrophones")), int.Parse(GetXMLValue("ComboBoxSpeakers")));
            _core.registerServer();
        }

        private void btn_Logout_Click(object sender, EventArgs e)
        {
            // Runs through the form's Invoke, so it can also be reached from a thread other than
            // the UI thread.
            this.Invoke(new MethodInvoker(
                    delegate()
                    {
                        timer1.Stop();
                        timer_renew_recharge.Stop();
                        Player.Stop();
                        // Unregisters while the engine is still initialized, then tears the engine
                        // down; the reverse order would leave nothing to unregister with.
                        _core.unRegisterServer();
                        _core.unInitialize();
                        _SIPInited = false;
                        _SIPLogined = false;
                        // Every line is reset, not only the current one, so no old session id
                        // survives into the next login.
                        for (int i = 0; i < MAX_LINES; i++)
                        {
                            _CallSessions[i].reset();
                        }
                        panel_call.Visible = false;
                        panel_history.Visible = false;
                        panel_sms.Visible = false;
                        panel_tabs.Visible = false;
                        panel_number_details.Visible = false;
                        panel_ads.Visible = false;
                        menuStrip1.Visible = false;
                        // Going back to the login panel also hides the loading panel that
                        // Button1_Click showed.
                        panel_login_loading.Visible = false;
                        panel_login.Visible = true;
                    }
                ));
        }

        void EnabelHold(bool enable)
        {
            // Marshalled through the button's own Invoke, so hang-up or engine callbacks can call
            // it from any thread.
            this.ButtonHold.Invoke(new MethodInvoker(
                    delegate()
                    {
                        ButtonHold.Enabled = enable;
                    }
                ));
        }

        void EnabelMute(bool enable)
        {
            // Same marshalling as EnabelHold, for the mute button.
            this.but_mute.Invoke(new MethodInvoker(
                    delegate()
                    {
                        but_mute.Enabled = enable;
                    }
                ));
        }

        void showTab(Panel panel, Button tab)
        {
            // Exactly one of the three panels is visible after this, and the button for the shown
            // tab is disabled so it cannot be clicked again.
            panel_call.Visible = panel == panel_call;
            panel_history.Visible = panel == panel_history;
            panel_sms.Visible = panel == panel_sms;
            btn_Call_Panel.Enabled = tab != btn_Call_Panel;
            btn_history_panel.Enabled = tab != btn_history_panel;
            btn_sms_panel.Enabled = tab != btn_sms_panel;
        }

        void showCallPanel()
        {
            showTab(panel_call, btn_Call_Panel);
            // The old background image is disposed first, because Image.FromFile keeps its file
            // open until the image is disposed.
            this.panel_tabs.BackgroundImage?.Dispose();
            this.panel_tabs.BackgroundImage = Image.FromFile(Path.Combine(Application.StartupPath, "taps_active_calls.png"));
        }

        private void btn_Call_Panel_Click(object sender, EventArgs e)
        {
            showCallPanel();
        }

        private void btn_history_panel_Click(object sender, EventArgs e)
        {
            // Rebinding before the panel is shown makes calls logged since the last visit appear.
            BindHistoryGrid();
            showTab(panel_history, btn_history_panel);
        }

        private void btn_sms_panel_Click(object sender, EventArgs e)
        {
            // The trimmed user name is escaped into the page path so characters such as '/' or '?'
            // cannot change the address.
            webBrowser1.Navigate("http://www.lorririx.example/sms/index/" + Uri.EscapeDataString(TextBoxUserName.Text.Trim()));
            showTab(panel_sms, btn_sms_panel);
        }

        private void btn_DeleteAllHistory_Click(object sender, EventArgs e)
        {
            // The box offers only Yes and No, so anything other than No clears the history.
            DialogResult dr = MessageBox.Show("Are you sure you want to delete all records?", "Delete confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr != DialogResult.No)
            {
                XmlDocument xml = new XmlDocument();
                // Replaces the whole file with an empty calls root whose counter is 0, so the next
                // logged call gets id 1.
                xml.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><calls><lastHistoryID>0</lastHistoryID></calls>");
                xml.Save(currentHistoryPath);
                BindHistoryGrid();
            }
        }

        /// <summary>
        /// When TLS is off for a number with no saved settings, the transport saved by the last
        /// number that logged in is used: the need for TLS belongs to the network this PC is on.
        /// </summary>
        void checkForTLS()
        {
            // A number that already has its own settings keeps its saved transport, and with no
            // shared file there is no last number to look up.
            if (File.Exists(currentNumberPath) || !File.Exists(newPath))
            {
                return;
            }
            XmlDocument xml = new XmlDocument();
            xml.Load(newPath);
            XmlElement lastUserName = xml.SelectSingleNode("settings/login/defalitUserName") as XmlElement;
            if (lastUserName == null || lastUserName.InnerText == "")
            {
                return;
            }
            // Built the same way SaveAccountData builds the per-number settings path, under a
            // folder named after the last user name.
            string lastNumberPath = Path.Combine(Path.Combine(Path.Combine(AppData, "LORRIRIX"), lastUserName.InnerText), "settings.xml");
            if (File.Exists(lastNumberPath))
            {
                xml.Load(lastNumberPath);
                XmlElement transport = xml.SelectSingleNode("settings/login/transport") as XmlElement;
                // SaveAccountData writes bool.ToString output, so the text is "True" or "False";
                // anything other than exactly "True", or a missing element, leaves TLS unticked.
                ch_TLS.Checked = transport != null && transport.InnerText == "True";
            }
        }

        /// <summary>
        /// Puts the codecs and the AEC/AGC/VAD/CNG options saved by the audio settings dialog onto
        /// the engine.
        /// </summary>
        void UpdateAudioCodecs()
        {
            // Parallel arrays: name i switches codec i, so both must keep the same length and
            // order. Codecs are added in this order, so G729 goes first when it is ticked.
            string[] codecNames = { "checkBoxG729", "checkBoxG723", "checkBoxPCMU", "checkBoxPCMA", "checkBoxGSM", "CheckBoxG722",
                "CheckBoxAMRwb", "CheckBoxSpeexWB", "CheckBoxSpeex", "CheckBoxG7221", "checkBoxILBC" };
            AUDIOCODEC_TYPE[] codecs = { AUDIOCODEC_TYPE.G729, AUDIOCODEC_TYPE.G723, AUDIOCODEC_TYPE.PCMU, AUDIOCODEC_TYPE.PCMA,
                AUDIOCODEC_TYPE.GSM, AUDIOCODEC_TYPE.G722, AUDIOCODEC_TYPE.AMRWB, AUDIOCODEC_TYPE.SPEEXWB,
                AUDIOCODEC_TYPE.SPEEX, AUDIOCODEC_TYPE.G7221, AUDIOCODEC_TYPE.ILBC };
            // Clearing first means codecs unticked since the last call are not left on the engine.
            _core.clearAudioCodec();
            for (int i = 0; i < codecs.Length; i++)
            {
                // Only the exact text "true" turns a codec on; a missing element reads as "" and
                // leaves it off.
                if (GetXMLValue(codecNames[i]) == "true")
                {
                    _core.addAudioCodec(codecs[i]);
                }
            }
            // The same exact-"true" rule applies to echo cancellation, gain control, voice
            // detection and comfort noise.
            _core.enableAEC(GetXMLValue("checkBoxAEC") == "true");
            _core.enableAGC(GetXMLValue("checkBoxAGC") == "true");
            _core.enableVAD(GetXMLValue("checkBoxVAD") == "true");
            _core.enableCNG(GetXMLValue("checkBoxCNG") == "true");
        }

        /// <summary>
        /// The audio settings dialog's default codecs: G729, G723.1, both G711 variants and GSM.
        /// </summary>
        void InitDefaultAudioCodecs()
        {
            // ButtonDial_Click uses this only when UpdateAudioCodecs left the engine with no
            // codec, for example when every codec box was unticked.
            _core.addAudioCodec(AUDIOCODEC_TYPE.G729);
            _core.addAudioCodec(AUDIOCODEC_TYPE.G723);
            _core.addAudioCodec(AUDIOCODEC_TYPE.PCMU);
            _core.addAudioCodec(AUDIOCODEC_TYPE.PCMA);
            _core.addAudioCodec(AUDIOCODEC_TYPE.GSM);
        }

        private void audioSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form2 o = new Form2();
            o.StartPosition = FormStartPosition.CenterScreen;
            // ShowDialog blocks until the dialog closes. Nothing is reapplied here; the next dial
            // rereads the audio settings through UpdateAudioCodecs.
            o.ShowDialog();
        }

        private void aboutStripMenuItem_Click(object sender, EventArgs e)
        {
            // The version comes from the assembly's metadata.
            MessageBox.Show("LORRIRIX " + typeof(Form1).Assembly.GetName().Version, "About LORRIRIX");
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Setting is_close first keeps FormClosing from cancelling this close into the tray.
            is_close = true;
            this.Close();
        }

        /// <summary>
        /// Posts the account credentials as a form and reads back a '#'-separated reply: field 0 is
        /// the recharge link text, field 1 marks renewal ("1" turns the link red), field 2 is the
        /// renew text and field 3 the display name. For example "A#1#B#C" shows recharge "A", a red
        /// renew link "B" and the name "C (number)". Every control is updated through Invoke, so
        /// this may run off the UI thread.
        /// </summary>
        void BindNumberDetails()
        {
            // Both values are URL-escaped, so '&' or '=' in the password cannot split the form
            // fields.
            string post_data = "username=" + Uri.EscapeDataString(this.TextBoxUserName.Text) + "&password=" + Uri.EscapeDataString(this.TextBoxPassword.Text) + "&scrt=YOUR_API_SECRET";
            // EscapeDataString output is plain ASCII, so ASCII bytes give the exact ContentLength.
            byte[] bytes = Encoding.ASCII.GetBytes(post_data);
            try
            {
                var request = (HttpWebRequest)WebRequest.Create("http://www.voice-portal.example/ios_gs/get_balance");
                request.Method = "POST";
                request.ContentLength = bytes.Length;
                request.ContentType = "application/x-www-form-urlencoded";
                try
                {
                    Stream stm = request.GetRequestStream();
                    stm.Write(bytes, 0, bytes.Length);
                    stm.Close();
                    WebResponse wresp = request.GetResponse();
                    Stream recievestream = wresp.GetResponseStream();
                    StreamReader readstream = new StreamReader(recievestream);
                    string responce = readstream.ReadToEnd();
                    // The response is closed once the body has been read into a string.
                    wresp.Close();
                    // A reply containing "html" is taken as an error page and nothing is updated;
                    // the labels keep their earlier text.
                    if (!responce.Contains("html"))
                    {
                        string[] responceArr = responce.Split('#');
                        // Fewer than four fields, for example an empty reply that splits to one
                        // field, also leaves the labels unchanged.
                        if (responceArr.Length > 3)
                        {
                            this.lbl_name.Invoke(new MethodInvoker(delegate
                            {
                                this.UserDisplayName = responceArr[3];
                                if (this.UserDisplayName.Length > 20)
                                {
                                    this.UserDisplayName = this.UserDisplayName.Substring(0, 20);
                                }
                                this.lbl_name.Text = responceArr[3] + " (" + this.TextBoxUserName.Text + ")";
                            }));
                            this.lnk_recharge.Invoke(new MethodInvoker(delegate
                            {
                                this.lnk_recharge.Text = responceArr[0];
                            }));
                            this.lnk_renew.Invoke(new MethodInvoker(delegate
                            {
                                // Only exactly "1" changes the colour; any other value leaves the
                                // current colour as it is.
                                if (responceArr[1] == "1")
                                {
                                    this.lnk_renew.LinkColor = Color.Red;
                                }
                                this.lnk_renew.Text = responceArr[2];
                            }));
                        }
                    }
                }
                catch (System.Exception)
                {
                    this.lnk_recharge.Invoke(new MethodInvoker(delegate
                    {
                        this.lnk_recharge.Text = "N/A";
                    }));
                    this.lnk_renew.Invoke(new MethodInvoker(delegate
                    {
                        this.lnk_renew.Text = "N/A";
                    }));
                    this.lbl_name.Invoke(new MethodInvoker(delegate
                    {
                        this.lbl_name.Text = this.TextBoxUserName.Text.Trim();
                    }));
                }
            }
            catch (System.Exception)
            {
                this.lnk_recharge.Invoke(new MethodInvoker(delegate
                {
                    this.lnk_recharge.Text = "N/A";
                }));
                this.lnk_renew.Invoke(new MethodInvoker(delegate
                {
                    this.lnk_renew.Text = "N/A";
                }));
                this.lbl_name.Invoke(new MethodInvoker(delegate
                {
                    this.lbl_name.Text = this.TextBoxUserName.Text.Trim();
                }));
            }
        }

        void BindHistoryGrid()
        {
            // The whole rebuild runs on the grid's UI thread, so logInHistory callers on other
            // threads can use it.
            this.gdHistory.Invoke(new MethodInvoker(delegate
            {
                // Columns are rebuilt from scratch on each call, so the delete column is never
                // added twice.
                this.gdHistory.Columns.Clear();
                DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
                imageColumn.Name = "img";
                this.gdHistory.Columns.Insert(0, imageColumn);
                DataSet ds = new DataSet("history");
                // ReadXml infers tables from the file. A file holding only the lastHistoryID
                // counter gives a first table with a single column, so the count test below tells
                // an empty history from one with calls.
                ds.ReadXml(currentHistoryPath);
                if (ds.Tables[0].Columns.Count > 1)
                {
                    gdHistory.DataSource = ds;
                    gdHistory.DataMember = "history";
                    // id, number and status stay in the data but are hidden; only the image, date,
                    // name and delete columns show.
                    gdHistory.Columns["id"].Visible = false;
                    gdHistory.Columns["number"].Visible = false;
                    gdHistory.Columns["status"].Visible = false;
                    gdHistory.Columns["date"].Width = 132;
                    gdHistory.Columns["date"].DefaultCellStyle.Font = new Font("Tahoma", 8);
                    gdHistory.Columns["name"].Width = 114;
                    gdHistory.Columns["name"].DefaultCellStyle.Font = new Font("Verdana", 8);
                    gdHistory.Columns["img"].Width = 32;

                    DataGridViewImageColumn deleteColumn = new DataGridViewImageColumn();
                    // The delete column shows the same delete.png image in every row.
                    Image image = Image.FromFile(Path.Combine(Application.StartupPath, "delete.png"));
                    deleteColumn.Image = image;
                    gdHistory.Columns.Add(deleteColumn);
                    deleteColumn.Name = "delete";
                    gdHistory.Columns["delete"].Width = 25;
                    btn_DeleteAllHistory.Visible = true;
                    lbl_NoHistory.Visible = false;
                }
                else
                {
                    // Clearing again also removes the image column inserted above, so an empty
                    // history shows a bare grid with the no-history label.
                    gdHistory.Columns.Clear();
                    btn_DeleteAllHistory.Visible = false;
                    lbl_NoHistory.Visible = true;
                }
            }));
        }

        /// <summary>
        /// A remembered password is saved encrypted for the current user (DPAPI), not as plain
        /// text. One saved as plain text before reads back as it is.
        /// </summary>
        static string protectPassword(string password)
        {
            // Null entropy means decryption needs nothing beyond the same Windows user profile;
            // Base64 makes the bytes fit as XML text.
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser));
        }

        static string unprotectPassword(string saved)
        {
            // Both the Base64 decode and the DPAPI step can throw, and either one lands in the
            // catch.
            try
            {
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(saved), null, DataProtectionScope.CurrentUser));
            }
            catch (Exception)
            {
                // A value that is not valid Base64, such as "abc", or that this user cannot
                // decrypt, comes back unchanged.
                return saved;
            }
        }

        /// <summary>
        /// Must run before history is logged or shown, because it sets currentHistoryPath. A first
        /// login of a number writes new settings and an empty history; a later one updates the
        /// saved login, and both then record this number in the shared file.
        /// </summary>
        void SaveAccountData()
        {
            // The trimmed user name becomes a folder name directly.
            currentNumberPath = System.IO.Path.Combine(AppData, "LORRIRIX/" + TextBoxUserName.Text.Trim());
            Directory.CreateDirectory(currentNumberPath);
            // The history path is taken from the folder before currentNumberPath is overwritten
            // with the settings file path, so this order matters.
            currentHistoryPath = System.IO.Path.Combine(currentNumberPath, "history.xml");
            currentNumberPath = System.IO.Path.Combine(currentNumberPath, "settings.xml");
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            if (!File.Exists(currentNumberPath))
            {
                FileStream objFilestream = new FileStream(currentNumberPath, FileMode.Create);
                XmlTextWriter objXMLwriter = new XmlTextWriter(objFilestream, Encoding.UTF8);
                objXMLwriter.WriteStartDocument();
                objXMLwriter.WriteStartElement("settings");  // Create the root element.

                // login
                objXMLwriter.WriteStartElement("login");

                // Name and password are stored only when Remember is ticked; otherwise they are
                // written empty, so an earlier remembered password is dropped at the next login.
                objXMLwriter.WriteElementString("userName", ck_remember.Checked == true ? TextBoxUserName.Text.Trim() : "");
                objXMLwriter.WriteElementString("password", ck_remember.Checked == true ? protectPassword(TextBoxPassword.Text.Trim()) : "");
                // bool.ToString gives "True" or "False", the text checkForTLS compares against.
                objXMLwriter.WriteElementString("transport", ch_TLS.Checked.ToString());

                objXMLwriter.WriteEndElement();

                objXMLwriter.WriteEndElement();   // Close the root element.
                objXMLwriter.WriteEndDocument();   // Close the document.

                objXMLwriter.Flush();
                objFilestream.Close();

                // A history file is created only together with new settings, so a number that
                // logged in before keeps its call history.
                objFilestream = new FileStream(currentHistoryPath, FileMode.Create);
                objXMLwriter = new XmlTextWriter(objFilestream, Encoding.UTF8);
                objXMLwriter.WriteStartDocument();
                objXMLwriter.WriteStartElement("calls"); // Create the root element.
                objXMLwriter.WriteElementString("lastHistoryID", "0");
                objXMLwriter.WriteEndElement();   // Close the root element.
                objXMLwriter.WriteEndDocument();   // Close the document.

                objXMLwriter.Flush();
                objFilestream.Close();
            }
            else
            {
                // Existing elements are updated in place; a missing element is skipped, not
                // recreated.
                xml.Load(currentNumberPath);
                XmlElement username = xml.SelectSingleNode(string.Format("settings/login/userName")) as XmlElement;
                if (username != null) { username.InnerText = ck_remember.Checked == true ? TextBoxUserName.Text.Trim() : ""; }
                XmlElement password = xml.SelectSingleNode(string.Format("settings/login/password")) as XmlElement;
                if (password != null) { password.InnerText = ck_remember.Checked == true ? protectPassword(TextBoxPassword.Text.Trim()) : ""; }
                XmlElement transport = xml.SelectSingleNode(string.Format("settings/login/transport")) as XmlElement;
                if (transport != null) { transport.InnerText = ch_TLS.Checked.ToString(); }

                xml.Save(currentNumberPath);
            }
            // Recomputes the same shared path as the constructor.
            newPath = System.IO.Path.Combine(AppData, "LORRIRIX");
            Directory.CreateDirectory(newPath);
            newPath = System.IO.Path.Combine(newPath, "settings.xml");


            if (File.Exists(newPath))
            {
                xml.Load(newPath);
                XmlElement defaultusername = xml.SelectSingleNode(string.Format("settings/login/defalitUserName")) as XmlElement;
                // Form1_Load prefills the user name from this element at the next start.
                if (defaultusername != null) { defaultusername.InnerText = TextBoxUserName.Text.Trim(); }
                XmlElement autousername = xml.SelectSingleNode(string.Format("settings/login/autoLoginUserName")) as XmlElement;
                if (autousername != null)
                {
                    // If this number was the auto-login one and the box is now unticked,
                    // auto-login is cleared; if the box is ticked, this number takes over.
                    // Otherwise another number's auto-login entry is left as it was.
                    if (autousername.InnerText == TextBoxUserName.Text.Trim() && !ck_auto_login.Checked)
                    {
                        autousername.InnerText = "";
                    }
                    else if (ck_auto_login.Checked)
                    {
                        autousername.InnerText = TextBoxUserName.Text.Trim();
                    }
                }
                xml.Save(newPath);
            }
        }

        void button_tone(string number)
        {
            string path = "";
            // An empty argument plays keyboard.wav; a digit such as "7" plays nr7.wav, both from
            // the executable's folder.
            if (number == "")
            {
                path = Application.StartupPath + "\\keyboard.wav";
            }
            else
            {
                path = Application.StartupPath + "\\nr" + number + ".wav";
            }
            try
            {
                // Play runs in the background, so it is stopped first to let a new key cut off the
                // previous tone.
                Player.Stop();
                Player.SoundLocation = path;
                Player.Play();
            }
            catch (Exception e)
            {
                // A missing or unreadable sound file is reported in a message box and the key
                // press still counts.
                MessageBox.Show(e.Message, "Error playing sound");
            }
        }

        private void TextBoxPhoneNumber_TextChanged(object sender, EventArgs e)
        {
            // The flag shown before this keystroke, kept so it can be disposed at the end once
            // replaced.
            Image shownFlag = panel_flag.BackgroundImage;
            if (TextBoxPhoneNumber.Text != "")
            {
                string number = TextBoxPhoneNumber.Text;
                // Numbers starting with neither "0" nor "+" get a fixed image: radio-btn.png for a
                // "222" prefix and GS.png for anything else.
                if (!number.StartsWith("0") && !number.StartsWith("+"))
                {
                    if (number.StartsWith("222"))
                    {
                        Image image = Image.FromFile(Path.Combine(Application.StartupPath, "radio-btn.png"));
                        image = resizeImage(image, 35, 22);
                        if (image != null)
                        {
                            this.panel_flag.BackgroundImage = image;
                        }
                    }
                    else
                    {
                        Image image = Image.FromFile(Path.Combine(Application.StartupPath, "GS.png"));
                        image = resizeImage(image, 35, 22);
                        if (image != null)
                        {
                            this.panel_flag.BackgroundImage = image;
                        }
                    }
                }
                else
                {
                    panel_flag.BackgroundImage = null;
                    // International prefixes are stripped: "+4420…" and "004420…" both become
                    // "4420…"; a single leading "0" stays.
                    if (number.StartsWith("00"))
                    {
                        number = number.Remove(0, 2);
                    }
                    else if (number.StartsWith("+"))
                    {
                        number = number.Remove(0, 1);
                    }
                    // Text that is only "+" or "00" leaves nothing to match, so no flag is shown.
                    if ((number.Length > 0) && (File.Exists(xmlCountryPath)))
                    {
                        XmlDocument xml = new XmlDocument();
                        xml.XmlResolver = null;
                        // countries.xml is loaded again on every keystroke here, to find the flag
                        // file name of the matched code.
                        xml.Load(xmlCountryPath);
                        bool is_country_found = false;
                        for (int i = 0; i < CodesList.Count; i++)
                        {
                            if (is_country_found)
                            {
                                break;
                            }
                            string data = CodesList[i].ToString();
                            int len = data.Length;
                            if (number.Length >= len)
                            {
                                // Because CodesList runs longest first, the first code equal to
                                // the number's leading digits is the most specific match.
                                string filterStr = number.Substring(0, len);
                                if (data == filterStr)
                                {
                                    XmlNodeList nodeList = xml.SelectNodes("/array/Country");
                                    foreach (XmlNode node in nodeList)
                                    {
                                        string countryCode = node["code"].InnerText;
                                        if (countryCode == data)
                                        {
                                            // The flag file is named after the Country node's
                                            // string element plus ".png", in the executable's
                                            // folder.
                                            Image image = Image.FromFile(Path.Combine(Application.StartupPath, node["string"].InnerText + ".png"));
                                            image = resizeImage(image, 35, 22);
                                            if (image != null)
                                            {
                                                this.panel_flag.BackgroundImage = image;
                                                is_country_found = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    panel_flag.BackgroundImage = null;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                panel_flag.BackgroundImage = null;
            }
            // The flag each keystroke replaces is let go.
            if (shownFlag != null && shownFlag != panel_flag.BackgroundImage)
            {
                shownFlag.Dispose();
            }
        }

        private static Image resizeImage(Image imgToResize, int newWidth, int newHeight)
        {
            // Fits the image inside the box and keeps its aspect ratio by using the smaller of the
            // two scale factors.
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;
            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            nPercentW = ((float)newWidth / sourceWidth);
            nPercentH = ((float)newHeight / sourceHeight);
            // Example: 64x48 into 35x22 gives 0.547 across and 0.458 down; 0.458 wins, giving
            // 29x22 after the int casts below.
            if (nPercentH < nPercentW)
            {
                nPercent = nPercentH;
            }
            else
            {
                nPercent = nPercentW;
            }

            // The casts truncate; a factor that drives a side below 1 makes it 0, and the Bitmap
            // constructor then throws.
            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);
            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage(b);
            g.InterpolationMode =
                System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();
            // Every caller passes an image it has just loaded from file, so the file is let go here.
            imgToResize.Dispose();
            // A new Bitmap is never null, so the null checks after each call always pass.
            return b;
        }

        private void Button3_Click(Object sender, EventArgs e)
        {
            // Appending the digit also fires TextChanged, which updates the country flag.
            this.TextBoxPhoneNumber.Text += "1";
            
            // DTMF goes out only while the engine is initialized and the current line is in a
            // session; otherwise the digit only goes into the number box.
            if (_SIPInited && _CallSessions[_CurrentlyLine].getSessionState())
            {
                _core.sendDtmf(_CallSessions[_CurrentlyLine].getSessionId(), '1');
            }
            // Same steps in each key handler: Button4 through Button9 send 2 to 9 as wired,
            // Button14 sends *, Button13 sends 0 and Button12 sends #.
            button_tone("1");
            setPhoneNumberFocuse();
        }

        void setPhoneNumberFocuse()
        {
            // Focus goes back to the number box with the caret at the end, so keyboard typing
            // continues after clicked digits.
            TextBoxPhoneNumber.Focus();
            TextBoxPhoneNumber.Select(TextBoxPhoneNumber.Text.Length, 0);
        }

        private void Button4_Click(Object sender, EventArgs e)
        {
            this.TextBoxPhoneNumber.Text += "2";
            
            if (_SIPInited && _CallSessions[_CurrentlyLine].getSessionState())
            {
                _core.sendDtmf(_CallSessions[_CurrentlyLine].getSessionId(), '2');
            }
            button_tone("2");
            setPhoneNumberFocuse();
        }

        private void Button5_Click(Object sender, EventArgs e)
        {
            this.TextBoxPhoneNumber.Text += "3";
            
            if (_SIPInited && _CallSessions[_CurrentlyLine].getSessionState())
            {
                _core.sendDtmf(_CallSessions[_CurrentlyLine].getSessionId(), '3');

            }
            button_tone("3");
            setPhoneNumberFocuse();
        }
        
        private void Button8_Click(Object sender, EventArgs e)
        {
            this.TextBoxPhoneNumber.Text += "4";
            
            if (_SIPInited && _CallSessions[_CurrentlyLine].getSessionState())
            {
                _core.sendDtmf(_CallSessions[_CurrentlyLine].getSessionId(), '4');
            }
            button_tone("4");
            setPhoneNumberFocuse();
        }

        private void Button7_Click(Object sender, EventArgs e)
        {
            this.TextBoxPhoneNumber.Text += "5";
            
            if (_SIPInited && _CallSessions[_CurrentlyLine].getSessionState())
            {
                _core.sendDtmf(_CallSessions[_CurrentlyLine].getSessionId(), '5');
            }
            button_tone("5");
            setPhoneNumberFocuse();
        }

        private void Button6_Click(Object sender, EventArgs e)
        {
            this.TextBoxPhoneNumber.Text += "6";
            
            if (_SIPInited && _CallSessions[_CurrentlyLine].getSessionState())
            {
                _core.sendDtmf(_CallSessions[_CurrentlyLine].getSessionId(), '6');
            }
            button_tone("6");
            setPhoneNumberFocuse();
        }

        private void Button11_Click(Object sender, EventArgs e)
        {
            this.TextBoxPhoneNumber.Text += "7";
            
            if (_SIPInited && _CallSessions[_CurrentlyLine].getSessionState())
            {
                _core.sendDtmf(_CallSessions[_CurrentlyLine].getSessionId(), '7');
            }
            button_tone("7");
            setPhoneNumberFocuse();
        }

        private void Button10_Click(Object sender, EventArgs e)
        {
            this.TextBoxPhoneNumber.Text += "8";
            
            if (_SIPInited && _CallSessions[_CurrentlyLine].getSessionState())
            {
                _core.sendDtmf(_CallSessions[_CurrentlyLine].getSessionId(), '8');
            }
            button_tone("8");
            setPhoneNumberFocuse();
        }

        private void Button9_Click(Object sender, EventArgs e)
        {
            this.TextBoxPhoneNumber.Text += "9";
            
            if (_SIPInited && _CallSessions[_CurrentlyLine].getSessionState())
            {
                _core.sendDtmf(_CallSessions[_CurrentlyLine].getSessionId(), '9');
            }
            button_tone("9");
            setPhoneNumberFocuse();
        }

        private void Button14_Click(Object sender, EventArgs e)
        {
            this.TextBoxPhoneNumber.Text += "*";
           
            if (_SIPInited && _CallSessions[_CurrentlyLine].getSessionState())
            {
                _core.sendDtmf(_CallSessions[_CurrentlyLine].getSessionId(), '*');
            }
            // *, 0 and # all play the generic keyboard.wav rather than a per-key file.
            button_tone("");
            setPhoneNumberFocuse();
        }

        private void Button13_Click(Object sender, EventArgs e)
        {
            this.TextBoxPhoneNumber.Text += "0";
            
            if (_SIPInited && _CallSessions[_CurrentlyLine].getSessionState())
            {
                _core.sendDtmf(_CallSessions[_CurrentlyLine].getSessionId(), '0');
            }
            button_tone("");
            setPhoneNumberFocuse();
        }

        private void Button12_Click(Object sender, EventArgs e)
        {
            this.TextBoxPhoneNumber.Text += "#";
            
            if (_SIPInited && _CallSessions[_CurrentlyLine].getSessionState())
            {
                _core.sendDtmf(_CallSessions[_CurrentlyLine].getSessionId(), '#');
            }
            button_tone("");
            setPhoneNumberFocuse();
        }

        private void ButtonDial_Click(Object sender, EventArgs e)
        {
            // Nothing happens until login has both initialized and registered.
            if (!_SIPInited || !_SIPLogined)
            {
                return;
            }
            // Codecs and devices are reapplied from the shared settings before every call or
            // answer, so changes saved between calls take effect here.
            UpdateAudioCodecs();
            if (_core.isAudioCodecEmpty())
            {
                InitDefaultAudioCodecs();
            }
            bool enableEarlyMedia = true;

            _core.setAudioDeviceId(int.Parse(GetXMLValue("ComboBoxMicrophones")), int.Parse(GetXMLValue("ComboBoxSpeakers")));

            // A ringing incoming call turns the dial button into answer; otherwise it places an
            // outgoing call.
            if (!_CallSessions[_CurrentlyLine].getRecvCalState())
            {
                if (TextBoxPhoneNumber.Text == "")
                {
                    MessageBox.Show("Please enter number to call");
                    setPhoneNumberFocuse();
                    return;
                }

                // A line that is already in a session refuses a second outgoing call.
                if (_CallSessions[_CurrentlyLine].getSessionState() || _CallSessions[_CurrentlyLine].getRecvCalState())
                {
                    MessageBox.Show("Line is busy now.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // Each "+" becomes "00", so "+441234" is dialled as "00441234".
                string callNumber = TextBoxPhoneNumber.Text.Replace("+", "00");
                int sessionId = _core.call(callNumber, enableEarlyMedia);
                // A non-positive session id is taken as failure, and nothing is stored on the
                // line.
                if (sessionId <= 0)
                {
                    this.lbl_status_log.Text = "Call failed";
                    return;
                }
                else
                {
                    _CallSessions[_CurrentlyLine].setSessionId(sessionId);
                    _CallSessions[_CurrentlyLine].setSessionState(true);

                    this.lbl_status_log.Text = "Calling " + TextBoxPhoneNumber.Text + " ...";
                    // The history records the number as typed, "+" included, with status "invite".
                    logInHistory("invite", TextBoxPhoneNumber.Text, "");
                    BindHistoryGrid();
                }
            }
            else
            {
                
                this.Player.Stop();

                // The line moves from ringing to in-session before answerCall, so the keypad sends
                // DTMF at once; a failed answer resets the whole Session.
                _CallSessions[_CurrentlyLine].setRecvCallState(false);
                _CallSessions[_CurrentlyLine].setSessionState(true);

                if (_core.answerCall(_CallSessions[_CurrentlyLine].getSessionId()))
                {
                    this.lbl_status_log.Text = "Call established";
                    lbl_timer.Visible = true;
                    lbl_timer.Text = "00:00:00";
                    timer1.Enabled = true;
                    timer1.Start();
                }
                else
                {
                    _CallSessions[_CurrentlyLine].reset();

                    this.lbl_status_log.Text = "Answer call failed!";
                }
                // The incoming call is logged whether or not the answer succeeded.
                logInHistory("incoming", CallerNumberStr, CallerNameStr);
                BindHistoryGrid();
            }
            setPhoneNumberFocuse();
        }

        private void logInHistory(string status, string number, string name)
        {
            // A caller name equal to the number is dropped, so the name column does not repeat the
            // number.
            if (number == name)
            {
                name = "";
            }
            // Nothing is logged when the history file does not exist, for example before
            // SaveAccountData has set its path.
            if (File.Exists(currentHistoryPath))
            {
                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.Load(currentHistoryPath);
                XmlElement calls = xml.SelectSingleNode(string.Format("calls")) as XmlElement;
                if (calls != null)
                {
                    int lastid = 0;
                    int id = 0;
                    XmlElement lastid_el = xml.SelectSingleNode(string.Format("calls/lastHistoryID")) as XmlElement;
                    // int.Parse throws if the counter text is not a number.
                    if (lastid_el != null) { lastid = int.Parse(lastid_el.InnerText); }
                    // Ids come from the stored counter, not from counting entries, so ids stay
                    // unique after single entries are deleted.
                    id = lastid + 1;
                    // Each new entry goes before the entry with the previous id, so the newest
                    // comes first. With only the counter present it goes before the counter
                    // element, which then ends up last.
                    XmlNode refNode = calls.LastChild;
                    if (lastid > 0)
                    {
                        XmlNode node = xml.SelectSingleNode("/calls/history[@id='" + lastid + "']");
                        if (node != null)
                        {
                            refNode = node;
                        }
                        else
                        {
                            // If the entry with the last id was deleted, this walks down, for
                            // example 3, 2, 1, 0, to the nearest remaining one; if none is left,
                            // the default reference from above is kept.
                            for (int i = lastid; i >= 0; i--)
                            {
                                node = xml.SelectSingleNode("/calls/history[@id='" + i + "']");
                                if (node != null)
                                {
                                    refNode = node;
                                    break;
                                }
                            }
                        }
                    }
                    lastid_el.InnerText = id.ToString();
                    XmlElement callNode = xml.CreateElement("history");
                    XmlAttribute callAttribute = xml.CreateAttribute("id");
                    callAttribute.Value = id.ToString();
                    callNode.Attributes.Append(callAttribute);
                    XmlElement status_el = xml.CreateElement("status");
                    status_el.InnerText = status;
                    XmlElement number_el = xml.CreateElement("number");
                    number_el.InnerText = number;
                    XmlElement name_el = xml.CreateElement("name");
                    // The name element holds the name, a space and the number, for example "
                    // 5551234" when there is no name.
                    name_el.InnerText = name + " " + number;
                    XmlElement date_el = xml.CreateElement("date");
                    // Day-month-year with a 12-hour clock and an AM/PM marker.
                    date_el.InnerText = DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss tt");
                    callNode.AppendChild(status_el);
                    callNode.AppendChild(name_el);
                    callNode.AppendChild(number_el);
                    callNode.AppendChild(date_el);

                    if (refNode != null)
                    {
                        calls.InsertBefore(callNode, refNode);
                    }
                    else
                    {
                        calls.AppendChild(callNode);
                    }
                }

                // Saved only when a calls root was found.
                xml.Save(currentHistoryPath);
            }
        }


        private void ButtonHangUp_Click(Object sender, EventArgs e)
        {
            if (!_SIPInited || !_SIPLogined)
            {
                return;
            }
            // Stops the timer that was started when a call was answered.
            timer1.Stop();

            Player.Stop();
            string path = Application.StartupPath + "\\hang-up2.wav";
            try
            {
                Player.SoundLocation = path;
                Player.Play();
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, "Error playing sound");
            }

            // A ringing incoming call is rejected, not terminated, and is logged as incoming.
            if (_CallSessions[_CurrentlyLine].getRecvCalState())
            {
                // 486 is the SIP "Busy Here" status, so the caller's side treats the call as busy.
                _core.rejectCall(_CallSessions[_CurrentlyLine].getSessionId(), 486, "Busy here");
                _CallSessions[_CurrentlyLine].reset();

                this.lbl_status_log.Text = "Rejected call";
                logInHistory("incoming", CallerNumberStr, CallerNameStr);
                BindHistoryGrid();
                return;
            }
            else if (_CallSessions[_CurrentlyLine].getSessionState())
            {
                // An established or outgoing session is ended, and its Session slot is cleared for
                // the next call.
                _core.terminateCall(_CallSessions[_CurrentlyLine].getSessionId());
                _CallSessions[_CurrentlyLine].reset();
                Player.Stop();
                this.lbl_status_log.Text = "Hang up";
                // Hold and mute flags are cleared and both buttons disabled through their Invoke
                // wrappers.
                is_hold = false;
                is_mute = false;
                this.EnabelHold(false);
                this.EnabelMute(false);
                // BindNumberDetailsThread runs on its own thread, off the UI thread.
                Thread t = new Thread(new ThreadStart(BindNumberDetailsThread));
                // If you mark it as a background thread, it won't keep an exiting process alive.
                t.IsBackground = true;
                t.Start();
            }
            // can_clear is set after a termination or when there was no session, but not after a
            // rejection, which returns early.
            can_clear = true;
            setPhoneNumberFocuse();
        }

        private void ButtonHold_Click(Object sender, EventArgs e)
        {
            if (ButtonHold.Enabled)
            {
                // The flag and icon flip first; the engine call and the Session's hold state
                // change only when the engine is logged in, the line is in a session, and the
                // Session is not already in the requested state.
                is_hold = !is_hold;
                active_inactive_hold();
                if (is_hold)
                {
                    if (!_SIPInited || !_SIPLogined)
                    {
                        return;
                    }

                    if (!_CallSessions[_CurrentlyLine].getSessionState())
                    {
                        return;
                    }

                    if (_CallSessions[_CurrentlyLine].getHoldState())
                    {
                        return;
                    }

                    _core.hold(_CallSessions[_CurrentlyLine].getSessionId());
                    _CallSessions[_CurrentlyLine].setHoldState(true);

                    this.lbl_status_log.Text = "hold";
                }
                else
                {
                    if (!_SIPInited || !_SIPLogined)
                    {
                        return;
                    }

                    if (!_CallSessions[_CurrentlyLine].getSessionState())
                    {
                        return;
                    }

                    if (!_CallSessions[_CurrentlyLine].getHoldState())
                    {
                        return;
                    }

                    _core.unHold(_CallSessions[_CurrentlyLine].getSessionId());
                    _CallSessions[_CurrentlyLine].setHoldState(false);

                    this.lbl_status_log.Text = "Un-Hold";
                }
            }
            setPhoneNumberFocuse();
        }

        void active_inactive_hold()
        {
            // The active icon shows only while the button is enabled and the flag is on; otherwise
            // there is no background image.
            if (ButtonHold.Enabled && is_hold)
            {
                this.ButtonHold.BackgroundImage = Image.FromFile(Path.Combine(Application.StartupPath, "hold_active.png"));
            }
            else
            {
                this.ButtonHold.BackgroundImage = null;
            }
        }

        void active_inactive_mute()
        {
            // Same rule as the hold icon, for mute.
            if (but_mute.Enabled && is_mute)
            {
                this.but_mute.BackgroundImage = Image.FromFile(Path.Combine(Application.StartupPath, "mute_active.png"));
            }
            else
            {
                this.but_mute.BackgroundImage = null;
            }
        }

        string GetXMLValue(string controlName)
        {
            // Loads the shared file fresh on each call, so values saved by the audio dialog are
            // seen at once; Load throws if the file is missing.
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            xml.Load(newPath);
            string value = "";
            // The control name is concatenated into the XPath, so it must be a plain element name.
            // A missing element returns "".
            XmlElement data = xml.SelectSingleNode(string.Format("settings/audio/" + controlName)) as XmlElement;
            if (data != null) { value = data.InnerText; }
            return value;
        }

        private void TrackBarSpeaker_ValueChanged(Object sender, EventArgs e)
        {

            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            if (File.Exists(newPath))
            {

                // The new level is stored in the shared file first, so the next start sees it.
                xml.Load(newPath);
                XmlElement data = xml.SelectSingleNode(string.Format("settings/audio/TrackBarSpeaker")) as XmlElement;
                if (data != null) { data.InnerText = this.TrackBarSpeaker.Value.ToString(); }
                xml.Save(newPath);
            }
            // The device index comes from the shared settings, and the level straight from the
            // track bar.
            _deviceManager.setAudioOutputVolume(int.Parse(GetXMLValue("ComboBoxSpeakers")), this.TrackBarSpeaker.Value);

            setPhoneNumberFocuse();
        }

        private void TrackBarMicrophone_ValueChanged(Object sender, EventArgs e)
        {

            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            if (File.Exists(newPath))
            {

                xml.Load(newPath);
                XmlElement data = xml.SelectSingleNode(string.Format("settings/audio/TrackBarMicrophone")) as XmlElement;
                if (data != null) { data.InnerText = this.TrackBarMicrophone.Value.ToString(); }
                xml.Save(newPath);

            }

            // Same as the speaker track bar, for the chosen microphone's input volume.
            _deviceManager.setAudioInputVolume(int.Parse(GetXMLValue("ComboBoxMicrophones")), this.TrackBarMicrophone.Value);
            setPhoneNumberFocuse();
        }

        private void ButtonSendVideo_Click(Object sender, EventArgs e)
        {
            if (!_SIPInited)
            {
                return;
            }

            if (!_CallSessions[_CurrentlyLine].getSessionState())
            {
                return;
            }
            // true starts sending video on the current line's session; Button15 sends false to
            // stop it. Both do nothing without an engine and an active session.
            _core.sendVideoStream(_CallSessions[_CurrentlyLine].getSessionId(), true);
            
        }

        private void Button15_Click(Object sender, EventArgs e)
        {
            if (!_SIPInited)
            {
                return;
            }

            if (!_CallSessions[_CurrentlyLine].getSessionState())
            {
                return;
            }
            _core.sendVideoStream(_CallSessions[_CurrentlyLine].getSessionId(), false);
        }

        private void ComboBoxSpeakers_SelectedIndexChanged(Object sender, EventArgs e)
        {
            if (_SIPInited)
            {
                // Both device ids are reread from the shared settings rather than from this
                // combo's selection, and only once the engine is initialized.
                _core.setAudioDeviceId(int.Parse(GetXMLValue("ComboBoxMicrophones")), int.Parse(GetXMLValue("ComboBoxSpeakers")));
            }
        }


    }
}
