/*
 * These xUnit tests drive the Mainform window directly and read its controls by name to check leet
 * generation, translation back to capitals, clipboard copying and the language setting. Each test
 * builds a fresh form, sets control properties or clicks buttons, and checks other controls or the
 * clipboard. The language tests store a value in user settings, so each one ends by choosing
 * German again to leave the next test starting from the default.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Garmelin.LeetGen.Tests
{
    /// <summary>
    /// Drives the window as Program.Main creates it, from the build's output folder where
    /// language.dat and data.dat lie.
    /// </summary>
    public class MainformTests
    {
        public MainformTests()
        {
            // xUnit builds a new instance for each test, so this runs before every one and makes
            // relative paths resolve against the output folder holding the data files.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // The search includes nested containers such as tab pages. No match makes the index
            // throw, and a control of another type makes the cast throw.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Shows the window, picks the language and closes it, so Mainform_FormClosing saves it.
        /// </summary>
        private static void ChooseLanguageAndClose(string lang)
        {
            Mainform form = new Mainform();
            // Show creates the window handle, so the later Close raises FormClosing. Without it
            // the choice would not be saved.
            form.Show();
            ComboBox cbxLanguage = Find<ComboBox>(form, "cbxLanguage");
            // FindString returns the first item that starts with the text, or -1, which clears the
            // selection.
            cbxLanguage.SelectedIndex = cbxLanguage.FindString(lang);
            form.Close();
        }

        [Fact]
        public void StartListsLanguagesWithGermanSelected()
        {
            using (Mainform form = new Mainform())
            {
                ComboBox cbxLanguage = Find<ComboBox>(form, "cbxLanguage");
                Assert.Equal(new object[] { "de", "en" }, cbxLanguage.Items.Cast<object>());
                Assert.Equal("de", cbxLanguage.SelectedItem);
                Assert.Equal("Übersetzen", Find<Control>(form, "tpgTranslate").Text);
            }
        }

        [Fact]
        public void GenerateConvertsInBothStylesAndAnewOnSwitch()
        {
            using (Mainform form = new Mainform())
            {
                TextBox txtLeetGen = Find<TextBox>(form, "txtLeetGen");
                Find<TextBox>(form, "txtOriginal").Text = "Use Q!";
                // Setting Text alone updates the output, with no click.
                Assert.Equal("|_|$€ O_!", txtLeetGen.Text);

                // Changing the style regenerates the output from the unchanged input.
                Find<ComboBox>(form, "cbxSpeakType").SelectedIndex = 1;
                Assert.Equal("[_]53 O_!", txtLeetGen.Text);
            }
        }

        [Fact]
        public void GenerateCopyPutsResultOnClipboard()
        {
            using (Mainform form = new Mainform())
            {
                // PerformClick only clicks a button that can be selected, so the form must be
                // visible.
                form.Show();
                Button btnGenerateClipboard = Find<Button>(form, "btnGenerateClipboard");
                btnGenerateClipboard.PerformClick();
                // GetText returns an empty string when no text is present, so this holds for empty
                // input whether the clipboard is cleared or set to empty text.
                Assert.Equal("", Clipboard.GetText());

                Find<TextBox>(form, "txtOriginal").Text = "Leet";
                btnGenerateClipboard.PerformClick();
                Assert.Equal("|_€€7", Clipboard.GetText());
            }
        }

        [Fact]
        public void TranslateTurnsBothStylesIntoCapitals()
        {
            using (Mainform form = new Mainform())
            {
                TextBox txtLeet = Find<TextBox>(form, "txtLeet");
                TextBox txtClear = Find<TextBox>(form, "txtClear");
                txtLeet.Text = "|_|$€ |_€€7";
                Assert.Equal("USE LEET", txtClear.Text);

                txtLeet.Text = "[_]53 |\"|_|][";
                Assert.Equal("USE FUT", txtClear.Text);
            }
        }

        [Fact]
        public void TranslateCopyPutsTranslationOnClipboard()
        {
            using (Mainform form = new Mainform())
            {
                form.Show();
                // The translate button sits on the second page and must be visible for
                // PerformClick.
                Find<TabControl>(form, "tabControl1").SelectedIndex = 1;
                Button btnTranslateClipboard = Find<Button>(form, "btnTranslateClipboard");
                btnTranslateClipboard.PerformClick();
                Assert.Equal("", Clipboard.GetText());

                Find<TextBox>(form, "txtLeet").Text = "|-|!";
                btnTranslateClipboard.PerformClick();
                Assert.Equal("HI", Clipboard.GetText());
            }
        }

        [Fact]
        public void LanguageRelabelsAndIsKeptForNextStart()
        {
            try
            {
                ChooseLanguageAndClose("en");
                using (Mainform form = new Mainform())
                {
                    Assert.Equal("en", Find<ComboBox>(form, "cbxLanguage").SelectedItem);
                    Assert.Equal("Translate", Find<Control>(form, "tpgTranslate").Text);
                    Assert.Equal("Copy to clipboard", Find<Control>(form, "btnGenerateClipboard").Text);
                    Assert.Equal("Language:", Find<Control>(form, "lblSettingsLanguage").Text);
                }
            }
            finally
            {
                // Restores German so other tests still see it as the start language.
                ChooseLanguageAndClose("de");
            }
        }

        [Fact]
        public void UnknownStoredLanguageSelectsNoneAndIsKeptOnClose()
        {
            try
            {
                // This stores a code that has no list item.
                Properties.Settings.Default.activeLanguage = "fr";
                Properties.Settings.Default.Save();
                Mainform form = new Mainform();
                form.Show();
                Assert.Null(Find<ComboBox>(form, "cbxLanguage").SelectedItem);
                form.Close();
                // A fresh Settings instance reads the saved value, so this shows closing kept "fr"
                // rather than overwriting it with the empty selection.
                Assert.Equal("fr", new Properties.Settings().activeLanguage);
            }
            finally
            {
                ChooseLanguageAndClose("de");
            }
        }
    }
}
