/*
 * Shows pending scans joined with their customers in a read-only grid, with an Edit and a Delete
 * button on each row. The constructor that takes the main form fills the grid through
 * btn_Search_Click_1 and keeps the main form for row actions and closing. Delete asks for
 * confirmation, removes the scan's files from the C and D drive folders, deletes the record and
 * reloads the grid. Edit passes the row's scan ID to the main form, has it load that scan, and
 * closes this window. The static id decides on closing whether the main form is shown again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;
using Newtonsoft.Json;
using System.IO;
using System.Xml.Serialization;
using System.Drawing;


namespace FootScanner
{
    public class SearchClient : Form
    {
        public static int i;
        DataSet _ds;
        /// <summary>
        /// Static, so one value is shared by every SearchClient. FormClosing reads it and sets it
        /// back to 0.
        /// </summary>
        public static int id = 0;
        private System.Windows.Forms.DataGridView dgScans;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridViewTextBoxColumn S_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ScanID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ScanDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ScanNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sales;
        private System.Windows.Forms.DataGridViewTextBoxColumn ScanStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn City;
        private System.Windows.Forms.DataGridViewTextBoxColumn Email;
        private System.Windows.Forms.DataGridViewButtonColumn editdata;
        private System.Windows.Forms.DataGridViewButtonColumn Delete;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// This constructor neither fills the grid nor sets mainform.
        /// </summary>
        public SearchClient()
        {
            
            InitializeComponent();

           
            this.Focus();
        }
        public SearchClient(MainForm mfrm)

        {
            InitializeComponent();

            // Fills the grid before the form is shown. mainform is assigned afterwards because the
            // search does not use it.
            btn_Search_Click("s", new EventArgs());
            btn_Search_Click_1("s", new EventArgs());
            mainform = mfrm;
            this.Focus();
        }
        MainForm mainform;
      

      

        private void btn_Search_Click(object sender, EventArgs e)
        {

            try
            {
               
            }
            catch (System.Exception ex_)
            {
               
                Console.WriteLine(ex_.ToString());
            }


        }

       

        private void SearchClient_Load(object sender, EventArgs e)
        {

        }

        private void SearchClient_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A nonzero id is cleared and this window is hidden without bringing back the main
            // form. With id at 0, the main form is shown first.
            if (id != 0)
            {
                id = 0;
                this.Hide();
            }
            else
            {
                mainform.Show();
                this.Hide();
               
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
     
        /// <summary>
        /// Columns bind by DataPropertyName to the property names built in btn_Search_Click_1.
        /// S_ID, ScanID, ScanStatus and City are hidden, and S_ID holds the ID that both row
        /// actions read. The button captions come from the edt and act values.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgScans = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.S_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ScanID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ScanDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ScanNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sales = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ScanStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.City = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.editdata = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Delete = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgScans)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgScans
            // 
            this.dgScans.AllowUserToAddRows = false;
            this.dgScans.AllowUserToDeleteRows = false;
            this.dgScans.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgScans.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.S_ID,
            this.ScanID,
            this.ScanDate,
            this.ScanNo,
            this.Sales,
            this.ScanStatus,
            this.CustName,
            this.Mobile,
            this.City,
            this.Email,
            this.editdata,
            this.Delete});
            this.dgScans.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgScans.Location = new System.Drawing.Point(3, 16);
            this.dgScans.Name = "dgScans";
            this.dgScans.ReadOnly = true;
            this.dgScans.Size = new System.Drawing.Size(1036, 627);
            this.dgScans.TabIndex = 4;
            this.dgScans.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgScans_CellContentClick);
            this.dgScans.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgScans_CellDoubleClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgScans);
            this.groupBox1.Location = new System.Drawing.Point(5, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1042, 646);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // S_ID
            // 
            this.S_ID.DataPropertyName = "ID";
            this.S_ID.HeaderText = "ID";
            this.S_ID.Name = "S_ID";
            this.S_ID.ReadOnly = true;
            this.S_ID.Visible = false;
            // 
            // ScanID
            // 
            this.ScanID.DataPropertyName = "ScanID";
            this.ScanID.HeaderText = "Scan ID";
            this.ScanID.Name = "ScanID";
            this.ScanID.ReadOnly = true;
            this.ScanID.Visible = false;
            // 
            // ScanDate
            // 
            this.ScanDate.DataPropertyName = "ScanDate";
            this.ScanDate.HeaderText = "Scan Date";
            this.ScanDate.Name = "ScanDate";
            this.ScanDate.ReadOnly = true;
            // 
            // ScanNo
            // 
            this.ScanNo.DataPropertyName = "ScanNo";
            this.ScanNo.HeaderText = "Scan No";
            this.ScanNo.Name = "ScanNo";
            this.ScanNo.ReadOnly = true;
            // 
            // Sales
            // 
            this.Sales.DataPropertyName = "SalesManNo";
            this.Sales.HeaderText = "SR No";
            this.Sales.Name = "Sales";
            this.Sales.ReadOnly = true;
            // 
            // ScanStatus
            // 
            this.ScanStatus.DataPropertyName = "ScanStatus";
            this.ScanStatus.HeaderText = "Scan Status";
            this.ScanStatus.Name = "ScanStatus";
            this.ScanStatus.ReadOnly = true;
            this.ScanStatus.Visible = false;
            // 
            // CustName
            // 
            this.CustName.DataPropertyName = "CustName";
            this.CustName.HeaderText = "Customer Name";
            this.CustName.Name = "CustName";
            this.CustName.ReadOnly = true;
            // 
            // Mobile
            // 
            this.Mobile.DataPropertyName = "CustMobile";
            this.Mobile.HeaderText = "Mobile";
            this.Mobile.Name = "Mobile";
            this.Mobile.ReadOnly = true;
            // 
            // City
            // 
            this.City.DataPropertyName = "CustCity";
            this.City.HeaderText = "City";
            this.City.Name = "City";
            this.City.ReadOnly = true;
            this.City.Visible = false;
            // 
            // Email
            // 
            this.Email.DataPropertyName = "CustEmail";
            this.Email.HeaderText = "Email";
            this.Email.Name = "Email";
            this.Email.ReadOnly = true;
            // 
            // editdata
            // 
            this.editdata.DataPropertyName = "edt";
            this.editdata.HeaderText = "Action";
            this.editdata.Name = "editdata";
            this.editdata.ReadOnly = true;
            // 
            // Delete
            // 
            this.Delete.DataPropertyName = "act";
            this.Delete.HeaderText = "Action";
            this.Delete.Name = "Delete";
            this.Delete.ReadOnly = true;
            this.Delete.Text = "Delete";
            // 
            // SearchClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1059, 659);
            this.Controls.Add(this.groupBox1);
            this.Name = "SearchClient";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Search Client Scannings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchClient_FormClosing);
            this.Load += new System.EventHandler(this.SearchClient_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgScans)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void dgScans_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on a column header (row -1) does nothing.
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex == Delete.Index)
            {
                // MessageBoxDefaultButton.Button2 makes No the default, so pressing Enter does not
                // delete.
                if (MessageBox.Show("Do you really want to delete this scannings?", "Delete Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {

                    // The row is the clicked one, e.RowIndex, whatever is selected. The scan ID is
                    // read from the hidden S_ID column, which is bound to the row's ID.
                    var scan = clsScans.GetList.Find(c => c.ID == Utility.ToInt(dgScans.Rows[e.RowIndex].Cells["S_ID"].Value));
                    // If no scan in the list has that ID, nothing is deleted and no message
                    // appears.
                    if (scan != null)
                    {
                        // Scan files live under <drive>:\nordano\<ScanDate as
                        // dd-MMM-yyyy>\<ScanNo>. The month abbreviation follows the current
                        // culture, so the folder name must match how it was written. Only the
                        // files are deleted; the folder and any subfolders are kept.
                        if (Directory.Exists(@"c:\nordano\" + scan.ScanDate.ToString("dd-MMM-yyyy") + @"\" + scan.ScanNo))
                        {
                            string[] files = Directory.GetFiles(@"c:\nordano\" + scan.ScanDate.ToString("dd-MMM-yyyy") + @"\" + scan.ScanNo);
                            foreach (string file in files)
                            {
                                System.IO.File.Delete(file);
                            }
                        }
                        // The two drives are checked on their own, so files are removed from
                        // whichever folders exist, one, both or neither.
                        if (Directory.Exists(@"d:\nordano\" + scan.ScanDate.ToString("dd-MMM-yyyy") + @"\" + scan.ScanNo))
                        {
                            string[] files = Directory.GetFiles(@"d:\nordano\" + scan.ScanDate.ToString("dd-MMM-yyyy") + @"\" + scan.ScanNo);
                            foreach (string file in files)
                            {
                                System.IO.File.Delete(file);
                            }
                        }
                        // The record is deleted only after the files. If File.Delete throws, the
                        // handler stops and the record stays.
                        scan.delete_Data();
                        MessageBox.Show("Data Deleted Successfully");
                        // Rebuilds the grid from the lists so the deleted row no longer shows.
                        btn_Search_Click_1(sender, new EventArgs());
                    }
                    else
                    { }
                }
                else
                {

                }
            }
            else if (e.ColumnIndex == editdata.Index)
            {
                // Hands the clicked row's scan ID to the main screen before loading it. Closing then
                // runs SearchClient_FormClosing with id still 0, which shows the main form again.
                mainform.per_id = Utility.ToInt(dgScans.Rows[e.RowIndex].Cells["S_ID"].Value);
                // per_id has to be set before uploadData runs, since it names the scan to load.
                mainform.uploadData();
                this.Close();
            }
        }

       

        private void btn_Search_Click_1(object sender, EventArgs e)
        {
            // The inner join drops any scan whose CustomerID matches no customer. Sorting by ID
            // descending puts the highest IDs first.
            var sc_data = clsScans.GetList;
            var cust_data = clsCustomer.GetList;
            // The comparison is exact and case-sensitive, so a status of "pending" would not be
            // listed.
            sc_data = sc_data.FindAll(c => c.ScanStatus == "Pending");

            this.dgScans.DataSource = (from s in sc_data

                                       join c in cust_data
                                       on s.CustomerID equals c.CustomerID
                                       orderby s.ID descending
                                       select new
                                       {
                                           // The property names must match the columns'
                                           // DataPropertyName values or those cells stay empty.
                                           // For example, CustName "Ann" and CustLastName "Lee"
                                           // give "Ann Lee", and a null last name gives "Ann ".
                                           SalesManNo = s.SalesManNo,
                                           ID = s.ID,
                                           ScanID = s.ScanID,
                                           ScanNo = s.ScanNo,
                                           ScanStatus = s.ScanStatus,
                                           ScanDate = s.ScanDate,
                                           CustName = c.CustName + " " + c.CustLastName,
                                           CustMobile = c.CustMobile,
                                           CustCity = c.CustCity,
                                           CustEmail = c.CustEmail,
                                           edt = "Edit",
                                           act = "Delete"
                                       }).ToList();

                  


            // DisplayedCells sizes each column to the rows currently on screen, not to every row.
            this.dgScans.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;

        }

        private void cb_status_Leave(object sender, EventArgs e)
        {
            // Runs the pending-scan search again, so the grid is rebuilt from the current lists.
            btn_Search_Click_1(sender, e);
        }

        private void txtEmail_Leave(object sender, EventArgs e)
        {
            btn_Search_Click(sender, e);
        }

        private void dgScans_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click goes through the same handler, so it acts only on the Edit and Delete
            // columns. Text cells match neither branch.
            dgScans_CellContentClick(sender, e);
        }




    }
}
