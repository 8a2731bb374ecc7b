/*
 * A four-tab window. The Generate tab turns typed text into one of two symbol styles character by
 * character. The Translate tab turns leet back into plain text with the pairs from data.dat. The
 * Settings tab picks the interface language, and the About tab opens text files beside the
 * executable. The constructor fills the language list from language.dat and selects the stored
 * language, which fires changeLanguage to relabel every control registered in controls. letterlist
 * loads lazily on the first translation and is then reused, and closing the form saves the
 * selected language to the user settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Garmelin.LeetGen.Classes;
using System.Diagnostics;
using Garmelin.LeetGen.Properties;

namespace Garmelin.LeetGen
{
    public class Mainform : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpgGenerate;
        private System.Windows.Forms.TabPage tpgTranslate;
        private System.Windows.Forms.TextBox txtClear;
        private System.Windows.Forms.Label lblTranslateTranslation;
        private System.Windows.Forms.Label lblTranslateLeetText;
        private System.Windows.Forms.TextBox txtLeet;
        private System.Windows.Forms.Label lblGenerateResult;
        private System.Windows.Forms.Label lblGenerateSelectType;
        private System.Windows.Forms.Label lblGeneratePlainText;
        private System.Windows.Forms.ComboBox cbxSpeakType;
        private System.Windows.Forms.TextBox txtLeetGen;
        private System.Windows.Forms.TextBox txtOriginal;
        private System.Windows.Forms.TabPage tpgSettings;
        private System.Windows.Forms.ComboBox cbxLanguage;
        private System.Windows.Forms.Label lblSettingsLanguage;
        private TabPage tpgAbout;
        private GroupBox gbxAbout;
        private Label lblAboutTitle;
        private PictureBox pbxAbout;
        private Label lblAbout;
        private LinkLabel lilChangelog;
        private LinkLabel lilReadme;
        private Button btnGenerateClipboard;
        private Button btnTranslateClipboard;


        /// <summary>
        /// Plain/leet pairs from data.dat, longest leet first; it stays null until the first edit
        /// of txtLeet succeeds in loading them.
        /// </summary>
        private List<Letter> letterlist;
        /// <summary>
        /// The controls whose Text changeLanguage may replace, matched by Name against the language
        /// file; a control missing from this list keeps its designer text after a language change.
        /// </summary>
        private List<Control> controls;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mainform));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpgGenerate = new System.Windows.Forms.TabPage();
            this.btnGenerateClipboard = new System.Windows.Forms.Button();
            this.lblGenerateResult = new System.Windows.Forms.Label();
            this.lblGenerateSelectType = new System.Windows.Forms.Label();
            this.lblGeneratePlainText = new System.Windows.Forms.Label();
            this.cbxSpeakType = new System.Windows.Forms.ComboBox();
            this.txtLeetGen = new System.Windows.Forms.TextBox();
            this.txtOriginal = new System.Windows.Forms.TextBox();
            this.tpgTranslate = new System.Windows.Forms.TabPage();
            this.btnTranslateClipboard = new System.Windows.Forms.Button();
            this.txtClear = new System.Windows.Forms.TextBox();
            this.lblTranslateTranslation = new System.Windows.Forms.Label();
            this.lblTranslateLeetText = new System.Windows.Forms.Label();
            this.txtLeet = new System.Windows.Forms.TextBox();
            this.tpgSettings = new System.Windows.Forms.TabPage();
            this.cbxLanguage = new System.Windows.Forms.ComboBox();
            this.lblSettingsLanguage = new System.Windows.Forms.Label();
            this.tpgAbout = new System.Windows.Forms.TabPage();
            this.lilChangelog = new System.Windows.Forms.LinkLabel();
            this.lilReadme = new System.Windows.Forms.LinkLabel();
            this.gbxAbout = new System.Windows.Forms.GroupBox();
            this.lblAboutTitle = new System.Windows.Forms.Label();
            this.pbxAbout = new System.Windows.Forms.PictureBox();
            this.lblAbout = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tpgGenerate.SuspendLayout();
            this.tpgTranslate.SuspendLayout();
            this.tpgSettings.SuspendLayout();
            this.tpgAbout.SuspendLayout();
            this.gbxAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxAbout)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpgGenerate);
            this.tabControl1.Controls.Add(this.tpgTranslate);
            this.tabControl1.Controls.Add(this.tpgSettings);
            this.tabControl1.Controls.Add(this.tpgAbout);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(312, 286);
            this.tabControl1.TabIndex = 0;
            // 
            // tpgGenerate
            // 
            this.tpgGenerate.BackColor = System.Drawing.SystemColors.Control;
            this.tpgGenerate.Controls.Add(this.btnGenerateClipboard);
            this.tpgGenerate.Controls.Add(this.lblGenerateResult);
            this.tpgGenerate.Controls.Add(this.lblGenerateSelectType);
            this.tpgGenerate.Controls.Add(this.lblGeneratePlainText);
            this.tpgGenerate.Controls.Add(this.cbxSpeakType);
            this.tpgGenerate.Controls.Add(this.txtLeetGen);
            this.tpgGenerate.Controls.Add(this.txtOriginal);
            this.tpgGenerate.Location = new System.Drawing.Point(4, 22);
            this.tpgGenerate.Name = "tpgGenerate";
            this.tpgGenerate.Padding = new System.Windows.Forms.Padding(3);
            this.tpgGenerate.Size = new System.Drawing.Size(304, 260);
            this.tpgGenerate.TabIndex = 0;
            this.tpgGenerate.Text = "Generieren";
            // 
            // btnGenerateClipboard
            // 
            this.btnGenerateClipboard.Location = new System.Drawing.Point(130, 147);
            this.btnGenerateClipboard.Name = "btnGenerateClipboard";
            this.btnGenerateClipboard.Size = new System.Drawing.Size(166, 23);
            this.btnGenerateClipboard.TabIndex = 13;
            this.btnGenerateClipboard.Text = "In Zwischenablage kopieren";
            this.btnGenerateClipboard.UseVisualStyleBackColor = true;
            this.btnGenerateClipboard.Click += new System.EventHandler(this.btnGenerateClipboard_Click);
            // 
            // lblGenerateResult
            // 
            this.lblGenerateResult.AutoSize = true;
            this.lblGenerateResult.Location = new System.Drawing.Point(8, 160);
            this.lblGenerateResult.Name = "lblGenerateResult";
            this.lblGenerateResult.Size = new System.Drawing.Size(49, 13);
            this.lblGenerateResult.TabIndex = 12;
            this.lblGenerateResult.Text = "Resultat:";
            // 
            // lblGenerateSelectType
            // 
            this.lblGenerateSelectType.AutoSize = true;
            this.lblGenerateSelectType.Location = new System.Drawing.Point(8, 104);
            this.lblGenerateSelectType.Name = "lblGenerateSelectType";
            this.lblGenerateSelectType.Size = new System.Drawing.Size(77, 13);
            this.lblGenerateSelectType.TabIndex = 11;
            this.lblGenerateSelectType.Text = "Art auswählen:";
            // 
            // lblGeneratePlainText
            // 
            this.lblGeneratePlainText.AutoSize = true;
            this.lblGeneratePlainText.Location = new System.Drawing.Point(8, 8);
            this.lblGeneratePlainText.Name = "lblGeneratePlainText";
            this.lblGeneratePlainText.Size = new System.Drawing.Size(78, 13);
            this.lblGeneratePlainText.TabIndex = 10;
            this.lblGeneratePlainText.Text = "Text eingeben:";
            // 
            // cbxSpeakType
            // 
            this.cbxSpeakType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSpeakType.FormattingEnabled = true;
            this.cbxSpeakType.Items.AddRange(new object[] {
            "0815",
            "1337"});
            this.cbxSpeakType.Location = new System.Drawing.Point(8, 120);
            this.cbxSpeakType.Name = "cbxSpeakType";
            this.cbxSpeakType.Size = new System.Drawing.Size(288, 21);
            this.cbxSpeakType.TabIndex = 9;
            this.cbxSpeakType.SelectedIndexChanged += new System.EventHandler(this.cbxSpeakType_SelectedIndexChanged);
            // 
            // txtLeetGen
            // 
            this.txtLeetGen.BackColor = System.Drawing.Color.White;
            this.txtLeetGen.Location = new System.Drawing.Point(8, 176);
            this.txtLeetGen.Multiline = true;
            this.txtLeetGen.Name = "txtLeetGen";
            this.txtLeetGen.ReadOnly = true;
            this.txtLeetGen.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLeetGen.Size = new System.Drawing.Size(288, 77);
            this.txtLeetGen.TabIndex = 8;
            // 
            // txtOriginal
            // 
            this.txtOriginal.Location = new System.Drawing.Point(8, 24);
            this.txtOriginal.Multiline = true;
            this.txtOriginal.Name = "txtOriginal";
            this.txtOriginal.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOriginal.Size = new System.Drawing.Size(288, 77);
            this.txtOriginal.TabIndex = 7;
            this.txtOriginal.TextChanged += new System.EventHandler(this.txtOriginal_TextChanged);
            // 
            // tpgTranslate
            // 
            this.tpgTranslate.BackColor = System.Drawing.SystemColors.Control;
            this.tpgTranslate.Controls.Add(this.btnTranslateClipboard);
            this.tpgTranslate.Controls.Add(this.txtClear);
            this.tpgTranslate.Controls.Add(this.lblTranslateTranslation);
            this.tpgTranslate.Controls.Add(this.lblTranslateLeetText);
            this.tpgTranslate.Controls.Add(this.txtLeet);
            this.tpgTranslate.Location = new System.Drawing.Point(4, 22);
            this.tpgTranslate.Name = "tpgTranslate";
            this.tpgTranslate.Padding = new System.Windows.Forms.Padding(3);
            this.tpgTranslate.Size = new System.Drawing.Size(304, 260);
            this.tpgTranslate.TabIndex = 1;
            this.tpgTranslate.Text = "Übersetzen";
            // 
            // btnTranslateClipboard
            // 
            this.btnTranslateClipboard.Location = new System.Drawing.Point(130, 130);
            this.btnTranslateClipboard.Name = "btnTranslateClipboard";
            this.btnTranslateClipboard.Size = new System.Drawing.Size(166, 23);
            this.btnTranslateClipboard.TabIndex = 12;
            this.btnTranslateClipboard.Text = "In Zwischenablage kopieren";
            this.btnTranslateClipboard.UseVisualStyleBackColor = true;
            this.btnTranslateClipboard.Click += new System.EventHandler(this.btnTranslateClipboard_Click);
            // 
            // txtClear
            // 
            this.txtClear.Location = new System.Drawing.Point(11, 159);
            this.txtClear.Multiline = true;
            this.txtClear.Name = "txtClear";
            this.txtClear.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtClear.Size = new System.Drawing.Size(288, 93);
            this.txtClear.TabIndex = 11;
            // 
            // lblTranslateTranslation
            // 
            this.lblTranslateTranslation.AutoSize = true;
            this.lblTranslateTranslation.Location = new System.Drawing.Point(8, 140);
            this.lblTranslateTranslation.Name = "lblTranslateTranslation";
            this.lblTranslateTranslation.Size = new System.Drawing.Size(116, 13);
            this.lblTranslateTranslation.TabIndex = 10;
            this.lblTranslateTranslation.Text = "Mögliche Übersetzung:";
            // 
            // lblTranslateLeetText
            // 
            this.lblTranslateLeetText.AutoSize = true;
            this.lblTranslateLeetText.Location = new System.Drawing.Point(8, 15);
            this.lblTranslateLeetText.Name = "lblTranslateLeetText";
            this.lblTranslateLeetText.Size = new System.Drawing.Size(102, 13);
            this.lblTranslateLeetText.TabIndex = 9;
            this.lblTranslateLeetText.Text = "Leet Text eingeben:";
            // 
            // txtLeet
            // 
            this.txtLeet.Location = new System.Drawing.Point(8, 31);
            this.txtLeet.Multiline = true;
            this.txtLeet.Name = "txtLeet";
            this.txtLeet.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLeet.Size = new System.Drawing.Size(288, 77);
            this.txtLeet.TabIndex = 8;
            this.txtLeet.TextChanged += new System.EventHandler(this.txtLeet_TextChanged);
            // 
            // tpgSettings
            // 
            this.tpgSettings.BackColor = System.Drawing.SystemColors.Control;
            this.tpgSettings.Controls.Add(this.cbxLanguage);
            this.tpgSettings.Controls.Add(this.lblSettingsLanguage);
            this.tpgSettings.Location = new System.Drawing.Point(4, 22);
            this.tpgSettings.Name = "tpgSettings";
            this.tpgSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tpgSettings.Size = new System.Drawing.Size(304, 260);
            this.tpgSettings.TabIndex = 2;
            this.tpgSettings.Text = "Einstellungen";
            // 
            // cbxLanguage
            // 
            this.cbxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLanguage.FormattingEnabled = true;
            this.cbxLanguage.Location = new System.Drawing.Point(11, 55);
            this.cbxLanguage.Name = "cbxLanguage";
            this.cbxLanguage.Size = new System.Drawing.Size(285, 21);
            this.cbxLanguage.Sorted = true;
            this.cbxLanguage.TabIndex = 1;
            this.cbxLanguage.SelectedIndexChanged += new System.EventHandler(this.cbxLanguage_SelectedIndexChanged);
            // 
            // lblSettingsLanguage
            // 
            this.lblSettingsLanguage.AutoSize = true;
            this.lblSettingsLanguage.Location = new System.Drawing.Point(8, 39);
            this.lblSettingsLanguage.Name = "lblSettingsLanguage";
            this.lblSettingsLanguage.Size = new System.Drawing.Size(50, 13);
            this.lblSettingsLanguage.TabIndex = 0;
            this.lblSettingsLanguage.Text = "Sprache:";
            // 
            // tpgAbout
            // 
            this.tpgAbout.BackColor = System.Drawing.SystemColors.Control;
            this.tpgAbout.Controls.Add(this.lilChangelog);
            this.tpgAbout.Controls.Add(this.lilReadme);
            this.tpgAbout.Controls.Add(this.gbxAbout);
            this.tpgAbout.Location = new System.Drawing.Point(4, 22);
            this.tpgAbout.Name = "tpgAbout";
            this.tpgAbout.Padding = new System.Windows.Forms.Padding(3);
            this.tpgAbout.Size = new System.Drawing.Size(304, 260);
            this.tpgAbout.TabIndex = 3;
            this.tpgAbout.Text = "Info";
            // 
            // lilChangelog
            // 
            this.lilChangelog.AutoSize = true;
            this.lilChangelog.Location = new System.Drawing.Point(201, 192);
            this.lilChangelog.Name = "lilChangelog";
            this.lilChangelog.Size = new System.Drawing.Size(58, 13);
            this.lilChangelog.TabIndex = 4;
            this.lilChangelog.TabStop = true;
            this.lilChangelog.Text = "Changelog";
            this.lilChangelog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lilChangelog_LinkClicked);
            // 
            // lilReadme
            // 
            this.lilReadme.AutoSize = true;
            this.lilReadme.Location = new System.Drawing.Point(45, 192);
            this.lilReadme.Name = "lilReadme";
            this.lilReadme.Size = new System.Drawing.Size(47, 13);
            this.lilReadme.TabIndex = 3;
            this.lilReadme.TabStop = true;
            this.lilReadme.Text = "Readme";
            this.lilReadme.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lilReadme_LinkClicked);
            // 
            // gbxAbout
            // 
            this.gbxAbout.Controls.Add(this.lblAboutTitle);
            this.gbxAbout.Controls.Add(this.pbxAbout);
            this.gbxAbout.Controls.Add(this.lblAbout);
            this.gbxAbout.Location = new System.Drawing.Point(48, 56);
            this.gbxAbout.Name = "gbxAbout";
            this.gbxAbout.Size = new System.Drawing.Size(211, 133);
            this.gbxAbout.TabIndex = 2;
            this.gbxAbout.TabStop = false;
            // 
            // lblAboutTitle
            // 
            this.lblAboutTitle.AutoSize = true;
            this.lblAboutTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAboutTitle.Location = new System.Drawing.Point(66, 56);
            this.lblAboutTitle.Name = "lblAboutTitle";
            this.lblAboutTitle.Size = new System.Drawing.Size(79, 20);
            this.lblAboutTitle.TabIndex = 4;
            this.lblAboutTitle.Text = "LeetGen";
            // 
            // pbxAbout
            // 
            this.pbxAbout.Image = ((System.Drawing.Image)(resources.GetObject("pbxAbout.Image")));
            this.pbxAbout.Location = new System.Drawing.Point(88, 11);
            this.pbxAbout.Name = "pbxAbout";
            this.pbxAbout.Size = new System.Drawing.Size(34, 33);
            this.pbxAbout.TabIndex = 2;
            this.pbxAbout.TabStop = false;
            // 
            // lblAbout
            // 
            this.lblAbout.AutoSize = true;
            this.lblAbout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAbout.Location = new System.Drawing.Point(42, 87);
            this.lblAbout.Name = "lblAbout";
            this.lblAbout.Size = new System.Drawing.Size(129, 26);
            this.lblAbout.TabIndex = 3;
            this.lblAbout.Text = "Version 0.2a (17.08.2007)\r\nDeveloper: Jane Doe";
            this.lblAbout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Mainform
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(312, 286);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Mainform";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LeetGen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Mainform_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tpgGenerate.ResumeLayout(false);
            this.tpgGenerate.PerformLayout();
            this.tpgTranslate.ResumeLayout(false);
            this.tpgTranslate.PerformLayout();
            this.tpgSettings.ResumeLayout(false);
            this.tpgSettings.PerformLayout();
            this.tpgAbout.ResumeLayout(false);
            this.tpgAbout.PerformLayout();
            this.gbxAbout.ResumeLayout(false);
            this.gbxAbout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxAbout)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public Mainform()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Set the default speak type
            cbxSpeakType.SelectedIndex = 0;

            // This list must be filled before the language is selected below, because that
            // selection fires cbxLanguage_SelectedIndexChanged, which walks it.
            controls = new List<Control>();
            controls.Add(tpgGenerate);
            controls.Add(tpgTranslate);
            controls.Add(tpgSettings);
            controls.Add(tpgAbout);

            controls.Add(lblGeneratePlainText);
            controls.Add(lblGenerateSelectType);
            controls.Add(lblGenerateResult);
            controls.Add(btnGenerateClipboard);

            controls.Add(lblTranslateLeetText);
            controls.Add(lblTranslateTranslation);
            controls.Add(btnTranslateClipboard);

            controls.Add(lblSettingsLanguage);

            controls.Add(lilReadme);
            controls.Add(lilChangelog);

            //Load the values from the settings-file
            Settings settings = new Settings();
            // Falls back to the default value "de" when nothing has been saved yet; the closing
            // handler writes the value back through Settings.Default.
            string lang = settings.activeLanguage;

            // If language.dat is missing or malformed, this shows a message box and throws, and
            // the exception leaves the constructor.
            List<string> languages = XmlHandler.GetAvailableLanguages();
            cbxLanguage.Items.Clear();
            foreach (string language in languages)
            {
                cbxLanguage.Items.Add(language);
            }

            // Set the language
            int pos = cbxLanguage.FindString(lang);
            // FindString returns the first item starting with lang, ignoring case, or -1 when none
            // does; with -1 nothing is selected and the controls keep their designer texts. With
            // "de" stored and items "de" and "en", pos is 0.
            cbxLanguage.SelectedIndex = pos;

        }

        /// <summary>
        /// Keeps the stored language when none is selected, for example after the stored setting
        /// matched no entry.
        /// </summary>
        private void Mainform_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Save the language
            if (cbxLanguage.SelectedItem != null)
            {
                // Save persists the user-scoped value, so the next start's constructor selects
                // this language.
                Properties.Settings.Default.activeLanguage = cbxLanguage.SelectedItem.ToString();
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Rebuilds txtClear from scratch on every edit: it copies the leet text and then applies
        /// each pair's Replace in list order. Longest-first order lets a long sequence be replaced
        /// before a shorter one inside it can split it. With hypothetical pairs "|_|" to "u" and
        /// "|_" to "l", the input "|_|" gives "u" rather than "l|". Later pairs also run over text
        /// produced by earlier ones.
        /// </summary>
        private void txtLeet_TextChanged(object sender, EventArgs e)
        {
            txtClear.Text = txtLeet.Text;

            if (letterlist == null)
            {
                // If loading throws, letterlist stays null, so the next edit tries to load again.
                letterlist = XmlHandler.GetLetters();
            }

            foreach (Letter llLetter in letterlist)
            {
                txtClear.Text = txtClear.Text.Replace(llLetter.Leet, llLetter.Clear);
            }
        }

        private void txtOriginal_TextChanged(object sender, EventArgs e)
        {
            convert();
        }

        private void cbxSpeakType_SelectedIndexChanged(object sender, EventArgs e)
        {
            convert();
        }

        private void cbxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item is a language name from language.dat and is used directly as the
            // attribute name for the strings.
            changeLanguage(cbxLanguage.SelectedItem.ToString());
        }

        private void lilReadme_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Both paths are relative to the executable's folder; a missing file makes the click
            // do nothing.
            if (System.IO.File.Exists(Application.StartupPath + "\\Docs\\Readme.txt"))
            {
                Process.Start(Application.StartupPath + "\\Docs\\Readme.txt");
            }
        }

        private void lilChangelog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (System.IO.File.Exists(Application.StartupPath + "\\Docs\\Changelog.txt"))
            {
                Process.Start(Application.StartupPath + "\\Docs\\Changelog.txt");
            }
        }

        private void btnGenerateClipboard_Click(object sender, EventArgs e)
        {
            // Clearing first means an empty result leaves the clipboard empty rather than holding
            // older content; the check is needed because Clipboard.SetText throws on an empty
            // string.
            Clipboard.Clear();
            if (txtLeetGen.Text != "")
            {
                Clipboard.SetText(txtLeetGen.Text);
            }
        }

        private void btnTranslateClipboard_Click(object sender, EventArgs e)
        {
            Clipboard.Clear();
            if (txtClear.Text != "")
            {
                Clipboard.SetText(txtClear.Text);
            }
        }

        /// <summary>
        /// Uppercases one character, so "a" and "A" both give "@". Anything outside A to Z, such as
        /// digits, spaces or punctuation, is returned unchanged.
        /// </summary>
        private string convertToNoobSpeak(string s)
        {
            switch (s.ToUpper())
            {
                case "A":
                    return "@";
                case "B":
                    return "ß";
                case "C":
                    return "©";
                case "D":
                    return "|)";
                case "E":
                    return "€";
                case "F":
                    return "|=";
                case "G":
                    return "9";
                case "H":
                    return "|-|";
                case "I":
                    return "!";
                case "J":
                    return "_|";
                case "K":
                    return "|<";
                case "L":
                    return "|_";
                case "M":
                    return "/V\\";
                case "N":
                    return "|\\|";
                case "O":
                    return "0";
                case "P":
                    return "|°";
                case "Q":
                    return "O_";
                case "R":
                    return "®";
                case "S":
                    return "$";
                case "T":
                    return "7";
                case "U":
                    return "|_|";
                case "V":
                    return "\\/";
                case "W":
                    return "VV";
                case "X":
                    return "><";
                case "Y":
                    return "'/";
                case "Z":
                    return "\"/_";
                default:
                    return s;
            }
        }

        /// <summary>
        /// Same scheme as convertToNoobSpeak but with a second table, for example "e" gives "3" and
        /// "x" gives "%". G, I, J, O, Q, Y and Z map to the same strings in both tables.
        /// </summary>
        private string convertToLeetSpeak(string s)
        {
            switch (s.ToUpper())
            {
                case "A":
                    return "4";
                case "B":
                    return "|3";
                case "C":
                    return "¢";
                case "D":
                    return "|]";
                case "E":
                    return "3";
                case "F":
                    return "|\"";
                case "G":
                    return "9";
                case "H":
                    return "/-/";
                case "I":
                    return "!";
                case "J":
                    return "_|";
                case "K":
                    return "|{";
                case "L":
                    return "1";
                case "M":
                    return "/|\\";
                case "N":
                    return "/\\/";
                case "O":
                    return "0";
                case "P":
                    return "|D";
                case "Q":
                    return "O_";
                case "R":
                    return "2";
                case "S":
                    return "5";
                case "T":
                    return "][";
                case "U":
                    return "[_]";
                case "V":
                    return "\\'";
                case "W":
                    return "\\|/";
                case "X":
                    return "%";
                case "Y":
                    return "'/";
                case "Z":
                    return "\"/_";
                default:
                    return s;
            }
        }

        ///<summary>
        /// This function takes the text from txtOriginal and translates it accordingly to 
        /// the selected type in cbxSpeakType
        ///</summary>
        private void convert()
        {

            StringBuilder sb = new StringBuilder();
            // Index 0 uses the first table and index 1 the second; with no selection (-1) nothing
            // is appended, so the result is empty. With index 1, "Hi!" becomes "/-/" + "!" + "!" =
            // "/-/!!".
            for (int i = 0; i < txtOriginal.Text.Length; i++)
            {
                if (cbxSpeakType.SelectedIndex == 0)
                {
                    sb.Append(convertToNoobSpeak(txtOriginal.Text.Substring(i, 1)));
                }
                else if (cbxSpeakType.SelectedIndex == 1)
                {
                    sb.Append(convertToLeetSpeak(txtOriginal.Text.Substring(i, 1)));
                }
            }
            // The whole result is replaced each time, so the output always reflects the full
            // current input and the current style.
            txtLeetGen.Text = sb.ToString();

        }

        /// <summary>
        /// Re-reads language.dat on every call. For each registered control, it copies the text of
        /// the first entry whose Control equals the control's Name; a control without an entry
        /// keeps its current text. An exception from GetLanguageStrings is not caught here.
        /// </summary>
        private void changeLanguage(string lang)
        {
            List<LanguageElement> llLanguage = XmlHandler.GetLanguageStrings(lang);
            foreach (Control c in controls)
            {
                foreach (LanguageElement le in llLanguage)
                {
                    if (le.Control == c.Name)
                    {
                        c.Text = le.Text;
                        break;
                    }
                }
            }
        }

    }
}
