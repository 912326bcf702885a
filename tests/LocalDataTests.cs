/*
 * Tests the local data classes and the Connection helper against footscan.sdf. The constructor
 * resets the database, and xUnit builds one instance per test, so every test starts empty. Each
 * test can therefore expect getMaxID to return 1 and the lists to hold only its own rows. Rows are
 * written with insert_Data or plain SQL, read back through GetList or Connection with their .NET
 * types checked, then removed with delete_Data.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace FootScanner.Tests
{
    /// <summary>
    /// The local data classes and Connection on footscan.sdf.
    /// </summary>
    public class LocalDataTests
    {
        public LocalDataTests()
        {
            LocalDb.Reset();
        }

        [Fact]
        public void CountryStateCity_RoundTripAndFilterByParent()
        {
            new clsCountry { CountryName = "India", CountryCode = "IN" }.insert_Data();
            // The apostrophe in "O'Land" checks that text holding a quote is stored and read back
            // intact.
            new clsCountry { CountryName = "O'Land", CountryCode = "OL" }.insert_Data();
            var india = clsCountry.GetList.Single(c => c.CountryCode == "IN");
            Assert.Equal("O'Land", clsCountry.GetList.Single(c => c.CountryCode == "OL").CountryName);

            new clsState { StateName = "Kerala", CountryID = india.ID, CountryCode = "IN", StateCode = "KL" }.insert_Data();
            // This state sits under another country ID, so the filter on india.ID must leave it
            // out; the city "Far" does the same for a second state ID.
            new clsState { StateName = "Elsewhere", CountryID = india.ID + 1, CountryCode = "OL", StateCode = "EL" }.insert_Data();
            var states = clsState.GetList.FindAll(s => s.CountryID == india.ID);
            var kerala = Assert.Single(states);
            Assert.Equal("Kerala", kerala.StateName);

            new clsCity { CityName = "Kochi", StateID = kerala.ID, CountryID = india.ID, StateCode = "KL", CountryCode = "IN" }.insert_Data();
            new clsCity { CityName = "Far", StateID = kerala.ID + 1, CountryID = india.ID, StateCode = "EL", CountryCode = "IN" }.insert_Data();
            var city = Assert.Single(clsCity.GetList.FindAll(c => c.StateID == kerala.ID));
            Assert.Equal("Kochi", city.CityName);

            india.CountryName = "Bharat";
            india.update_Data();
            kerala.StateName = "Keralam";
            kerala.update_Data();
            city.CityName = "Cochin";
            city.update_Data();
            Assert.Equal("Bharat", clsCountry.GetList.Single(c => c.ID == india.ID).CountryName);
            Assert.Equal("Keralam", clsState.GetList.Single(s => s.ID == kerala.ID).StateName);
            Assert.Equal("Cochin", clsCity.GetList.Single(c => c.ID == city.ID).CityName);

            // Children are deleted before parents, and then each row is checked gone.
            city.delete_Data();
            kerala.delete_Data();
            india.delete_Data();
            Assert.DoesNotContain(clsCity.GetList, c => c.ID == city.ID);
            Assert.DoesNotContain(clsState.GetList, s => s.ID == kerala.ID);
            Assert.DoesNotContain(clsCountry.GetList, c => c.ID == india.ID);
        }

        [Fact]
        public void Scans_RoundTripWithDateReadingsAndNextScanID()
        {
            var scan = new clsScans();
            // getMaxID gives 1 on an empty table and afterwards the highest ScanID plus one: after
            // ScanID 41 is saved it gives 42.
            Assert.Equal(1, scan.getMaxID());
            scan.ScanID = 41;
            scan.CustomerID = 7;
            scan.L_Length = "25.5";
            scan.R_TotalPressure = "43.25";
            scan.L_ArchType = "High";
            scan.instruction = "Don't rush";
            scan.ScanDate = new DateTime(2026, 12, 13);
            scan.ScanStatus = "Pending";
            scan.is_Uploaded = "N";
            // Saved under Culture.German, the readings are text and must come back as "25.5" and
            // "43.25", not reformatted.
            Culture.German(scan.insert_Data);
            Assert.Equal(42, new clsScans().getMaxID());

            var saved = Assert.Single(clsScans.GetList);
            Assert.Equal(41, saved.ScanID);
            Assert.Equal(7, saved.CustomerID);
            Assert.Equal("25.5", saved.L_Length);
            Assert.Equal("43.25", saved.R_TotalPressure);
            Assert.Equal("High", saved.L_ArchType);
            Assert.Equal("Don't rush", saved.instruction);
            Assert.Equal(new DateTime(2026, 12, 13), saved.ScanDate);

            // The update must write both the upload flag and a changed reading.
            saved.is_Uploaded = "Y";
            saved.R_Length = "26.5";
            Culture.German(saved.update_Data);
            var updated = Assert.Single(clsScans.GetList);
            Assert.Equal("Y", updated.is_Uploaded);
            Assert.Equal("26.5", updated.R_Length);

            updated.delete_Data();
            Assert.Empty(clsScans.GetList);
        }

        [Fact]
        public void CustomerAndConfigs_AreReadBack()
        {
            var customer = new clsCustomer();
            // The same rule holds for customers: 1 when empty, 2 after CustomerID 1 is saved.
            Assert.Equal(1, customer.getMaxID());
            customer.CustomerID = 1;
            customer.CustName = "Asha";
            customer.CustLastName = "D'Souza";
            customer.CustMobile = "98765";
            customer.CustCity = "Kochi";
            customer.CustEmail = "asha@example.com";
            customer.insert_Data();
            Assert.Equal(2, new clsCustomer().getMaxID());
            var saved = Assert.Single(clsCustomer.GetList);
            // CustomerID must come back as the Int64 1L, since the object arrays compare boxed
            // values and so also check type.
            Assert.Equal(new object[] { 1L, "Asha", "D'Souza", "98765", "Kochi", "asha@example.com" },
                new object[] { saved.CustomerID, saved.CustName, saved.CustLastName, saved.CustMobile, saved.CustCity, saved.CustEmail });

            // The config row goes in as plain SQL and is read back through clid.clsConfigs, with
            // InstalledCount as the number 3.
            LocalDb.Run("INSERT INTO tblConfigs(clientID, cam_Password, InstalledCount) Values('CL-1', 'CAM', 3)");
            var config = Assert.Single(clid.clsConfigs.GetList);
            Assert.Equal("CL-1", config.clientID);
            Assert.Equal("CAM", config.cam_Password);
            Assert.Equal(3, config.InstalledCount);
        }

        [Fact]
        public void Connection_ReadsThroughEachOfItsCalls()
        {
            var con = new Connection();
            con.Execute("INSERT INTO tblCountry(CountryName, CountryCode) Values('India', 'IN')");
            con.Execute("INSERT INTO tblCountry(CountryName, CountryCode) Values('Nepal', 'NP')");

            // The reader is read both by column name and by ordinal, then closed by hand.
            var reader = con.GetDatareader("Select CountryName from tblCountry order By ID");
            Assert.True(reader.Read());
            Assert.Equal("India", reader["CountryName"]);
            Assert.True(reader.Read());
            Assert.Equal("Nepal", reader[0]);
            Assert.False(reader.Read());
            reader.Close();

            // COUNT(*) must come back as the Int32 2, because Assert.Equal compares the boxed
            // values; the id column in the dataset is typed Int64.
            Assert.Equal(2, con.executeScalar("Select COUNT(*) from tblCountry"));
            var ds = con.GetDataset("Select * from tblCountry", "countries");
            Assert.Equal(2, ds.Tables["countries"].Rows.Count);
            Assert.Equal(typeof(long), ds.Tables["countries"].Columns["id"].DataType);

            // The schema lists user tables by TABLE_NAME; executecommand must fill con.dt with the
            // same number of rows.
            var tables = con.GetdbSchena().AsEnumerable().Select(r => r["TABLE_NAME"]).ToList();
            Assert.Contains("tblScans", tables);
            Assert.Contains("tblCustomer", tables);
            con.executecommand();
            Assert.Equal(tables.Count, con.dt.Rows.Count);
            Assert.Contains("footscan.sdf", con.conectionstring());
        }

        [Fact]
        public void Connection_FailedSqlGivesEmptyTableAndNoThrow()
        {
            var con = new Connection();
            // A failing insert does not throw, and GetData on a missing table gives an empty
            // table, unlike the central connection, which throws SqlException.
            con.Execute("INSERT INTO tblNothing Values(1)");
            Assert.Equal(0, con.GetData("Select * from tblNothing").Rows.Count);
        }
    }
}
