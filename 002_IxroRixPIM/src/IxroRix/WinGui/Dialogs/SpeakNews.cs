/*
 * Reads a news item, or a given piece of text, aloud through a text-to-speech engine from a small
 * form that can be reused. Play builds a new engine for the language picked in the first combo
 * box. It then derives a voice constant from that language and the second combo box, and speaks
 * either the stored text or the item's title and content. Both choices are written to the settings
 * whenever they change, and are selected again from the settings on every activation. The volume
 * slider is also reloaded then from the system wave-out volume. Closing only hides the form and
 * stops speech, so callers reuse one instance through SetNewsItem or SetTextSpeak.
 */
using System;
using IxroRix.WinGui.Utility;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using InfoNewsLib;
using IxroRix.WinGui.Main;
using InfoNewsLib.Utils;

namespace IxroRix.WinGui.Dialogs
{
    /// <summary>
    /// Summary description for SpeakNews.
    /// </summary>
    public class SpeakNews : Form
    {
        /// <summary>
        /// Holds the owner. It is read only in MesError, where it is cast to IxroRixApplication
        /// to open the download page.
        /// </summary>
        public object ixrorixapplication = null;
        public TTS Languages = TTS.English_US;
        public string SexVoiceStyle = TextToSpeech.TTS_EN_US_FEMALE;
        public int SexVoice = 0;
        private Button Sp_Stop;
        private Button Sp_Play;
        internal ComboBox cmBLanguages;
        internal ComboBox cmbSex;
        /// <summary>
        /// These are static, so the last choice is shared by every instance of the form. Both hold
        /// a combo box's display text, not its index.
        /// </summary>
        private static String T2SLanguage = null;
        private static String T2SSex = null;
        private NewsItem item;
        private string TextSpeak;
        private TextToSpeech tts;
        private Settings writer;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Item mode: TextSpeak stays null, so Play falls through to speaking the item's title and
        /// content.
        /// </summary>
        public SpeakNews(object owner, Settings writer, NewsItem item)
            : this()
        {
            this.ixrorixapplication = owner;
            this.writer = writer;
            this.item = item;
            this.TextSpeak = null;
        }

        /// <summary>
        /// Text mode: item is cleared so Play speaks the text, with every pipe turned into a comma;
        /// for example, "a|b" is spoken as "a,b".
        /// </summary>
        public SpeakNews(object owner, Settings writer, string str) : this()
        {
            this.ixrorixapplication = owner;
            this.writer = writer;
            this.item = null;
            this.TextSpeak = str.Replace("|", ",");
        }

        private TrackBar T2SVolume;
        private Label labelVolume;

        public void SetNewsItem(NewsItem item)
        {
            this.item = item;
            // Clearing the text lets Play take the item branch instead of speaking stale text.
            this.TextSpeak = string.Empty;
        }

        public void SetTextSpeak(string str)
        {
            this.TextSpeak = str;
            this.item = null;
            this.TextSpeak = str.Replace("|", ",");
        }

        public SpeakNews()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Selects the saved language and voice by exact match on the item text. If a value is
        /// missing or matches no entry, the current selection is left unchanged.
        /// </summary>
        private void InitDefaultLanguage()
        {

            T2SLanguage = this.writer.GetString("T2SLanguage", null);
            if (T2SLanguage != null)
            {
                for (int i = 0; i < this.cmBLanguages.Items.Count; i++)
                {
                    if (this.cmBLanguages.Items[i].ToString().Equals(T2SLanguage))
                    {
                        // Setting SelectedIndex raises SelectedIndexChanged, which writes the same
                        // value back to the settings.
                        this.cmBLanguages.SelectedIndex = i;
                        break;
                    }
                }

            }
            T2SSex = this.writer.GetString("T2SSex", null); ;
            if (T2SSex != null)
            {
                for (int i = 0; i < this.cmbSex.Items.Count; i++)
                {
                    if (this.cmbSex.Items[i].ToString().Equals(T2SSex))
                    {
                        this.cmbSex.SelectedIndex = i;
                        break;
                    }
                }
            }


        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SpeakNews));

            this.cmBLanguages = new ComboBox();
            this.cmbSex = new ComboBox();
            this.Sp_Stop = new Button();
            this.Sp_Play = new Button();
            T2SVolume = new TrackBar();
            labelVolume = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.T2SVolume)).BeginInit();
            this.SuspendLayout();

            cmBLanguages.AccessibleDescription = resources.GetString("cmBLanguages.AccessibleDescription");
            cmBLanguages.AccessibleName = resources.GetString("cmBLanguages.AccessibleName");
            cmBLanguages.Anchor = ((AnchorStyles)(resources.GetObject("cmBLanguages.Anchor")));
            cmBLanguages.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmBLanguages.BackgroundImage")));
            cmBLanguages.Dock = ((DockStyle)(resources.GetObject("cmBLanguages.Dock")));
            cmBLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmBLanguages.Enabled = ((bool)(resources.GetObject("cmBLanguages.Enabled")));
            cmBLanguages.Font = ((System.Drawing.Font)(resources.GetObject("cmBLanguages.Font")));
            cmBLanguages.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmBLanguages.ImeMode")));
            cmBLanguages.IntegralHeight = ((bool)(resources.GetObject("cmBLanguages.IntegralHeight")));
            cmBLanguages.ItemHeight = ((int)(resources.GetObject("cmBLanguages.ItemHeight")));
            cmBLanguages.Items.AddRange(new Object[] {
            resources.GetString("cmBLanguages.Items"),
            resources.GetString("cmBLanguages.Items1"),
            resources.GetString("cmBLanguages.Items2"),
            resources.GetString("cmBLanguages.Items3"),
            resources.GetString("cmBLanguages.Items4"),
            resources.GetString("cmBLanguages.Items5"),
            resources.GetString("cmBLanguages.Items6"),
            resources.GetString("cmBLanguages.Items7"),
            resources.GetString("cmBLanguages.Items8"),
            resources.GetString("cmBLanguages.Items9"),
            resources.GetString("cmBLanguages.Items10")});
            cmBLanguages.Location = ((System.Drawing.Point)(resources.GetObject("cmBLanguages.Location")));
            cmBLanguages.MaxDropDownItems = ((int)(resources.GetObject("cmBLanguages.MaxDropDownItems")));
            cmBLanguages.MaxLength = ((int)(resources.GetObject("cmBLanguages.MaxLength")));
            cmBLanguages.Name = "cmBLanguages";
            cmBLanguages.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmBLanguages.RightToLeft")));
            cmBLanguages.Size = ((System.Drawing.Size)(resources.GetObject("cmBLanguages.Size")));
            cmBLanguages.TabIndex = ((int)(resources.GetObject("cmBLanguages.TabIndex")));
            cmBLanguages.Text = resources.GetString("cmBLanguages.Text");
            cmBLanguages.Visible = ((bool)(resources.GetObject("cmBLanguages.Visible")));
            this.cmBLanguages.SelectedIndexChanged += new System.EventHandler(this.cmBLanguages_SelectedIndexChanged);

            cmbSex.AccessibleDescription = resources.GetString("cmbSex.AccessibleDescription");
            cmbSex.AccessibleName = resources.GetString("cmbSex.AccessibleName");
            cmbSex.Anchor = ((AnchorStyles)(resources.GetObject("cmbSex.Anchor")));
            cmbSex.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbSex.BackgroundImage")));
            cmbSex.Dock = ((DockStyle)(resources.GetObject("cmbSex.Dock")));
            cmbSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbSex.Enabled = ((bool)(resources.GetObject("cmbSex.Enabled")));
            cmbSex.Font = ((System.Drawing.Font)(resources.GetObject("cmbSex.Font")));
            cmbSex.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbSex.ImeMode")));
            cmbSex.IntegralHeight = ((bool)(resources.GetObject("cmbSex.IntegralHeight")));
            cmbSex.ItemHeight = ((int)(resources.GetObject("cmbSex.ItemHeight")));
            cmbSex.Items.AddRange(new Object[] {
            resources.GetString("cmbSex.Items"),
            resources.GetString("cmbSex.Items1")});
            cmbSex.Location = ((System.Drawing.Point)(resources.GetObject("cmbSex.Location")));
            cmbSex.MaxDropDownItems = ((int)(resources.GetObject("cmbSex.MaxDropDownItems")));
            cmbSex.MaxLength = ((int)(resources.GetObject("cmbSex.MaxLength")));
            cmbSex.Name = "cmbSex";
            cmbSex.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbSex.RightToLeft")));
            cmbSex.Size = ((System.Drawing.Size)(resources.GetObject("cmbSex.Size")));
            cmbSex.TabIndex = ((int)(resources.GetObject("cmbSex.TabIndex")));
            cmbSex.Text = resources.GetString("cmbSex.Text");
            cmbSex.Visible = ((bool)(resources.GetObject("cmbSex.Visible")));
            this.cmbSex.SelectedIndexChanged += new System.EventHandler(this.cmbSex_SelectedIndexChanged);

            Sp_Stop.AccessibleDescription = resources.GetString("Sp_Stop.AccessibleDescription");
            Sp_Stop.AccessibleName = resources.GetString("Sp_Stop.AccessibleName");
            Sp_Stop.Anchor = ((AnchorStyles)(resources.GetObject("Sp_Stop.Anchor")));
            Sp_Stop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Sp_Stop.BackgroundImage")));
            Sp_Stop.Dock = ((DockStyle)(resources.GetObject("Sp_Stop.Dock")));
            Sp_Stop.Enabled = ((bool)(resources.GetObject("Sp_Stop.Enabled")));
            Sp_Stop.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Sp_Stop.FlatStyle")));
            Sp_Stop.Font = ((System.Drawing.Font)(resources.GetObject("Sp_Stop.Font")));
            Sp_Stop.Image = ((System.Drawing.Image)(resources.GetObject("Sp_Stop.Image")));
            Sp_Stop.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Sp_Stop.ImageAlign")));
            Sp_Stop.ImageIndex = ((int)(resources.GetObject("Sp_Stop.ImageIndex")));
            Sp_Stop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Sp_Stop.ImeMode")));
            Sp_Stop.Location = ((System.Drawing.Point)(resources.GetObject("Sp_Stop.Location")));
            Sp_Stop.Name = "Sp_Stop";
            Sp_Stop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Sp_Stop.RightToLeft")));
            Sp_Stop.Size = ((System.Drawing.Size)(resources.GetObject("Sp_Stop.Size")));
            Sp_Stop.TabIndex = ((int)(resources.GetObject("Sp_Stop.TabIndex")));
            Sp_Stop.Text = resources.GetString("Sp_Stop.Text");
            Sp_Stop.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Sp_Stop.TextAlign")));
            Sp_Stop.Visible = ((bool)(resources.GetObject("Sp_Stop.Visible")));
            this.Sp_Stop.Click += new System.EventHandler(this.Sp_Stop_Click);

            Sp_Play.AccessibleDescription = resources.GetString("Sp_Play.AccessibleDescription");
            Sp_Play.AccessibleName = resources.GetString("Sp_Play.AccessibleName");
            Sp_Play.Anchor = ((AnchorStyles)(resources.GetObject("Sp_Play.Anchor")));
            Sp_Play.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Sp_Play.BackgroundImage")));
            Sp_Play.Dock = ((DockStyle)(resources.GetObject("Sp_Play.Dock")));
            Sp_Play.Enabled = ((bool)(resources.GetObject("Sp_Play.Enabled")));
            Sp_Play.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Sp_Play.FlatStyle")));
            Sp_Play.Font = ((System.Drawing.Font)(resources.GetObject("Sp_Play.Font")));
            Sp_Play.Image = ((System.Drawing.Image)(resources.GetObject("Sp_Play.Image")));
            Sp_Play.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Sp_Play.ImageAlign")));
            Sp_Play.ImageIndex = ((int)(resources.GetObject("Sp_Play.ImageIndex")));
            Sp_Play.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Sp_Play.ImeMode")));
            Sp_Play.Location = ((System.Drawing.Point)(resources.GetObject("Sp_Play.Location")));
            Sp_Play.Name = "Sp_Play";
            Sp_Play.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Sp_Play.RightToLeft")));
            Sp_Play.Size = ((System.Drawing.Size)(resources.GetObject("Sp_Play.Size")));
            Sp_Play.TabIndex = ((int)(resources.GetObject("Sp_Play.TabIndex")));
            Sp_Play.Text = resources.GetString("Sp_Play.Text");
            Sp_Play.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Sp_Play.TextAlign")));
            Sp_Play.Visible = ((bool)(resources.GetObject("Sp_Play.Visible")));
            this.Sp_Play.Click += new System.EventHandler(this.Sp_Play_Click);

            this.T2SVolume.AccessibleDescription = resources.GetString("T2SVolume.AccessibleDescription");
            this.T2SVolume.AccessibleName = resources.GetString("T2SVolume.AccessibleName");
            this.T2SVolume.Anchor = ((AnchorStyles)(resources.GetObject("T2SVolume.Anchor")));
            this.T2SVolume.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("T2SVolume.BackgroundImage")));
            this.T2SVolume.Dock = ((DockStyle)(resources.GetObject("T2SVolume.Dock")));
            this.T2SVolume.Enabled = ((bool)(resources.GetObject("T2SVolume.Enabled")));
            this.T2SVolume.Font = ((System.Drawing.Font)(resources.GetObject("T2SVolume.Font")));
            this.T2SVolume.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("T2SVolume.ImeMode")));
            this.T2SVolume.Location = ((System.Drawing.Point)(resources.GetObject("T2SVolume.Location")));
            this.T2SVolume.Name = "T2SVolume";
            this.T2SVolume.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("T2SVolume.Orientation")));
            this.T2SVolume.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("T2SVolume.RightToLeft")));
            this.T2SVolume.Size = ((System.Drawing.Size)(resources.GetObject("T2SVolume.Size")));
            this.T2SVolume.TabIndex = ((int)(resources.GetObject("T2SVolume.TabIndex")));
            this.T2SVolume.Text = resources.GetString("T2SVolume.Text");
            this.T2SVolume.Visible = ((bool)(resources.GetObject("T2SVolume.Visible")));
            this.T2SVolume.Scroll += new System.EventHandler(this.T2SVolume_Scroll);
            // 
            // labelVolume
            // 
            this.labelVolume.AccessibleDescription = resources.GetString("labelVolume.AccessibleDescription");
            this.labelVolume.AccessibleName = resources.GetString("labelVolume.AccessibleName");
            this.labelVolume.Anchor = ((AnchorStyles)(resources.GetObject("labelVolume.Anchor")));
            this.labelVolume.AutoSize = ((bool)(resources.GetObject("labelVolume.AutoSize")));
            this.labelVolume.Dock = ((DockStyle)(resources.GetObject("labelVolume.Dock")));
            this.labelVolume.Enabled = ((bool)(resources.GetObject("labelVolume.Enabled")));
            this.labelVolume.Font = ((System.Drawing.Font)(resources.GetObject("labelVolume.Font")));
            this.labelVolume.Image = ((System.Drawing.Image)(resources.GetObject("labelVolume.Image")));
            this.labelVolume.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelVolume.ImageAlign")));
            this.labelVolume.ImageIndex = ((int)(resources.GetObject("labelVolume.ImageIndex")));
            this.labelVolume.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelVolume.ImeMode")));
            this.labelVolume.Location = ((System.Drawing.Point)(resources.GetObject("labelVolume.Location")));
            this.labelVolume.Name = "labelVolume";
            this.labelVolume.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelVolume.RightToLeft")));
            this.labelVolume.Size = ((System.Drawing.Size)(resources.GetObject("labelVolume.Size")));
            this.labelVolume.TabIndex = ((int)(resources.GetObject("labelVolume.TabIndex")));
            this.labelVolume.Text = resources.GetString("labelVolume.Text");
            this.labelVolume.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelVolume.TextAlign")));
            this.labelVolume.Visible = ((bool)(resources.GetObject("labelVolume.Visible")));
            // 
            // SpeakNews
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScale = false;
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.labelVolume);
            this.Controls.Add(this.T2SVolume);
            this.Controls.Add(this.Sp_Play);
            this.Controls.Add(this.Sp_Stop);
            this.Controls.Add(this.cmbSex);
            this.Controls.Add(this.cmBLanguages);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "SpeakNews";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Closing += new System.ComponentModel.CancelEventHandler(this.SpeakNews_Closing);
            this.Closed += new System.EventHandler(this.SpeakNews_Closed);
            this.Activated += new EventHandler(SpeakNews_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.T2SVolume)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Maps the combo box position to a TTS value, so the order of the resource items must
        /// match these cases. With no selection (index -1), the result is English_US. The returned
        /// int is what the TextToSpeech constructor receives, and the Languages field it sets is
        /// read later by GetSexVoice.
        /// </summary>
        private int GetSelectlanguage()
        {
            switch (this.cmBLanguages.SelectedIndex)
            {
                case 0:
                    this.Languages = TTS.English_British;
                    break;
                case 1:
                    this.Languages = TTS.English_US;
                    break;
                case 2:
                    this.Languages = TTS.Dutch;
                    break;
                case 3:
                    this.Languages = TTS.French;
                    break;
                case 4:
                    this.Languages = TTS.German;
                    break;
                case 5:
                    this.Languages = TTS.Italian;
                    break;
                case 6:
                    this.Languages = TTS.Japanese;
                    break;
                case 7:
                    this.Languages = TTS.Korean;
                    break;
                case 8:
                    this.Languages = TTS.Portuguese_Portugal;
                    break;
                case 9:
                    this.Languages = TTS.Russian;
                    break;
                case 10:
                    this.Languages = TTS.Spanish;
                    break;
                default:
                    this.Languages = TTS.English_US;
                    break;
            }
            return (int)this.Languages;
        }
        private void Sp_Play_Click(object sender, System.EventArgs e)
        {
            // A new engine is built on every click, using the language selected at this moment.
            tts = new TextToSpeech(GetSelectlanguage());
            if (tts == null || !tts.Speakable)
            {
                if (item != null)
                    item.SpeakStatus = SpeakStyle.None;
                MesError();
                return;
            }
            // An item that has not been spoken yet is marked Speak. In the item branch below, that
            // is then toggled to Pause, so a first Play leaves it as Pause.
            if (item != null && item.SpeakStatus == SpeakStyle.None)
                item.SpeakStatus = SpeakStyle.Speak;

            if (tts != null && tts.Speakable)
            {
                // Stops anything still playing from the same engine before the voice is changed.
                tts.Stop();
                // This must run after GetSelectlanguage, because GetSexVoice reads the Languages
                // field that call just set. A null result leaves the engine's own voice in place.
                string SexVoice = GetSexVoice();
                if (SexVoice != null)
                {
                    try
                    {
                        tts.SetSpeakVoice(SexVoice);
                    }
                    catch (System.Exception)
                    {
                        MesError();
                        return;
                    }
                }
                if (!StringHelper.EmptyTrimOrNull(this.TextSpeak))
                {
                    try
                    {
                        // A single space is spoken before the real text. Any exception while
                        // speaking shows the error box and returns without enabling Stop.
                        tts.Speak(" ");
                        tts.Speak(StringHelper.ReplaceSomeHtmlTag(this.TextSpeak));
                    }
                    catch
                    {
                        MesError();
                        return;
                    }
                }
                else if (item != null)
                {
                    // Each Play on an item flips its status between Pause and Speak before the
                    // item is spoken again.
                    if (item.SpeakStatus == SpeakStyle.Pause)
                        item.SpeakStatus = SpeakStyle.Speak;
                    else if (item.SpeakStatus == SpeakStyle.Speak)
                        item.SpeakStatus = SpeakStyle.Pause;
                    try
                    {
                        // The item is spoken as title, a period, then content, with pipes turned
                        // into commas and the text passed through ReplaceSomeHtmlTag.
                        string s = item.Title.Replace("|", ",") + "." + item.Content.Replace("|", ",");
                        tts.Speak(" ");
                        tts.Speak(StringHelper.ReplaceSomeHtmlTag(s));
                    }
                    catch
                    {
                        item.SpeakStatus = SpeakStyle.None;
                        MesError();
                        return;
                    }
                }
                // Stop is enabled only after speech has been started without an exception.
                this.Sp_Stop.Enabled = true;
            }
        }

        /// <summary>
        /// Shows the localized speech error, then asks the owner to open the speech engine's
        /// download page.
        /// </summary>
        private void MesError()
        {
            MessageBox.Show(this, Resource.Manager["RES_ExceptionText2Speech"],
                IxroRixApplication.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            IxroRixApplication objApp = ixrorixapplication as IxroRixApplication;
            objApp.NavigateToUrlAsUserPreferred("http://www.microsoft.com/msagent/downloads/user.asp", "MS Agent download", true, true);
        }

        private void Sp_Stop_Click(object sender, System.EventArgs e)
        {
            if (tts != null && tts.Speakable)
            {
                tts.Stop();
                this.Sp_Stop.Enabled = false;
            }
        }
        /// <summary>
        /// Index 0 gives 1 and index 1 gives 0; no selection also gives 1. GetSexVoice treats 0 as
        /// the female constant, so index 0 picks the male voice.
        /// </summary>
        private int GetcmbSex()
        {
            switch (this.cmbSex.SelectedIndex)
            {
                case 0:
                    this.SexVoice = 1;///monsieur
                    break;
                case 1:
                    this.SexVoice = 0;///mademoiselle
                    break;
                default:
                    this.SexVoice = 1;///monsieur
                    break;
            }
            return this.SexVoice;
        }
        /// <summary>
        /// Turns the Languages field and the SexVoice flag into a voice constant; for example,
        /// French with index 1 gives SexVoice 0, which selects TTS_FRENCH_FEMALE.
        /// </summary>
        private string GetSexVoice()
        {
            GetcmbSex();

            switch (this.Languages)
            {
                case TTS.English_US:
                    if (this.SexVoice == 0)
                    {
                        this.SexVoiceStyle = TextToSpeech.TTS_EN_US_FEMALE;
                    }
                    else
                        this.SexVoiceStyle = TextToSpeech.TTS_EN_US_MALE;
                    break;
                case TTS.English_British:
                    if (this.SexVoice == 0)
                    {
                        this.SexVoiceStyle = TextToSpeech.TTS_EN_BRI_FEMALE;
                    }
                    else
                        this.SexVoiceStyle = TextToSpeech.TTS_EN_BRI_MALE;
                    break;
                case TTS.Japanese:
                    if (this.SexVoice == 0)
                    {
                        this.SexVoiceStyle = TextToSpeech.TTS_JA_JP_FEMALE;
                    }
                    else
                        this.SexVoiceStyle = TextToSpeech.TTS_JA_JP_MALE;
                    break;
                case TTS.Dutch:
                    if (this.SexVoice == 0)
                    {
                        this.SexVoiceStyle = TextToSpeech.TTS_DUTCH_FEMALE;
                    }
                    else
                        this.SexVoiceStyle = TextToSpeech.TTS_DUTCH_MALE;
                    break;
                case TTS.French:
                    if (this.SexVoice == 0)
                    {
                        this.SexVoiceStyle = TextToSpeech.TTS_FRENCH_FEMALE;
                    }
                    else
                        this.SexVoiceStyle = TextToSpeech.TTS_FRENCH_MALE;
                    break;
                case TTS.German:
                    if (this.SexVoice == 0)
                    {
                        this.SexVoiceStyle = TextToSpeech.TTS_GERMAN_FEMALE;
                    }
                    else
                        this.SexVoiceStyle = TextToSpeech.TTS_GERMAN_MALE;
                    break;
                case TTS.Italian:
                    if (this.SexVoice == 0)
                    {
                        this.SexVoiceStyle = TextToSpeech.TTS_ITALIAN_FEMALE;
                    }
                    else
                        this.SexVoiceStyle = TextToSpeech.TTS_ITALIAN_MALE;
                    break;
                case TTS.Korean:
                    if (this.SexVoice == 0)
                    {
                        this.SexVoiceStyle = TextToSpeech.TTS_KOREA_FEMALE;
                    }
                    else
                        this.SexVoiceStyle = TextToSpeech.TTS_KOREA_MALE;
                    break;
                // Both Portuguese values use the Brazil voice constants.
                case TTS.Portuguese_Portugal:
                case TTS.Portuguese_Brazil:
                    if (this.SexVoice == 0)
                    {
                        this.SexVoiceStyle = TextToSpeech.TTS_PORTUGUESE_BRAZIL_FEMALE;
                    }
                    else
                        this.SexVoiceStyle = TextToSpeech.TTS_PORTUGUESE_BRAZIL_MALE;
                    break;
                case TTS.Russian:
                    if (this.SexVoice == 0)
                    {
                        this.SexVoiceStyle = TextToSpeech.TTS_RUSSIAN_FEMALE;
                    }
                    else
                        this.SexVoiceStyle = TextToSpeech.TTS_RUSSIAN_MALE;
                    break;
                case TTS.Spanish:
                    if (this.SexVoice == 0)
                    {
                        this.SexVoiceStyle = TextToSpeech.TTS_SPANISH_FEMALE;
                    }
                    else
                        this.SexVoiceStyle = TextToSpeech.TTS_SPANISH_MALE;
                    break;
                default:
                    // Reached only for a Languages value not listed above, which GetSelectlanguage
                    // never produces. Play then skips SetSpeakVoice.
                    this.SexVoiceStyle = null;
                    break;
            }
            return this.SexVoiceStyle;
        }

        private void SpeakNews_Closed(object sender, System.EventArgs e)
        {
            CloseVoice();
        }

        private void cmBLanguages_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The display text is stored, not the index, and InitDefaultLanguage matches it back
            // by text.
            T2SLanguage = this.cmBLanguages.SelectedItem.ToString();

            this.writer.SetProperty("T2SLanguage", T2SLanguage);
        }

        private void cmbSex_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            T2SSex = this.cmbSex.SelectedItem.ToString();

            this.writer.SetProperty("T2SSex", T2SSex);
        }

        /// <summary>
        /// Runs on every activation, so the slider and the selections are refreshed each time the
        /// hidden form is shown again.
        /// </summary>
        private void SpeakNews_Activated(object sender, EventArgs e)
        {
            init();
            InitDefaultLanguage();
        }
        private void init()
        {
            // 获取当前音量值
            uint n = 0;
            WAVSounds.waveOutGetVolume(IntPtr.Zero, out n);
            // Only the low 16 bits of the reading are used. These are divided by 6553 with integer
            // division, so 65535 gives a slider value of 10 and 32767 gives 4.
            ushort sPoint = (ushort)(n & 0xFFFF);
            //设置左侧音量
            T2SVolume.Value = (sPoint / 6553);
        }

        /// <summary>
        /// Cancelling the close keeps the form and its state alive for reuse; speech is stopped
        /// before the form hides.
        /// </summary>
        private void SpeakNews_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.Hide();
            CloseVoice();
            e.Cancel = true;
        }

        private void CloseVoice()
        {
            if (tts != null && tts.Speakable)
            {
                tts.Stop();
                this.Sp_Stop.Enabled = false;
            }
        }
        private void T2SVolume_Scroll(object sender, EventArgs e)
        {
            // Scales the slider value by 6553 and puts the result in both halves of the packed
            // value. For example, a value of 5 gives 32765 in the low 16 bits and 32765 shifted
            // left by 16.
            int n = 6553 * T2SVolume.Value;
            uint v = (uint)((n & 0xFFFF) | (n << 16));
            WAVSounds.waveOutSetVolume(IntPtr.Zero, v);
        }

    }
}
