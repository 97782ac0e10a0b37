/*
 * Presents an audio settings dialog that lists the machine's microphones and speakers through the
 * PortSIP DeviceManager, restores codec, device, volume and voice-processing choices from an XML
 * file in the roaming profile, and writes each change back to that file as it happens. The
 * constructor fills the device lists, then copies each settings/audio element into the control of
 * the same name. The change handlers are already attached by then, so each restored value that
 * differs from the control's current one runs the same UpdateAudio path as a user edit. The two
 * volume sliders also push their value to the device manager. A record-and-play test drives the
 * winmm MCI string interface to capture the microphone into a temporary WAV file. Without an
 * existing settings file nothing is loaded or stored, because no code here creates the file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using PortSIP;
using System.Diagnostics;

namespace LORRIRIX
{
    /// <summary>
    /// The form keeps no separate settings model. The controls hold the state, and settings.xml
    /// mirrors them with one element per control, named exactly like the control's field.
    /// </summary>
    public class Form2 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Created in the constructor. The constructor reads volumes from it, the slider handlers
        /// set volumes through it, and FormClosing stops the loopback test on it.
        /// </summary>
        PortSIP.DeviceManager _deviceManager;
        bool _ownsDeviceManager;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxPCMU;
        private System.Windows.Forms.CheckBox checkBoxPCMA;
        internal System.Windows.Forms.CheckBox CheckBoxG7221;
        private System.Windows.Forms.CheckBox checkBoxG729;
        internal System.Windows.Forms.CheckBox CheckBoxSpeexWB;
        private System.Windows.Forms.CheckBox checkBoxILBC;
        internal System.Windows.Forms.CheckBox CheckBoxAMRwb;
        private System.Windows.Forms.CheckBox checkBoxGSM;
        internal System.Windows.Forms.CheckBox CheckBoxSpeex;
        private System.Windows.Forms.CheckBox checkBoxG723;
        internal System.Windows.Forms.CheckBox CheckBoxG722;
        private System.Windows.Forms.GroupBox groupBox2;
        internal System.Windows.Forms.GroupBox GroupBox4;
        internal System.Windows.Forms.ComboBox ComboBoxMicrophones;
        internal System.Windows.Forms.ComboBox ComboBoxSpeakers;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.Label Label13;
        private System.Windows.Forms.CheckBox checkBoxAEC;
        private System.Windows.Forms.CheckBox checkBoxVAD;
        private System.Windows.Forms.CheckBox checkBoxCNG;
        private System.Windows.Forms.CheckBox checkBoxAGC;
        internal System.Windows.Forms.TrackBar TrackBarSpeaker;
        internal System.Windows.Forms.TrackBar TrackBarMicrophone;
        internal System.Windows.Forms.Button ButtonTestAudio;

        /// <summary>
        /// Full path of the settings file, assigned right after InitializeComponent. While it is
        /// still empty, File.Exists returns false, so an UpdateAudio call made before then returns
        /// without touching disk.
        /// </summary>
        string newPath = "";

        /// <summary>
        /// This is the per-user roaming folder, so the file resolves to
        /// ApplicationData\LORRIRIX\settings.xml.
        /// </summary>
        string AppData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

        
        public Form2()
        {
            this.InitializeComponent();

            // Only builds the path. Neither the LORRIRIX folder nor the file is created anywhere
            // in this class.
            this.newPath = System.IO.Path.Combine(AppData, "LORRIRIX");
            this.newPath = System.IO.Path.Combine(newPath, "settings.xml");

            _deviceManager = new PortSIP.DeviceManager();
            // The dialog releases the device manager at closing only when it initialized it
            // itself; the main window's manager is shared and stays.
            _ownsDeviceManager = _deviceManager.initialize();

            // Devices are added in the order the manager reports them. A combo box position
            // therefore equals the manager's device index, and the volume calls later pass
            // SelectedIndex directly as that index.
            int iAudioInputCount = _deviceManager.getAudioInputDeviceNums();

            for (int i = 0; i < iAudioInputCount; ++i)
            {
                // Setting Length to 1024 pre-sizes the builder to match the capacity of 1024
                // passed to the name call. ToString then yields the text the call placed in it.
                StringBuilder soundcardname = new StringBuilder();
                soundcardname.Length = 1024;
                _deviceManager.getAudioInputDeviceName(i, soundcardname, 1024);
                ComboBoxMicrophones.Items.Add(soundcardname.ToString());
                soundcardname.Length = 0;
            }



            // Output devices go into ComboBoxSpeakers the same way, so those positions also match
            // the manager's output indexes.
            int iOutputCount = _deviceManager.getAudioOutputDeviceNums();
            for (int i = 0; i < iOutputCount; ++i)
            {
                StringBuilder soundcardname = new StringBuilder();
                soundcardname.Length = 1024;
                _deviceManager.getAudioOutputDeviceName(i, soundcardname, 1024);
                ComboBoxSpeakers.Items.Add(soundcardname.ToString());
                soundcardname.Length = 0;
            }

            // Read before any saved selection is applied. These values are used only as fallbacks
            // when a saved slider element is empty.
            int currentAudioOutputVol = _deviceManager.getAudioOutputVolume(ComboBoxSpeakers.SelectedIndex);
            int currentAudioInputVol = _deviceManager.getAudioInputVolume(ComboBoxMicrophones.SelectedIndex);

            // When the file is absent, every control keeps its designer default and nothing is
            // written.
            if (System.IO.File.Exists(this.newPath))
            {
                // This document is loaded once and saved at the end. In between, each restored
                // value that fires a handler makes UpdateAudio load, edit and save the file
                // separately. The final Save overwrites those writes, but they agree, because both
                // come from this document or from the same fallback values.
                XmlDocument xd = new XmlDocument();
                xd.Load(this.newPath);

                // A missing element leaves the control's designer default. Boolean.Parse accepts
                // "true" or "false" in any letter case, and any other text throws FormatException
                // out of the constructor.
                XmlElement checkBoxG729 = xd.SelectSingleNode(string.Format("settings/audio/checkBoxG729")) as XmlElement;
                if (checkBoxG729 != null)
                {
                    this.checkBoxG729.Checked = Boolean.Parse(checkBoxG729.InnerText);
                }

                XmlElement checkBoxG723 = xd.SelectSingleNode(string.Format("settings/audio/checkBoxG723")) as XmlElement;
                if (checkBoxG723 != null)
                {
                    this.checkBoxG723.Checked = Boolean.Parse(checkBoxG723.InnerText);
                }

                XmlElement checkBoxPCMU = xd.SelectSingleNode(string.Format("settings/audio/checkBoxPCMU")) as XmlElement;
                if (checkBoxPCMU != null)
                {
                    this.checkBoxPCMU.Checked = Boolean.Parse(checkBoxPCMU.InnerText);
                }

                XmlElement checkBoxPCMA = xd.SelectSingleNode(string.Format("settings/audio/checkBoxPCMA")) as XmlElement;
                if (checkBoxPCMA != null)
                {
                    this.checkBoxPCMA.Checked = Boolean.Parse(checkBoxPCMA.InnerText);
                }

                XmlElement checkBoxGSM = xd.SelectSingleNode(string.Format("settings/audio/checkBoxGSM")) as XmlElement;
                if (checkBoxGSM != null)
                {
                    this.checkBoxGSM.Checked = Boolean.Parse(checkBoxGSM.InnerText);
                }

                // These five elements use capitalized names to match their fields. XPath matching
                // is case-sensitive, so the file must keep that exact case.
                XmlElement CheckBoxG722 = xd.SelectSingleNode(string.Format("settings/audio/CheckBoxG722")) as XmlElement;
                if (CheckBoxG722 != null)
                {
                    this.CheckBoxG722.Checked = Boolean.Parse(CheckBoxG722.InnerText);
                }

                XmlElement CheckBoxAMRwb = xd.SelectSingleNode(string.Format("settings/audio/CheckBoxAMRwb")) as XmlElement;
                if (CheckBoxAMRwb != null)
                {
                    this.CheckBoxAMRwb.Checked = Boolean.Parse(CheckBoxAMRwb.InnerText);
                }

                XmlElement CheckBoxSpeexWB = xd.SelectSingleNode(string.Format("settings/audio/CheckBoxSpeexWB")) as XmlElement;
                if (CheckBoxSpeexWB != null)
                {
                    this.CheckBoxSpeexWB.Checked = Boolean.Parse(CheckBoxSpeexWB.InnerText);
                }

                XmlElement CheckBoxSpeex = xd.SelectSingleNode(string.Format("settings/audio/CheckBoxSpeex")) as XmlElement;
                if (CheckBoxSpeex != null)
                {
                    this.CheckBoxSpeex.Checked = Boolean.Parse(CheckBoxSpeex.InnerText);
                }

                XmlElement CheckBoxG7221 = xd.SelectSingleNode(string.Format("settings/audio/CheckBoxG7221")) as XmlElement;
                if (CheckBoxG7221 != null)
                {
                    this.CheckBoxG7221.Checked = Boolean.Parse(CheckBoxG7221.InnerText);
                }

                XmlElement checkBoxILBC = xd.SelectSingleNode(string.Format("settings/audio/checkBoxILBC")) as XmlElement;
                if (checkBoxILBC != null)
                {
                    this.checkBoxILBC.Checked = Boolean.Parse(checkBoxILBC.InnerText);
                }


                XmlElement ComboBoxSpeakers = xd.SelectSingleNode(string.Format("settings/audio/ComboBoxSpeakers")) as XmlElement;
                // A device index is restored only when at least one device was listed, because
                // setting SelectedIndex on an empty list throws. The stored value is a position in
                // the enumeration order, not a device name. If devices are added or removed, it
                // can select a different device, and an index past the end is not restored.
                if ((ComboBoxSpeakers != null) && (this.ComboBoxSpeakers.Items.Count > 0))
                {
                    // Example: with three speakers listed, a saved "2" selects the third device,
                    // while a saved "3" fails the check and falls back to 0. Text that is not an
                    // integer makes Int32.Parse throw.
                    if (ComboBoxSpeakers.InnerText != "" && Int32.Parse(ComboBoxSpeakers.InnerText) < this.ComboBoxSpeakers.Items.Count)
                    {
                        // The selection starts at -1, so this raises SelectedIndexChanged. Its
                        // handler writes the same index back to the file through UpdateAudio.
                        this.ComboBoxSpeakers.SelectedIndex = Int32.Parse(ComboBoxSpeakers.InnerText);
                    }
                    else
                    {
                        // An empty or past-the-end saved index falls back to the first device.
                        // That "0" is also written into the document and kept by the Save at the
                        // end of the constructor.
                        this.ComboBoxSpeakers.SelectedIndex = 0;
                        ComboBoxSpeakers.InnerText = this.ComboBoxSpeakers.SelectedIndex.ToString();
                    }


                    // The speaker volume is restored only inside this block. It is skipped when
                    // the ComboBoxSpeakers element is missing or no output device was found.
                    XmlElement TrackBarSpeaker = xd.SelectSingleNode(string.Format("settings/audio/TrackBarSpeaker")) as XmlElement;
                    if (TrackBarSpeaker != null)
                    {
                        if (TrackBarSpeaker.InnerText != "")
                        {
                            // Values outside 0..65535, the slider's default Minimum and designer
                            // Maximum, make TrackBar.Value throw. When the value differs from the
                            // current one, ValueChanged also sets the selected speaker's volume
                            // through the device manager, so loading applies the saved volume to
                            // the device.
                            this.TrackBarSpeaker.Value = Int32.Parse(TrackBarSpeaker.InnerText);
                        }
                        else
                        {
                            // The device's own volume fills the empty element. It is written into
                            // this document so the final Save keeps it.
                            this.TrackBarSpeaker.Value = currentAudioOutputVol;
                            TrackBarSpeaker.InnerText = this.TrackBarSpeaker.Value.ToString();
                        }

                    }
                }

                XmlElement ComboBoxMicrophones = xd.SelectSingleNode(string.Format("settings/audio/ComboBoxMicrophones")) as XmlElement;
                // Uses the same rules as the speaker block, applied to the microphone list and
                // TrackBarMicrophone.
                if ((ComboBoxMicrophones != null) && (this.ComboBoxMicrophones.Items.Count > 0))
                {
                    if (ComboBoxMicrophones.InnerText != "" && Int32.Parse(ComboBoxMicrophones.InnerText) < this.ComboBoxMicrophones.Items.Count)
                    {
                        this.ComboBoxMicrophones.SelectedIndex = Int32.Parse(ComboBoxMicrophones.InnerText);
                    }
                    else
                    {
                        this.ComboBoxMicrophones.SelectedIndex = 0;
                        ComboBoxMicrophones.InnerText = this.ComboBoxMicrophones.SelectedIndex.ToString();
                    }

                    XmlElement TrackBarMicrophone = xd.SelectSingleNode(string.Format("settings/audio/TrackBarMicrophone")) as XmlElement;
                    if (TrackBarMicrophone != null)
                    {
                        if (TrackBarMicrophone.InnerText != "")
                        {
                            this.TrackBarMicrophone.Value = Int32.Parse(TrackBarMicrophone.InnerText);


                        }
                        else
                        {
                            this.TrackBarMicrophone.Value = currentAudioInputVol;
                            TrackBarMicrophone.InnerText = this.TrackBarMicrophone.Value.ToString();


                        }
                    }
                }

                // If an element is missing, AEC and AGC stay checked and VAD and CNG stay
                // unchecked, as set in InitializeComponent.
                XmlElement checkBoxAEC = xd.SelectSingleNode(string.Format("settings/audio/checkBoxAEC")) as XmlElement;
                if (checkBoxAEC != null)
                {
                    this.checkBoxAEC.Checked = Boolean.Parse(checkBoxAEC.InnerText);
                }

         


                XmlElement checkBoxAGC = xd.SelectSingleNode(string.Format("settings/audio/checkBoxAGC")) as XmlElement;
                if (checkBoxAGC != null)
                {
                    this.checkBoxAGC.Checked = Boolean.Parse(checkBoxAGC.InnerText);
                }

                XmlElement checkBoxVAD = xd.SelectSingleNode(string.Format("settings/audio/checkBoxVAD")) as XmlElement;
                if (checkBoxVAD != null)
                {
                    this.checkBoxVAD.Checked = Boolean.Parse(checkBoxVAD.InnerText);
                }

                XmlElement checkBoxCNG = xd.SelectSingleNode(string.Format("settings/audio/checkBoxCNG")) as XmlElement;
                if (checkBoxCNG != null)
                {
                    this.checkBoxCNG.Checked = Boolean.Parse(checkBoxCNG.InnerText);
                }

                // This persists any empty device indexes and volumes filled in above. The other
                // values are unchanged from the file.
                xd.Save(this.newPath);
            }
            
        }

        /// <summary>
        /// Attached to Load but empty, because all setup happens in the constructor.
        /// </summary>
        private void Form2_Load(object sender, System.EventArgs e)
        {

        }


        private void button1_Click(object sender, EventArgs e)
        {

            // Each change is already on disk, so the Save button only sets DialogResult. On a form
            // shown with ShowDialog that closes the dialog, which also runs FormClosing.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Reloads and saves the whole file on every call, so each change is on disk immediately.
        /// Only elements already present under settings/audio are updated. A missing element is
        /// never created, so that setting is silently not stored, and with no file nothing is
        /// saved, as in the constructor. controlType must match a case
        /// exactly ("checkbox", "combobox", "TrackBar"). Any other value leaves the node as it was,
        /// but the file is still saved.
        /// </summary>
        void UpdateAudio(object control, string controlName, string controlType)
        {
            if (!File.Exists(this.newPath))
            {
                return;
            }
            XmlDocument xd = new XmlDocument();
            xd.Load(this.newPath);

            // The element name must match controlName letter for letter, because XPath lookups are
            // case-sensitive.
            var node = xd.SelectSingleNode(string.Format("settings/audio/" + controlName)) as XmlElement;
            if (node != null)
            {
                switch (controlType)
                {
                    case "checkbox":
                        // Each cast throws InvalidCastException if the control passed is not the
                        // type named by controlType.
                        CheckBox checkBox = (CheckBox)control;

                        // Boolean.ToString yields "True" or "False". Lowering it keeps the file
                        // lowercase, and Boolean.Parse in the constructor reads either form.
                        node.InnerText = checkBox.Checked.ToString().ToLower();
                        break;
                    case "combobox":
                        ComboBox comboBox = (ComboBox)control;

                        // Stores the list position, not the device name. The value is -1 when
                        // nothing is selected.
                        node.InnerText = comboBox.SelectedIndex.ToString();
                        break;
                    case "TrackBar":
                        TrackBar trackBar = (TrackBar)control;

                        // Always lies within 0..65535, the slider range set in
                        // InitializeComponent.
                        node.InnerText = trackBar.Value.ToString();
                        break;
                }

                xd.Save(this.newPath);
            }
        }

        #region Codecs

        /// <summary>
        /// The handlers in this region differ only in the element name they pass. Each name has to
        /// equal an element already present under settings/audio, or the box's state is not kept.
        /// </summary>
        private void checkBoxG729_CheckedChanged(object sender, System.EventArgs e)
        {

            UpdateAudio(sender, "checkBoxG729", "checkbox");

        }




        private void checkBoxG723_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateAudio(sender, "checkBoxG723", "checkbox");
        }



        private void checkBoxPCMU_CheckedChanged(object sender, System.EventArgs e)
        {


            UpdateAudio(sender, "checkBoxPCMU", "checkbox");
        }



        private void checkBoxPCMA_CheckedChanged(object sender, System.EventArgs e)
        {


            UpdateAudio(sender, "checkBoxPCMA", "checkbox");
        }



        private void checkBoxGSM_CheckedChanged(object sender, System.EventArgs e)
        {

            UpdateAudio(sender, "checkBoxGSM", "checkbox");
        }


        private void CheckBoxG722_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateAudio(sender, "CheckBoxG722", "checkbox");
        }




        private void CheckBoxAMRwb_CheckedChanged(object sender, System.EventArgs e)
        {

            UpdateAudio(sender, "CheckBoxAMRwb", "checkbox");
        }



        private void CheckBoxSpeexWB_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateAudio(sender, "CheckBoxSpeexWB", "checkbox");
        }


        private void CheckBoxSpeex_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateAudio(sender, "CheckBoxSpeex", "checkbox");
        }



        private void CheckBoxG7221_CheckedChanged(object sender, System.EventArgs e)
        {

            UpdateAudio(sender, "CheckBoxG7221", "checkbox");
        }


        private void checkBoxILBC_CheckedChanged(object sender, System.EventArgs e)
        {


            UpdateAudio(sender, "checkBoxILBC", "checkbox");
        }
        #endregion

        /// <summary>
        /// Only the index is stored here. The speaker slider is not re-read from, or applied to,
        /// the newly chosen device.
        /// </summary>
        private void ComboBoxSpeakers_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateAudio(sender, "ComboBoxSpeakers", "combobox");
        }


        private void ComboBoxMicrophones_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateAudio(sender, "ComboBoxMicrophones", "combobox");

        }

        private void TrackBarSpeaker_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateAudio(sender, "TrackBarSpeaker", "TrackBar");
            // The file is updated first, then the volume goes to the device at the combo box's
            // position. For example, a slider at 30000 with the second speaker selected sets
            // output device 1 to 30000.
            this._deviceManager.setAudioOutputVolume(ComboBoxSpeakers.SelectedIndex, TrackBarSpeaker.Value);
        }


        private void TrackBarMicrophone_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateAudio(sender, "TrackBarMicrophone", "TrackBar");
            // Mirrors the speaker handler, using the selected microphone's position as the input
            // device index.
            this._deviceManager.setAudioInputVolume(ComboBoxMicrophones.SelectedIndex, TrackBarMicrophone.Value);

        }

        private void checkBoxAEC_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateAudio(sender, "checkBoxAEC", "checkbox");
        }

        private void checkBoxAGC_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateAudio(sender, "checkBoxAGC", "checkbox");
        }

        private void checkBoxVAD_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateAudio(sender, "checkBoxVAD", "checkbox");

        }

        private void checkBoxCNG_CheckedChanged(object sender, System.EventArgs e)
        {

            UpdateAudio(sender, "checkBoxCNG", "checkbox");
        }

        /// <summary>
        /// The ANSI MCI string entry point in winmm, which returns 0 on success. Callers here pass
        /// an empty return buffer of length 0 and no callback window, so only the return code is
        /// used.
        /// </summary>
        [DllImport("winmm.dll", CharSet = CharSet.Ansi, EntryPoint = "mciSendStringA", ExactSpelling = true, SetLastError = true)]
        static extern int mciSendString(string lpstrCommand, string lpstrReturnString, int uReturnLength, int hwndCallback);

        /// <summary>
        /// The button text doubles as the recording state. The exact strings compared here must
        /// match those set in this method, in FormClosing and in the designer.
        /// </summary>
        private void ButtonTestAudio_Click(object sender, EventArgs e)
        {

            if (this.ButtonTestAudio.Text == "Speak to Test Audio")
            {
                ButtonTestAudio.Text = "Stop Recording";
                // "open new" creates an empty waveaudio recording under the alias "recsound".
                // Later commands refer to that alias. When either fails, e.g. with no input device,
                // nothing records and the button goes back.
                if (mciSendString("open new Type waveaudio Alias recsound", "", 0, 0) != 0 || mciSendString("record recsound", "", 0, 0) != 0)
                {
                    // Releases the recsound alias in case the open succeeded and only the record
                    // step failed, so a later click can open it again.
                    mciSendString("close recsound", "", 0, 0);
                    ButtonTestAudio.Text = "Speak to Test Audio";
                }
            }
            else if (ButtonTestAudio.Text == "Stop Recording")
            {
                // The recording must be saved before "close", because closing discards the unsaved
                // buffer. It goes to the user's temporary folder, which the user may write to, and
                // is played back only when it was saved.
                string recordPath = Path.Combine(Path.GetTempPath(), "record.wav");
                // The quotes keep a temporary path that contains spaces as a single MCI argument.
                String path = string.Format("save recsound \"{0}\"", recordPath);
                int saved = mciSendString(path, "", 0, 0);
                mciSendString("close recsound", "", 0, 0);
                // SoundPlayer.Play plays on a separate thread, so the dialog stays responsive.
                // Every test reuses and overwrites the same record.wav.
                System.Media.SoundPlayer player = new System.Media.SoundPlayer();
                player.SoundLocation = recordPath;
                if (saved == 0)
                {
                    player.Play();
                }
                ButtonTestAudio.Text = "Speak to Test Audio";
            }
        }

        private void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the manager's loopback test before the manager may be uninitialized below.
            this._deviceManager.stopAudioPlayLoopbackTest();
            // A recording still going when the dialog closes is closed with it.
            mciSendString("close recsound", "", 0, 0);
            if (_ownsDeviceManager)
            {
                this._deviceManager.unInitialize();
            }
            // Resets the text so that, if this instance is shown again, the first click starts a
            // new recording instead of trying to save one.
            ButtonTestAudio.Text = "Speak to Test Audio";
        }

        /// <summary>
        /// components is never assigned in InitializeComponent, so only base.Dispose does any work
        /// here. The device manager is released in FormClosing instead.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each CheckedChanged, SelectedIndexChanged and ValueChanged handler is attached after
        /// that control's initial Checked value or range is set, so building the form fires none of
        /// them. The sliders span 0..65535 and move 15000 per small or large step.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxPCMU = new System.Windows.Forms.CheckBox();
            this.checkBoxPCMA = new System.Windows.Forms.CheckBox();
            this.CheckBoxG7221 = new System.Windows.Forms.CheckBox();
            this.checkBoxG729 = new System.Windows.Forms.CheckBox();
            this.CheckBoxSpeexWB = new System.Windows.Forms.CheckBox();
            this.checkBoxILBC = new System.Windows.Forms.CheckBox();
            this.CheckBoxAMRwb = new System.Windows.Forms.CheckBox();
            this.checkBoxGSM = new System.Windows.Forms.CheckBox();
            this.CheckBoxSpeex = new System.Windows.Forms.CheckBox();
            this.checkBoxG723 = new System.Windows.Forms.CheckBox();
            this.CheckBoxG722 = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxAEC = new System.Windows.Forms.CheckBox();
            this.checkBoxVAD = new System.Windows.Forms.CheckBox();
            this.checkBoxCNG = new System.Windows.Forms.CheckBox();
            this.checkBoxAGC = new System.Windows.Forms.CheckBox();
            this.GroupBox4 = new System.Windows.Forms.GroupBox();
            this.ButtonTestAudio = new System.Windows.Forms.Button();
            this.ComboBoxMicrophones = new System.Windows.Forms.ComboBox();
            this.TrackBarSpeaker = new System.Windows.Forms.TrackBar();
            this.ComboBoxSpeakers = new System.Windows.Forms.ComboBox();
            this.Label12 = new System.Windows.Forms.Label();
            this.Label13 = new System.Windows.Forms.Label();
            this.TrackBarMicrophone = new System.Windows.Forms.TrackBar();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.GroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrackBarSpeaker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackBarMicrophone)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(207, 425);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Save";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxPCMU);
            this.groupBox1.Controls.Add(this.checkBoxPCMA);
            this.groupBox1.Controls.Add(this.CheckBoxG7221);
            this.groupBox1.Controls.Add(this.checkBoxG729);
            this.groupBox1.Controls.Add(this.CheckBoxSpeexWB);
            this.groupBox1.Controls.Add(this.checkBoxILBC);
            this.groupBox1.Controls.Add(this.CheckBoxAMRwb);
            this.groupBox1.Controls.Add(this.checkBoxGSM);
            this.groupBox1.Controls.Add(this.CheckBoxSpeex);
            this.groupBox1.Controls.Add(this.checkBoxG723);
            this.groupBox1.Controls.Add(this.CheckBoxG722);
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(27, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(423, 134);
            this.groupBox1.TabIndex = 103;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Audio Codecs";
            // 
            // checkBoxPCMU
            // 
            this.checkBoxPCMU.AutoSize = true;
            this.checkBoxPCMU.Checked = true;
            this.checkBoxPCMU.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPCMU.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxPCMU.Location = new System.Drawing.Point(276, 23);
            this.checkBoxPCMU.Name = "checkBoxPCMU";
            this.checkBoxPCMU.Size = new System.Drawing.Size(89, 17);
            this.checkBoxPCMU.TabIndex = 99;
            this.checkBoxPCMU.Text = "G711 uLaw";
            this.checkBoxPCMU.UseVisualStyleBackColor = true;
            this.checkBoxPCMU.CheckedChanged += new System.EventHandler(this.checkBoxPCMU_CheckedChanged);
            // 
            // checkBoxPCMA
            // 
            this.checkBoxPCMA.AutoSize = true;
            this.checkBoxPCMA.Checked = true;
            this.checkBoxPCMA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPCMA.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxPCMA.Location = new System.Drawing.Point(20, 49);
            this.checkBoxPCMA.Name = "checkBoxPCMA";
            this.checkBoxPCMA.Size = new System.Drawing.Size(89, 17);
            this.checkBoxPCMA.TabIndex = 100;
            this.checkBoxPCMA.Text = "G711 aLaw";
            this.checkBoxPCMA.UseVisualStyleBackColor = true;
            this.checkBoxPCMA.CheckedChanged += new System.EventHandler(this.checkBoxPCMA_CheckedChanged);
            // 
            // CheckBoxG7221
            // 
            this.CheckBoxG7221.AutoSize = true;
            this.CheckBoxG7221.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckBoxG7221.Location = new System.Drawing.Point(276, 103);
            this.CheckBoxG7221.Name = "CheckBoxG7221";
            this.CheckBoxG7221.Size = new System.Drawing.Size(67, 17);
            this.CheckBoxG7221.TabIndex = 109;
            this.CheckBoxG7221.Text = "G722.1";
            this.CheckBoxG7221.UseVisualStyleBackColor = true;
            this.CheckBoxG7221.CheckedChanged += new System.EventHandler(this.CheckBoxG7221_CheckedChanged);
            // 
            // checkBoxG729
            // 
            this.checkBoxG729.AutoSize = true;
            this.checkBoxG729.Checked = true;
            this.checkBoxG729.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxG729.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxG729.Location = new System.Drawing.Point(20, 23);
            this.checkBoxG729.Name = "checkBoxG729";
            this.checkBoxG729.Size = new System.Drawing.Size(56, 17);
            this.checkBoxG729.TabIndex = 101;
            this.checkBoxG729.Text = "G729";
            this.checkBoxG729.UseVisualStyleBackColor = true;
            this.checkBoxG729.CheckedChanged += new System.EventHandler(this.checkBoxG729_CheckedChanged);
            // 
            // CheckBoxSpeexWB
            // 
            this.CheckBoxSpeexWB.AutoSize = true;
            this.CheckBoxSpeexWB.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckBoxSpeexWB.Location = new System.Drawing.Point(146, 103);
            this.CheckBoxSpeexWB.Name = "CheckBoxSpeexWB";
            this.CheckBoxSpeexWB.Size = new System.Drawing.Size(81, 17);
            this.CheckBoxSpeexWB.TabIndex = 108;
            this.CheckBoxSpeexWB.Text = "speex-wb";
            this.CheckBoxSpeexWB.UseVisualStyleBackColor = true;
            this.CheckBoxSpeexWB.CheckedChanged += new System.EventHandler(this.CheckBoxSpeexWB_CheckedChanged);
            // 
            // checkBoxILBC
            // 
            this.checkBoxILBC.AutoSize = true;
            this.checkBoxILBC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxILBC.Location = new System.Drawing.Point(276, 75);
            this.checkBoxILBC.Name = "checkBoxILBC";
            this.checkBoxILBC.Size = new System.Drawing.Size(52, 17);
            this.checkBoxILBC.TabIndex = 102;
            this.checkBoxILBC.Text = "iLBC";
            this.checkBoxILBC.UseVisualStyleBackColor = true;
            this.checkBoxILBC.CheckedChanged += new System.EventHandler(this.checkBoxILBC_CheckedChanged);
            // 
            // CheckBoxAMRwb
            // 
            this.CheckBoxAMRwb.AutoSize = true;
            this.CheckBoxAMRwb.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckBoxAMRwb.Location = new System.Drawing.Point(20, 103);
            this.CheckBoxAMRwb.Name = "CheckBoxAMRwb";
            this.CheckBoxAMRwb.Size = new System.Drawing.Size(72, 17);
            this.CheckBoxAMRwb.TabIndex = 106;
            this.CheckBoxAMRwb.Text = "AMR-wb";
            this.CheckBoxAMRwb.UseVisualStyleBackColor = true;
            this.CheckBoxAMRwb.CheckedChanged += new System.EventHandler(this.CheckBoxAMRwb_CheckedChanged);
            // 
            // checkBoxGSM
            // 
            this.checkBoxGSM.AutoSize = true;
            this.checkBoxGSM.Checked = true;
            this.checkBoxGSM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxGSM.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxGSM.Location = new System.Drawing.Point(146, 49);
            this.checkBoxGSM.Name = "checkBoxGSM";
            this.checkBoxGSM.Size = new System.Drawing.Size(52, 17);
            this.checkBoxGSM.TabIndex = 103;
            this.checkBoxGSM.Text = "GSM";
            this.checkBoxGSM.UseVisualStyleBackColor = true;
            this.checkBoxGSM.CheckedChanged += new System.EventHandler(this.checkBoxGSM_CheckedChanged);
            // 
            // CheckBoxSpeex
            // 
            this.CheckBoxSpeex.AutoSize = true;
            this.CheckBoxSpeex.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckBoxSpeex.Location = new System.Drawing.Point(146, 75);
            this.CheckBoxSpeex.Name = "CheckBoxSpeex";
            this.CheckBoxSpeex.Size = new System.Drawing.Size(60, 17);
            this.CheckBoxSpeex.TabIndex = 107;
            this.CheckBoxSpeex.Text = "speex";
            this.CheckBoxSpeex.UseVisualStyleBackColor = true;
            this.CheckBoxSpeex.CheckedChanged += new System.EventHandler(this.CheckBoxSpeex_CheckedChanged);
            // 
            // checkBoxG723
            // 
            this.checkBoxG723.AutoSize = true;
            this.checkBoxG723.Checked = true;
            this.checkBoxG723.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxG723.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxG723.Location = new System.Drawing.Point(146, 23);
            this.checkBoxG723.Name = "checkBoxG723";
            this.checkBoxG723.Size = new System.Drawing.Size(67, 17);
            this.checkBoxG723.TabIndex = 104;
            this.checkBoxG723.Text = "G723.1";
            this.checkBoxG723.UseVisualStyleBackColor = true;
            this.checkBoxG723.CheckedChanged += new System.EventHandler(this.checkBoxG723_CheckedChanged);
            // 
            // CheckBoxG722
            // 
            this.CheckBoxG722.AutoSize = true;
            this.CheckBoxG722.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckBoxG722.Location = new System.Drawing.Point(20, 75);
            this.CheckBoxG722.Name = "CheckBoxG722";
            this.CheckBoxG722.Size = new System.Drawing.Size(56, 17);
            this.CheckBoxG722.TabIndex = 105;
            this.CheckBoxG722.Text = "G722";
            this.CheckBoxG722.UseVisualStyleBackColor = true;
            this.CheckBoxG722.CheckedChanged += new System.EventHandler(this.CheckBoxG722_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBoxAEC);
            this.groupBox2.Controls.Add(this.checkBoxVAD);
            this.groupBox2.Controls.Add(this.checkBoxCNG);
            this.groupBox2.Controls.Add(this.checkBoxAGC);
            this.groupBox2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(27, 326);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(423, 84);
            this.groupBox2.TabIndex = 104;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Advanced";
            // 
            // checkBoxAEC
            // 
            this.checkBoxAEC.AutoSize = true;
            this.checkBoxAEC.Checked = true;
            this.checkBoxAEC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAEC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAEC.Location = new System.Drawing.Point(16, 28);
            this.checkBoxAEC.Name = "checkBoxAEC";
            this.checkBoxAEC.Size = new System.Drawing.Size(178, 17);
            this.checkBoxAEC.TabIndex = 68;
            this.checkBoxAEC.Text = "Acoustic Echo Cancellation";
            this.checkBoxAEC.UseVisualStyleBackColor = true;
            this.checkBoxAEC.CheckedChanged += new System.EventHandler(this.checkBoxAEC_CheckedChanged);
            // 
            // checkBoxVAD
            // 
            this.checkBoxVAD.AutoSize = true;
            this.checkBoxVAD.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxVAD.Location = new System.Drawing.Point(15, 51);
            this.checkBoxVAD.Name = "checkBoxVAD";
            this.checkBoxVAD.Size = new System.Drawing.Size(161, 17);
            this.checkBoxVAD.TabIndex = 69;
            this.checkBoxVAD.Text = "Voice Activity Detection";
            this.checkBoxVAD.UseVisualStyleBackColor = true;
            this.checkBoxVAD.CheckedChanged += new System.EventHandler(this.checkBoxVAD_CheckedChanged);
            // 
            // checkBoxCNG
            // 
            this.checkBoxCNG.AutoSize = true;
            this.checkBoxCNG.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxCNG.Location = new System.Drawing.Point(202, 51);
            this.checkBoxCNG.Name = "checkBoxCNG";
            this.checkBoxCNG.Size = new System.Drawing.Size(175, 17);
            this.checkBoxCNG.TabIndex = 70;
            this.checkBoxCNG.Text = "Comfort Noise Generation";
            this.checkBoxCNG.UseVisualStyleBackColor = true;
            this.checkBoxCNG.CheckedChanged += new System.EventHandler(this.checkBoxCNG_CheckedChanged);
            // 
            // checkBoxAGC
            // 
            this.checkBoxAGC.AutoSize = true;
            this.checkBoxAGC.Checked = true;
            this.checkBoxAGC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAGC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAGC.Location = new System.Drawing.Point(202, 29);
            this.checkBoxAGC.Name = "checkBoxAGC";
            this.checkBoxAGC.Size = new System.Drawing.Size(159, 17);
            this.checkBoxAGC.TabIndex = 71;
            this.checkBoxAGC.Text = "Automatic Gain Control";
            this.checkBoxAGC.UseVisualStyleBackColor = true;
            this.checkBoxAGC.CheckedChanged += new System.EventHandler(this.checkBoxAGC_CheckedChanged);
            // 
            // GroupBox4
            // 
            this.GroupBox4.Controls.Add(this.ButtonTestAudio);
            this.GroupBox4.Controls.Add(this.ComboBoxMicrophones);
            this.GroupBox4.Controls.Add(this.TrackBarSpeaker);
            this.GroupBox4.Controls.Add(this.ComboBoxSpeakers);
            this.GroupBox4.Controls.Add(this.Label12);
            this.GroupBox4.Controls.Add(this.Label13);
            this.GroupBox4.Controls.Add(this.TrackBarMicrophone);
            this.GroupBox4.Location = new System.Drawing.Point(27, 158);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Size = new System.Drawing.Size(423, 159);
            this.GroupBox4.TabIndex = 105;
            this.GroupBox4.TabStop = false;
            // 
            // ButtonTestAudio
            // 
            this.ButtonTestAudio.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonTestAudio.Location = new System.Drawing.Point(265, 128);
            this.ButtonTestAudio.Name = "ButtonTestAudio";
            this.ButtonTestAudio.Size = new System.Drawing.Size(139, 23);
            this.ButtonTestAudio.TabIndex = 76;
            this.ButtonTestAudio.Text = "Speak to Test Audio";
            this.ButtonTestAudio.UseVisualStyleBackColor = true;
            this.ButtonTestAudio.Click += new System.EventHandler(this.ButtonTestAudio_Click);
            // 
            // ComboBoxMicrophones
            // 
            this.ComboBoxMicrophones.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxMicrophones.FormattingEnabled = true;
            this.ComboBoxMicrophones.Location = new System.Drawing.Point(96, 75);
            this.ComboBoxMicrophones.Name = "ComboBoxMicrophones";
            this.ComboBoxMicrophones.Size = new System.Drawing.Size(308, 21);
            this.ComboBoxMicrophones.TabIndex = 6;
            this.ComboBoxMicrophones.SelectedIndexChanged += new System.EventHandler(this.ComboBoxMicrophones_SelectedIndexChanged);
            // 
            // TrackBarSpeaker
            // 
            this.TrackBarSpeaker.LargeChange = 15000;
            this.TrackBarSpeaker.Location = new System.Drawing.Point(93, 43);
            this.TrackBarSpeaker.Maximum = 65535;
            this.TrackBarSpeaker.Name = "TrackBarSpeaker";
            this.TrackBarSpeaker.Size = new System.Drawing.Size(214, 45);
            this.TrackBarSpeaker.SmallChange = 15000;
            this.TrackBarSpeaker.TabIndex = 73;
            this.TrackBarSpeaker.TickFrequency = 15000;
            this.TrackBarSpeaker.TickStyle = System.Windows.Forms.TickStyle.None;
            this.TrackBarSpeaker.ValueChanged += new System.EventHandler(this.TrackBarSpeaker_ValueChanged);
            // 
            // ComboBoxSpeakers
            // 
            this.ComboBoxSpeakers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxSpeakers.FormattingEnabled = true;
            this.ComboBoxSpeakers.Location = new System.Drawing.Point(96, 15);
            this.ComboBoxSpeakers.Name = "ComboBoxSpeakers";
            this.ComboBoxSpeakers.Size = new System.Drawing.Size(308, 21);
            this.ComboBoxSpeakers.TabIndex = 5;
            this.ComboBoxSpeakers.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSpeakers_SelectedIndexChanged);
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label12.Location = new System.Drawing.Point(13, 77);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(72, 13);
            this.Label12.TabIndex = 4;
            this.Label12.Text = "Microphone";
            // 
            // Label13
            // 
            this.Label13.AutoSize = true;
            this.Label13.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label13.Location = new System.Drawing.Point(13, 18);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(55, 13);
            this.Label13.TabIndex = 3;
            this.Label13.Text = "Speaker";
            // 
            // TrackBarMicrophone
            // 
            this.TrackBarMicrophone.LargeChange = 15000;
            this.TrackBarMicrophone.Location = new System.Drawing.Point(96, 106);
            this.TrackBarMicrophone.Maximum = 65535;
            this.TrackBarMicrophone.Name = "TrackBarMicrophone";
            this.TrackBarMicrophone.Size = new System.Drawing.Size(214, 45);
            this.TrackBarMicrophone.SmallChange = 15000;
            this.TrackBarMicrophone.TabIndex = 75;
            this.TrackBarMicrophone.TickFrequency = 15000;
            this.TrackBarMicrophone.TickStyle = System.Windows.Forms.TickStyle.None;
            this.TrackBarMicrophone.ValueChanged += new System.EventHandler(this.TrackBarMicrophone_ValueChanged);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(467, 460);
            this.Controls.Add(this.GroupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form2";
            this.Text = "Audio Settings";
            this.Load += new System.EventHandler(this.Form2_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form2_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.GroupBox4.ResumeLayout(false);
            this.GroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrackBarSpeaker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackBarMicrophone)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
