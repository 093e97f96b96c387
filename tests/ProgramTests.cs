/*
 * Exercises the main form and the settings form: startup texts without saved settings, message
 * language taken from the system culture, the saved language reaching every control, the info box,
 * the settings dialog saving to the registry, exit and tab switching. Forms are shown and pumped
 * with Application.DoEvents so their load handlers have run. Controls are found by name with a
 * recursive search that demands exactly one match. Settings live in the current user's registry
 * under the program key, which tests write or delete before building forms.
 */
using Beldazo.ErrorMessages;
using Beldazo.Forms;
using Beldazo.LanguageFormatter;
using Beldazo.PressureDevices;
using Microsoft.Win32;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Beldazo.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Shows the main form and pumps the message queue once, so its load and shown handlers
        /// have run before any assertion.
        /// </summary>
        private static FormMain ShowMain()
        {
            FormMain form = new FormMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Searches all descendants; Single throws when the name is missing or repeated, which
        /// fails the test.
        /// </summary>
        private static T Find<T>(Control spezParent, string spezName) where T : Control
        {
            return (T)spezParent.Controls.Find(spezName, true).Single();
        }

        private static ToolStripItemCollection Menu(FormMain spezForm)
        {
            return Find<MenuStrip>(spezForm, "menuStripTop").Items;
        }

        [Fact]
        public void StartShowsTitleTabsVersionAndDesignerTextsWithoutSavedLanguage()
        {
            using (new Gauge())
            {
                // Removes the saved settings so the form starts without a saved language;
                // DeleteSubKeyTree throws if the key is absent.
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("Software\\BD SENSORS");
                FormMain form = ShowMain();
                TabControl tabs = Find<TabControl>(form, "tabControl1");
                Assert.Equal("BD|LOG", form.Text);
                Assert.Equal(new[] { "Communication", "Configuration" }, tabs.TabPages.Cast<TabPage>().Select(page => page.Text));
                // The second status strip item carries the version text.
                Assert.Equal("Version: 2.8 - 04.11.2015", Find<StatusStrip>(form, "statusStrip").Items[1].Text);
                Assert.Equal("Interface", Find<GroupBox>(form, "groupBoxInterface").Text);
                form.Dispose();
            }
        }

        [Fact]
        public void MessagesFollowTheSystemsCountryWithoutSavedLanguage()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // SetLanguage(-1) before each generator clears the chosen language, so the
                // generator takes it from the current culture: German for de-DE and English for
                // en-US.
                ErrorMessageGenerator.SetLanguage(-1);
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Assert.Equal("Hinweis", new ErrorMessageGenerator().Hint);
                ErrorMessageGenerator.SetLanguage(-1);
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                Assert.Equal("Hint", new ErrorMessageGenerator().Hint);
            }
            finally
            {
                // Restores the thread culture so later tests format as before.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// Every label, button and group box that has a text in the designer gets one from the
        /// saved language, in both forms.
        /// </summary>
        [Theory]
        [InlineData(0, "Communication", "File", "Interface", "Settings", "Com Port:")]
        [InlineData(1, "Kommunikation", "Datei", "Schnittstelle", "Einstellungen", "COM Schnittstelle:")]
        public void SavedLanguageReachesEveryControlOfBothForms(int language, string tab, string menu, string group, string settingsTitle, string comPort)
        {
            using (new Gauge())
            {
                // The language is saved before the forms are built, so both forms read it from the
                // registry.
                RegistryHelper.WriteToRegistry(language, "Language", Gauge.PROGRAM_KEY);
                using (FormMain form = new FormMain())
                using (FormSettings settings = new FormSettings(form))
                {
                    // Gathers labels, buttons, group boxes and check boxes that have designer
                    // text. These are the communication view's group boxes with their children,
                    // plus the direct children of the settings form's groupBox1.
                    Control[] texts = Find<UCDm01>(form, "ucDm01Communication").Controls.Cast<Control>()
                        .SelectMany(groupBox => groupBox.Controls.Cast<Control>().Concat(new[] { groupBox }))
                        .Concat(settings.Controls.Find("groupBox1", false)[0].Controls.Cast<Control>())
                        .Where(control => (control is Label || control is Button || control is GroupBox || control is CheckBox) && control.Text != "")
                        .ToArray();
                    // Blanking them first means any control the language switch misses stays
                    // empty, and its name shows in the failure.
                    foreach (Control control in texts)
                        control.Text = "";
                    form.Show();
                    Application.DoEvents();
                    // The language is applied through the settings form after the main form is
                    // shown.
                    UILanguageFormatter.ChangeLanguage(language, settings);

                    Assert.Empty(texts.Where(control => control.Text == "").Select(control => control.Name));
                    Assert.Equal(tab, Find<TabControl>(form, "tabControl1").TabPages[0].Text);
                    Assert.Equal(menu, Menu(form)[0].Text);
                    Assert.Equal(group, Find<GroupBox>(form, "groupBoxInterface").Text);
                    Assert.Equal(settingsTitle, settings.Text);
                    Assert.Equal(comPort, Find<Label>(settings, "labelComPort").Text);
                }
            }
        }

        [Fact]
        public void InfoShowsTheVersionBox()
        {
            using (new Gauge())
            using (FormMain form = ShowMain())
            using (ModalDialogs dialogs = new ModalDialogs())
            {
                // The third top-level menu item opens one modal dialog, titled Info.
                Menu(form)[2].PerformClick();
                Assert.Equal(new[] { "Info" }, dialogs.Titles);
            }
        }

        [Fact]
        public void SettingsListsPortsSavesOnOkAndSwitchesBothForms()
        {
            using (Gauge gauge = new Gauge())
            {
                // A copy of the image under COM7 adds a second port. The stub sorts port names, so
                // the list reads COM1, COM7.
                System.IO.File.Copy(gauge.ImagePath, System.IO.Path.Combine(gauge.Folder, "COM7"));
                // No baud rate saved yet, as after a first Ok without a port
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\" + Gauge.PROGRAM_KEY, true))
                    key.DeleteValue("Baudrate");
                using (FormMain form = ShowMain())
                {
                    using (FormSettings firstRun = new FormSettings(form))
                        Assert.Equal("38400", Find<ComboBox>(firstRun, "comboBoxBaudrate").SelectedItem);
                    string[] ports = null;
                    string title = null;
                    // The callback receives the settings dialog while it is modal, fills it in and
                    // presses Ok. The title is read after Ok to see the language applied to the
                    // dialog itself.
                    using (new ModalDialogs(dialog =>
                    {
                        FormSettings settings = (FormSettings)dialog;
                        ports = settings.ComboBoxComPort.Items.Cast<string>().ToArray();
                        settings.ComboBoxComPort.SelectedItem = "COM7";
                        Find<ComboBox>(settings, "comboBoxLanguage").SelectedIndex = 1;
                        Find<CheckBox>(settings, "checkBoxSyncDateTime").Checked = true;
                        Find<Button>(settings, "buttonOk").PerformClick();
                        title = settings.Text;
                    }))
                    {
                        Menu(form)[1].PerformClick();
                    }

                    Assert.Equal(new[] { "COM1", "COM7" }, ports);
                    // Ok stores the port and the preselected baud rate, and switches the main
                    // form's tab text to German.
                    Assert.Equal("COM7", RegistryHelper.ReadFromRegistry("Portname", Gauge.PROGRAM_KEY));
                    Assert.Equal(38400, RegistryHelper.ReadFromRegistry("Baudrate", Gauge.PROGRAM_KEY));
                    Assert.Equal("Kommunikation", Find<TabControl>(form, "tabControl1").TabPages[0].Text);
                    Assert.Equal("Einstellungen", title);
                    // A new settings form reads the saved port, language and sync flag back.
                    using (FormSettings reopened = new FormSettings(form))
                    {
                        Assert.Equal("COM7", reopened.ComboBoxComPort.SelectedItem);
                        Assert.Equal(1, reopened.Language);
                        Assert.True(reopened.GetCheckBoxState());
                    }
                }
            }
        }

        [Fact]
        public void ExitClosesTheProgram()
        {
            using (new Gauge())
            {
                FormMain form = ShowMain();
                ((ToolStripMenuItem)Menu(form)[0]).DropDownItems[0].PerformClick();
                // The first entry of the first menu closes and disposes the main form.
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void TabSwitchShowsTheMatchingViewAndReadsTheDevice()
        {
            using (new Gauge())
            using (FormMain form = ShowMain())
            {
                Find<Button>(form, "buttonOpen").PerformClick();
                TabControl tabs = Find<TabControl>(form, "tabControl1");

                // The configuration tab hides the interface group, shows the user-unit group and
                // fills the logger time from the open gauge.
                tabs.SelectedIndex = 1;
                Assert.False(Find<GroupBox>(form, "groupBoxInterface").Visible);
                Assert.True(Find<GroupBox>(form, "groupBoxUserUnit").Visible);
                Assert.Equal("08:00", Find<MaskedTextBox>(form, "maskedTextBoxDataloggerTime").Text);

                // Back on the communication tab, the current-value group shows again, the
                // datalogger group is hidden and the device serial is displayed.
                tabs.SelectedIndex = 0;
                Assert.True(Find<GroupBox>(form, "groupBoxCurrentValue").Visible);
                Assert.False(Find<GroupBox>(form, "groupBoxDatalogger").Visible);
                Assert.Equal("12345678", Find<Label>(form, "labelSerialNumberDeviceValue").Text);
            }
        }
    }
}
