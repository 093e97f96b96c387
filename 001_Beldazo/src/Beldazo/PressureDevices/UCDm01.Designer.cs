namespace Beldazo.PressureDevices
{
    partial class UCDm01
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.groupBoxInterface = new System.Windows.Forms.GroupBox();
            this.groupBoxDeviceInformation = new System.Windows.Forms.GroupBox();
            this.groupBoxCurrentValue = new System.Windows.Forms.GroupBox();
            this.groupBoxMenuSettings = new System.Windows.Forms.GroupBox();
            this.groupBoxDatalogger = new System.Windows.Forms.GroupBox();
            this.groupBoxCalibration = new System.Windows.Forms.GroupBox();
            this.groupBoxUserUnit = new System.Windows.Forms.GroupBox();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.labelSerialNumberDevice = new System.Windows.Forms.Label();
            this.labelSerialNumberDeviceValue = new System.Windows.Forms.Label();
            this.labelSerialNumberTransmitter = new System.Windows.Forms.Label();
            this.labelSerialNumberTransmitterValue = new System.Windows.Forms.Label();
            this.labelPressureRange = new System.Windows.Forms.Label();
            this.labelPressureRangeValue = new System.Windows.Forms.Label();
            this.labelPressureTypeText = new System.Windows.Forms.Label();
            this.labelPressureType = new System.Windows.Forms.Label();
            this.labelTemperatureRangeText = new System.Windows.Forms.Label();
            this.labelTemperatureRange = new System.Windows.Forms.Label();
            this.labelStoredItemsText = new System.Windows.Forms.Label();
            this.labelStoredItems = new System.Windows.Forms.Label();
            this.labelDateOfProduktionText = new System.Windows.Forms.Label();
            this.labelDateOfProduktion = new System.Windows.Forms.Label();
            this.buttonReadCommonData = new System.Windows.Forms.Button();
            this.labelCurrentPressureText = new System.Windows.Forms.Label();
            this.labelCurrentPressure = new System.Windows.Forms.Label();
            this.labelCurrentTemperatureText = new System.Windows.Forms.Label();
            this.labelCurrentTemperature = new System.Windows.Forms.Label();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.labelDate = new System.Windows.Forms.Label();
            this.maskedTextBoxDate = new System.Windows.Forms.MaskedTextBox();
            this.labelTime = new System.Windows.Forms.Label();
            this.maskedTextBoxTime = new System.Windows.Forms.MaskedTextBox();
            this.labelUnitPressure = new System.Windows.Forms.Label();
            this.comboBoxUnitPressure = new System.Windows.Forms.ComboBox();
            this.labelUnitTemperature = new System.Windows.Forms.Label();
            this.comboBoxUnitTemperature = new System.Windows.Forms.ComboBox();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.labelMeasurementRate = new System.Windows.Forms.Label();
            this.comboBoxMeasurementRate = new System.Windows.Forms.ComboBox();
            this.labelSwitchOffTime = new System.Windows.Forms.Label();
            this.comboBoxSwitchOffTime = new System.Windows.Forms.ComboBox();
            this.labelDataloggerMode = new System.Windows.Forms.Label();
            this.comboBoxDataloggerMode = new System.Windows.Forms.ComboBox();
            this.labelDataloggerIntervall = new System.Windows.Forms.Label();
            this.numericUpDownDataloggerIntervall = new System.Windows.Forms.NumericUpDown();
            this.comboBoxDataloggerIntervall = new System.Windows.Forms.ComboBox();
            this.labelDataloggerTime = new System.Windows.Forms.Label();
            this.maskedTextBoxDataloggerTime = new System.Windows.Forms.MaskedTextBox();
            this.labelDeleteLoggedItems = new System.Windows.Forms.Label();
            this.comboBoxDeleteLoggedValues = new System.Windows.Forms.ComboBox();
            this.labelFunctionLeftButton = new System.Windows.Forms.Label();
            this.comboBoxFunctionLeftButton = new System.Windows.Forms.ComboBox();
            this.labelFunctionRightButton = new System.Windows.Forms.Label();
            this.comboBoxFunctionRightButton = new System.Windows.Forms.ComboBox();
            this.labelBacklightOnTime = new System.Windows.Forms.Label();
            this.comboBoxBacklightOnTime = new System.Windows.Forms.ComboBox();
            this.labelBacklightBrightness = new System.Windows.Forms.Label();
            this.comboBoxBacklightBrightness = new System.Windows.Forms.ComboBox();
            this.labelDampingTime = new System.Windows.Forms.Label();
            this.comboBoxDampingTime = new System.Windows.Forms.ComboBox();
            this.buttonReadMenuSettings = new System.Windows.Forms.Button();
            this.buttonWriteMenuSettings = new System.Windows.Forms.Button();
            this.quavabexListView = new QUAVABEX.CustomControls.QuavabexListView();
            this.quavabexSolidProgressBar = new QUAVABEX.CustomControls.QuavabexSolidProgressBar();
            this.buttonReadDataloggerContentTable = new System.Windows.Forms.Button();
            this.buttonReadListboxItems = new System.Windows.Forms.Button();
            this.buttonCancelReadingDatalogger = new System.Windows.Forms.Button();
            this.buttonSetOffsetZero = new System.Windows.Forms.Button();
            this.buttonResetZero = new System.Windows.Forms.Button();
            this.textBoxUserUnit = new System.Windows.Forms.TextBox();
            this.labelTextHintUserUnit = new System.Windows.Forms.Label();
            this.labelFactorUserUnit = new System.Windows.Forms.Label();
            this.textBoxFactorUserUnit = new System.Windows.Forms.TextBox();
            this.labelFactorHintUserUnit = new System.Windows.Forms.Label();
            this.buttonReadUserUnit = new System.Windows.Forms.Button();
            this.buttonWriteUserUnit = new System.Windows.Forms.Button();
            this.groupBoxInterface.SuspendLayout();
            this.groupBoxDeviceInformation.SuspendLayout();
            this.groupBoxCurrentValue.SuspendLayout();
            this.groupBoxMenuSettings.SuspendLayout();
            this.groupBoxDatalogger.SuspendLayout();
            this.groupBoxCalibration.SuspendLayout();
            this.groupBoxUserUnit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataloggerIntervall)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxInterface
            // 
            this.groupBoxInterface.Controls.Add(this.buttonOpen);
            this.groupBoxInterface.Controls.Add(this.ButtonClose);
            this.groupBoxInterface.Location = new System.Drawing.Point(3, 3);
            this.groupBoxInterface.Name = "groupBoxInterface";
            this.groupBoxInterface.Size = new System.Drawing.Size(620, 52);
            this.groupBoxInterface.TabIndex = 0;
            this.groupBoxInterface.TabStop = false;
            this.groupBoxInterface.Text = "Interface";
            // 
            // buttonOpen
            // 
            this.buttonOpen.Location = new System.Drawing.Point(10, 19);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(120, 23);
            this.buttonOpen.TabIndex = 0;
            this.buttonOpen.Text = "Open";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // ButtonClose
            // 
            this.ButtonClose.Enabled = false;
            this.ButtonClose.Location = new System.Drawing.Point(140, 19);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(120, 23);
            this.ButtonClose.TabIndex = 1;
            this.ButtonClose.Text = "Close";
            this.ButtonClose.UseVisualStyleBackColor = true;
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // groupBoxDeviceInformation
            // 
            this.groupBoxDeviceInformation.Controls.Add(this.labelSerialNumberDevice);
            this.groupBoxDeviceInformation.Controls.Add(this.labelSerialNumberDeviceValue);
            this.groupBoxDeviceInformation.Controls.Add(this.labelSerialNumberTransmitter);
            this.groupBoxDeviceInformation.Controls.Add(this.labelSerialNumberTransmitterValue);
            this.groupBoxDeviceInformation.Controls.Add(this.labelPressureRange);
            this.groupBoxDeviceInformation.Controls.Add(this.labelPressureRangeValue);
            this.groupBoxDeviceInformation.Controls.Add(this.labelPressureTypeText);
            this.groupBoxDeviceInformation.Controls.Add(this.labelPressureType);
            this.groupBoxDeviceInformation.Controls.Add(this.labelTemperatureRangeText);
            this.groupBoxDeviceInformation.Controls.Add(this.labelTemperatureRange);
            this.groupBoxDeviceInformation.Controls.Add(this.labelStoredItemsText);
            this.groupBoxDeviceInformation.Controls.Add(this.labelStoredItems);
            this.groupBoxDeviceInformation.Controls.Add(this.labelDateOfProduktionText);
            this.groupBoxDeviceInformation.Controls.Add(this.labelDateOfProduktion);
            this.groupBoxDeviceInformation.Controls.Add(this.buttonReadCommonData);
            this.groupBoxDeviceInformation.Location = new System.Drawing.Point(3, 58);
            this.groupBoxDeviceInformation.Name = "groupBoxDeviceInformation";
            this.groupBoxDeviceInformation.Size = new System.Drawing.Size(620, 212);
            this.groupBoxDeviceInformation.TabIndex = 1;
            this.groupBoxDeviceInformation.TabStop = false;
            this.groupBoxDeviceInformation.Text = "Device And Module Information";
            // 
            // labelSerialNumberDevice
            // 
            this.labelSerialNumberDevice.AutoSize = true;
            this.labelSerialNumberDevice.Location = new System.Drawing.Point(10, 22);
            this.labelSerialNumberDevice.Name = "labelSerialNumberDevice";
            this.labelSerialNumberDevice.TabIndex = 0;
            this.labelSerialNumberDevice.Text = "Serial Number Device:";
            // 
            // labelSerialNumberDeviceValue
            // 
            this.labelSerialNumberDeviceValue.AutoSize = true;
            this.labelSerialNumberDeviceValue.Location = new System.Drawing.Point(220, 22);
            this.labelSerialNumberDeviceValue.Name = "labelSerialNumberDeviceValue";
            this.labelSerialNumberDeviceValue.TabIndex = 1;
            this.labelSerialNumberDeviceValue.Text = "";
            // 
            // labelSerialNumberTransmitter
            // 
            this.labelSerialNumberTransmitter.AutoSize = true;
            this.labelSerialNumberTransmitter.Location = new System.Drawing.Point(10, 44);
            this.labelSerialNumberTransmitter.Name = "labelSerialNumberTransmitter";
            this.labelSerialNumberTransmitter.TabIndex = 2;
            this.labelSerialNumberTransmitter.Text = "Serial Number Module:";
            // 
            // labelSerialNumberTransmitterValue
            // 
            this.labelSerialNumberTransmitterValue.AutoSize = true;
            this.labelSerialNumberTransmitterValue.Location = new System.Drawing.Point(220, 44);
            this.labelSerialNumberTransmitterValue.Name = "labelSerialNumberTransmitterValue";
            this.labelSerialNumberTransmitterValue.TabIndex = 3;
            this.labelSerialNumberTransmitterValue.Text = "";
            // 
            // labelPressureRange
            // 
            this.labelPressureRange.AutoSize = true;
            this.labelPressureRange.Location = new System.Drawing.Point(10, 66);
            this.labelPressureRange.Name = "labelPressureRange";
            this.labelPressureRange.TabIndex = 4;
            this.labelPressureRange.Text = "Pressure Range:";
            // 
            // labelPressureRangeValue
            // 
            this.labelPressureRangeValue.AutoSize = true;
            this.labelPressureRangeValue.Location = new System.Drawing.Point(220, 66);
            this.labelPressureRangeValue.Name = "labelPressureRangeValue";
            this.labelPressureRangeValue.TabIndex = 5;
            this.labelPressureRangeValue.Text = "";
            // 
            // labelPressureTypeText
            // 
            this.labelPressureTypeText.AutoSize = true;
            this.labelPressureTypeText.Location = new System.Drawing.Point(10, 88);
            this.labelPressureTypeText.Name = "labelPressureTypeText";
            this.labelPressureTypeText.TabIndex = 6;
            this.labelPressureTypeText.Text = "Pressure Type:";
            // 
            // labelPressureType
            // 
            this.labelPressureType.AutoSize = true;
            this.labelPressureType.Location = new System.Drawing.Point(220, 88);
            this.labelPressureType.Name = "labelPressureType";
            this.labelPressureType.TabIndex = 7;
            this.labelPressureType.Text = "";
            // 
            // labelTemperatureRangeText
            // 
            this.labelTemperatureRangeText.AutoSize = true;
            this.labelTemperatureRangeText.Location = new System.Drawing.Point(10, 110);
            this.labelTemperatureRangeText.Name = "labelTemperatureRangeText";
            this.labelTemperatureRangeText.TabIndex = 8;
            this.labelTemperatureRangeText.Text = "Temperature Range:";
            // 
            // labelTemperatureRange
            // 
            this.labelTemperatureRange.AutoSize = true;
            this.labelTemperatureRange.Location = new System.Drawing.Point(220, 110);
            this.labelTemperatureRange.Name = "labelTemperatureRange";
            this.labelTemperatureRange.TabIndex = 9;
            this.labelTemperatureRange.Text = "";
            // 
            // labelStoredItemsText
            // 
            this.labelStoredItemsText.AutoSize = true;
            this.labelStoredItemsText.Location = new System.Drawing.Point(10, 132);
            this.labelStoredItemsText.Name = "labelStoredItemsText";
            this.labelStoredItemsText.TabIndex = 10;
            this.labelStoredItemsText.Text = "Stored Datalogger Items:";
            // 
            // labelStoredItems
            // 
            this.labelStoredItems.AutoSize = true;
            this.labelStoredItems.Location = new System.Drawing.Point(220, 132);
            this.labelStoredItems.Name = "labelStoredItems";
            this.labelStoredItems.TabIndex = 11;
            this.labelStoredItems.Text = "";
            // 
            // labelDateOfProduktionText
            // 
            this.labelDateOfProduktionText.AutoSize = true;
            this.labelDateOfProduktionText.Location = new System.Drawing.Point(10, 154);
            this.labelDateOfProduktionText.Name = "labelDateOfProduktionText";
            this.labelDateOfProduktionText.TabIndex = 12;
            this.labelDateOfProduktionText.Text = "Date Of Production:";
            // 
            // labelDateOfProduktion
            // 
            this.labelDateOfProduktion.AutoSize = true;
            this.labelDateOfProduktion.Location = new System.Drawing.Point(220, 154);
            this.labelDateOfProduktion.Name = "labelDateOfProduktion";
            this.labelDateOfProduktion.TabIndex = 13;
            this.labelDateOfProduktion.Text = "";
            // 
            // buttonReadCommonData
            // 
            this.buttonReadCommonData.Location = new System.Drawing.Point(10, 180);
            this.buttonReadCommonData.Name = "buttonReadCommonData";
            this.buttonReadCommonData.Size = new System.Drawing.Size(120, 23);
            this.buttonReadCommonData.TabIndex = 14;
            this.buttonReadCommonData.Text = "Read";
            this.buttonReadCommonData.UseVisualStyleBackColor = true;
            this.buttonReadCommonData.Click += new System.EventHandler(this.buttonReadCommonData_Click);
            // 
            // groupBoxCurrentValue
            // 
            this.groupBoxCurrentValue.Controls.Add(this.labelCurrentPressureText);
            this.groupBoxCurrentValue.Controls.Add(this.labelCurrentPressure);
            this.groupBoxCurrentValue.Controls.Add(this.labelCurrentTemperatureText);
            this.groupBoxCurrentValue.Controls.Add(this.labelCurrentTemperature);
            this.groupBoxCurrentValue.Controls.Add(this.buttonRefresh);
            this.groupBoxCurrentValue.Location = new System.Drawing.Point(3, 273);
            this.groupBoxCurrentValue.Name = "groupBoxCurrentValue";
            this.groupBoxCurrentValue.Size = new System.Drawing.Size(620, 100);
            this.groupBoxCurrentValue.TabIndex = 2;
            this.groupBoxCurrentValue.TabStop = false;
            this.groupBoxCurrentValue.Text = "Current Values";
            // 
            // labelCurrentPressureText
            // 
            this.labelCurrentPressureText.AutoSize = true;
            this.labelCurrentPressureText.Location = new System.Drawing.Point(10, 22);
            this.labelCurrentPressureText.Name = "labelCurrentPressureText";
            this.labelCurrentPressureText.TabIndex = 0;
            this.labelCurrentPressureText.Text = "Pressure:";
            // 
            // labelCurrentPressure
            // 
            this.labelCurrentPressure.AutoSize = true;
            this.labelCurrentPressure.Location = new System.Drawing.Point(220, 22);
            this.labelCurrentPressure.Name = "labelCurrentPressure";
            this.labelCurrentPressure.TabIndex = 1;
            this.labelCurrentPressure.Text = "";
            // 
            // labelCurrentTemperatureText
            // 
            this.labelCurrentTemperatureText.AutoSize = true;
            this.labelCurrentTemperatureText.Location = new System.Drawing.Point(10, 44);
            this.labelCurrentTemperatureText.Name = "labelCurrentTemperatureText";
            this.labelCurrentTemperatureText.TabIndex = 2;
            this.labelCurrentTemperatureText.Text = "Temperature:";
            // 
            // labelCurrentTemperature
            // 
            this.labelCurrentTemperature.AutoSize = true;
            this.labelCurrentTemperature.Location = new System.Drawing.Point(220, 44);
            this.labelCurrentTemperature.Name = "labelCurrentTemperature";
            this.labelCurrentTemperature.TabIndex = 3;
            this.labelCurrentTemperature.Text = "";
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(10, 68);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(120, 23);
            this.buttonRefresh.TabIndex = 4;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // groupBoxMenuSettings
            // 
            this.groupBoxMenuSettings.Controls.Add(this.labelDate);
            this.groupBoxMenuSettings.Controls.Add(this.maskedTextBoxDate);
            this.groupBoxMenuSettings.Controls.Add(this.labelTime);
            this.groupBoxMenuSettings.Controls.Add(this.maskedTextBoxTime);
            this.groupBoxMenuSettings.Controls.Add(this.labelUnitPressure);
            this.groupBoxMenuSettings.Controls.Add(this.comboBoxUnitPressure);
            this.groupBoxMenuSettings.Controls.Add(this.labelUnitTemperature);
            this.groupBoxMenuSettings.Controls.Add(this.comboBoxUnitTemperature);
            this.groupBoxMenuSettings.Controls.Add(this.labelLanguage);
            this.groupBoxMenuSettings.Controls.Add(this.comboBoxLanguage);
            this.groupBoxMenuSettings.Controls.Add(this.labelMeasurementRate);
            this.groupBoxMenuSettings.Controls.Add(this.comboBoxMeasurementRate);
            this.groupBoxMenuSettings.Controls.Add(this.labelSwitchOffTime);
            this.groupBoxMenuSettings.Controls.Add(this.comboBoxSwitchOffTime);
            this.groupBoxMenuSettings.Controls.Add(this.labelDataloggerMode);
            this.groupBoxMenuSettings.Controls.Add(this.comboBoxDataloggerMode);
            this.groupBoxMenuSettings.Controls.Add(this.labelDataloggerIntervall);
            this.groupBoxMenuSettings.Controls.Add(this.numericUpDownDataloggerIntervall);
            this.groupBoxMenuSettings.Controls.Add(this.comboBoxDataloggerIntervall);
            this.groupBoxMenuSettings.Controls.Add(this.labelDataloggerTime);
            this.groupBoxMenuSettings.Controls.Add(this.maskedTextBoxDataloggerTime);
            this.groupBoxMenuSettings.Controls.Add(this.labelDeleteLoggedItems);
            this.groupBoxMenuSettings.Controls.Add(this.comboBoxDeleteLoggedValues);
            this.groupBoxMenuSettings.Controls.Add(this.labelFunctionLeftButton);
            this.groupBoxMenuSettings.Controls.Add(this.comboBoxFunctionLeftButton);
            this.groupBoxMenuSettings.Controls.Add(this.labelFunctionRightButton);
            this.groupBoxMenuSettings.Controls.Add(this.comboBoxFunctionRightButton);
            this.groupBoxMenuSettings.Controls.Add(this.labelBacklightOnTime);
            this.groupBoxMenuSettings.Controls.Add(this.comboBoxBacklightOnTime);
            this.groupBoxMenuSettings.Controls.Add(this.labelBacklightBrightness);
            this.groupBoxMenuSettings.Controls.Add(this.comboBoxBacklightBrightness);
            this.groupBoxMenuSettings.Controls.Add(this.labelDampingTime);
            this.groupBoxMenuSettings.Controls.Add(this.comboBoxDampingTime);
            this.groupBoxMenuSettings.Controls.Add(this.buttonReadMenuSettings);
            this.groupBoxMenuSettings.Controls.Add(this.buttonWriteMenuSettings);
            this.groupBoxMenuSettings.Location = new System.Drawing.Point(3, 3);
            this.groupBoxMenuSettings.Name = "groupBoxMenuSettings";
            this.groupBoxMenuSettings.Size = new System.Drawing.Size(330, 455);
            this.groupBoxMenuSettings.TabIndex = 3;
            this.groupBoxMenuSettings.TabStop = false;
            this.groupBoxMenuSettings.Text = "Settings";
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(8, 22);
            this.labelDate.Name = "labelDate";
            this.labelDate.TabIndex = 0;
            this.labelDate.Text = "Date:";
            // 
            // maskedTextBoxDate
            // 
            this.maskedTextBoxDate.Location = new System.Drawing.Point(205, 19);
            this.maskedTextBoxDate.Name = "maskedTextBoxDate";
            this.maskedTextBoxDate.Size = new System.Drawing.Size(115, 20);
            this.maskedTextBoxDate.TabIndex = 1;
            // 
            // labelTime
            // 
            this.labelTime.AutoSize = true;
            this.labelTime.Location = new System.Drawing.Point(8, 47);
            this.labelTime.Name = "labelTime";
            this.labelTime.TabIndex = 2;
            this.labelTime.Text = "Time:";
            // 
            // maskedTextBoxTime
            // 
            this.maskedTextBoxTime.Location = new System.Drawing.Point(205, 44);
            this.maskedTextBoxTime.Name = "maskedTextBoxTime";
            this.maskedTextBoxTime.Size = new System.Drawing.Size(115, 20);
            this.maskedTextBoxTime.TabIndex = 3;
            // 
            // labelUnitPressure
            // 
            this.labelUnitPressure.AutoSize = true;
            this.labelUnitPressure.Location = new System.Drawing.Point(8, 72);
            this.labelUnitPressure.Name = "labelUnitPressure";
            this.labelUnitPressure.TabIndex = 4;
            this.labelUnitPressure.Text = "Pressure Unit:";
            // 
            // comboBoxUnitPressure
            // 
            this.comboBoxUnitPressure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnitPressure.FormattingEnabled = true;
            this.comboBoxUnitPressure.Items.AddRange(new object[] {
            "bar",
            "mbar",
            "psi",
            "MPa",
            "kPa"});
            this.comboBoxUnitPressure.Location = new System.Drawing.Point(205, 69);
            this.comboBoxUnitPressure.Name = "comboBoxUnitPressure";
            this.comboBoxUnitPressure.Size = new System.Drawing.Size(115, 21);
            this.comboBoxUnitPressure.TabIndex = 5;
            // 
            // labelUnitTemperature
            // 
            this.labelUnitTemperature.AutoSize = true;
            this.labelUnitTemperature.Location = new System.Drawing.Point(8, 97);
            this.labelUnitTemperature.Name = "labelUnitTemperature";
            this.labelUnitTemperature.TabIndex = 6;
            this.labelUnitTemperature.Text = "Temperature Unit:";
            // 
            // comboBoxUnitTemperature
            // 
            this.comboBoxUnitTemperature.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnitTemperature.FormattingEnabled = true;
            this.comboBoxUnitTemperature.Items.AddRange(new object[] {
            "°C",
            "°F"});
            this.comboBoxUnitTemperature.Location = new System.Drawing.Point(205, 94);
            this.comboBoxUnitTemperature.Name = "comboBoxUnitTemperature";
            this.comboBoxUnitTemperature.Size = new System.Drawing.Size(115, 21);
            this.comboBoxUnitTemperature.TabIndex = 7;
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Location = new System.Drawing.Point(8, 122);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.TabIndex = 8;
            this.labelLanguage.Text = "Language:";
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Items.AddRange(new object[] {
            "English",
            "Deutsch"});
            this.comboBoxLanguage.Location = new System.Drawing.Point(205, 119);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(115, 21);
            this.comboBoxLanguage.TabIndex = 9;
            // 
            // labelMeasurementRate
            // 
            this.labelMeasurementRate.AutoSize = true;
            this.labelMeasurementRate.Location = new System.Drawing.Point(8, 147);
            this.labelMeasurementRate.Name = "labelMeasurementRate";
            this.labelMeasurementRate.TabIndex = 10;
            this.labelMeasurementRate.Text = "Measurement Rate:";
            // 
            // comboBoxMeasurementRate
            // 
            this.comboBoxMeasurementRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMeasurementRate.FormattingEnabled = true;
            this.comboBoxMeasurementRate.Items.AddRange(new object[] {
            "1 /s",
            "2 /s",
            "4 /s",
            "10 /s"});
            this.comboBoxMeasurementRate.Location = new System.Drawing.Point(205, 144);
            this.comboBoxMeasurementRate.Name = "comboBoxMeasurementRate";
            this.comboBoxMeasurementRate.Size = new System.Drawing.Size(115, 21);
            this.comboBoxMeasurementRate.TabIndex = 11;
            // 
            // labelSwitchOffTime
            // 
            this.labelSwitchOffTime.AutoSize = true;
            this.labelSwitchOffTime.Location = new System.Drawing.Point(8, 172);
            this.labelSwitchOffTime.Name = "labelSwitchOffTime";
            this.labelSwitchOffTime.TabIndex = 12;
            this.labelSwitchOffTime.Text = "Switch Off Time:";
            // 
            // comboBoxSwitchOffTime
            // 
            this.comboBoxSwitchOffTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSwitchOffTime.FormattingEnabled = true;
            this.comboBoxSwitchOffTime.Items.AddRange(new object[] {
            "Off",
            "1 min",
            "2 min",
            "3 min",
            "4 min",
            "5 min"});
            this.comboBoxSwitchOffTime.Location = new System.Drawing.Point(205, 169);
            this.comboBoxSwitchOffTime.Name = "comboBoxSwitchOffTime";
            this.comboBoxSwitchOffTime.Size = new System.Drawing.Size(115, 21);
            this.comboBoxSwitchOffTime.TabIndex = 13;
            // 
            // labelDataloggerMode
            // 
            this.labelDataloggerMode.AutoSize = true;
            this.labelDataloggerMode.Location = new System.Drawing.Point(8, 197);
            this.labelDataloggerMode.Name = "labelDataloggerMode";
            this.labelDataloggerMode.TabIndex = 14;
            this.labelDataloggerMode.Text = "Datalogger Mode:";
            // 
            // comboBoxDataloggerMode
            // 
            this.comboBoxDataloggerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataloggerMode.FormattingEnabled = true;
            this.comboBoxDataloggerMode.Items.AddRange(new object[] {
            "Off",
            "Linear",
            "Loop"});
            this.comboBoxDataloggerMode.Location = new System.Drawing.Point(205, 194);
            this.comboBoxDataloggerMode.Name = "comboBoxDataloggerMode";
            this.comboBoxDataloggerMode.Size = new System.Drawing.Size(115, 21);
            this.comboBoxDataloggerMode.TabIndex = 15;
            // 
            // labelDataloggerIntervall
            // 
            this.labelDataloggerIntervall.AutoSize = true;
            this.labelDataloggerIntervall.Location = new System.Drawing.Point(8, 222);
            this.labelDataloggerIntervall.Name = "labelDataloggerIntervall";
            this.labelDataloggerIntervall.TabIndex = 16;
            this.labelDataloggerIntervall.Text = "Datalogger Intervall:";
            // 
            // numericUpDownDataloggerIntervall
            // 
            this.numericUpDownDataloggerIntervall.Location = new System.Drawing.Point(205, 219);
            this.numericUpDownDataloggerIntervall.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownDataloggerIntervall.Name = "numericUpDownDataloggerIntervall";
            this.numericUpDownDataloggerIntervall.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownDataloggerIntervall.TabIndex = 17;
            // 
            // comboBoxDataloggerIntervall
            // 
            this.comboBoxDataloggerIntervall.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataloggerIntervall.FormattingEnabled = true;
            this.comboBoxDataloggerIntervall.Items.AddRange(new object[] {
            "Sec.",
            "Min.",
            "Hour",
            "Day"});
            this.comboBoxDataloggerIntervall.Location = new System.Drawing.Point(260, 219);
            this.comboBoxDataloggerIntervall.Name = "comboBoxDataloggerIntervall";
            this.comboBoxDataloggerIntervall.Size = new System.Drawing.Size(60, 21);
            this.comboBoxDataloggerIntervall.TabIndex = 18;
            // 
            // labelDataloggerTime
            // 
            this.labelDataloggerTime.AutoSize = true;
            this.labelDataloggerTime.Location = new System.Drawing.Point(8, 247);
            this.labelDataloggerTime.Name = "labelDataloggerTime";
            this.labelDataloggerTime.TabIndex = 19;
            this.labelDataloggerTime.Text = "Datalogger Time:";
            // 
            // maskedTextBoxDataloggerTime
            // 
            this.maskedTextBoxDataloggerTime.Location = new System.Drawing.Point(205, 244);
            this.maskedTextBoxDataloggerTime.Name = "maskedTextBoxDataloggerTime";
            this.maskedTextBoxDataloggerTime.Size = new System.Drawing.Size(115, 20);
            this.maskedTextBoxDataloggerTime.TabIndex = 20;
            // 
            // labelDeleteLoggedItems
            // 
            this.labelDeleteLoggedItems.AutoSize = true;
            this.labelDeleteLoggedItems.Location = new System.Drawing.Point(8, 272);
            this.labelDeleteLoggedItems.Name = "labelDeleteLoggedItems";
            this.labelDeleteLoggedItems.TabIndex = 21;
            this.labelDeleteLoggedItems.Text = "Datalogger Delete Logged Items:";
            // 
            // comboBoxDeleteLoggedValues
            // 
            this.comboBoxDeleteLoggedValues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDeleteLoggedValues.FormattingEnabled = true;
            this.comboBoxDeleteLoggedValues.Items.AddRange(new object[] {
            "No",
            "Yes"});
            this.comboBoxDeleteLoggedValues.Location = new System.Drawing.Point(205, 269);
            this.comboBoxDeleteLoggedValues.Name = "comboBoxDeleteLoggedValues";
            this.comboBoxDeleteLoggedValues.Size = new System.Drawing.Size(115, 21);
            this.comboBoxDeleteLoggedValues.TabIndex = 22;
            // 
            // labelFunctionLeftButton
            // 
            this.labelFunctionLeftButton.AutoSize = true;
            this.labelFunctionLeftButton.Location = new System.Drawing.Point(8, 297);
            this.labelFunctionLeftButton.Name = "labelFunctionLeftButton";
            this.labelFunctionLeftButton.TabIndex = 23;
            this.labelFunctionLeftButton.Text = "Function Left Button:";
            // 
            // comboBoxFunctionLeftButton
            // 
            this.comboBoxFunctionLeftButton.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFunctionLeftButton.FormattingEnabled = true;
            this.comboBoxFunctionLeftButton.Items.AddRange(new object[] {
            "Minimum",
            "Light",
            "Set Zero",
            "Reset Zero"});
            this.comboBoxFunctionLeftButton.Location = new System.Drawing.Point(205, 294);
            this.comboBoxFunctionLeftButton.Name = "comboBoxFunctionLeftButton";
            this.comboBoxFunctionLeftButton.Size = new System.Drawing.Size(115, 21);
            this.comboBoxFunctionLeftButton.TabIndex = 24;
            // 
            // labelFunctionRightButton
            // 
            this.labelFunctionRightButton.AutoSize = true;
            this.labelFunctionRightButton.Location = new System.Drawing.Point(8, 322);
            this.labelFunctionRightButton.Name = "labelFunctionRightButton";
            this.labelFunctionRightButton.TabIndex = 25;
            this.labelFunctionRightButton.Text = "Function Right Button:";
            // 
            // comboBoxFunctionRightButton
            // 
            this.comboBoxFunctionRightButton.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFunctionRightButton.FormattingEnabled = true;
            this.comboBoxFunctionRightButton.Items.AddRange(new object[] {
            "Maximum",
            "Light",
            "Set Zero",
            "Reset Zero"});
            this.comboBoxFunctionRightButton.Location = new System.Drawing.Point(205, 319);
            this.comboBoxFunctionRightButton.Name = "comboBoxFunctionRightButton";
            this.comboBoxFunctionRightButton.Size = new System.Drawing.Size(115, 21);
            this.comboBoxFunctionRightButton.TabIndex = 26;
            // 
            // labelBacklightOnTime
            // 
            this.labelBacklightOnTime.AutoSize = true;
            this.labelBacklightOnTime.Location = new System.Drawing.Point(8, 347);
            this.labelBacklightOnTime.Name = "labelBacklightOnTime";
            this.labelBacklightOnTime.TabIndex = 27;
            this.labelBacklightOnTime.Text = "Backlight On Time:";
            // 
            // comboBoxBacklightOnTime
            // 
            this.comboBoxBacklightOnTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBacklightOnTime.FormattingEnabled = true;
            this.comboBoxBacklightOnTime.Items.AddRange(new object[] {
            "10 s",
            "20 s",
            "30 s",
            "60 s"});
            this.comboBoxBacklightOnTime.Location = new System.Drawing.Point(205, 344);
            this.comboBoxBacklightOnTime.Name = "comboBoxBacklightOnTime";
            this.comboBoxBacklightOnTime.Size = new System.Drawing.Size(115, 21);
            this.comboBoxBacklightOnTime.TabIndex = 28;
            // 
            // labelBacklightBrightness
            // 
            this.labelBacklightBrightness.AutoSize = true;
            this.labelBacklightBrightness.Location = new System.Drawing.Point(8, 372);
            this.labelBacklightBrightness.Name = "labelBacklightBrightness";
            this.labelBacklightBrightness.TabIndex = 29;
            this.labelBacklightBrightness.Text = "Backlight Brightness:";
            // 
            // comboBoxBacklightBrightness
            // 
            this.comboBoxBacklightBrightness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBacklightBrightness.FormattingEnabled = true;
            this.comboBoxBacklightBrightness.Items.AddRange(new object[] {
            "25 %",
            "50 %",
            "75 %",
            "100 %"});
            this.comboBoxBacklightBrightness.Location = new System.Drawing.Point(205, 369);
            this.comboBoxBacklightBrightness.Name = "comboBoxBacklightBrightness";
            this.comboBoxBacklightBrightness.Size = new System.Drawing.Size(115, 21);
            this.comboBoxBacklightBrightness.TabIndex = 30;
            // 
            // labelDampingTime
            // 
            this.labelDampingTime.AutoSize = true;
            this.labelDampingTime.Location = new System.Drawing.Point(8, 397);
            this.labelDampingTime.Name = "labelDampingTime";
            this.labelDampingTime.TabIndex = 31;
            this.labelDampingTime.Text = "Damping time:";
            // 
            // comboBoxDampingTime
            // 
            this.comboBoxDampingTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDampingTime.FormattingEnabled = true;
            this.comboBoxDampingTime.Items.AddRange(new object[] {
            "Off",
            "1 s",
            "2 s",
            "3 s",
            "4 s",
            "5 s",
            "6 s",
            "7 s",
            "8 s",
            "9 s",
            "10 s"});
            this.comboBoxDampingTime.Location = new System.Drawing.Point(205, 394);
            this.comboBoxDampingTime.Name = "comboBoxDampingTime";
            this.comboBoxDampingTime.Size = new System.Drawing.Size(115, 21);
            this.comboBoxDampingTime.TabIndex = 32;
            // 
            // buttonReadMenuSettings
            // 
            this.buttonReadMenuSettings.Location = new System.Drawing.Point(8, 422);
            this.buttonReadMenuSettings.Name = "buttonReadMenuSettings";
            this.buttonReadMenuSettings.Size = new System.Drawing.Size(100, 23);
            this.buttonReadMenuSettings.TabIndex = 33;
            this.buttonReadMenuSettings.Text = "Read";
            this.buttonReadMenuSettings.UseVisualStyleBackColor = true;
            this.buttonReadMenuSettings.Click += new System.EventHandler(this.buttonReadMenuSettings_Click);
            // 
            // buttonWriteMenuSettings
            // 
            this.buttonWriteMenuSettings.Location = new System.Drawing.Point(220, 422);
            this.buttonWriteMenuSettings.Name = "buttonWriteMenuSettings";
            this.buttonWriteMenuSettings.Size = new System.Drawing.Size(100, 23);
            this.buttonWriteMenuSettings.TabIndex = 34;
            this.buttonWriteMenuSettings.Text = "Write";
            this.buttonWriteMenuSettings.UseVisualStyleBackColor = true;
            this.buttonWriteMenuSettings.Click += new System.EventHandler(this.buttonWriteMenuSettings_Click);
            // 
            // groupBoxDatalogger
            // 
            this.groupBoxDatalogger.Controls.Add(this.quavabexListView);
            this.groupBoxDatalogger.Controls.Add(this.quavabexSolidProgressBar);
            this.groupBoxDatalogger.Controls.Add(this.buttonReadDataloggerContentTable);
            this.groupBoxDatalogger.Controls.Add(this.buttonReadListboxItems);
            this.groupBoxDatalogger.Controls.Add(this.buttonCancelReadingDatalogger);
            this.groupBoxDatalogger.Location = new System.Drawing.Point(340, 3);
            this.groupBoxDatalogger.Name = "groupBoxDatalogger";
            this.groupBoxDatalogger.Size = new System.Drawing.Size(283, 248);
            this.groupBoxDatalogger.TabIndex = 4;
            this.groupBoxDatalogger.TabStop = false;
            this.groupBoxDatalogger.Text = "Datalogger";
            // 
            // quavabexListView
            // 
            this.quavabexListView.Location = new System.Drawing.Point(8, 19);
            this.quavabexListView.Name = "quavabexListView";
            this.quavabexListView.Size = new System.Drawing.Size(267, 140);
            this.quavabexListView.TabIndex = 0;
            // 
            // quavabexSolidProgressBar
            // 
            this.quavabexSolidProgressBar.FormatString = "{0:F0}";
            this.quavabexSolidProgressBar.Location = new System.Drawing.Point(8, 163);
            this.quavabexSolidProgressBar.Name = "quavabexSolidProgressBar";
            this.quavabexSolidProgressBar.Size = new System.Drawing.Size(267, 20);
            this.quavabexSolidProgressBar.TabIndex = 1;
            // 
            // buttonReadDataloggerContentTable
            // 
            this.buttonReadDataloggerContentTable.Location = new System.Drawing.Point(8, 189);
            this.buttonReadDataloggerContentTable.Name = "buttonReadDataloggerContentTable";
            this.buttonReadDataloggerContentTable.Size = new System.Drawing.Size(267, 23);
            this.buttonReadDataloggerContentTable.TabIndex = 2;
            this.buttonReadDataloggerContentTable.Text = "Read Index Table";
            this.buttonReadDataloggerContentTable.UseVisualStyleBackColor = true;
            this.buttonReadDataloggerContentTable.Click += new System.EventHandler(this.buttonReadDataloggerContentTable_Click);
            // 
            // buttonReadListboxItems
            // 
            this.buttonReadListboxItems.Location = new System.Drawing.Point(8, 216);
            this.buttonReadListboxItems.Name = "buttonReadListboxItems";
            this.buttonReadListboxItems.Size = new System.Drawing.Size(130, 23);
            this.buttonReadListboxItems.TabIndex = 3;
            this.buttonReadListboxItems.Text = "Download";
            this.buttonReadListboxItems.UseVisualStyleBackColor = true;
            this.buttonReadListboxItems.Click += new System.EventHandler(this.buttonReadListboxItems_Click);
            // 
            // buttonCancelReadingDatalogger
            // 
            this.buttonCancelReadingDatalogger.Location = new System.Drawing.Point(145, 216);
            this.buttonCancelReadingDatalogger.Name = "buttonCancelReadingDatalogger";
            this.buttonCancelReadingDatalogger.Size = new System.Drawing.Size(130, 23);
            this.buttonCancelReadingDatalogger.TabIndex = 4;
            this.buttonCancelReadingDatalogger.Text = "Cancel";
            this.buttonCancelReadingDatalogger.UseVisualStyleBackColor = true;
            this.buttonCancelReadingDatalogger.Click += new System.EventHandler(this.buttonCancelReadingDatalogger_Click);
            // 
            // groupBoxCalibration
            // 
            this.groupBoxCalibration.Controls.Add(this.buttonSetOffsetZero);
            this.groupBoxCalibration.Controls.Add(this.buttonResetZero);
            this.groupBoxCalibration.Location = new System.Drawing.Point(340, 254);
            this.groupBoxCalibration.Name = "groupBoxCalibration";
            this.groupBoxCalibration.Size = new System.Drawing.Size(283, 78);
            this.groupBoxCalibration.TabIndex = 5;
            this.groupBoxCalibration.TabStop = false;
            this.groupBoxCalibration.Text = "Calibration";
            // 
            // buttonSetOffsetZero
            // 
            this.buttonSetOffsetZero.Location = new System.Drawing.Point(8, 19);
            this.buttonSetOffsetZero.Name = "buttonSetOffsetZero";
            this.buttonSetOffsetZero.Size = new System.Drawing.Size(267, 23);
            this.buttonSetOffsetZero.TabIndex = 0;
            this.buttonSetOffsetZero.Text = "Set Zero";
            this.buttonSetOffsetZero.UseVisualStyleBackColor = true;
            this.buttonSetOffsetZero.Click += new System.EventHandler(this.buttonSetOffsetZero_Click);
            // 
            // buttonResetZero
            // 
            this.buttonResetZero.Location = new System.Drawing.Point(8, 46);
            this.buttonResetZero.Name = "buttonResetZero";
            this.buttonResetZero.Size = new System.Drawing.Size(267, 23);
            this.buttonResetZero.TabIndex = 1;
            this.buttonResetZero.Text = "Reset Zero";
            this.buttonResetZero.UseVisualStyleBackColor = true;
            this.buttonResetZero.Click += new System.EventHandler(this.buttonResetZero_Click);
            // 
            // groupBoxUserUnit
            // 
            this.groupBoxUserUnit.Controls.Add(this.textBoxUserUnit);
            this.groupBoxUserUnit.Controls.Add(this.labelTextHintUserUnit);
            this.groupBoxUserUnit.Controls.Add(this.labelFactorUserUnit);
            this.groupBoxUserUnit.Controls.Add(this.textBoxFactorUserUnit);
            this.groupBoxUserUnit.Controls.Add(this.labelFactorHintUserUnit);
            this.groupBoxUserUnit.Controls.Add(this.buttonReadUserUnit);
            this.groupBoxUserUnit.Controls.Add(this.buttonWriteUserUnit);
            this.groupBoxUserUnit.Location = new System.Drawing.Point(340, 335);
            this.groupBoxUserUnit.Name = "groupBoxUserUnit";
            this.groupBoxUserUnit.Size = new System.Drawing.Size(283, 123);
            this.groupBoxUserUnit.TabIndex = 6;
            this.groupBoxUserUnit.TabStop = false;
            this.groupBoxUserUnit.Text = "User Unit";
            // 
            // textBoxUserUnit
            // 
            this.textBoxUserUnit.Location = new System.Drawing.Point(8, 20);
            this.textBoxUserUnit.MaxLength = 6;
            this.textBoxUserUnit.Name = "textBoxUserUnit";
            this.textBoxUserUnit.Size = new System.Drawing.Size(80, 20);
            this.textBoxUserUnit.TabIndex = 0;
            // 
            // labelTextHintUserUnit
            // 
            this.labelTextHintUserUnit.AutoSize = true;
            this.labelTextHintUserUnit.Location = new System.Drawing.Point(95, 23);
            this.labelTextHintUserUnit.Name = "labelTextHintUserUnit";
            this.labelTextHintUserUnit.TabIndex = 1;
            this.labelTextHintUserUnit.Text = "(max. 6 Characters)";
            // 
            // labelFactorUserUnit
            // 
            this.labelFactorUserUnit.AutoSize = true;
            this.labelFactorUserUnit.Location = new System.Drawing.Point(8, 50);
            this.labelFactorUserUnit.Name = "labelFactorUserUnit";
            this.labelFactorUserUnit.TabIndex = 2;
            this.labelFactorUserUnit.Text = "Factor:";
            // 
            // textBoxFactorUserUnit
            // 
            this.textBoxFactorUserUnit.Location = new System.Drawing.Point(95, 47);
            this.textBoxFactorUserUnit.Name = "textBoxFactorUserUnit";
            this.textBoxFactorUserUnit.Size = new System.Drawing.Size(80, 20);
            this.textBoxFactorUserUnit.TabIndex = 3;
            // 
            // labelFactorHintUserUnit
            // 
            this.labelFactorHintUserUnit.AutoSize = true;
            this.labelFactorHintUserUnit.Location = new System.Drawing.Point(8, 74);
            this.labelFactorHintUserUnit.Name = "labelFactorHintUserUnit";
            this.labelFactorHintUserUnit.TabIndex = 4;
            this.labelFactorHintUserUnit.Text = "(from bar into user unit)";
            // 
            // buttonReadUserUnit
            // 
            this.buttonReadUserUnit.Location = new System.Drawing.Point(8, 93);
            this.buttonReadUserUnit.Name = "buttonReadUserUnit";
            this.buttonReadUserUnit.Size = new System.Drawing.Size(100, 23);
            this.buttonReadUserUnit.TabIndex = 5;
            this.buttonReadUserUnit.Text = "Read";
            this.buttonReadUserUnit.UseVisualStyleBackColor = true;
            this.buttonReadUserUnit.Click += new System.EventHandler(this.buttonReadUserUnit_Click);
            // 
            // buttonWriteUserUnit
            // 
            this.buttonWriteUserUnit.Location = new System.Drawing.Point(175, 93);
            this.buttonWriteUserUnit.Name = "buttonWriteUserUnit";
            this.buttonWriteUserUnit.Size = new System.Drawing.Size(100, 23);
            this.buttonWriteUserUnit.TabIndex = 6;
            this.buttonWriteUserUnit.Text = "Write";
            this.buttonWriteUserUnit.UseVisualStyleBackColor = true;
            this.buttonWriteUserUnit.Click += new System.EventHandler(this.buttonWriteUserUnit_Click);
            // 
            // UCDm01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.groupBoxInterface);
            this.Controls.Add(this.groupBoxDeviceInformation);
            this.Controls.Add(this.groupBoxCurrentValue);
            this.Controls.Add(this.groupBoxMenuSettings);
            this.Controls.Add(this.groupBoxDatalogger);
            this.Controls.Add(this.groupBoxCalibration);
            this.Controls.Add(this.groupBoxUserUnit);
            this.Name = "UCDm01";
            this.Size = new System.Drawing.Size(628, 464);
            this.groupBoxInterface.ResumeLayout(false);
            this.groupBoxInterface.PerformLayout();
            this.groupBoxDeviceInformation.ResumeLayout(false);
            this.groupBoxDeviceInformation.PerformLayout();
            this.groupBoxCurrentValue.ResumeLayout(false);
            this.groupBoxCurrentValue.PerformLayout();
            this.groupBoxMenuSettings.ResumeLayout(false);
            this.groupBoxMenuSettings.PerformLayout();
            this.groupBoxDatalogger.ResumeLayout(false);
            this.groupBoxDatalogger.PerformLayout();
            this.groupBoxCalibration.ResumeLayout(false);
            this.groupBoxCalibration.PerformLayout();
            this.groupBoxUserUnit.ResumeLayout(false);
            this.groupBoxUserUnit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataloggerIntervall)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxInterface;
        private System.Windows.Forms.GroupBox groupBoxDeviceInformation;
        private System.Windows.Forms.GroupBox groupBoxCurrentValue;
        private System.Windows.Forms.GroupBox groupBoxMenuSettings;
        private System.Windows.Forms.GroupBox groupBoxDatalogger;
        private System.Windows.Forms.GroupBox groupBoxCalibration;
        private System.Windows.Forms.GroupBox groupBoxUserUnit;
        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.Button ButtonClose;
        private System.Windows.Forms.Label labelSerialNumberDevice;
        private System.Windows.Forms.Label labelSerialNumberDeviceValue;
        private System.Windows.Forms.Label labelSerialNumberTransmitter;
        private System.Windows.Forms.Label labelSerialNumberTransmitterValue;
        private System.Windows.Forms.Label labelPressureRange;
        private System.Windows.Forms.Label labelPressureRangeValue;
        private System.Windows.Forms.Label labelPressureTypeText;
        private System.Windows.Forms.Label labelPressureType;
        private System.Windows.Forms.Label labelTemperatureRangeText;
        private System.Windows.Forms.Label labelTemperatureRange;
        private System.Windows.Forms.Label labelStoredItemsText;
        private System.Windows.Forms.Label labelStoredItems;
        private System.Windows.Forms.Label labelDateOfProduktionText;
        private System.Windows.Forms.Label labelDateOfProduktion;
        private System.Windows.Forms.Button buttonReadCommonData;
        private System.Windows.Forms.Label labelCurrentPressureText;
        private System.Windows.Forms.Label labelCurrentPressure;
        private System.Windows.Forms.Label labelCurrentTemperatureText;
        private System.Windows.Forms.Label labelCurrentTemperature;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxDate;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxTime;
        private System.Windows.Forms.Label labelUnitPressure;
        private System.Windows.Forms.ComboBox comboBoxUnitPressure;
        private System.Windows.Forms.Label labelUnitTemperature;
        private System.Windows.Forms.ComboBox comboBoxUnitTemperature;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.Label labelMeasurementRate;
        private System.Windows.Forms.ComboBox comboBoxMeasurementRate;
        private System.Windows.Forms.Label labelSwitchOffTime;
        private System.Windows.Forms.ComboBox comboBoxSwitchOffTime;
        private System.Windows.Forms.Label labelDataloggerMode;
        private System.Windows.Forms.ComboBox comboBoxDataloggerMode;
        private System.Windows.Forms.Label labelDataloggerIntervall;
        private System.Windows.Forms.NumericUpDown numericUpDownDataloggerIntervall;
        private System.Windows.Forms.ComboBox comboBoxDataloggerIntervall;
        private System.Windows.Forms.Label labelDataloggerTime;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxDataloggerTime;
        private System.Windows.Forms.Label labelDeleteLoggedItems;
        private System.Windows.Forms.ComboBox comboBoxDeleteLoggedValues;
        private System.Windows.Forms.Label labelFunctionLeftButton;
        private System.Windows.Forms.ComboBox comboBoxFunctionLeftButton;
        private System.Windows.Forms.Label labelFunctionRightButton;
        private System.Windows.Forms.ComboBox comboBoxFunctionRightButton;
        private System.Windows.Forms.Label labelBacklightOnTime;
        private System.Windows.Forms.ComboBox comboBoxBacklightOnTime;
        private System.Windows.Forms.Label labelBacklightBrightness;
        private System.Windows.Forms.ComboBox comboBoxBacklightBrightness;
        private System.Windows.Forms.Label labelDampingTime;
        private System.Windows.Forms.ComboBox comboBoxDampingTime;
        private System.Windows.Forms.Button buttonReadMenuSettings;
        private System.Windows.Forms.Button buttonWriteMenuSettings;
        private QUAVABEX.CustomControls.QuavabexListView quavabexListView;
        private QUAVABEX.CustomControls.QuavabexSolidProgressBar quavabexSolidProgressBar;
        private System.Windows.Forms.Button buttonReadDataloggerContentTable;
        private System.Windows.Forms.Button buttonReadListboxItems;
        private System.Windows.Forms.Button buttonCancelReadingDatalogger;
        private System.Windows.Forms.Button buttonSetOffsetZero;
        private System.Windows.Forms.Button buttonResetZero;
        private System.Windows.Forms.TextBox textBoxUserUnit;
        private System.Windows.Forms.Label labelTextHintUserUnit;
        private System.Windows.Forms.Label labelFactorUserUnit;
        private System.Windows.Forms.TextBox textBoxFactorUserUnit;
        private System.Windows.Forms.Label labelFactorHintUserUnit;
        private System.Windows.Forms.Button buttonReadUserUnit;
        private System.Windows.Forms.Button buttonWriteUserUnit;
    }
}
