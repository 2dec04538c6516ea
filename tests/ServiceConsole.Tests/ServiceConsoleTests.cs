/*
 * Tests the service console window end to end, with each test writing its own tab-separated server
 * file to a fresh temporary folder. The form is shown and given a machine name, then driven by
 * setting control text and pressing buttons by control name. Results are checked in three places:
 * the grid, the output log, and the server file, which the form's start, stop and change actions
 * are expected to rewrite. xUnit makes a new instance for each test, so each test starts from the
 * five services below.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MultiServerServiceManager;
using Xunit;

namespace ServiceConsole.Tests
{
    // Drives the real window against a server file of its own, through the WMI stand-in.
    public class ServiceConsoleTests : IDisposable
    {
        /// <summary>
        /// A random name per instance keeps each test's folder apart from every other test's.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string serverFile;
        private readonly frmServiceConsole form = new frmServiceConsole();

        public ServiceConsoleTests()
        {
            Directory.CreateDirectory(folder);
            // The tests rely on this variable to send the form's service lookups and changes for a
            // machine to a file of that name in this folder, such as SRV01.txt.
            Environment.SetEnvironmentVariable("WMI_MACHINES_DIR", folder);
            serverFile = Path.Combine(folder, "SRV01.txt");
            // The fields are name, display name, state, start mode and account, matching the
            // indexes FileFields callers use.
            File.WriteAllLines(serverFile, new[]
            {
                "Spooler\tPrint Spooler Service\tRunning\tAuto\tLocalSystem",
                "MSSQLSERVER\tSQL Server\tStopped\tManual\tNT Service\\MSSQLSERVER",
                "SQLAgent\tSQL Server Agent\tStopped\tManual\tLocalSystem",
                "RemoteRegistry\tRemote Registry Service\tStopped\tDisabled\tLocalService",
                "W32Time\tWindows Time\tRunning\tDisabled\tLocalService",
            });
            // The form is shown before any control is touched, so its controls exist and can be
            // found.
            form.Show();
            SetText("rtxtMachinename", "srv01");
        }

        public void Dispose()
        {
            // The form is closed before the folder is deleted, and the recursive delete removes
            // the server file along with it.
            form.Close();
            Directory.Delete(folder, true);
        }

        private T Find<T>(string name) where T : Control
        {
            // The search covers nested containers, and Single throws unless exactly one control
            // has the name.
            return (T)form.Controls.Find(name, true).Single();
        }

        private void SetText(string name, string text)
        {
            Find<Control>(name).Text = text;
        }

        private void Press(string name)
        {
            Find<Button>(name).PerformClick();
        }

        private DataGridView Grid
        {
            get { return Find<DataGridView>("dGridServices"); }
        }

        private string Log
        {
            get { return Find<RichTextBox>("rtxtOutput").Text; }
        }

        private DataGridViewRow Row(string service)
        {
            // Column 2 of the grid holds the service name. Column 0 holds the tick as 0 or 1, and
            // columns 3, 4 and 5 hold start mode, state and account.
            return Grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[2].Value == service);
        }

        private string[] FileFields(string service)
        {
            // Reads the file afresh on each call, so a test sees what the form last wrote.
            return File.ReadAllLines(serverFile).Select(l => l.Split('\t')).Single(f => f[0] == service);
        }

        // A click on a cell's content, as the grid raises it.
        private void ClickCell(int column, int row)
        {
            // OnCellContentClick is protected, so it is called through reflection to run the
            // form's CellContentClick handlers.
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Grid, new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        private void Tick(string service)
        {
            // Loading the grid first makes sure the service's row exists before its tick cell is
            // clicked.
            Press("cmdGetServices");
            ClickCell(0, Row(service).Index);
        }

        private Color LogColour(string text)
        {
            RichTextBox log = Find<RichTextBox>("rtxtOutput");
            // The text must already be in the log. If it is not, IndexOf returns -1 and Select
            // throws instead of returning a colour.
            log.Select(log.Text.IndexOf(text), text.Length);
            return log.SelectionColor;
        }

        [Fact]
        public void GetServicesListsFilteredServicesWithColours()
        {
            SetText("rtxtServiceName", "sErV");
            Press("cmdGetServices");

            // The filter "sErV" matches without regard to case, and rows keep the file's order.
            // W32Time ("Windows Time") is the only row left out, while Spooler is kept through
            // "Print Spooler Service".
            Assert.Equal(new[] { "Spooler", "MSSQLSERVER", "SQLAgent", "RemoteRegistry" },
                Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value));
            DataGridViewRow sql = Row("MSSQLSERVER");
            Assert.Equal(new object[] { 0, "SQL Server", "MSSQLSERVER", "Manual", "Stopped", "NT Service\\MSSQLSERVER" },
                sql.Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            // The expected colours are yellow for Manual, lime green for Auto or Running, and red
            // for Stopped or Disabled.
            Assert.Equal(Color.Yellow, sql.Cells[3].Style.BackColor);
            Assert.Equal(Color.Red, sql.Cells[4].Style.BackColor);
            Assert.Equal(Color.LimeGreen, Row("Spooler").Cells[3].Style.BackColor);
            Assert.Equal(Color.LimeGreen, Row("Spooler").Cells[4].Style.BackColor);
            Assert.Equal(Color.Red, Row("RemoteRegistry").Cells[3].Style.BackColor);
        }

        [Fact]
        public void ClickOnTickColumnTogglesSelect()
        {
            Press("cmdGetServices");

            ClickCell(0, 1);
            Assert.Equal(1, Grid.Rows[1].Cells[0].Value);
            // A click on column 1 leaves the tick unchanged. Only clicks on column 0 toggle it.
            ClickCell(1, 1);
            Assert.Equal(1, Grid.Rows[1].Cells[0].Value);
            ClickCell(0, 1);
            Assert.Equal(0, Grid.Rows[1].Cells[0].Value);
        }

        [Fact]
        public void StartStartsTickedServiceOnly()
        {
            Tick("MSSQLSERVER");
            Press("cmdStart");

            Assert.Equal("Running", FileFields("MSSQLSERVER")[2]);
            Assert.Equal("Running", Row("MSSQLSERVER").Cells[4].Value);
            Assert.Contains("Service SQL Server Started", Log);
            // SQLAgent was not ticked, so it keeps its Stopped state.
            Assert.Equal("Stopped", FileFields("SQLAgent")[2]);
        }

        [Fact]
        public void StopStopsTickedService()
        {
            Tick("Spooler");
            Press("cmdStop");

            Assert.Equal("Stopped", FileFields("Spooler")[2]);
            Assert.Equal("Stopped", Row("Spooler").Cells[4].Value);
            Assert.Contains("Service Print Spooler Service Stopped", Log);
        }

        [Fact]
        public void ChangeSetsAccountAndPasswordAndRestarts()
        {
            Tick("Spooler");
            SetText("rtxtUserName", "CORP\\svc_print");
            SetText("txtPassword", "S3cret!");
            Press("cmdChangePassword");

            // After the change the file line has a sixth field for the password. Its state is
            // still Running, because the service is restarted.
            Assert.Equal(new[] { "Running", "Auto", "CORP\\svc_print", "S3cret!" }, FileFields("Spooler").Skip(2));
            Assert.Equal("CORP\\svc_print", Row("Spooler").Cells[5].Value);
            Assert.Contains("Service Print Spooler Service Password Changed", Log);
        }

        [Fact]
        public void DisabledServiceIsNeitherStartedNorStopped()
        {
            // The double backslash gives one backslash in the logged text.
            const string refused = "Unable to start\\stop the service Remote Registry Service as service is Disabled";
            Tick("RemoteRegistry");
            Press("cmdStart");
            Assert.Equal("Stopped", FileFields("RemoteRegistry")[2]);
            Assert.Contains(refused, Log);
            Assert.Equal(Color.Red, LogColour(refused));

            Tick("W32Time");
            // W32Time is Running but Disabled, so the stop is refused as well.
            Press("cmdStop");
            Assert.Equal("Running", FileFields("W32Time")[2]);
            Assert.Contains("as service is Disabled", Log);
        }

        [Fact]
        public void ChangeWithEmptyUserNameLogsErrorCode()
        {
            Tick("SQLAgent");
            Press("cmdChangePassword");

            Assert.Contains("Unable to change Service SQL Server Agent Password Returned error code  22", Log);
            // The account field in the file stays unchanged.
            Assert.Equal("LocalSystem", FileFields("SQLAgent")[4]);
        }

        [Fact]
        public void UnknownServerLogsRpcErrorAndLeavesGridEmpty()
        {
            // No file exists for this machine name, so the lookup fails and no rows are loaded.
            SetText("rtxtMachinename", "nosuchserver");
            Press("cmdGetServices");

            Assert.Contains("Error : The RPC server is unavailable.", Log);
            Assert.Equal(0, Grid.Rows.Count);
        }
    }
}
