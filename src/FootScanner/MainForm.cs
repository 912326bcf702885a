/*
 * Runs the main window of a foot scanner station. Connect opens a DirectShow camera whose frames
 * arrive on the camera's own thread, and cam_NewFrame either previews them or, after Scan, saves
 * one frame for the native footprocessing routine and shows the heat-map image it leaves behind.
 * The steps go Connect, Calibrate, Scan, Rescan, and each handler switches the menu items so that
 * only the next sensible step is enabled. The UI thread and the camera thread share isScanClicked
 * and nTotalImgCount. Save writes the customer and measurement fields as local rows, per_id
 * chooses between a new scan and one shown by uploadData, and a separate thread copies unuploaded
 * rows to the central store while Online is checked.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using AForge.Video;
using AForge.Video.DirectShow;
using Newtonsoft.Json;
using System.IO.Ports;
using System.Data.Common;  
using System.Data.SqlClient;
using cyveLix;
using CyveLix;
using clid;
using System.Runtime.InteropServices;

namespace FootScanner
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Bound by P/Invoke with no arguments and no result, so the only link between the saved
        /// frame and the heat map is the files in Infile and Outfile. The DLL is loaded at the
        /// first call, so a missing library only shows up when the first scan frame is processed.
        /// </summary>
        [DllImport("libfootr.dll")]
        public static extern void footprocessing();

        /// <summary>
        /// Read back by cam_NewFrame right after footprocessing returns, and deleted along with the
        /// other Outfile files by delete().
        /// </summary>
        string imgPath = Application.StartupPath + @"\Outfile\HeatMap.jpg";
        /// <summary>
        /// Ends in a backslash, so inPath + nTotalImgCount + ".jpg" gives a file such as
        /// Infile\1.jpg for the first scan.
        /// </summary>
        string inPath = Application.StartupPath + @"\Infile\";
        string outPath = Application.StartupPath + @"\Outfile\";

        /// <summary>
        /// Holds the upload loop started in the constructor; the loop ends by itself once the form
        /// is disposed.
        /// </summary>
        Thread thr;
        /// <summary>
        /// Refilled on every Connect; camera_start uses it to fill the camera combo and to find the
        /// chosen device's moniker.
        /// </summary>
        FilterInfoCollection webcam;
        /// <summary>
        /// Set by camera_start. The Disconnect branch of btn_connect_Click calls Stop on it.
        /// </summary>
        VideoCaptureDevice cam;
        public static string filename;
        string u_dob, u_date, dob, date, file;
        bool isCaliberateClicked, isScanClicked, isSaveClicked, isCameraCaliClicked;
        /// <summary>
        /// Starts at 1 and goes to 2 when cam_NewFrame saves the scan frame. Any value above 1
        /// means the heat map is on screen and live frames are dropped. Scan, Rescan and Disconnect
        /// put it back to 1.
        /// </summary>
        int nTotalImgCount;
        bool result;
        Stream streamToPrint;
        string streamType;
        DataSet _ds;
        Bitmap memoryImage;
        int person_Id;
        /// <summary>
        /// Id of the scan being edited. 0 means a new scan, and Calibrate resets it to 0 so the
        /// next Save inserts rather than updates.
        /// </summary>
        public int per_id;
        public int max_Id;

        public string Start_Vert_X;
        public string Start_Vert_Y;
        public string End_Vert_X;
        public string End_Vert_Y;
        public string Start_Horz_X;
        public string Start_Horz_Y;
        public string End_Horz_X;
        public string End_Horz_Y;

        /// <summary>
        /// Marker rectangles start empty (0,0,0,0) and btn_dimension_Sub_Click resets all
        /// twenty-one of them to that value at once.
        /// </summary>
        Rectangle m_mark_Start_Vert = new Rectangle(0, 0, 0, 0);
        Rectangle m_mark_End_Vert = new Rectangle(0, 0, 0, 0);
        Rectangle m_mark_Start_Horz = new Rectangle(0, 0, 0, 0);
        Rectangle m_mark_End_Horz = new Rectangle(0, 0, 0, 0);
        Rectangle m_mark_C = new Rectangle(0, 0, 0, 0);

        Rectangle m_mark_D1 = new Rectangle(0, 0, 0, 0);
        Rectangle m_mark_D2 = new Rectangle(0, 0, 0, 0);
        Rectangle m_mark_D3 = new Rectangle(0, 0, 0, 0);
        Rectangle m_mark_D4 = new Rectangle(0, 0, 0, 0);
        Rectangle m_mark_D5 = new Rectangle(0, 0, 0, 0);
        Rectangle m_mark_D6 = new Rectangle(0, 0, 0, 0);
        Rectangle m_mark_D7 = new Rectangle(0, 0, 0, 0);
        Rectangle m_mark_D8 = new Rectangle(0, 0, 0, 0);
        Rectangle m_mark_D9 = new Rectangle(0, 0, 0, 0);
        Rectangle m_mark_D10 = new Rectangle(0, 0, 0, 0);
        Rectangle m_mark_D11 = new Rectangle(0, 0, 0, 0);
        Rectangle m_mark_D12 = new Rectangle(0, 0, 0, 0);
        Rectangle m_mark_D13 = new Rectangle(0, 0, 0, 0);
        Rectangle m_mark_D14 = new Rectangle(0, 0, 0, 0);
        Rectangle m_mark_D15 = new Rectangle(0, 0, 0, 0);
        Rectangle m_mark_D16 = new Rectangle(0, 0, 0, 0);

        Point m_pointStart_Hor;
        Point m_pointEnd_Hor;
        Point m_pointStart_Vert;
        Point m_pointEnd_Vert;

        bool dim_Click = false;
        bool mb_start_marked = false;

        Rectangle viewRect;
        Rectangle center;
        bool sub_horz = false;
        bool sub_Vert = false;
        int m_startX = 0;
        int m_startY = 0;

        Pen myPen = new Pen(Color.Red, 3);

        System.Threading.Thread T;

        Bitmap image = null;

        Rectangle[] CaliPoint;
        Rectangle[] CalPt;

        cyveLix.test ts;

        SerialPort port;
        int left;
        int right;
        int m_left;
        int m_right;
        int luminFactor = 0;
        private IContainer components = null;
        bool flag = false;
        int wait = 0;
        string LR = "";
        int cnt = 0;

        /// <summary>
        /// Controls created by InitializeComponent. Several combo boxes use index 0 as the "nothing
        /// chosen" entry, which ComboValue reads as "" and SetCombo falls back to.
        /// </summary>
        PictureBox pictureBox1;
        Button btn_Calibrate_scanner;
        Button btn_help;
        Panel panel2;
        Panel panel34;
        ToolStripMenuItem closeToolStripMenuItem1;
        ToolStripMenuItem exitToolStripMenuItem1;
        ToolStripMenuItem printToolStripMenuItem1;
        ToolStripMenuItem openToolStripMenuItem1;
        ToolStripMenuItem saveToolStripMenuItem1;
        ToolStripMenuItem saveAsToolStripMenuItem1;
        ToolStripMenuItem editDataToolStripMenuItem1;
        ToolStripMenuItem exitToolStripMenuItem2;
        ToolStripMenuItem calibrateScannerToolStripMenuItem1;
        ToolStripMenuItem scanFootToolStripMenuItem1;
        ToolStripMenuItem rescanFootToolStripMenuItem1;
        ToolStripMenuItem connectToolStripMenuItem2;
        ToolStripMenuItem saveToolStripMenuItem2;
        MenuStrip menuStrip1;
        ToolStripMenuItem fileToolStripMenuItem2;
        Panel panel1;
        Label lbl_footType;
        TextBox txt_leftFootWidth;
        TextBox txt_rightFootWidth;
        Label lbl_footWidth;
        Label label19;
        Label lbl_arches;
        Panel panel30;
        TextBox txt_rightPersantage;
        TextBox txt_leftPersantage;
        Label lbl_persantage;
        Label lbl_type;
        Panel panel26;
        Label label2;
        Label label3;
        Label label4;
        TextBox txt_leftTotel;
        TextBox txt_leftMetatarsal;
        TextBox txt_leftHeel;
        Label lbl_pLeftFoot;
        Label lbl_heel;
        Label lbl_metatarsal;
        Label label5;
        Label label6;
        TextBox txt_rightTotel;
        TextBox txt_rightMetatarsal;
        TextBox txt_rightHeel;
        Label lbl_pRightFoot;
        Label label15;
        ComboBox installedCamera;
        ToolStripMenuItem openToolStripMenuItem2;
        ToolStripMenuItem saveDataToolStripMenuItem;
        ToolStripMenuItem editDataToolStripMenuItem;
        Button btn_dimension_Add;
        Button btn_dimension_Sub;
        Button btn_arch_Plus;
        Panel panel4;
        TextBox txt_occupation;
        Label rbn_occupation;
        ComboBox cb_country;
        Panel panel5;
        TextBox txt_staffID;
        Label lbl_date;
        Label lbl_staffID;
        Label lbl_perID;
        Label lbl_uid;
        TextBox txt_uid;
        TextBox txt_perID;
        Label rbn_country;
        TextBox txt_pin;
        Label lbl_pin;
        Label lbl_state;
        TextBox txt_mobile;
        Label lbl_mobile;
        TextBox txt_Sname;
        Label lbl_sex;
        TextBox txt_address;
        TextBox txt_email;
        TextBox txt_fName;
        Label lbl_email;
        Label lbl_address;
        Label lbl_city;
        Label lbl_name;
        Panel pnl_pressure;
        Panel pnl_arch;
        RadioButton rbn_online;
        RadioButton rbn_offline;
        Panel pnl_info_detail;
        ComboBox cb_state;
        MonthCalendar m_calender;
        MonthCalendar m_date_calender;
        Panel panel6;
        Label lbl_footLenght;
        TextBox txt_leftFootLenght;
        TextBox txt_rightFootLenght;
        TextBox txt_rightShoeSize;
        TextBox txt_leftShoeSize;
        Label label9;
        Label label14;
        Label label18;
        Button button1;
        Label label24;
        Button button2;
        ComboBox cb_Sex;
        CheckBox chkShoeSize;
        CheckBox chkFootType;
        CheckBox ckArchType;
        CheckBox chkArch;
        CheckBox chkWidth;
        CheckBox chkLength;
        ComboBox cb_rightFoottype;
        ComboBox cb_leftFoottype;
        ComboBox cb_rightType;
        ComboBox cb_leftType;
        ToolStripMenuItem saveAsToolStripMenuItem;
        ToolStripMenuItem printToolStripMenuItem;
        ToolStripMenuItem printToolStripMenuItem2;
        ToolStripMenuItem helpToolStripMenuItem;
        ToolStripMenuItem camCalibrateToolStripMenuItem;
        PictureBox picture_box_First_form;
        Button button3;
        DateTimePicker txt_date;
        Panel pnl_Password;
        TextBox txt_Password;
        Label label7;
        Button button6;
        Button button5;
        Panel pnl_Luminosity;
        Button button4;
        Label lbl_luminosity;
        TrackBar trck_luminosity;
        Label label22;
        ComboBox cb_City;
        Button btnConfirm;
        Button btnReset;
        Label label16;
        ToolStripMenuItem xToolStripMenuItem;
        ToolStripMenuItem toolStripMenuItem1;
        Button button10;
        TextBox txtInstalledCount;
        Label label25;
        Panel pnlCamProperty;
        Button button12;
        Button button14;
        Button button13;
        TabControl tabControl1;
        TabPage tabPage1;
        TextBox txtDGain;
        TextBox txtDBackComp;
        TextBox TxtDWhiteBal;
        TextBox txtDGamma;
        TextBox txtDSharpness;
        TextBox txtDSaturation;
        TextBox TxtDHue;
        TextBox txtDContrast;
        TextBox txtDBrightness;
        TextBox txtGain;
        TextBox txtBacklightcomp;
        TextBox txtWhiteBalance;
        TextBox txtGamma;
        TextBox txtSharpness;
        TextBox txtSaturation;
        TextBox txtHue;
        TextBox txtContrast;
        TextBox txtbrightness;
        CheckBox chkcolor;
        TrackBar trkBacklightComp;
        TrackBar trkWhiteBal;
        TrackBar trkGamma;
        TrackBar trkGain;
        TrackBar trkSharpness;
        TrackBar trkSaturation;
        TrackBar trkHue;
        TrackBar trkContrast;
        TrackBar trcBrightness;
        Label label34;
        Label label33;
        Label label32;
        Label label31;
        Label label30;
        Label label29;
        Label label28;
        Label label26;
        Label label27;
        Button button11;
        TabPage tabPage2;
        TextBox txtDZoom;
        TextBox txtDTilt;
        TextBox txtDRoll;
        TextBox txtDPan;
        TextBox txtDIris;
        TextBox txtDFocus;
        TextBox txtDExposure;
        TextBox txtZoom;
        TextBox txtTilt;
        TextBox txtRoll;
        TextBox txtPan;
        TextBox txtIris;
        TextBox txtFocus;
        TextBox txtExposure;
        TrackBar trkZoom;
        TrackBar trkTilt;
        TrackBar trkRoll;
        TrackBar trkPan;
        TrackBar trkIris;
        TrackBar trkFocus;
        TrackBar trkExposure;
        Label label35;
        Label label36;
        Label label37;
        Label label38;
        Label label39;
        Label label40;
        Label label41;
        Button button15;
        ToolStripMenuItem settingsToolStripMenuItem;
        Label label43;
        Label label42;
        BackgroundWorker backgroundWorker1;
        PictureBox picload;
        TextBox txtSRNo;
        Label label44;
        PictureBox picLogo;
        Button btnCloseLiveCam;
        Panel pnl_menu;
        Button btnLiveCam;
        Button button9;
        Button button8;
        Button button7;
        Label label11;
        Label label12;
        Label label23;
        Label label21;
        Label label13;
        TextBox txt_dob;
        Label lbl_dob;
        ComboBox cbo_LeftFootFit;
        ComboBox cbo_RightFootFit;
        CheckBox checkBox1;
        Label label1;
        ComboBox cb_Diabetic;
        Label label20;
        Label lbl_kg;
        TextBox txt_weight;
        Label lbl_weight;
        TextBox txt_height;
        Label lbl_height;
        Label label8;
        Label label10;
        Label label17;
        TextBox txtInstructions;
        Label lblCamID;

        public MainForm()
        {
            // Has to come first, because every later line touches controls it creates.
            InitializeComponent();
            // At start only Connect leads anywhere: Scan, Rescan and Calibrate stay disabled until
            // a camera has started.
            scanFootToolStripMenuItem1.Enabled = false;
            // The upload loop runs on its own foreground thread that never gets IsBackground set.
            // Upload_Scans_async returns once the form is closed, so the process can end.
            thr = new Thread(new ThreadStart(Upload_Scans_async));
            thr.Start();
            rescanFootToolStripMenuItem1.Enabled = false;
            calibrateScannerToolStripMenuItem1.Enabled = false;
            btn_Calibrate_scanner.Enabled = false;
            isCaliberateClicked = false;
            isScanClicked = false;
            nTotalImgCount = 1;
            isSaveClicked = false;
            // The upload loop copies nothing until rbn_online is checked, so offline is the
            // starting mode.
            rbn_offline.Checked = true;

            // The order matters: fill_State casts the selected country and fill_City casts the
            // selected state, so each combo needs its list before the next one is filled. With
            // "Select" (ID 0) chosen, the state list holds only the rows whose CountryID is 0,
            // plus its own "Select".
            fill_Country();
            fill_State();
            fill_City();
            // Setting SelectedIndex to 0 needs each of these combos to have at least one item from
            // the designer; an empty combo would throw here.
            cb_Diabetic.SelectedIndex = 0;
            cb_leftFoottype.SelectedIndex = 0;
            cb_leftType.SelectedIndex = 0;
            cb_rightFoottype.SelectedIndex = 0;
            cb_rightType.SelectedIndex = 0;
            cb_Sex.SelectedIndex = 0;
            cbo_LeftFootFit.SelectedIndex = 0;
            cbo_RightFootFit.SelectedIndex = 0;
            m_mark_Start_Vert = new Rectangle(0, 0, 0, 0);
            m_mark_End_Vert = new Rectangle(0, 0, 0, 0);
            m_mark_Start_Horz = new Rectangle(0, 0, 0, 0);
            m_mark_End_Horz = new Rectangle(0, 0, 0, 0);
            m_pointStart_Hor = new Point();
            m_pointEnd_Hor = new Point();
            m_pointStart_Vert = new Point();
            m_pointEnd_Vert = new Point();
            // Stops the calendar from offering dates after today.
            m_calender.MaxDate = DateTime.Today;
            
            // Only the first config row is used. With none, the client id, camera label and
            // installed count keep their designer text.
            if (clsConfigs.GetList.Count > 0)
            {
                clsConfigs con = clsConfigs.GetList[0];
                txt_uid.Text = con.clientID;
                lblCamID.Text = con.cam_Password;
                txtInstalledCount.Text = con.InstalledCount.ToString();
            }
        }

        private void fill_City()
        {
            // Keeps only the cities of the chosen state. This runs again on every state change
            // through cb_state_SelectedIndexChanged.
            var cities = clsCity.GetList.FindAll(c => c.StateID == ((clsState)cb_state.SelectedItem).ID);
            // The ID 0 "Select" entry at index 0 is the value that Save turns back into an empty
            // city.
            clsCity placeholder = new clsCity();
            placeholder.ID = 0;
            placeholder.CityName = "Select";
            cities.Insert(0, placeholder);
            // The DataSource is set only after the placeholder is inserted, so the combo shows it
            // as its first item.
            cb_City.DataSource = cities;
            cb_City.DisplayMember = "CityName";
            cb_City.ValueMember = "ID";

        }

        private void fill_State()
        {
            // Same pattern as fill_City, one level up. Rebinding the state combo can fire its
            // SelectedIndexChanged, which refills the cities.
            var states = clsState.GetList.FindAll(c => c.CountryID == ((clsCountry)cb_country.SelectedItem).ID);
            clsState placeholder = new clsState();
            placeholder.ID = 0;
            placeholder.StateName = "Select";
            states.Insert(0, placeholder);
            cb_state.DataSource = states;
            cb_state.DisplayMember = "stateName";
            cb_state.ValueMember = "ID";
            // Puts the visible text on the placeholder so the form opens and resets showing
            // "Select".
            cb_state.Text = "Select";
        }

        private void fill_Country()
        {
            // clsCountry.GetList reads the table into a new list on each call, so the "Select"
            // entry goes into this copy only.
            var countries = clsCountry.GetList;
            clsCountry placeholder = new clsCountry();
            placeholder.ID = 0;
            placeholder.CountryName = "Select";
            countries.Insert(0, placeholder);
            cb_country.DataSource = countries;
            cb_country.DisplayMember = "CountryName";
            cb_country.ValueMember = "ID";
            cb_country.Text = "Select";
        }

        private void pictureBox1_Click(object sender,EventArgs e)
        {
            // Refresh repaints the scan picture right away instead of waiting for the next paint
            // message.
            picture_box_First_form.Refresh();
        }

        private void btn_Calibrate_scanner_Click(object sender, EventArgs e)
        {
            try
            {
                // A new calibration starts a new scan, no longer the one opened for editing.
                per_id = 0;
                // Clears the previous scan's fields, its picture and its customer data before the
                // new scan begins.
                empty_PixelData();
                picture_box_First_form.Image = null;
                empty_ClientData();

               string Infiles  = Application.StartupPath + @"\Infile";
                // Infile receives the scan frame from cam_NewFrame and Outfile holds the heat map
                // at imgPath. Both must exist before the first scan writes or reads there.
                if(!Directory.Exists(Infiles))Directory.CreateDirectory(Infiles);
                string Outfiles = Application.StartupPath + @"\Outfile";
                if(!Directory.Exists(Outfiles))Directory.CreateDirectory(Outfiles);

 
                // Calibrate disables itself so it can't be run twice, and hands over to Scan,
                // which it enables and highlights below.
                btn_Calibrate_scanner.Enabled = false;
                calibrateScannerToolStripMenuItem1.Enabled = false;
                calibrateScannerToolStripMenuItem1.ForeColor = System.Drawing.Color.Black;
                isCaliberateClicked = true;
                picload.Visible = true;
                // Both message boxes are modal, so the loading picture stays visible only until
                // the first one is dismissed.
                MessageBox.Show("Stand bare foot above Scanner.");
                picload.Visible = false;
                MessageBox.Show("Click Scan");
                scanFootToolStripMenuItem1.Enabled = true;
                scanFootToolStripMenuItem1.ForeColor = System.Drawing.Color.DeepPink;
                rescanFootToolStripMenuItem1.Enabled = false;

                // Holds this handler for about two seconds after the prompts before it returns.
                DoSomeWork(2000);
            }
            catch(Exception h)
            {
                MessageBox.Show(h.ToString());
            }
        }
       
        private void DoSomeWork(int msOfWork)
        {
            // Sets a deadline msOfWork ms ahead and spins until DateTime.Now passes it, so 2000
            // returns after about two seconds. Both callers are click handlers, so the wait
            // happens on the UI thread.
            DateTime t = System.DateTime.Now.AddMilliseconds(msOfWork);
            while (DateTime.Now < t)
            { }  
        }

        private void scanFootToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            
            // Drops the old picture so the pending scan is not confused with the previous result.
            if (picture_box_First_form.Image != null) picture_box_First_form.Image = null;
            btn_Calibrate_scanner.Enabled = false;
            calibrateScannerToolStripMenuItem1.Enabled = false;
            scanFootToolStripMenuItem1.Enabled = false;
            // Resetting the count to 1 and setting isScanClicked makes the next camera frame the
            // scan shot. cam_NewFrame clears the flag after taking that one frame.
            nTotalImgCount = 1;
            isScanClicked = true;
            // The loading picture stays up until cam_NewFrame's heat-map delegate hides it on the
            // UI thread.
            picload.Visible = true;
            // Save becomes available as soon as a scan is requested.
            saveDataToolStripMenuItem.Enabled = true;



            DoSomeWork(2000);

        }
        private void btn_scan_foot_Click(object sender,EventArgs e)
        {
            // Same state change as the Scan menu item, without clearing the picture, showing the
            // loading picture or waiting.
            btn_Calibrate_scanner.Enabled = false;
            calibrateScannerToolStripMenuItem1.Enabled = false;
            scanFootToolStripMenuItem1.Enabled =  false;
            nTotalImgCount = 1;
            isScanClicked = true;
            saveDataToolStripMenuItem.Enabled = true;
        }
        private void rescanFootToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                if (picture_box_First_form.Image != null)
                {
                    // Disposing the heat-map bitmap before dropping it releases its GDI+ resources
                    // at once instead of at some later collection.
                    picture_box_First_form.Image.Dispose();
                    picture_box_First_form.Image = null;
                }

                // Goes back to the Calibrate step: Calibrate is enabled and highlighted, and Scan,
                // Rescan and Save are disabled until the next round.
                btn_Calibrate_scanner.Enabled = true;
                calibrateScannerToolStripMenuItem1.Enabled = true;
                calibrateScannerToolStripMenuItem1.ForeColor = System.Drawing.Color.DeepPink;
                scanFootToolStripMenuItem1.Enabled = false;
                rescanFootToolStripMenuItem1.Enabled = false;
                rescanFootToolStripMenuItem1.ForeColor = System.Drawing.Color.Black;
                saveDataToolStripMenuItem.Enabled = false;
                isCaliberateClicked = false;
                isScanClicked = false;
                // With the count back at 1, cam_NewFrame shows live frames again.
                nTotalImgCount = 1;

                // Removes the old scan frame and heat map from Infile and Outfile before the
                // measurement fields are cleared.
                delete();
                empty_PixelData();
                
                connectToolStripMenuItem2.Text = "Disconnect";
            }
            catch (Exception c)
            {
                MessageBox.Show(" " + c + " ");
            }
        }

        private void empty_PixelData()
        {
            txt_leftPersantage.Text = "";
            cb_leftType.SelectedIndex = 0;
            txt_leftMetatarsal.Text = "";
            txt_leftTotel.Text = "";
            txt_leftFootLenght.Text = "";
            cb_leftFoottype.SelectedIndex = 0;
            txt_leftHeel.Text = "";
            txt_leftShoeSize.Text = "";
            txt_leftFootWidth.Text = "";

            txt_rightFootLenght.Text = "";
            cb_rightFoottype.SelectedIndex = 0;
            txt_rightHeel.Text = "";
            txt_rightShoeSize.Text = "";
            txt_rightFootWidth.Text = "";
            txt_rightMetatarsal.Text = "";
            txt_rightPersantage.Text = "";
            cb_rightType.SelectedIndex = 0;
            txt_rightTotel.Text = "";

            txt_height.Text = "";
            txt_weight.Text = "";
            cb_Diabetic.SelectedIndex = 0;

            // Also clears the dimension markers on the picture. That handler ignores its
            // arguments, so any sender works.
            btn_dimension_Sub_Click("s", new EventArgs());
          
        }



        private void btn_Rescan_foot_Click(object sender, EventArgs e)
        {

        }
        public void delete()
        {
            try
            {
                // Empties Infile and then Outfile. Any exception, such as a folder that does not
                // exist yet or a locked file, ends the work quietly and leaves the remaining files
                // in place.
                string[] fileNames = Directory.GetFiles(Application.StartupPath + @"\Infile");
                foreach (string filename in fileNames)
                    File.Delete(filename);
                fileNames = Directory.GetFiles(Application.StartupPath + @"\Outfile");
                foreach (string filename in fileNames)
                    File.Delete(filename);
            }
            catch (Exception)
            {
            }
        }

        private void btn_connect_Click(object sender, EventArgs e)
        {
            // The menu item's text is the connection state: "Connect" means no camera is running
            // and the click should start one.
            if (connectToolStripMenuItem2.Text == "Connect")
            {
                try
                {
                    // If camera_start throws, the catch shows why and leaves the text as "Connect"
                    // and calibration disabled, so the user can try again.
                    camera_start();
                    // These are enabled only after camera_start returned without throwing.
                    trck_luminosity.Enabled = true;
                    connectToolStripMenuItem2.Text = "Disconnect";
                    calibrateScannerToolStripMenuItem1.Enabled = true;
                    btn_Calibrate_scanner.Enabled = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }


            }
            else
            {
                // Stops the camera, then returns every step to the state before calibration,
                // including the scan count.
                cam.Stop();
                trck_luminosity.Enabled = false;
                connectToolStripMenuItem2.Text = "Connect";

                scanFootToolStripMenuItem1.Enabled= false;
                rescanFootToolStripMenuItem1.Enabled = false;
                calibrateScannerToolStripMenuItem1.Enabled = false;
                btn_Calibrate_scanner.Enabled = false;
                isCaliberateClicked = false;
                isScanClicked = false;
                nTotalImgCount = 1;
            }
        }

        /// <summary>
        /// Lists the video input devices, opens the chosen one (the first by default) and starts
        /// it. With no camera, SelectedIndex throws and btn_connect_Click keeps "Connect".
        /// </summary>
        private void camera_start()
        {
            webcam = new FilterInfoCollection(FilterCategory.VideoInputDevice);
            // Rebuilds the camera list only when the device count changed, so the user's choice
            // survives a reconnect while the same cameras stay attached.
            if (installedCamera.Items.Count != webcam.Count)
            {
                installedCamera.Items.Clear();
                foreach (FilterInfo info in webcam)
                    installedCamera.Items.Add(info.Name);
            }
            // Defaults to the first camera when nothing is chosen yet.
            if (installedCamera.SelectedIndex < 0)
                installedCamera.SelectedIndex = 0;
            // The moniker string of the chosen entry identifies which DirectShow device to open.
            cam = new VideoCaptureDevice(webcam[installedCamera.SelectedIndex].MonikerString);
            // Each new device object gets its own handler, and cam_NewFrame then runs on that
            // device's frame thread.
            cam.NewFrame += new NewFrameEventHandler(cam_NewFrame);
            cam.Start();
        }

        /// <summary>
        /// Runs on the camera's thread. While a scan is on, the frame is saved into Infile as
        /// nTotalImgCount.jpg, footprocessing() turns it into the heat map, and the heat map is
        /// shown; otherwise the frame is shown, unless the scan's heat map is on screen (a frame
        /// was counted since Scan, Rescan or Disconnect reset the count to 1).
        /// Files go through streams, since GDI+ file calls don't map backslashed paths on Mono.
        /// </summary>
        private void cam_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {
            // Fast exit while the heat map is showing and no scan is pending, so those frames are
            // not even cloned.
            if (!isScanClicked && nTotalImgCount > 1) return;
            // The frame belongs to the event, so it is cloned so the copy can outlive this handler
            // and be handed to the UI thread.
            Bitmap frame = (Bitmap)eventArgs.Frame.Clone();
            MethodInvoker show = delegate
            {
                // Checked again on the UI thread, because a scan may have finished between posting
                // this frame and running it. A late frame is disposed instead of covering the heat
                // map.
                if (nTotalImgCount > 1) { frame.Dispose(); return; }
                Image old = picture_box_First_form.Image;
                picture_box_First_form.Image = frame;
                // The old image is disposed only after the picture box holds the new one, so the
                // control never paints a disposed bitmap.
                if (old != null) old.Dispose();
            };
            if (isScanClicked)
            {
                // Cleared before any work, so only one frame is taken per click even while later
                // frames keep arriving.
                isScanClicked = false;
                using (FileStream fs = File.Create(inPath + nTotalImgCount + ".jpg"))
                    frame.Save(fs, ImageFormat.Jpeg);
                // Going from 1 to 2 here stops the live preview. The file just written for the
                // first scan is Infile\1.jpg.
                nTotalImgCount++;
                footprocessing();
                frame.Dispose();
                // new Bitmap copies the pixels, so the file stream and the decoded image can be
                // closed right away and the heat map file stays free for delete().
                using (FileStream fs = File.OpenRead(imgPath))
                using (Image heatMap = Image.FromStream(fs))
                    frame = new Bitmap(heatMap);
                // Replaces the preview delegate: the heat map is shown, the loading picture is
                // hidden and Rescan is enabled and highlighted.
                show = delegate
                {
                    picture_box_First_form.Image = frame;
                    picload.Visible = false;
                    rescanFootToolStripMenuItem1.Enabled = true;
                    rescanFootToolStripMenuItem1.ForeColor = System.Drawing.Color.DeepPink;
                };
            }
            try
            {
                // BeginInvoke posts the delegate to the UI thread and returns without waiting, so
                // the camera thread never blocks on the window.
                BeginInvoke(show);
            }
            catch (InvalidOperationException)
            {
                // The window is closing; the frame has nowhere to go.
            }
        }

        /// <summary>
        /// Clears the customer's fields: text boxes emptied, combo boxes on their first entry.
        /// </summary>
        private void empty_ClientData()
        {
            txt_fName.Text = "";
            txt_Sname.Text = "";
            txt_mobile.Text = "";
            txt_email.Text = "";
            txtSRNo.Text = "";
            txtInstructions.Text = "";
            cb_Sex.SelectedIndex = 0;
            // Choosing the first country fires cb_country_SelectedIndexChanged, which refills the
            // states and, through them, the cities.
            cb_country.SelectedIndex = 0;
            // Sets the city to its "Select" placeholder, the value Save stores as an empty city.
            cb_City.Text = "Select";
            cbo_LeftFootFit.SelectedIndex = 0;
            cbo_RightFootFit.SelectedIndex = 0;
        }

        /// <summary>
        /// Clears the on-image dimension markers and flags and repaints the picture. sender is
        /// not used: empty_PixelData passes a string.
        /// </summary>
        private void btn_dimension_Sub_Click(object sender, EventArgs e)
        {
            // Chained assignment gives every marker the same empty rectangle.
            m_mark_Start_Vert = m_mark_End_Vert = m_mark_Start_Horz = m_mark_End_Horz = m_mark_C = new Rectangle(0, 0, 0, 0);
            m_mark_D1 = m_mark_D2 = m_mark_D3 = m_mark_D4 = m_mark_D5 = m_mark_D6 = m_mark_D7 = m_mark_D8 = new Rectangle(0, 0, 0, 0);
            m_mark_D9 = m_mark_D10 = m_mark_D11 = m_mark_D12 = m_mark_D13 = m_mark_D14 = m_mark_D15 = m_mark_D16 = new Rectangle(0, 0, 0, 0);
            dim_Click = false;
            mb_start_marked = false;
            sub_horz = false;
            sub_Vert = false;
            // Invalidate schedules a repaint so the cleared markers disappear from the picture.
            picture_box_First_form.Invalidate();
        }

        private void cb_country_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refilling the states also refills the cities, so a country change resets both lower
            // levels.
            fill_State();
        }

        private void cb_state_SelectedIndexChanged(object sender, EventArgs e)
        {
            fill_City();
        }

        /// <summary>
        /// A combo box's choice, or "" while it stands on its "Select" entry.
        /// </summary>
        private static string ComboValue(ComboBox cb)
        {
            // For example, cb_leftType still on index 0 gives "", and Save stores that "" instead
            // of the placeholder's text.
            return cb.SelectedIndex > 0 ? cb.Text : "";
        }

        private static void SetCombo(ComboBox cb, string value)
        {
            // The reverse of ComboValue. A null or unknown stored value makes FindStringExact
            // return -1, which Math.Max turns into 0, the "Select" entry.
            cb.SelectedIndex = Math.Max(0, cb.FindStringExact(value ?? ""));
        }

        /// <summary>
        /// Saves the customer and a new scan, or, for a scan opened from the search window
        /// (per_id set), updates that scan. Either way it waits for the upload as "Pending".
        /// </summary>
        private void saveDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // With per_id at 0 no lookup is done. A per_id whose scan is no longer in the list
                // also ends up on the new-customer path below.
                clsScans scan = per_id != 0 ? clsScans.GetList.Find(c => c.ID == per_id) : null;
                if (scan == null)
                {
                    clsCustomer customer = new clsCustomer();
                    // The id comes from getMaxID and has to be set before insert_Data, because the
                    // new scan takes it as its CustomerID.
                    customer.CustomerID = customer.getMaxID();
                    customer.CustName = txt_fName.Text;
                    customer.CustLastName = txt_Sname.Text;
                    customer.CustMobile = txt_mobile.Text;
                    // The "Select" placeholder is saved as an empty city.
                    customer.CustCity = cb_City.Text == "Select" ? "" : cb_City.Text;
                    customer.CustEmail = txt_email.Text;
                    customer.insert_Data();
                    scan = new clsScans();
                    // The scan gets its own id from getMaxID and is linked to the customer just
                    // inserted.
                    scan.ScanID = scan.getMaxID();
                    scan.CustomerID = customer.CustomerID;
                }
                // The fields below are written in both cases, so an edit overwrites every stored
                // measurement with what the form shows now.
                scan.L_TotalPressure = txt_leftTotel.Text;
                scan.L_Forefoot = txt_leftMetatarsal.Text;
                scan.L_Heel = txt_leftHeel.Text;
                scan.L_Arch = txt_leftPersantage.Text;
                scan.L_ArchType = ComboValue(cb_leftType);
                scan.L_Length = txt_leftFootLenght.Text;
                scan.L_Width = txt_leftFootWidth.Text;
                scan.L_Foottype = ComboValue(cb_leftFoottype);
                scan.L_Shoesize = txt_leftShoeSize.Text;
                scan.R_TotalPressure = txt_rightTotel.Text;
                scan.R_Forefoot = txt_rightMetatarsal.Text;
                scan.R_Heel = txt_rightHeel.Text;
                scan.R_Arch = txt_rightPersantage.Text;
                scan.R_ArchType = ComboValue(cb_rightType);
                scan.R_Length = txt_rightFootLenght.Text;
                scan.R_Width = txt_rightFootWidth.Text;
                scan.R_Foottype = ComboValue(cb_rightFoottype);
                scan.R_Shoesize = txt_rightShoeSize.Text;
                scan.Is_Diabetic = ComboValue(cb_Diabetic);
                scan.SalesManNo = txtSRNo.Text;
                scan.instruction = txtInstructions.Text;
                scan.ScanDate = txt_date.Value;
                // "N" puts the scan back in the upload loop's selection (anything other than "Y").
                // A saved edit is therefore uploaded again as well.
                scan.ScanStatus = "Pending";
                scan.is_Uploaded = "N";
                // A scan found by per_id has a nonzero ID and is updated. A scan made above is
                // inserted while its ID is 0.
                if (scan.ID != 0)
                    scan.update_Data();
                else
                    scan.insert_Data();
                MessageBox.Show("Data Saved Successfully");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void editDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // SearchClient is given this form. The main window is hidden, not closed, so its
            // fields and the upload thread stay alive while searching.
            SearchClient search = new SearchClient(this);
            search.Show();
            this.Hide();
        }

        /// <summary>
        /// Shows the scan whose id is per_id, and its customer, in the main window: the reverse
        /// of Save. Save then updates that scan.
        /// </summary>
        public void uploadData()
        {
            // With no matching scan, nothing on the form changes.
            clsScans scan = clsScans.GetList.Find(c => c.ID == per_id);
            if (scan == null)
                return;
            // If the customer row is missing, the customer fields keep whatever they showed
            // before.
            clsCustomer customer = clsCustomer.GetList.Find(c => c.CustomerID == scan.CustomerID);
            if (customer != null)
            {
                txt_fName.Text = customer.CustName;
                txt_Sname.Text = customer.CustLastName;
                txt_mobile.Text = customer.CustMobile;
                txt_email.Text = customer.CustEmail;
                // An empty stored city is shown as the "Select" placeholder, matching what Save
                // stores.
                cb_City.Text = customer.CustCity == "" ? "Select" : customer.CustCity;
            }
            txt_leftTotel.Text = scan.L_TotalPressure;
            txt_leftMetatarsal.Text = scan.L_Forefoot;
            txt_leftHeel.Text = scan.L_Heel;
            txt_leftPersantage.Text = scan.L_Arch;
            // SetCombo falls back to the first entry when the stored text is not in the list.
            SetCombo(cb_leftType, scan.L_ArchType);
            txt_leftFootLenght.Text = scan.L_Length;
            txt_leftFootWidth.Text = scan.L_Width;
            SetCombo(cb_leftFoottype, scan.L_Foottype);
            txt_leftShoeSize.Text = scan.L_Shoesize;
            txt_rightTotel.Text = scan.R_TotalPressure;
            txt_rightMetatarsal.Text = scan.R_Forefoot;
            txt_rightHeel.Text = scan.R_Heel;
            txt_rightPersantage.Text = scan.R_Arch;
            SetCombo(cb_rightType, scan.R_ArchType);
            txt_rightFootLenght.Text = scan.R_Length;
            txt_rightFootWidth.Text = scan.R_Width;
            SetCombo(cb_rightFoottype, scan.R_Foottype);
            txt_rightShoeSize.Text = scan.R_Shoesize;
            SetCombo(cb_Diabetic, scan.Is_Diabetic);
            txtSRNo.Text = scan.SalesManNo;
            txtInstructions.Text = scan.instruction;
            // The stored scan date goes back into the date picker, and Save writes it again from
            // there.
            txt_date.Value = scan.ScanDate;
            // Save is enabled so the shown scan can be written back as an update through per_id.
            saveDataToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// The upload thread: while the window is open and Online is on, copies each local scan
        /// not yet uploaded to the central server and marks it uploaded once the central row is
        /// written, then looks again a few seconds later. A scan that failed (a server that is
        /// down) is tried again the next round.
        /// </summary>
        private void Upload_Scans_async()
        {
            // IsDisposed becomes true after the window closes, which ends this thread.
            while (!IsDisposed)
            {
                if (rbn_online.Checked)
                {
                    try
                    {
                        var configs = clsConfigs.GetList;
                        // Every uploaded row carries the first config row's client id, or "" when
                        // there is no config row.
                        string clientID = configs.Count > 0 ? configs[0].clientID : "";
                        // Takes each scan whose flag is not "Y", so "N" from Save and any other
                        // value both count as not uploaded.
                        foreach (clsScans scan in clsScans.GetList.FindAll(c => c.is_Uploaded != "Y"))
                        {
                            CyveLix.clsScans central = new CyveLix.clsScans();
                            // The central row gets its id from the central store's getMaxID, not
                            // from the local ScanID.
                            central.ScanID = central.getMaxID();
                            central.ClientID = clientID;
                            // The central side receives the local customer id as text, with no
                            // customer row copied alongside it.
                            central.CustomerNo = scan.CustomerID.ToString();
                            central.ScanNo = scan.ScanNo;
                            central.DocID = scan.DocID;
                            central.L_TotalPressure = scan.L_TotalPressure;
                            central.R_TotalPressure = scan.R_TotalPressure;
                            central.L_Forefoot = scan.L_Forefoot;
                            central.R_Forefoot = scan.R_Forefoot;
                            central.L_Heel = scan.L_Heel;
                            central.R_Heel = scan.R_Heel;
                            central.L_Arch = scan.L_Arch;
                            central.R_Arch = scan.R_Arch;
                            central.L_ArchType = scan.L_ArchType;
                            central.R_ArchType = scan.R_ArchType;
                            central.L_Length = scan.L_Length;
                            central.R_Length = scan.R_Length;
                            central.L_Width = scan.L_Width;
                            central.R_Width = scan.R_Width;
                            central.L_Foottype = scan.L_Foottype;
                            central.R_Foottype = scan.R_Foottype;
                            central.L_Shoesize = scan.L_Shoesize;
                            central.R_Shoesize = scan.R_Shoesize;
                            central.L_Lateraljoint = scan.L_Lateraljoint;
                            central.R_Lateraljoint = scan.R_Lateraljoint;
                            central.L_Medialjoint = scan.L_Medialjoint;
                            central.R_Medialjoint = scan.R_Medialjoint;
                            central.Foot_Height = scan.Foot_Height;
                            central.Foot_Width = scan.Foot_Width;
                            central.Is_Diabetic = scan.Is_Diabetic;
                            central.RecmModel = scan.RecmModel;
                            central.ScanDate = scan.ScanDate;
                            central.ScanStatus = scan.ScanStatus;
                            central.SalesManNo = scan.SalesManNo;
                            central.instruction = scan.instruction;
                            // insert_Data returning false leaves the local flag untouched and
                            // moves on to the next scan.
                            if (!central.insert_Data())
                                continue;
                            // The scan is marked only after the central insert succeeded. If
                            // update_Data then throws, the flag stays unset and the scan is sent
                            // again on the next round.
                            scan.is_Uploaded = "Y";
                            scan.update_Data();
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception ends this round, so scans after the failing one wait for
                        // the next round. Only the message goes to the log.
                        new Connection().writelogs("Upload: " + ex.Message);
                    }
                }
                // 30 × 100 ms gives about three seconds between rounds, and checking IsDisposed
                // every 100 ms lets the thread stop within about a tenth of a second of closing.
                for (int i = 0; i < 30 && !IsDisposed; i++)
                    Thread.Sleep(100);
            }
        }
    }
}
