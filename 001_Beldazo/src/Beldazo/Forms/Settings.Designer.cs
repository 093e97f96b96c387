using System;
using System.Drawing;
using System.Windows.Forms;
using Beldazo.ErrorMessages;
using Beldazo.Helpers;
using Beldazo.LanguageFormatter;
using ErrorMessageGenerator = Beldazo.ErrorMessages.ErrorMessageGenerator;
using UILanguageFormatter = Beldazo.LanguageFormatter.UILanguageFormatter;
using System.IO.Ports;

namespace Beldazo.Forms {
   /// <summary>
   /// Class <c>FormSettings</c> displays and configures the setting form.
   /// </summary>
   public class FormSettings : Form {
      /// <summary>
      /// Reference to <c>Components</c>
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      private System.Windows.Forms.Button buttonOk;
      private System.Windows.Forms.ComboBox comboBoxBaudrate;
      private System.Windows.Forms.Label labelBaudrate;
      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.ComboBox comboBoxComPort;
      private System.Windows.Forms.Label labelComPort;
      private System.Windows.Forms.ComboBox comboBoxLanguage;
      private System.Windows.Forms.Label labelLanguage;
      private System.Windows.Forms.Label labelDateTimePcSync;
      private System.Windows.Forms.CheckBox checkBoxSyncDateTime;

      /// <summary>
      /// Constant String <c>PROGRAMNAME</c> (BD|LOG}
      /// </summary>
      public const string PROGRAMNAME = "BD|LOG";

      /// <summary>
      /// Constant String <c>MANUFACTURER</c> (BD SENSORS}
      /// </summary>
      public const string MANUFACTURER = "BD SENSORS";

      /// <summary>
      /// Constant String <c>RELEASE_DATE</c> with actual program release in format "dd.mm.yyyy"
      /// <examples>Example: 31.12.2015.</examples>
      /// </summary>
      public const string RELEASE_DATE = "04.11.2015";

      /// <summary>
      /// Constant String <c>RELEASE_VERSION</c> with actual program release number in format "n.n".
      /// <examples>Example: 2.3.</examples>
      /// </summary>
      public const string RELEASE_VERSION = "2.8";

      /// <summary>
      /// Member <c>Language</c> preselected UI-language (English = 0, Deutsch = 1).
      /// </summary>
      int language;

      /// <summary>
      /// Overwritten <c>Dispose</c> method to free all resources, if application was closed.
      /// <param name="disposing"><c>true</c> if managed resources should be disposed;
      /// otherwise, <c>false</c></param>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.buttonOk = new System.Windows.Forms.Button();
         this.comboBoxBaudrate = new System.Windows.Forms.ComboBox();
         this.labelBaudrate = new System.Windows.Forms.Label();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.labelDateTimePcSync = new System.Windows.Forms.Label();
         this.checkBoxSyncDateTime = new System.Windows.Forms.CheckBox();
         this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
         this.labelLanguage = new System.Windows.Forms.Label();
         this.comboBoxComPort = new System.Windows.Forms.ComboBox();
         this.labelComPort = new System.Windows.Forms.Label();
         this.groupBox1.SuspendLayout();
         this.SuspendLayout();
         // 
         // buttonOk
         // 
         this.buttonOk.Location = new System.Drawing.Point(104, 149);
         this.buttonOk.Name = "buttonOk";
         this.buttonOk.Size = new System.Drawing.Size(75, 23);
         this.buttonOk.TabIndex = 0;
         this.buttonOk.Text = "Ok";
         this.buttonOk.UseVisualStyleBackColor = true;
         this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
         // 
         // comboBoxBaudrate
         // 
         this.comboBoxBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxBaudrate.Enabled = false;
         this.comboBoxBaudrate.FormattingEnabled = true;
         this.comboBoxBaudrate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400"});
         this.comboBoxBaudrate.Location = new System.Drawing.Point(127, 43);
         this.comboBoxBaudrate.Name = "comboBoxBaudrate";
         this.comboBoxBaudrate.Size = new System.Drawing.Size(121, 21);
         this.comboBoxBaudrate.TabIndex = 1;
         // 
         // labelBaudrate
         // 
         this.labelBaudrate.AutoSize = true;
         this.labelBaudrate.Location = new System.Drawing.Point(12, 47);
         this.labelBaudrate.Name = "labelBaudrate";
         this.labelBaudrate.Size = new System.Drawing.Size(53, 13);
         this.labelBaudrate.TabIndex = 2;
         this.labelBaudrate.Text = "Baudrate:";
         // 
         // groupBox1
         // 
         this.groupBox1.Controls.Add(this.labelDateTimePcSync);
         this.groupBox1.Controls.Add(this.checkBoxSyncDateTime);
         this.groupBox1.Controls.Add(this.comboBoxLanguage);
         this.groupBox1.Controls.Add(this.labelLanguage);
         this.groupBox1.Controls.Add(this.comboBoxComPort);
         this.groupBox1.Controls.Add(this.labelComPort);
         this.groupBox1.Controls.Add(this.comboBoxBaudrate);
         this.groupBox1.Controls.Add(this.labelBaudrate);
         this.groupBox1.Location = new System.Drawing.Point(7, 8);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new System.Drawing.Size(268, 129);
         this.groupBox1.TabIndex = 3;
         this.groupBox1.TabStop = false;
         this.groupBox1.Text = "Communication";
         // 
         // labelDateTimePcSync
         // 
         this.labelDateTimePcSync.AutoSize = true;
         this.labelDateTimePcSync.Location = new System.Drawing.Point(12, 97);
         this.labelDateTimePcSync.Name = "labelDateTimePcSync";
         this.labelDateTimePcSync.Size = new System.Drawing.Size(56, 13);
         this.labelDateTimePcSync.TabIndex = 8;
         this.labelDateTimePcSync.Text = "DateTime:";
         // 
         // checkBoxSyncDateTime
         // 
         this.checkBoxSyncDateTime.AutoSize = true;
         this.checkBoxSyncDateTime.Location = new System.Drawing.Point(127, 95);
         this.checkBoxSyncDateTime.Name = "checkBoxSyncDateTime";
         this.checkBoxSyncDateTime.Size = new System.Drawing.Size(134, 17);
         this.checkBoxSyncDateTime.TabIndex = 7;
         this.checkBoxSyncDateTime.Text = "Use DateTime from PC";
         this.checkBoxSyncDateTime.UseVisualStyleBackColor = true;
         // 
         // comboBoxLanguage
         // 
         this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxLanguage.FormattingEnabled = true;
         this.comboBoxLanguage.Items.AddRange(new object[] {
            "English",
            "Deutsch"});
         this.comboBoxLanguage.Location = new System.Drawing.Point(127, 68);
         this.comboBoxLanguage.Name = "comboBoxLanguage";
         this.comboBoxLanguage.Size = new System.Drawing.Size(121, 21);
         this.comboBoxLanguage.TabIndex = 5;
         // 
         // labelLanguage
         // 
         this.labelLanguage.AutoSize = true;
         this.labelLanguage.Location = new System.Drawing.Point(12, 72);
         this.labelLanguage.Name = "labelLanguage";
         this.labelLanguage.Size = new System.Drawing.Size(58, 13);
         this.labelLanguage.TabIndex = 6;
         this.labelLanguage.Text = "Language:";
         // 
         // comboBoxComPort
         // 
         this.comboBoxComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxComPort.FormattingEnabled = true;
         this.comboBoxComPort.Location = new System.Drawing.Point(127, 18);
         this.comboBoxComPort.Name = "comboBoxComPort";
         this.comboBoxComPort.Size = new System.Drawing.Size(121, 21);
         this.comboBoxComPort.TabIndex = 3;
         this.comboBoxComPort.DropDown += new System.EventHandler(this.comboBoxComPort_DropDown);
         // 
         // labelComPort
         // 
         this.labelComPort.AutoSize = true;
         this.labelComPort.Location = new System.Drawing.Point(12, 22);
         this.labelComPort.Name = "labelComPort";
         this.labelComPort.Size = new System.Drawing.Size(49, 13);
         this.labelComPort.TabIndex = 4;
         this.labelComPort.Text = "Comport:";
         // 
         // FormSettings
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(282, 186);
         this.Controls.Add(this.groupBox1);
         this.Controls.Add(this.buttonOk);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormSettings";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Settings";
         this.Shown += new System.EventHandler(this.FormSettings_Shown);
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion

      #region Constructors
      /// <summary>
      /// Constructor <c>FormSettings</c> initialises <c>InitializeComponent</c>.
      /// </summary>
      public FormSettings() {
         InitializeComponent();
         // fill com-port list with available data
         ComPortHelper.AddAllComportsToComboBox(comboBoxComPort);
      }


      /// <summary>
      /// Constructor <c>FormSettings</c> initialises <c>InitializeComponent</c>, loads Com-Port setting, actual preferences
      /// and <c>Language</c> of UI.
      /// <param name="spezOwner"> Reference to <c>FormMain</c></param>
      /// </summary>
      public FormSettings(Form spezOwner) {
         this.Owner = spezOwner;
         InitializeComponent();
         // fill com-port list with available data
         ComPortHelper.AddAllComportsToComboBox(comboBoxComPort);
         //  load Com-Port saved settings if available
         this.LoadValuesFromRegistry();
      }
      #endregion

      #region internal functions
      /// <summary>
      /// Method <c>GetCheckBoxState</c> returns state of check box from date time synchonisation setting.
      /// <returns>Returns Boolean <c>checkBoxSyncDateTime.Checked</c></returns>
      /// </summary>
      public bool GetCheckBoxState() {
         LoadValuesFromRegistry();
         return checkBoxSyncDateTime.Checked;
      }
      #endregion

      #region Properties
      /// <summary>
      /// Property <c>Language</c> returns set <c>Language</c> of UI.
      /// <returns>Returns Int <c>language</c>.</returns>
      /// </summary>
      public int Language {
         get {
            return (int)RegistryHelper.ReadFromRegistry("Language", "BD SENSORS\\BD|LOG");
         }
         set {
            language = value;
         }
      }

      /// <summary>
      /// Property <c>ComboBoxComPort</c> returns the Combo Box for entering the COM-Port.
      /// <returns>Returns ComboBox <c>comboBoxComPort</c>.</returns>
      /// </summary>
      public ComboBox ComboBoxComPort {
         get {
            return comboBoxComPort;
         }
      }
      #endregion

      #region UI triggered events
      private void buttonOk_Click(object sender, EventArgs e) {

         int baudrate;
         try {
            baudrate = Convert.ToInt32(comboBoxBaudrate.Items[comboBoxBaudrate.SelectedIndex]);
         } catch (Exception) {
            baudrate = 0;
            MessageBox.Show("Fehlerhafte Baudrateneinstellung", "Eingabefehler");
         }

         try {
            ComPortHelper.SaveComportSettings("BD SENSORS\\BD|LOG", comboBoxComPort.Items[comboBoxComPort.SelectedIndex].ToString(), baudrate);
         } catch (Exception ex) {
            ErrorMessageGenerator error = new ErrorMessageGenerator();
            MessageBox.Show(ex.Message, error.InputError);
         }

         try {
            FormMain spezMain = ((FormMain)this.Owner);
            this.Close();
         } catch (Exception ex) {
            ErrorMessageGenerator error = new ErrorMessageGenerator();
            MessageBox.Show(ex.Message, error.InputError);
         }



         try {

            //save preselection of UI Language and set actual language
            RegistryHelper.WriteToRegistry(comboBoxLanguage.SelectedIndex, "Language", "BD SENSORS\\BD|LOG");

            FormMain spezMain = ((FormMain)this.Owner);

            language = comboBoxLanguage.SelectedIndex;
            ErrorMessageGenerator.SetLanguage(language);
            UILanguageFormatter.ChangeLanguage(language, spezMain);
            UILanguageFormatter.ChangeLanguage(language, this);
         } catch (Exception ex) {
            ErrorMessageGenerator error = new ErrorMessageGenerator();
            MessageBox.Show(ex.Message, error.InputError);
         }

         // save date time synchonisation preferences
         try {
            RegistryHelper.WriteToRegistry(checkBoxSyncDateTime.Checked, checkBoxSyncDateTime.Name, "BD SENSORS\\BD|LOG");
         } catch (Exception ex) {
            ErrorMessageGenerator error = new ErrorMessageGenerator();
            MessageBox.Show(ex.Message, error.InputError);
         }

      }

      private void FormSettings_Shown(object sender, EventArgs e) {
        this.LoadValuesFromRegistry();
      }

      /// <summary>
      /// Method <c>LoadValuesFromRegistry</c> loads the settings from win registry regarding to baudrate, language and the state of date time sync.
      /// </summary>
      private void LoadValuesFromRegistry() {
         try {
            string portname = RegistryHelper.ReadFromRegistry("Portname","BD SENSORS\\BD|LOG").ToString();
            comboBoxComPort.SelectedIndex = comboBoxComPort.FindStringExact(portname);
         } catch {
         }

         try {
            int baudrate = Convert.ToInt32(RegistryHelper.ReadFromRegistry("Baudrate", "BD SENSORS\\BD|LOG"));
            comboBoxBaudrate.SelectedIndex = comboBoxBaudrate.FindStringExact(baudrate.ToString());
            FormMain spezMain = ((FormMain)this.Owner);
            comboBoxBaudrate.SelectedIndex = comboBoxBaudrate.Items.IndexOf("38400");
         } catch {

         }

         try {
            checkBoxSyncDateTime.Checked = Convert.ToBoolean(RegistryHelper.ReadFromRegistry(checkBoxSyncDateTime.Name,"BD SENSORS\\BD|LOG"));
         } catch {

         }

         try {
            language = (int)RegistryHelper.ReadFromRegistry("Language", "BD SENSORS\\BD|LOG");
            comboBoxLanguage.SelectedIndex = (int)RegistryHelper.ReadFromRegistry("Language", "BD SENSORS\\BD|LOG");
         } catch {

         }
      }

      public void LoadComportValues(SerialPort spezPort) {
            ComPortHelper.LoadComportSettings(spezPort, "BD SENSORS\\BD|LOG");
      }

      private void comboBoxComPort_DropDown(object sender, EventArgs e) {
         ComPortHelper.AddAllComportsToComboBox(comboBoxComPort);
      }
      #endregion

   }

   static class Program {
      /// <summary>
      /// Der Haupteinstiegspunkt für die Anwendung.
      /// </summary>
      [STAThread]
      static void Main() {
         Application.EnableVisualStyles();
         Application.SetCompatibleTextRenderingDefault(false);
         Application.Run(new FormMain());
      }
   }
}
