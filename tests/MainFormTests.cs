/*
 * Drives the main scanner window through its menu items and private controls, read by reflection
 * through Ui.Get, against a local database rebuilt and seeded before each test. The constructor
 * seeds one config row and two countries, each with one state and one city, then shows the form
 * and waits for its handle. Dispose stops the camera field if it is set and then closes the form.
 * The tests cover the values shown on start, the country-state-city cascade, the
 * connect-calibrate-scan-rescan-disconnect sequence, and saving, editing and deleting scans
 * through the SearchClient window.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FootScanner.Tests
{
    /// <summary>
    /// The main window and the search window, driven through their menus as a user would.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// The window under test; xUnit builds a new class instance per test, so each test gets a
        /// fresh form.
        /// </summary>
        readonly MainForm form;

        public MainFormTests()
        {
            // Rebuilds the database from footscan.sql so rows saved by an earlier test cannot
            // change the counts asserted here; it must run before the form is created, since the
            // start test expects the form to show these rows.
            LocalDb.Reset();
            LocalDb.Run("INSERT INTO tblConfigs(clientID, cam_Password, InstalledCount) Values('CL-7', 'CAM-7', 3)");
            LocalDb.Run("INSERT INTO tblCountry(CountryName, CountryCode) Values('India', 'IN')");
            LocalDb.Run("INSERT INTO tblCountry(CountryName, CountryCode) Values('Nepal', 'NP')");
            // The cascade test relies on these pairs: choosing Nepal must list only Bagmati, and
            // Bagmati only Kathmandu.
            LocalDb.Run("INSERT INTO tblState(StateName, CountryCode, CountryID, StateCode) Values('Kerala', 'IN', '1', 'KL')");
            LocalDb.Run("INSERT INTO tblState(StateName, CountryCode, CountryID, StateCode) Values('Bagmati', 'NP', '2', 'BA')");
            LocalDb.Run("INSERT INTO tblCity(CityName, CountryCode, CountryID, StateCode, StateID) Values('Kochi', 'IN', 1, 'KL', 1)");
            LocalDb.Run("INSERT INTO tblCity(CityName, CountryCode, CountryID, StateCode, StateID) Values('Kathmandu', 'NP', 2, 'BA', 2)");
            form = new MainForm();
            form.Show();
            // Until gives up after ten seconds, and its result is not checked here.
            Ui.Until(() => form.IsHandleCreated);
        }

        public void Dispose()
        {
            // The field is null when the test never connected; a device left running by the scan
            // test is stopped before the form closes.
            var cam = Ui.Get<AForge.Video.DirectShow.VideoCaptureDevice>(form, "cam");
            if (cam != null) cam.Stop();
            form.Close();
            form.Dispose();
        }

        T Control<T>(string name)
        {
            return Ui.Get<T>(form, name);
        }

        void Click(string menuItem)
        {
            // DoEvents lets messages posted by the click handler run before the test asserts.
            Control<ToolStripMenuItem>(menuItem).PerformClick();
            Application.DoEvents();
        }

        static string Names(ComboBox cb)
        {
            // Joins the display text of every item, so "Select,India,Nepal" checks the leading
            // placeholder and the list order together.
            return string.Join(",", cb.Items.Cast<object>().Select(cb.GetItemText));
        }

        [Fact]
        public void Start_ShowsConfigAndCountriesWithSelectFirst()
        {
            Assert.Equal("CL-7", Control<TextBox>("txt_uid").Text);
            Assert.Equal("CAM-7", Control<Label>("lblCamID").Text);
            Assert.Equal("3", Control<TextBox>("txtInstalledCount").Text);
            Assert.Equal("Select,India,Nepal", Names(Control<ComboBox>("cb_country")));
            Assert.Equal("Select", Names(Control<ComboBox>("cb_state")));
            Assert.Equal("Select", Names(Control<ComboBox>("cb_City")));
            foreach (string name in new[] { "cb_Diabetic", "cb_leftType", "cb_rightFoottype", "cb_Sex", "cbo_RightFootFit" })
                Assert.Equal("Select", Control<ComboBox>(name).Text);
            // The form's thr thread must already be running after start-up.
            Assert.True(Ui.Get<System.Threading.Thread>(form, "thr").IsAlive);
        }

        [Fact]
        public void PickingCountryThenState_ListsOnlyTheirStatesAndCities()
        {
            // Index 2 is Nepal, after Select and India; SelectedIndexChanged is raised
            // synchronously, so the state list is already refilled on the next line.
            Control<ComboBox>("cb_country").SelectedIndex = 2;
            Assert.Equal("Select,Bagmati", Names(Control<ComboBox>("cb_state")));
            Control<ComboBox>("cb_state").SelectedIndex = 1;
            Assert.Equal("Select,Kathmandu", Names(Control<ComboBox>("cb_City")));
            // Returning to the placeholder at index 0 empties both dependent lists back to Select
            // alone.
            Control<ComboBox>("cb_country").SelectedIndex = 0;
            Assert.Equal("Select", Names(Control<ComboBox>("cb_state")));
            Assert.Equal("Select", Names(Control<ComboBox>("cb_City")));
        }

        [Fact]
        public void ConnectCalibrateScanRescanDisconnect_FollowTheScanOrder()
        {
            // Calibration is expected to create both folders beside the test runner, and the scan
            // to write 1.jpg into Infile and HeatMap.jpg into Outfile.
            string infile = Path.Combine(Application.StartupPath, "Infile"), outfile = Path.Combine(Application.StartupPath, "Outfile");
            var picture = Control<PictureBox>("picture_box_First_form");
            Click("connectToolStripMenuItem2");
            Assert.Equal("Disconnect", Control<ToolStripMenuItem>("connectToolStripMenuItem2").Text);
            // Camera frames arrive asynchronously, so the test pumps messages for up to ten
            // seconds until one is drawn.
            Assert.True(Ui.Until(() => picture.Image != null), "no camera frame shown");
            Assert.True(Control<ToolStripMenuItem>("calibrateScannerToolStripMenuItem1").Enabled);

            Control<TextBox>("txt_fName").Text = "Old customer";
            form.per_id = 5;
            // Queued before the click because calibration raises two message boxes that would
            // otherwise block the test; the timer answers each with OK in turn.
            Ui.Answer("OK", "OK");
            Click("calibrateScannerToolStripMenuItem1");
            Assert.Equal("", Control<TextBox>("txt_fName").Text);
            // Calibration must clear the previous customer's fields and reset per_id from 5 to 0,
            // so a new scan is not tied to the old customer.
            Assert.Equal(0, form.per_id);
            Assert.True(Directory.Exists(infile) && Directory.Exists(outfile));
            Assert.True(Control<ToolStripMenuItem>("scanFootToolStripMenuItem1").Enabled);

            Click("scanFootToolStripMenuItem1");
            var rescan = Control<ToolStripMenuItem>("rescanFootToolStripMenuItem1");
            // The scan runs asynchronously; the test waits for the rescan item to become enabled
            // as the sign that it ended.
            Assert.True(Ui.Until(() => rescan.Enabled), "the scan did not end");
            Assert.True(File.Exists(Path.Combine(infile, "1.jpg")));
            Assert.True(File.Exists(Path.Combine(outfile, "HeatMap.jpg")));
            Assert.False(Control<PictureBox>("picload").Visible);
            // Holds the heat map, then pumps for 600 ms with a condition that never holds;
            // Assert.Same then shows no later camera frame replaced it.
            System.Drawing.Image heatMap = picture.Image;
            Ui.Until(() => false, 600);
            Assert.Same(heatMap, picture.Image);

            // Sets a measurement so the rescan can be seen clearing it, along with both folders,
            // while returning to the calibrate step with saving disabled.
            Control<TextBox>("txt_leftFootLenght").Text = "25.4";
            Click("rescanFootToolStripMenuItem1");
            Assert.Empty(Directory.GetFiles(infile));
            Assert.Empty(Directory.GetFiles(outfile));
            Assert.Equal("", Control<TextBox>("txt_leftFootLenght").Text);
            Assert.True(Control<ToolStripMenuItem>("calibrateScannerToolStripMenuItem1").Enabled);
            Assert.False(Control<ToolStripMenuItem>("saveDataToolStripMenuItem").Enabled);

            Click("connectToolStripMenuItem2");
            Assert.Equal("Connect", Control<ToolStripMenuItem>("connectToolStripMenuItem2").Text);
            Assert.False(Control<ToolStripMenuItem>("calibrateScannerToolStripMenuItem1").Enabled);
        }

        void Save()
        {
            // Queues OK for the message box the save raises before clicking, so the click does not
            // block.
            Ui.Answer("OK");
            Click("saveDataToolStripMenuItem");
        }

        [Fact]
        public void SaveListEditDelete_RoundTripThroughTheSearchWindow()
        {
            // Set by hand so this test can save without a camera or scan.
            Control<ToolStripMenuItem>("saveDataToolStripMenuItem").Enabled = true;
            Control<TextBox>("txt_fName").Text = "Asha";
            Control<TextBox>("txt_Sname").Text = "Menon";
            Control<TextBox>("txt_mobile").Text = "98765";
            Control<TextBox>("txt_email").Text = "asha@example.com";
            Control<TextBox>("txt_leftTotel").Text = "41.5";
            Control<TextBox>("txt_rightFootLenght").Text = "25.9";
            // Index 3 of the arch type list reads back as High and index 1 of the diabetic list as
            // Yes.
            Control<ComboBox>("cb_leftType").SelectedIndex = 3;
            Control<ComboBox>("cb_Diabetic").SelectedIndex = 1;
            Control<TextBox>("txtSRNo").Text = "SR-7";
            Save();
            // The first save must write exactly one scan and one customer, linked by CustomerID,
            // with the scan Pending, not uploaded (N) and dated today.
            var scan = Assert.Single(clsScans.GetList);
            var customer = Assert.Single(clsCustomer.GetList);
            Assert.Equal(customer.CustomerID, scan.CustomerID);
            Assert.Equal(new[] { "Pending", "N", "41.5", "25.9", "High", "Yes", "SR-7" },
                new[] { scan.ScanStatus, scan.is_Uploaded, scan.L_TotalPressure, scan.R_Length, scan.L_ArchType, scan.Is_Diabetic, scan.SalesManNo });
            Assert.Equal(DateTime.Today, scan.ScanDate);

            // Saving again with only the first name changed adds a second scan row.
            Control<TextBox>("txt_fName").Text = "Ravi";
            Save();
            Assert.Equal(2, clsScans.GetList.Count);

            // Opening the search window hides the main one; the test expects Ravi's newer scan in
            // row 0 and Asha's in row 1.
            Click("editDataToolStripMenuItem");
            var search = Application.OpenForms.OfType<SearchClient>().Single();
            Assert.False(form.Visible);
            var grid = Ui.Get<DataGridView>(search, "dgScans");
            Assert.Equal(new[] { "Ravi Menon", "Asha Menon" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CustName"].Value));
            Assert.Equal("98765", grid.Rows[1].Cells["Mobile"].Value);
            Assert.Equal("asha@example.com", grid.Rows[1].Cells["Email"].Value);

            // Column 10 acts as edit: invoking the private handler by reflection loads Asha's scan
            // back into the main window and shows it again.
            grid.CurrentCell = grid.Rows[1].Cells[10];
            Ui.Call(search, "dgScans_CellContentClick", grid, new DataGridViewCellEventArgs(10, 1));
            Assert.True(form.Visible);
            Assert.Equal("Asha", Control<TextBox>("txt_fName").Text);
            Assert.Equal("41.5", Control<TextBox>("txt_leftTotel").Text);
            Assert.Equal("High", Control<ComboBox>("cb_leftType").Text);
            Control<TextBox>("txt_rightFootLenght").Text = "26.1";
            // Saving a loaded scan updates it in place, so the count stays 2 and its R_Length
            // becomes 26.1.
            Save();
            Assert.Equal(2, clsScans.GetList.Count);
            Assert.Equal("26.1", clsScans.GetList.Single(s => s.ID == scan.ID).R_Length);

            Click("editDataToolStripMenuItem");
            // The earlier search window may still exist hidden, so only the visible one is taken.
            search = Application.OpenForms.OfType<SearchClient>().Single(f => f.Visible);
            grid = Ui.Get<DataGridView>(search, "dgScans");
            // Column 11 deletes: answered No, both scans remain; answered Yes then OK, Asha's scan
            // leaves the table and the grid.
            grid.CurrentCell = grid.Rows[0].Cells[11];
            Ui.Answer("No");
            Ui.Call(search, "dgScans_CellContentClick", grid, new DataGridViewCellEventArgs(11, 1));
            Assert.Equal(2, clsScans.GetList.Count);
            Ui.Answer("Yes", "OK");
            Ui.Call(search, "dgScans_CellContentClick", grid, new DataGridViewCellEventArgs(11, 1));
            Assert.DoesNotContain(clsScans.GetList, s => s.ID == scan.ID);
            Assert.Equal(1, grid.Rows.Count);
            search.Close();
        }

        [Fact]
        public void SearchList_HoldsOnlyPendingScansWithACustomer()
        {
            // Only scan 1 is both Pending and linked to an existing customer; scan 2 is Done and
            // scan 3 points to customer 9, which has no row.
            new clsCustomer { CustomerID = 1, CustName = "Asha", CustLastName = "Menon" }.insert_Data();
            new clsScans { ScanID = 1, CustomerID = 1, ScanStatus = "Pending" }.insert_Data();
            new clsScans { ScanID = 2, CustomerID = 1, ScanStatus = "Done" }.insert_Data();
            new clsScans { ScanID = 3, CustomerID = 9, ScanStatus = "Pending" }.insert_Data();
            using (var search = new SearchClient(form))
            {
                var grid = Ui.Get<DataGridView>(search, "dgScans");
                Assert.Equal(1, grid.Rows.Count);
                // Assert.Equal compares as object here, so the boxed long 1L matches the cell
                // while an int 1 would not.
                Assert.Equal(1L, grid.Rows[0].Cells["ScanID"].Value);
            }
        }
    }
}
