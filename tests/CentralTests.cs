/*
 * Tests the central data classes under CyveLix and the Fentetec connection against the server in
 * techconnect.tch, and the MainForm upload that feeds that server. Each test instance draws its
 * own client tag, and every central row it writes is keyed or named by that tag. The tests can
 * therefore pick out their own rows among others on the shared server and delete them at the end.
 * StartForm resets the local database and seeds tblConfigs with the same tag before it builds the
 * form, so uploaded scans carry the tag as ClientID. The upload tests steer the form's thr thread
 * through rbn_online and the settings file.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fentetec;
using Xunit;

namespace FootScanner.Tests
{
    /// <summary>
    /// The central classes through Fentetec.connection, against the central server stand-in that
    /// techconnect.tch names, and the background upload that feeds it.
    /// </summary>
    public class CentralTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own tag, "T-" plus
        /// eight hex digits; it holds no quote, so it can be pasted into SQL strings.
        /// </summary>
        readonly string client = "T-" + Guid.NewGuid().ToString("N").Substring(0, 8);

        [Fact]
        public void CentralScans_RoundTripByClient()
        {
            var scan = new CyveLix.clsScans();
            // getMaxID gives the next free ScanID: after ScanID next is inserted, it returns next
            // + 1.
            long next = scan.getMaxID();
            scan.ScanID = next;
            scan.ClientID = client;
            scan.CustomerNo = "12";
            scan.L_Length = "25.5";
            scan.R_Width = "9.75";
            scan.RecmModel = "Comfort";
            scan.instruction = "Don't rush";
            scan.ScanDate = new DateTime(2026, 12, 13);
            // The insert runs inside Culture.German, yet the reading text such as "25.5" must come
            // back with its dot and the date unchanged.
            Culture.German(() => Assert.True(scan.insert_Data()));
            Assert.Equal(next + 1, new CyveLix.clsScans().getMaxID());

            // GetClientScans filters by ClientID, so exactly one row is expected; the apostrophe
            // in instruction must survive the round trip.
            var saved = Assert.Single(CyveLix.clsScans.GetClientScans(client));
            Assert.Equal(new[] { "25.5", "9.75", "Comfort", "Don't rush" },
                new[] { saved.L_Length, saved.R_Width, saved.RecmModel, saved.instruction });
            Assert.Equal(new DateTime(2026, 12, 13), saved.ScanDate);
            Assert.Equal("25.5", CyveLix.clsScans.GetList.Single(s => s.ID == saved.ID).L_Length);

            saved.ScanStatus = "Done";
            Culture.German(saved.update_Data);
            Assert.Equal("Done", Assert.Single(CyveLix.clsScans.GetClientScans(client)).ScanStatus);
            // After the delete this client has no scans, so the shared table is left as the test
            // found it.
            saved.delete_Data();
            Assert.Empty(CyveLix.clsScans.GetClientScans(client));
        }

        [Fact]
        public void CentralCountryStateCity_RoundTrip()
        {
            // The apostrophe in "C'1" checks quoting; insert_Data sets no ID, so each row is found
            // again by the unique client name.
            new CyveLix.clsCountry { CountryName = client, CountryCode = "C'1" }.insert_Data();
            var country = CyveLix.clsCountry.GetList.Single(c => c.CountryName == client);
            new CyveLix.clsState { StateName = client, CountryID = country.ID, StateCode = "S1" }.insert_Data();
            var state = CyveLix.clsState.GetList.Single(s => s.StateName == client);
            Assert.Equal(country.ID, state.CountryID);
            new CyveLix.clsCity { CityName = client, CountryID = country.ID, StateID = state.ID }.insert_Data();
            var city = CyveLix.clsCity.GetList.Single(c => c.CityName == client);
            Assert.Equal(state.ID, city.StateID);

            country.CountryCode = "C2";
            country.update_Data();
            state.StateCode = "S2";
            state.update_Data();
            city.CityName = client + "x";
            city.update_Data();
            Assert.Equal("C2", CyveLix.clsCountry.GetList.Single(c => c.ID == country.ID).CountryCode);
            Assert.Equal("S2", CyveLix.clsState.GetList.Single(s => s.ID == state.ID).StateCode);
            Assert.Equal(client + "x", CyveLix.clsCity.GetList.Single(c => c.ID == city.ID).CityName);

            // The deletes go children first, the reverse of insertion; only the country's absence
            // is checked.
            city.delete_Data();
            state.delete_Data();
            country.delete_Data();
            Assert.DoesNotContain(CyveLix.clsCountry.GetList, c => c.ID == country.ID);
        }

        [Fact]
        public void Connection_ParametersExistsAndErrors()
        {
            var con = new connection();
            // CreateParameter with true is stored as "1" in CountryCode, as the next assert reads
            // back.
            Assert.True(con.Execute("INSERT INTO tblCountry(CountryName, CountryCode) Values(@name, @code)",
                new TechParameter("@name", client), con.CreateParameter("@code", true)));
            var rows = con.GetData("Select * from tblCountry where CountryName = @name", new TechParameter("@name", client));
            Assert.Equal("1", Assert.Single(rows.Rows.Cast<System.Data.DataRow>())["CountryCode"]);
            Assert.True(con.isExists("Select * from tblCountry where CountryName = '" + client + "'"));
            // A TechParameter whose value is null writes NULL, which reads back as DBNull.Value.
            Assert.True(con.Execute("UPDATE tblCountry SET CountryCode = @code where CountryName = @name", new TechParameter("@code", null), new TechParameter("@name", client)));
            Assert.Equal(DBNull.Value, con.GetData("Select CountryCode from tblCountry where CountryName = @name", new TechParameter("@name", client)).Rows[0][0]);
            Assert.True(con.Execute("DELETE FROM tblCountry where CountryName = '" + client + "'"));
            Assert.False(con.isExists("Select * from tblCountry where CountryName = '" + client + "'"));

            // After each failing call the connection must be Closed again, so a failure leaves
            // nothing open.
            Action closed = () => Assert.Equal(ConnectionState.Closed, con.GetCon().State);
            // Failing SQL makes Execute return false, with or without parameters, while
            // getDatatable and GetData throw SqlException; the local Connection.GetData gives an
            // empty table instead.
            Assert.False(con.Execute("DELETE FROM tblNothing"));
            closed();
            Assert.False(con.Execute("DELETE FROM tblNothing where id = @id", new TechParameter("@id", 1)));
            closed();
            Assert.Throws<SqlException>(() => con.getDatatable("Select * from tblNothing"));
            closed();
            Assert.Throws<SqlException>(() => con.GetData("Select * from tblNothing"));
            closed();
            Assert.True(con.close());
            // TechParameter turns a DateTime into "yyyy-MM-dd HH:mm:ss" text and false into "0".
            Assert.Equal("2026-12-13 09:05:00", new TechParameter("@d", new DateTime(2026, 12, 13, 9, 5, 0)).Value);
            Assert.Equal("0", new TechParameter("@b", false).Value);
        }

        static void SaveLocalScan(string reading)
        {
            // The scan is saved as not uploaded ('N'); its CustomerID 5 reaches the server as
            // CustomerNo "5", as the online upload test checks.
            new clsScans { ScanID = 1, CustomerID = 5, ScanNo = "S1", L_Length = reading, ScanStatus = "Pending", is_Uploaded = "N" }.insert_Data();
        }

        MainForm StartForm(bool online)
        {
            LocalDb.Reset();
            // This test's client goes into tblConfigs, and the upload sends it as ClientID;
            // rbn_online is set only after the form is built and decides whether scans go up.
            LocalDb.Run("INSERT INTO tblConfigs(clientID, cam_Password, InstalledCount) Values('" + client + "', 'CAM', 1)");
            var form = new MainForm();
            Ui.Get<RadioButton>(form, "rbn_online").Checked = online;
            return form;
        }

        [Fact]
        public void Upload_OnlineCopiesAndMarksEachScan_ThenEndsWithTheWindow()
        {
            System.Threading.Thread thread;
            using (var form = StartForm(true))
            {
                SaveLocalScan("25.5");
                // A scan counts as uploaded once the local row reads is_Uploaded "Y"; the central
                // copy must then carry ScanNo, reading and status unchanged.
                Assert.True(Ui.Until(() => clsScans.GetList[0].is_Uploaded == "Y", 15000), "not uploaded");
                var central = Assert.Single(CyveLix.clsScans.GetClientScans(client));
                Assert.Equal(new[] { "S1", "25.5", "Pending" }, new[] { central.ScanNo, central.L_Length, central.ScanStatus });
                Assert.Equal("5", new connection().GetData("Select CustomerNo from tblScans where ClientID = @c", new TechParameter("@c", client)).Rows[0][0]);
                // The thread is taken before Close so that, once the window is disposed, the test
                // can require it to end within five seconds.
                thread = Ui.Get<System.Threading.Thread>(form, "thr");
                form.Close();
            }
            Assert.True(thread.Join(5000), "the upload thread outlived the window");
        }

        [Fact]
        public void Upload_OfflineKeepsScansLocal_AndADownServerIsTriedAgain()
        {
            using (var form = StartForm(false))
            {
                SaveLocalScan("25.5");
                Ui.Until(() => false, 4000);
                // With rbn_online unchecked, the local scan must stay at "N".
                Assert.Equal("N", clsScans.GetList[0].is_Uploaded);

                string settings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "techconnect.tch");
                string reachable = File.ReadAllText(settings);
                try
                {
                    // This replaces the first '#' field, the server, with one the following
                    // asserts show is unreachable, and writes the settings back as Base64 text.
                    string[] parts = Utility.Decrypt(reachable).Split('#');
                    parts[0] = "127.0.0.1,1";
                    File.WriteAllText(settings, Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(string.Join("#", parts))));
                    // With the server down and online mode on, the scan stays "N", central reads
                    // throw, and thr must still be alive rather than ended by the failure.
                    Ui.Get<RadioButton>(form, "rbn_online").Checked = true;
                    Ui.Until(() => false, 4000);
                    Assert.Equal("N", clsScans.GetList[0].is_Uploaded);
                    Assert.ThrowsAny<Exception>(() => CyveLix.clsScans.GetClientScans(client));
                    Assert.True(Ui.Get<System.Threading.Thread>(form, "thr").IsAlive);
                }
                finally
                {
                    // The original settings are restored whether or not the asserts passed, so the
                    // retry below and later tests reach the server again.
                    File.WriteAllText(settings, reachable);
                }
                // With no further step on the form, the scan must go up within 15 seconds of the
                // restore, so thr keeps trying after a failed upload.
                Assert.True(Ui.Until(() => clsScans.GetList[0].is_Uploaded == "Y", 15000), "not uploaded once the server was back");
                Assert.Single(CyveLix.clsScans.GetClientScans(client));
            }
        }
    }
}
