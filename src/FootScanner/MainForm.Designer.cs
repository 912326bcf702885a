namespace FootScanner
{
    partial class MainForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrateScannerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.scanFootToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.rescanFootToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.picture_box_First_form = new System.Windows.Forms.PictureBox();
            this.picload = new System.Windows.Forms.PictureBox();
            this.label11 = new System.Windows.Forms.Label();
            this.installedCamera = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btn_Calibrate_scanner = new System.Windows.Forms.Button();
            this.lbl_luminosity = new System.Windows.Forms.Label();
            this.trck_luminosity = new System.Windows.Forms.TrackBar();
            this.rbn_online = new System.Windows.Forms.RadioButton();
            this.rbn_offline = new System.Windows.Forms.RadioButton();
            this.lbl_uid = new System.Windows.Forms.Label();
            this.txt_uid = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.lblCamID = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtInstalledCount = new System.Windows.Forms.TextBox();
            this.lbl_name = new System.Windows.Forms.Label();
            this.txt_fName = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_Sname = new System.Windows.Forms.TextBox();
            this.lbl_sex = new System.Windows.Forms.Label();
            this.cb_Sex = new System.Windows.Forms.ComboBox();
            this.lbl_mobile = new System.Windows.Forms.Label();
            this.txt_mobile = new System.Windows.Forms.TextBox();
            this.lbl_email = new System.Windows.Forms.Label();
            this.txt_email = new System.Windows.Forms.TextBox();
            this.rbn_country = new System.Windows.Forms.Label();
            this.cb_country = new System.Windows.Forms.ComboBox();
            this.lbl_state = new System.Windows.Forms.Label();
            this.cb_state = new System.Windows.Forms.ComboBox();
            this.lbl_city = new System.Windows.Forms.Label();
            this.cb_City = new System.Windows.Forms.ComboBox();
            this.lbl_height = new System.Windows.Forms.Label();
            this.txt_height = new System.Windows.Forms.TextBox();
            this.lbl_weight = new System.Windows.Forms.Label();
            this.txt_weight = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_Diabetic = new System.Windows.Forms.ComboBox();
            this.lbl_date = new System.Windows.Forms.Label();
            this.txt_date = new System.Windows.Forms.DateTimePicker();
            this.label44 = new System.Windows.Forms.Label();
            this.txtSRNo = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtInstructions = new System.Windows.Forms.TextBox();
            this.m_calender = new System.Windows.Forms.MonthCalendar();
            this.lbl_pLeftFoot = new System.Windows.Forms.Label();
            this.lbl_pRightFoot = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_leftTotel = new System.Windows.Forms.TextBox();
            this.txt_rightTotel = new System.Windows.Forms.TextBox();
            this.lbl_metatarsal = new System.Windows.Forms.Label();
            this.txt_leftMetatarsal = new System.Windows.Forms.TextBox();
            this.txt_rightMetatarsal = new System.Windows.Forms.TextBox();
            this.lbl_heel = new System.Windows.Forms.Label();
            this.txt_leftHeel = new System.Windows.Forms.TextBox();
            this.txt_rightHeel = new System.Windows.Forms.TextBox();
            this.lbl_persantage = new System.Windows.Forms.Label();
            this.txt_leftPersantage = new System.Windows.Forms.TextBox();
            this.txt_rightPersantage = new System.Windows.Forms.TextBox();
            this.lbl_type = new System.Windows.Forms.Label();
            this.cb_leftType = new System.Windows.Forms.ComboBox();
            this.cb_rightType = new System.Windows.Forms.ComboBox();
            this.lbl_footLenght = new System.Windows.Forms.Label();
            this.txt_leftFootLenght = new System.Windows.Forms.TextBox();
            this.txt_rightFootLenght = new System.Windows.Forms.TextBox();
            this.lbl_footWidth = new System.Windows.Forms.Label();
            this.txt_leftFootWidth = new System.Windows.Forms.TextBox();
            this.txt_rightFootWidth = new System.Windows.Forms.TextBox();
            this.lbl_footType = new System.Windows.Forms.Label();
            this.cb_leftFoottype = new System.Windows.Forms.ComboBox();
            this.cb_rightFoottype = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_leftShoeSize = new System.Windows.Forms.TextBox();
            this.txt_rightShoeSize = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbo_LeftFootFit = new System.Windows.Forms.ComboBox();
            this.cbo_RightFootFit = new System.Windows.Forms.ComboBox();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture_box_First_form)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trck_luminosity)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem2,
            this.connectToolStripMenuItem2,
            this.calibrateScannerToolStripMenuItem1,
            this.scanFootToolStripMenuItem1,
            this.rescanFootToolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1184, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileToolStripMenuItem2
            // 
            this.fileToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveDataToolStripMenuItem,
            this.editDataToolStripMenuItem});
            this.fileToolStripMenuItem2.Name = "fileToolStripMenuItem2";
            this.fileToolStripMenuItem2.Text = "File";
            // 
            // saveDataToolStripMenuItem
            // 
            this.saveDataToolStripMenuItem.Enabled = false;
            this.saveDataToolStripMenuItem.Name = "saveDataToolStripMenuItem";
            this.saveDataToolStripMenuItem.Text = "Save Data";
            this.saveDataToolStripMenuItem.Click += new System.EventHandler(this.saveDataToolStripMenuItem_Click);
            // 
            // editDataToolStripMenuItem
            // 
            this.editDataToolStripMenuItem.Name = "editDataToolStripMenuItem";
            this.editDataToolStripMenuItem.Text = "Edit Data";
            this.editDataToolStripMenuItem.Click += new System.EventHandler(this.editDataToolStripMenuItem_Click);
            // 
            // connectToolStripMenuItem2
            // 
            this.connectToolStripMenuItem2.Name = "connectToolStripMenuItem2";
            this.connectToolStripMenuItem2.Text = "Connect";
            this.connectToolStripMenuItem2.Click += new System.EventHandler(this.btn_connect_Click);
            // 
            // calibrateScannerToolStripMenuItem1
            // 
            this.calibrateScannerToolStripMenuItem1.Name = "calibrateScannerToolStripMenuItem1";
            this.calibrateScannerToolStripMenuItem1.Text = "Calibrate Scanner";
            this.calibrateScannerToolStripMenuItem1.Click += new System.EventHandler(this.btn_Calibrate_scanner_Click);
            // 
            // scanFootToolStripMenuItem1
            // 
            this.scanFootToolStripMenuItem1.Name = "scanFootToolStripMenuItem1";
            this.scanFootToolStripMenuItem1.Text = "Scan Foot";
            this.scanFootToolStripMenuItem1.Click += new System.EventHandler(this.scanFootToolStripMenuItem1_Click);
            // 
            // rescanFootToolStripMenuItem1
            // 
            this.rescanFootToolStripMenuItem1.Name = "rescanFootToolStripMenuItem1";
            this.rescanFootToolStripMenuItem1.Text = "Rescan Foot";
            this.rescanFootToolStripMenuItem1.Click += new System.EventHandler(this.rescanFootToolStripMenuItem1_Click);
            // 
            // picture_box_First_form
            // 
            this.picture_box_First_form.BackColor = System.Drawing.Color.Black;
            this.picture_box_First_form.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture_box_First_form.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picture_box_First_form.TabStop = false;
            this.picture_box_First_form.Location = new System.Drawing.Point(12, 34);
            this.picture_box_First_form.Name = "picture_box_First_form";
            this.picture_box_First_form.Size = new System.Drawing.Size(480, 360);
            this.picture_box_First_form.TabIndex = 1;
            // 
            // picload
            // 
            this.picload.BackColor = System.Drawing.Color.DeepPink;
            this.picload.TabStop = false;
            this.picload.Visible = false;
            this.picload.Location = new System.Drawing.Point(12, 396);
            this.picload.Name = "picload";
            this.picload.Size = new System.Drawing.Size(480, 6);
            this.picload.TabIndex = 2;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(12, 413);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(70, 13);
            this.label11.TabIndex = 3;
            this.label11.Text = "Camera";
            // 
            // installedCamera
            // 
            this.installedCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.installedCamera.Location = new System.Drawing.Point(90, 410);
            this.installedCamera.Name = "installedCamera";
            this.installedCamera.Size = new System.Drawing.Size(250, 21);
            this.installedCamera.TabIndex = 4;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.LightGray;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Location = new System.Drawing.Point(468, 408);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // btn_Calibrate_scanner
            // 
            this.btn_Calibrate_scanner.Location = new System.Drawing.Point(12, 440);
            this.btn_Calibrate_scanner.Name = "btn_Calibrate_scanner";
            this.btn_Calibrate_scanner.Size = new System.Drawing.Size(160, 28);
            this.btn_Calibrate_scanner.TabIndex = 6;
            this.btn_Calibrate_scanner.Text = "Calibrate Scanner";
            this.btn_Calibrate_scanner.Click += new System.EventHandler(this.btn_Calibrate_scanner_Click);
            // 
            // lbl_luminosity
            // 
            this.lbl_luminosity.Location = new System.Drawing.Point(12, 485);
            this.lbl_luminosity.Name = "lbl_luminosity";
            this.lbl_luminosity.Size = new System.Drawing.Size(70, 13);
            this.lbl_luminosity.TabIndex = 7;
            this.lbl_luminosity.Text = "Luminosity";
            // 
            // trck_luminosity
            // 
            this.trck_luminosity.Enabled = false;
            this.trck_luminosity.Maximum = 100;
            this.trck_luminosity.Location = new System.Drawing.Point(90, 478);
            this.trck_luminosity.Name = "trck_luminosity";
            this.trck_luminosity.Size = new System.Drawing.Size(250, 45);
            this.trck_luminosity.TabIndex = 8;
            // 
            // rbn_online
            // 
            this.rbn_online.AutoSize = true;
            this.rbn_online.Location = new System.Drawing.Point(12, 530);
            this.rbn_online.Name = "rbn_online";
            this.rbn_online.Size = new System.Drawing.Size(80, 17);
            this.rbn_online.TabIndex = 9;
            this.rbn_online.Text = "Online";
            // 
            // rbn_offline
            // 
            this.rbn_offline.AutoSize = true;
            this.rbn_offline.Location = new System.Drawing.Point(100, 530);
            this.rbn_offline.Name = "rbn_offline";
            this.rbn_offline.Size = new System.Drawing.Size(80, 17);
            this.rbn_offline.TabIndex = 10;
            this.rbn_offline.Text = "Offline";
            // 
            // lbl_uid
            // 
            this.lbl_uid.Location = new System.Drawing.Point(12, 563);
            this.lbl_uid.Name = "lbl_uid";
            this.lbl_uid.Size = new System.Drawing.Size(90, 13);
            this.lbl_uid.TabIndex = 11;
            this.lbl_uid.Text = "Client ID";
            // 
            // txt_uid
            // 
            this.txt_uid.ReadOnly = true;
            this.txt_uid.Location = new System.Drawing.Point(110, 560);
            this.txt_uid.Name = "txt_uid";
            this.txt_uid.Size = new System.Drawing.Size(230, 20);
            this.txt_uid.TabIndex = 12;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(12, 593);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 13);
            this.label12.TabIndex = 13;
            this.label12.Text = "Camera ID";
            // 
            // lblCamID
            // 
            this.lblCamID.Location = new System.Drawing.Point(110, 593);
            this.lblCamID.Name = "lblCamID";
            this.lblCamID.Size = new System.Drawing.Size(230, 13);
            this.lblCamID.TabIndex = 14;
            this.lblCamID.Text = "";
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(12, 623);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(90, 13);
            this.label25.TabIndex = 15;
            this.label25.Text = "Installed Count";
            // 
            // txtInstalledCount
            // 
            this.txtInstalledCount.ReadOnly = true;
            this.txtInstalledCount.Location = new System.Drawing.Point(110, 620);
            this.txtInstalledCount.Name = "txtInstalledCount";
            this.txtInstalledCount.Size = new System.Drawing.Size(230, 20);
            this.txtInstalledCount.TabIndex = 16;
            // 
            // lbl_name
            // 
            this.lbl_name.Location = new System.Drawing.Point(510, 43);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(90, 13);
            this.lbl_name.TabIndex = 17;
            this.lbl_name.Text = "First Name";
            // 
            // txt_fName
            // 
            this.txt_fName.Location = new System.Drawing.Point(605, 40);
            this.txt_fName.Name = "txt_fName";
            this.txt_fName.Size = new System.Drawing.Size(200, 20);
            this.txt_fName.TabIndex = 18;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(510, 73);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(90, 13);
            this.label14.TabIndex = 19;
            this.label14.Text = "Last Name";
            // 
            // txt_Sname
            // 
            this.txt_Sname.Location = new System.Drawing.Point(605, 70);
            this.txt_Sname.Name = "txt_Sname";
            this.txt_Sname.Size = new System.Drawing.Size(200, 20);
            this.txt_Sname.TabIndex = 20;
            // 
            // lbl_sex
            // 
            this.lbl_sex.Location = new System.Drawing.Point(510, 103);
            this.lbl_sex.Name = "lbl_sex";
            this.lbl_sex.Size = new System.Drawing.Size(90, 13);
            this.lbl_sex.TabIndex = 21;
            this.lbl_sex.Text = "Sex";
            // 
            // cb_Sex
            // 
            this.cb_Sex.Items.AddRange(new object[] {
            "Select",
            "Male",
            "Female"});
            this.cb_Sex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Sex.Location = new System.Drawing.Point(605, 100);
            this.cb_Sex.Name = "cb_Sex";
            this.cb_Sex.Size = new System.Drawing.Size(200, 21);
            this.cb_Sex.TabIndex = 22;
            // 
            // lbl_mobile
            // 
            this.lbl_mobile.Location = new System.Drawing.Point(510, 133);
            this.lbl_mobile.Name = "lbl_mobile";
            this.lbl_mobile.Size = new System.Drawing.Size(90, 13);
            this.lbl_mobile.TabIndex = 23;
            this.lbl_mobile.Text = "Mobile";
            // 
            // txt_mobile
            // 
            this.txt_mobile.Location = new System.Drawing.Point(605, 130);
            this.txt_mobile.Name = "txt_mobile";
            this.txt_mobile.Size = new System.Drawing.Size(200, 20);
            this.txt_mobile.TabIndex = 24;
            // 
            // lbl_email
            // 
            this.lbl_email.Location = new System.Drawing.Point(510, 163);
            this.lbl_email.Name = "lbl_email";
            this.lbl_email.Size = new System.Drawing.Size(90, 13);
            this.lbl_email.TabIndex = 25;
            this.lbl_email.Text = "Email";
            // 
            // txt_email
            // 
            this.txt_email.Location = new System.Drawing.Point(605, 160);
            this.txt_email.Name = "txt_email";
            this.txt_email.Size = new System.Drawing.Size(200, 20);
            this.txt_email.TabIndex = 26;
            // 
            // rbn_country
            // 
            this.rbn_country.Location = new System.Drawing.Point(510, 193);
            this.rbn_country.Name = "rbn_country";
            this.rbn_country.Size = new System.Drawing.Size(90, 13);
            this.rbn_country.TabIndex = 27;
            this.rbn_country.Text = "Country";
            // 
            // cb_country
            // 
            this.cb_country.Location = new System.Drawing.Point(605, 190);
            this.cb_country.Name = "cb_country";
            this.cb_country.Size = new System.Drawing.Size(200, 21);
            this.cb_country.TabIndex = 28;
            this.cb_country.SelectedIndexChanged += new System.EventHandler(this.cb_country_SelectedIndexChanged);
            // 
            // lbl_state
            // 
            this.lbl_state.Location = new System.Drawing.Point(510, 223);
            this.lbl_state.Name = "lbl_state";
            this.lbl_state.Size = new System.Drawing.Size(90, 13);
            this.lbl_state.TabIndex = 29;
            this.lbl_state.Text = "State";
            // 
            // cb_state
            // 
            this.cb_state.Location = new System.Drawing.Point(605, 220);
            this.cb_state.Name = "cb_state";
            this.cb_state.Size = new System.Drawing.Size(200, 21);
            this.cb_state.TabIndex = 30;
            this.cb_state.SelectedIndexChanged += new System.EventHandler(this.cb_state_SelectedIndexChanged);
            // 
            // lbl_city
            // 
            this.lbl_city.Location = new System.Drawing.Point(510, 253);
            this.lbl_city.Name = "lbl_city";
            this.lbl_city.Size = new System.Drawing.Size(90, 13);
            this.lbl_city.TabIndex = 31;
            this.lbl_city.Text = "City";
            // 
            // cb_City
            // 
            this.cb_City.Location = new System.Drawing.Point(605, 250);
            this.cb_City.Name = "cb_City";
            this.cb_City.Size = new System.Drawing.Size(200, 21);
            this.cb_City.TabIndex = 32;
            // 
            // lbl_height
            // 
            this.lbl_height.Location = new System.Drawing.Point(510, 283);
            this.lbl_height.Name = "lbl_height";
            this.lbl_height.Size = new System.Drawing.Size(90, 13);
            this.lbl_height.TabIndex = 33;
            this.lbl_height.Text = "Height (cm)";
            // 
            // txt_height
            // 
            this.txt_height.Location = new System.Drawing.Point(605, 280);
            this.txt_height.Name = "txt_height";
            this.txt_height.Size = new System.Drawing.Size(200, 20);
            this.txt_height.TabIndex = 34;
            // 
            // lbl_weight
            // 
            this.lbl_weight.Location = new System.Drawing.Point(510, 313);
            this.lbl_weight.Name = "lbl_weight";
            this.lbl_weight.Size = new System.Drawing.Size(90, 13);
            this.lbl_weight.TabIndex = 35;
            this.lbl_weight.Text = "Weight (kg)";
            // 
            // txt_weight
            // 
            this.txt_weight.Location = new System.Drawing.Point(605, 310);
            this.txt_weight.Name = "txt_weight";
            this.txt_weight.Size = new System.Drawing.Size(200, 20);
            this.txt_weight.TabIndex = 36;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(510, 343);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 37;
            this.label1.Text = "Diabetic";
            // 
            // cb_Diabetic
            // 
            this.cb_Diabetic.Items.AddRange(new object[] {
            "Select",
            "Yes",
            "No"});
            this.cb_Diabetic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Diabetic.Location = new System.Drawing.Point(605, 340);
            this.cb_Diabetic.Name = "cb_Diabetic";
            this.cb_Diabetic.Size = new System.Drawing.Size(200, 21);
            this.cb_Diabetic.TabIndex = 38;
            // 
            // lbl_date
            // 
            this.lbl_date.Location = new System.Drawing.Point(510, 373);
            this.lbl_date.Name = "lbl_date";
            this.lbl_date.Size = new System.Drawing.Size(90, 13);
            this.lbl_date.TabIndex = 39;
            this.lbl_date.Text = "Scan Date";
            // 
            // txt_date
            // 
            this.txt_date.Location = new System.Drawing.Point(605, 370);
            this.txt_date.Name = "txt_date";
            this.txt_date.Size = new System.Drawing.Size(200, 20);
            this.txt_date.TabIndex = 40;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(510, 403);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(90, 13);
            this.label44.TabIndex = 41;
            this.label44.Text = "SR No";
            // 
            // txtSRNo
            // 
            this.txtSRNo.Location = new System.Drawing.Point(605, 400);
            this.txtSRNo.Name = "txtSRNo";
            this.txtSRNo.Size = new System.Drawing.Size(200, 20);
            this.txtSRNo.TabIndex = 42;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(510, 433);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(90, 13);
            this.label17.TabIndex = 43;
            this.label17.Text = "Instructions";
            // 
            // txtInstructions
            // 
            this.txtInstructions.Multiline = true;
            this.txtInstructions.Location = new System.Drawing.Point(605, 430);
            this.txtInstructions.Name = "txtInstructions";
            this.txtInstructions.Size = new System.Drawing.Size(200, 80);
            this.txtInstructions.TabIndex = 44;
            // 
            // m_calender
            // 
            this.m_calender.Visible = false;
            this.m_calender.Location = new System.Drawing.Point(605, 520);
            this.m_calender.Name = "m_calender";
            this.m_calender.TabIndex = 45;
            // 
            // lbl_pLeftFoot
            // 
            this.lbl_pLeftFoot.Location = new System.Drawing.Point(955, 40);
            this.lbl_pLeftFoot.Name = "lbl_pLeftFoot";
            this.lbl_pLeftFoot.Size = new System.Drawing.Size(100, 13);
            this.lbl_pLeftFoot.TabIndex = 46;
            this.lbl_pLeftFoot.Text = "Left Foot";
            // 
            // lbl_pRightFoot
            // 
            this.lbl_pRightFoot.Location = new System.Drawing.Point(1065, 40);
            this.lbl_pRightFoot.Name = "lbl_pRightFoot";
            this.lbl_pRightFoot.Size = new System.Drawing.Size(100, 13);
            this.lbl_pRightFoot.TabIndex = 47;
            this.lbl_pRightFoot.Text = "Right Foot";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(830, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 13);
            this.label2.TabIndex = 48;
            this.label2.Text = "Total Pressure";
            // 
            // txt_leftTotel
            // 
            this.txt_leftTotel.Location = new System.Drawing.Point(955, 65);
            this.txt_leftTotel.Name = "txt_leftTotel";
            this.txt_leftTotel.Size = new System.Drawing.Size(100, 20);
            this.txt_leftTotel.TabIndex = 49;
            // 
            // txt_rightTotel
            // 
            this.txt_rightTotel.Location = new System.Drawing.Point(1065, 65);
            this.txt_rightTotel.Name = "txt_rightTotel";
            this.txt_rightTotel.Size = new System.Drawing.Size(100, 20);
            this.txt_rightTotel.TabIndex = 50;
            // 
            // lbl_metatarsal
            // 
            this.lbl_metatarsal.Location = new System.Drawing.Point(830, 98);
            this.lbl_metatarsal.Name = "lbl_metatarsal";
            this.lbl_metatarsal.Size = new System.Drawing.Size(120, 13);
            this.lbl_metatarsal.TabIndex = 51;
            this.lbl_metatarsal.Text = "Metatarsal";
            // 
            // txt_leftMetatarsal
            // 
            this.txt_leftMetatarsal.Location = new System.Drawing.Point(955, 95);
            this.txt_leftMetatarsal.Name = "txt_leftMetatarsal";
            this.txt_leftMetatarsal.Size = new System.Drawing.Size(100, 20);
            this.txt_leftMetatarsal.TabIndex = 52;
            // 
            // txt_rightMetatarsal
            // 
            this.txt_rightMetatarsal.Location = new System.Drawing.Point(1065, 95);
            this.txt_rightMetatarsal.Name = "txt_rightMetatarsal";
            this.txt_rightMetatarsal.Size = new System.Drawing.Size(100, 20);
            this.txt_rightMetatarsal.TabIndex = 53;
            // 
            // lbl_heel
            // 
            this.lbl_heel.Location = new System.Drawing.Point(830, 128);
            this.lbl_heel.Name = "lbl_heel";
            this.lbl_heel.Size = new System.Drawing.Size(120, 13);
            this.lbl_heel.TabIndex = 54;
            this.lbl_heel.Text = "Heel";
            // 
            // txt_leftHeel
            // 
            this.txt_leftHeel.Location = new System.Drawing.Point(955, 125);
            this.txt_leftHeel.Name = "txt_leftHeel";
            this.txt_leftHeel.Size = new System.Drawing.Size(100, 20);
            this.txt_leftHeel.TabIndex = 55;
            // 
            // txt_rightHeel
            // 
            this.txt_rightHeel.Location = new System.Drawing.Point(1065, 125);
            this.txt_rightHeel.Name = "txt_rightHeel";
            this.txt_rightHeel.Size = new System.Drawing.Size(100, 20);
            this.txt_rightHeel.TabIndex = 56;
            // 
            // lbl_persantage
            // 
            this.lbl_persantage.Location = new System.Drawing.Point(830, 158);
            this.lbl_persantage.Name = "lbl_persantage";
            this.lbl_persantage.Size = new System.Drawing.Size(120, 13);
            this.lbl_persantage.TabIndex = 57;
            this.lbl_persantage.Text = "Arch %";
            // 
            // txt_leftPersantage
            // 
            this.txt_leftPersantage.Location = new System.Drawing.Point(955, 155);
            this.txt_leftPersantage.Name = "txt_leftPersantage";
            this.txt_leftPersantage.Size = new System.Drawing.Size(100, 20);
            this.txt_leftPersantage.TabIndex = 58;
            // 
            // txt_rightPersantage
            // 
            this.txt_rightPersantage.Location = new System.Drawing.Point(1065, 155);
            this.txt_rightPersantage.Name = "txt_rightPersantage";
            this.txt_rightPersantage.Size = new System.Drawing.Size(100, 20);
            this.txt_rightPersantage.TabIndex = 59;
            // 
            // lbl_type
            // 
            this.lbl_type.Location = new System.Drawing.Point(830, 188);
            this.lbl_type.Name = "lbl_type";
            this.lbl_type.Size = new System.Drawing.Size(120, 13);
            this.lbl_type.TabIndex = 60;
            this.lbl_type.Text = "Arch Type";
            // 
            // cb_leftType
            // 
            this.cb_leftType.Items.AddRange(new object[] {
            "Select",
            "Low",
            "Normal",
            "High"});
            this.cb_leftType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_leftType.Location = new System.Drawing.Point(955, 185);
            this.cb_leftType.Name = "cb_leftType";
            this.cb_leftType.Size = new System.Drawing.Size(100, 21);
            this.cb_leftType.TabIndex = 61;
            // 
            // cb_rightType
            // 
            this.cb_rightType.Items.AddRange(new object[] {
            "Select",
            "Low",
            "Normal",
            "High"});
            this.cb_rightType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_rightType.Location = new System.Drawing.Point(1065, 185);
            this.cb_rightType.Name = "cb_rightType";
            this.cb_rightType.Size = new System.Drawing.Size(100, 21);
            this.cb_rightType.TabIndex = 62;
            // 
            // lbl_footLenght
            // 
            this.lbl_footLenght.Location = new System.Drawing.Point(830, 218);
            this.lbl_footLenght.Name = "lbl_footLenght";
            this.lbl_footLenght.Size = new System.Drawing.Size(120, 13);
            this.lbl_footLenght.TabIndex = 63;
            this.lbl_footLenght.Text = "Length";
            // 
            // txt_leftFootLenght
            // 
            this.txt_leftFootLenght.Location = new System.Drawing.Point(955, 215);
            this.txt_leftFootLenght.Name = "txt_leftFootLenght";
            this.txt_leftFootLenght.Size = new System.Drawing.Size(100, 20);
            this.txt_leftFootLenght.TabIndex = 64;
            // 
            // txt_rightFootLenght
            // 
            this.txt_rightFootLenght.Location = new System.Drawing.Point(1065, 215);
            this.txt_rightFootLenght.Name = "txt_rightFootLenght";
            this.txt_rightFootLenght.Size = new System.Drawing.Size(100, 20);
            this.txt_rightFootLenght.TabIndex = 65;
            // 
            // lbl_footWidth
            // 
            this.lbl_footWidth.Location = new System.Drawing.Point(830, 248);
            this.lbl_footWidth.Name = "lbl_footWidth";
            this.lbl_footWidth.Size = new System.Drawing.Size(120, 13);
            this.lbl_footWidth.TabIndex = 66;
            this.lbl_footWidth.Text = "Width";
            // 
            // txt_leftFootWidth
            // 
            this.txt_leftFootWidth.Location = new System.Drawing.Point(955, 245);
            this.txt_leftFootWidth.Name = "txt_leftFootWidth";
            this.txt_leftFootWidth.Size = new System.Drawing.Size(100, 20);
            this.txt_leftFootWidth.TabIndex = 67;
            // 
            // txt_rightFootWidth
            // 
            this.txt_rightFootWidth.Location = new System.Drawing.Point(1065, 245);
            this.txt_rightFootWidth.Name = "txt_rightFootWidth";
            this.txt_rightFootWidth.Size = new System.Drawing.Size(100, 20);
            this.txt_rightFootWidth.TabIndex = 68;
            // 
            // lbl_footType
            // 
            this.lbl_footType.Location = new System.Drawing.Point(830, 278);
            this.lbl_footType.Name = "lbl_footType";
            this.lbl_footType.Size = new System.Drawing.Size(120, 13);
            this.lbl_footType.TabIndex = 69;
            this.lbl_footType.Text = "Foot Type";
            // 
            // cb_leftFoottype
            // 
            this.cb_leftFoottype.Items.AddRange(new object[] {
            "Select",
            "Egyptian",
            "Greek",
            "Roman"});
            this.cb_leftFoottype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_leftFoottype.Location = new System.Drawing.Point(955, 275);
            this.cb_leftFoottype.Name = "cb_leftFoottype";
            this.cb_leftFoottype.Size = new System.Drawing.Size(100, 21);
            this.cb_leftFoottype.TabIndex = 70;
            // 
            // cb_rightFoottype
            // 
            this.cb_rightFoottype.Items.AddRange(new object[] {
            "Select",
            "Egyptian",
            "Greek",
            "Roman"});
            this.cb_rightFoottype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_rightFoottype.Location = new System.Drawing.Point(1065, 275);
            this.cb_rightFoottype.Name = "cb_rightFoottype";
            this.cb_rightFoottype.Size = new System.Drawing.Size(100, 21);
            this.cb_rightFoottype.TabIndex = 71;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(830, 308);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 13);
            this.label9.TabIndex = 72;
            this.label9.Text = "Shoe Size";
            // 
            // txt_leftShoeSize
            // 
            this.txt_leftShoeSize.Location = new System.Drawing.Point(955, 305);
            this.txt_leftShoeSize.Name = "txt_leftShoeSize";
            this.txt_leftShoeSize.Size = new System.Drawing.Size(100, 20);
            this.txt_leftShoeSize.TabIndex = 73;
            // 
            // txt_rightShoeSize
            // 
            this.txt_rightShoeSize.Location = new System.Drawing.Point(1065, 305);
            this.txt_rightShoeSize.Name = "txt_rightShoeSize";
            this.txt_rightShoeSize.Size = new System.Drawing.Size(100, 20);
            this.txt_rightShoeSize.TabIndex = 74;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(830, 338);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 13);
            this.label10.TabIndex = 75;
            this.label10.Text = "Foot Fit";
            // 
            // cbo_LeftFootFit
            // 
            this.cbo_LeftFootFit.Items.AddRange(new object[] {
            "Select",
            "Narrow",
            "Regular",
            "Wide"});
            this.cbo_LeftFootFit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_LeftFootFit.Location = new System.Drawing.Point(955, 335);
            this.cbo_LeftFootFit.Name = "cbo_LeftFootFit";
            this.cbo_LeftFootFit.Size = new System.Drawing.Size(100, 21);
            this.cbo_LeftFootFit.TabIndex = 76;
            // 
            // cbo_RightFootFit
            // 
            this.cbo_RightFootFit.Items.AddRange(new object[] {
            "Select",
            "Narrow",
            "Regular",
            "Wide"});
            this.cbo_RightFootFit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_RightFootFit.Location = new System.Drawing.Point(1065, 335);
            this.cbo_RightFootFit.Name = "cbo_RightFootFit";
            this.cbo_RightFootFit.Size = new System.Drawing.Size(100, 21);
            this.cbo_RightFootFit.TabIndex = 77;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 660);
            this.Controls.Add(this.picture_box_First_form);
            this.Controls.Add(this.picload);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.installedCamera);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btn_Calibrate_scanner);
            this.Controls.Add(this.lbl_luminosity);
            this.Controls.Add(this.trck_luminosity);
            this.Controls.Add(this.rbn_online);
            this.Controls.Add(this.rbn_offline);
            this.Controls.Add(this.lbl_uid);
            this.Controls.Add(this.txt_uid);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.lblCamID);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.txtInstalledCount);
            this.Controls.Add(this.lbl_name);
            this.Controls.Add(this.txt_fName);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txt_Sname);
            this.Controls.Add(this.lbl_sex);
            this.Controls.Add(this.cb_Sex);
            this.Controls.Add(this.lbl_mobile);
            this.Controls.Add(this.txt_mobile);
            this.Controls.Add(this.lbl_email);
            this.Controls.Add(this.txt_email);
            this.Controls.Add(this.rbn_country);
            this.Controls.Add(this.cb_country);
            this.Controls.Add(this.lbl_state);
            this.Controls.Add(this.cb_state);
            this.Controls.Add(this.lbl_city);
            this.Controls.Add(this.cb_City);
            this.Controls.Add(this.lbl_height);
            this.Controls.Add(this.txt_height);
            this.Controls.Add(this.lbl_weight);
            this.Controls.Add(this.txt_weight);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cb_Diabetic);
            this.Controls.Add(this.lbl_date);
            this.Controls.Add(this.txt_date);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.txtSRNo);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtInstructions);
            this.Controls.Add(this.m_calender);
            this.Controls.Add(this.lbl_pLeftFoot);
            this.Controls.Add(this.lbl_pRightFoot);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_leftTotel);
            this.Controls.Add(this.txt_rightTotel);
            this.Controls.Add(this.lbl_metatarsal);
            this.Controls.Add(this.txt_leftMetatarsal);
            this.Controls.Add(this.txt_rightMetatarsal);
            this.Controls.Add(this.lbl_heel);
            this.Controls.Add(this.txt_leftHeel);
            this.Controls.Add(this.txt_rightHeel);
            this.Controls.Add(this.lbl_persantage);
            this.Controls.Add(this.txt_leftPersantage);
            this.Controls.Add(this.txt_rightPersantage);
            this.Controls.Add(this.lbl_type);
            this.Controls.Add(this.cb_leftType);
            this.Controls.Add(this.cb_rightType);
            this.Controls.Add(this.lbl_footLenght);
            this.Controls.Add(this.txt_leftFootLenght);
            this.Controls.Add(this.txt_rightFootLenght);
            this.Controls.Add(this.lbl_footWidth);
            this.Controls.Add(this.txt_leftFootWidth);
            this.Controls.Add(this.txt_rightFootWidth);
            this.Controls.Add(this.lbl_footType);
            this.Controls.Add(this.cb_leftFoottype);
            this.Controls.Add(this.cb_rightFoottype);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txt_leftShoeSize);
            this.Controls.Add(this.txt_rightShoeSize);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cbo_LeftFootFit);
            this.Controls.Add(this.cbo_RightFootFit);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Foot Scanner";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture_box_First_form)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trck_luminosity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
