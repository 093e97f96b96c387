/*
 * Runs the main window: the constructor builds the designer layout and shows the communication
 * view of the device control. Once the form is first shown, it creates the settings dialog and
 * applies that dialog's language to error messages and to the texts of both forms. Switching tabs
 * swaps the control's view and then reads data from the device. The Settings menu handler uses
 * formSettings, which exists only after the Shown event has run.
 */
using Beldazo.ErrorMessages;
using Beldazo.LanguageFormatter;
using System;
using System.Windows.Forms;

namespace Beldazo.Forms
{
    public partial class FormMain : Form
    {
        public FormMain()
        {
            InitializeComponent();
            this.Text = "BD|LOG";
	      ucDm01Communication.ShowUserInterfaceCommunication();
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
          // Port selection is disabled while the port is open, so the user cannot pick a different
          // port during a live connection.
          if (ucDm01Communication.Dm01.ComPort.IsOpen == true)
          {
            formSettings.ComboBoxComPort.Enabled = false;
          }
          else
          {
            formSettings.ComboBoxComPort.Enabled = true;
          }
            formSettings.ShowDialog();
        }

        private void toolStripButtonClearBindingList_Click(object sender, EventArgs e)
        {
          bindingList.Clear(); 
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
          // Index 0 is the Communication tab and index 1 is Configuration, in the order the
          // designer adds them.
          if (tabControl1.SelectedIndex == 0)
          {
            ucDm01Communication.ShowUserInterfaceCommunication();
            // These calls let pending window messages run, so the switched view is drawn before
            // the blocking device read starts.
            Application.DoEvents();
            Application.DoEvents();
            ucDm01Communication.ReadCommonData();
          }

          if (tabControl1.SelectedIndex == 1)
          {
            ucDm01Communication.ShowUserInterfaceConfiguration();
            Application.DoEvents();
            Application.DoEvents();
            ucDm01Communication.ReadDeviceSettings();
          }
        }
        
        private void FormMain_Shown(object sender, EventArgs e)
        {
            // The settings form is built here rather than in the constructor; the language it
            // holds then drives the error texts and the UI texts of both forms.
            formSettings = new FormSettings(this);
            ErrorMessageGenerator.SetLanguage(formSettings.Language);
            UILanguageFormatter.ChangeLanguage(formSettings.Language, this);
            UILanguageFormatter.ChangeLanguage(formSettings.Language, formSettings);
            // This replaces the status label text that the designer set.
            toolStripStatusLabelInfo.Text = "Version: 2.8 - 04.11.2015";
        }

        private void infoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Software: BD|LOG" + "\n" + "\n" + "Version: 2.8 - 04.11.2015", "Info");
        }
    }
}
