/*
 * Lists, starts, stops and re-credentials Windows services on one machine over WMI, through the
 * Win32_Service class in the \\machine\root\cimv2 namespace. getservices fills the grid with
 * services whose display name contains the filter text, and sets the first column of each row to
 * 0. Clicking a first-column cell toggles that cell between 0 and 1, and startstopserviceWMI acts
 * only on rows holding 1, matching column 2 (the service name) against each instance's Name. Each
 * action button clears the output box, runs its action, waits three seconds and reloads the grid,
 * which rebuilds every row with 0 and so clears the selection. Progress and errors are written in
 * color to rtxtOutput by richtextAppendandcolor, and all of this runs on the UI thread, whose
 * Thread.Sleep calls block the window until they return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
 

namespace MultiServerServiceManager
{
    public partial class frmServiceConsole : Form
    {
        public frmServiceConsole()
        {
            InitializeComponent();
         }
        /// <summary>
        /// Action is expected to be "Start", "Stop" or "ChangePassword"; any other value only logs
        /// the Processing lines and pauses for each match. The SrvcName argument is replaced by
        /// each checked row's name, so the value passed in is never used for matching.
        /// </summary>
        public void startstopserviceWMI(string Machinename,string SrvcName,string Action,string UserName,string Password)
        {
            try
            {
                 foreach (DataGridViewRow dr in dGridServices.Rows)  
                 {
                     // Convert.ToInt16 turns the 0 or 1 written by getservices and the click
                     // handler into a number, so only rows toggled to 1 are processed.
                     if (Convert.ToInt16(dr.Cells[0].Value) == 1)
                     {
                         SrvcName = dr.Cells[2].Value.ToString();
                         // A new connection and a full service enumeration are made for each
                         // checked row, so three checked rows mean three connections and three
                         // full lists.
                         string connect = @"\\" + Machinename + @"\root\cimv2";
                         ManagementScope scope = new ManagementScope(connect);
                         scope.Connect();
                         ManagementPath path = new ManagementPath("Win32_Service");
                         ManagementClass classInstance = new ManagementClass(scope, path, null);
                         ManagementObjectCollection moc = classInstance.GetInstances();
                          
                         foreach (ManagementObject mos in moc)
                         {
                             string DisplayName = mos.GetPropertyValue("DisplayName").ToString();
                             string servicename = mos.GetPropertyValue("Name").ToString();
                             string state = mos.GetPropertyValue("State").ToString();
                             string startmode = mos.GetPropertyValue("StartMode").ToString();
                             
                                 // An exact, case-sensitive comparison against the Name property,
                                 // not the display name.
                                 if (servicename == SrvcName)
                             {
                                 richtextAppendandcolor("----------------------------------------------------------------------------------------------------------", Color.Blue);
                                 richtextAppendandcolor("\n", Color.Blue);
                                 richtextAppendandcolor("Processing " + DisplayName + " .... ", Color.Blue);
                                 rtxtOutput.AppendText("\n");
                             
                                 // Both Stop and ChangePassword stop the service first, unless it
                                 // is already Stopped or Disabled; for example, a Running Manual
                                 // service is stopped before its account is changed.
                                 if ((Action == "Stop" || Action == "ChangePassword") && state != "Stopped" && startmode != "Disabled")
                                 {
                             
                                 
                                     richtextAppendandcolor("Stopping service " + DisplayName, Color.Blue);
                                     richtextAppendandcolor("\n", Color.Blue);
                                     // StopService returns a numeric code that is read through its
                                     // text form; 0 means success and any other code is logged in
                                     // red.
                                     object stopResult = mos.InvokeMethod("StopService", null);
                                     if (Convert.ToInt32(stopResult.ToString()) == 0)
                                     {
                                         richtextAppendandcolor("Service " + DisplayName + " Stopped", Color.Blue);
                                     }
                                     else
                                     {
                                         richtextAppendandcolor("Unable to stop Service " + DisplayName + " Returned error code  " + stopResult.ToString(), Color.Red);
                                     }
                                     richtextAppendandcolor("\n", Color.Blue);
                                 }

                                 // A Disabled service gets only this note, because the stop and
                                 // start branches both exclude it, but the ChangePassword branch
                                 // below still runs for it.
                                 if (startmode == "Disabled")
                                 {
                                     richtextAppendandcolor("Unable to start\\stop the service " + DisplayName + " as service is " + startmode, Color.Red);
                                     richtextAppendandcolor("\n", Color.Blue);

                                 }
                                 if (Action == "ChangePassword")
                                 {
                           
                                     richtextAppendandcolor("Changing Password service " + DisplayName, Color.Blue);
                                     richtextAppendandcolor("\n", Color.Blue);
                                     // The object key is built from rtxtMachinename.Text, not the
                                     // Machinename argument; the button handlers pass that same
                                     // text, so both refer to the same machine.
                                     string keypath = string.Format(@"\\{0}\root\cimv2:Win32_Service.Name='{1}'", rtxtMachinename.Text, servicename);
                                     using (ManagementObject sp = new ManagementObject(new ManagementPath(keypath)))
                                     {
                                         // Positions seven and eight of the argument array carry
                                         // the account name and password; the null entries leave
                                         // the other service settings as they are.
                                         object newResult = sp.InvokeMethod("Change", new object[] { null, null, null, null, null, null, UserName, Password, null, null });
                                         if (Convert.ToInt32(newResult.ToString()) == 0)
                                         {
                                             richtextAppendandcolor(" Service " + DisplayName + " Password Changed", Color.Blue);
                                             richtextAppendandcolor("\n", Color.Blue);
                                         }
                                         else
                                         {
                                             richtextAppendandcolor("Unable to change Service " + DisplayName + " Password ", Color.Red);
                                             richtextAppendandcolor("Returned error code  " + newResult.ToString(), Color.Red);
                                             richtextAppendandcolor("\n", Color.Blue);
                                         }


                                     }

                                 }
                                 // This three-second pause runs for every matched service,
                                 // whatever the action, and gives a stop just issued time to
                                 // finish before any start.
                                 Thread.Sleep(3000);
                                 // state and startmode were read before any stop, and they are not
                                 // read again here. Start runs for Start only when the service was
                                 // not Running, and it always runs for ChangePassword so that the
                                 // new account is used, but never for a Disabled service.
                                 if (((Action == "Start" && state != "Running") || Action == "ChangePassword") && startmode != "Disabled")
                                 {
                                     richtextAppendandcolor("Starting service " + DisplayName, Color.Blue);
                                     richtextAppendandcolor("\n", Color.Blue);
                                     // StartService is invoked on the instance that was enumerated
                                     // before the stop; a code of 0 means success.
                                     object startResult = mos.InvokeMethod("StartService", null);
                                     if (Convert.ToInt32(startResult.ToString()) == 0)
                                     {
                                         richtextAppendandcolor("Service " + DisplayName + " Started", Color.Blue);
                                     }
                                     else
                                     {
                                         richtextAppendandcolor("Unable to start Service " + DisplayName + " Returned error code  " + startResult.ToString(), Color.Red);
                                     }
                                     richtextAppendandcolor("\n", Color.Blue);
                                     
                                 }
                                 richtextAppendandcolor("Processing " + DisplayName + " Completed ", Color.Blue);
                                 richtextAppendandcolor("\n", Color.Blue);
                                 richtextAppendandcolor("----------------------------------------------------------------------------------------------------------", Color.Blue);
                             }
                         }
                    }

                 }  
                 
            }
            catch (Exception e)
            {
                // Any exception ends the whole loop, so checked rows after the failing one are not
                // processed; only the message is shown.
                richtextAppendandcolor("\n", Color.Red);
                richtextAppendandcolor("Error : " + e.Message, Color.Red);
             }

           
        }


        /// <summary>
        /// Records the text length before appending, then selects from that offset and sets the
        /// selection color so that only the new text takes txtcolor. For example, with 10
        /// characters present, appending "abc" selects from offset 10 with a length of 13, which
        /// reaches past the new end and so covers "abc".
        /// </summary>
        public void richtextAppendandcolor(string AppendTxt,Color txtcolor)
        {
            int TxtLength;
            TxtLength = rtxtOutput.Text.Length;
            rtxtOutput.AppendText(AppendTxt);
            rtxtOutput.Select(TxtLength, rtxtOutput.Text.Length);
            rtxtOutput.SelectionColor = txtcolor; 
        }


        /// <summary>
        /// Rebuilds the grid from scratch: it removes all rows, enumerates Win32_Service on the
        /// machine named in rtxtMachinename, and adds a row for each service whose display name
        /// contains the filter text, ignoring case. An empty filter matches every service, because
        /// Contains of an empty string is true.
        /// </summary>
        public void getservices()
        {
            try
            {
                DataGridViewCellStyle Failedstyle = new DataGridViewCellStyle();
                Failedstyle.BackColor = Color.Red;
                DataGridViewCellStyle running = new DataGridViewCellStyle();
                running.BackColor = Color.LimeGreen;
                DataGridViewCellStyle yellowstyle = new DataGridViewCellStyle();

                yellowstyle.BackColor = Color.Yellow;
                int count = dGridServices.Rows.Count - 1;
                // Rows are removed from the last index down, so the index of each row still to be
                // removed does not shift; AllowUserToAddRows is false, so every row is a data row.
                for (int i = count; i >= 0; i--)
                {
                     DataGridViewRow dRow = dGridServices.Rows[i];
                    dGridServices.Rows.Remove(dRow);
                }
                string connect = @"\\" + rtxtMachinename.Text + @"\root\cimv2";
                ManagementScope scope = new ManagementScope(connect);
                scope.Connect();
                ManagementPath path = new ManagementPath("Win32_Service");
                ManagementClass classInstance = new ManagementClass(scope, path, null);
                ManagementObjectCollection moc = classInstance.GetInstances();
                foreach (ManagementObject mos in moc)
                {
                    string DisplayName = mos.GetPropertyValue("DisplayName").ToString();
                    if (DisplayName.ToUpper().Contains(rtxtServiceName.Text.ToUpper()) == true)
                    {
                        string servicename = mos.GetPropertyValue("Name").ToString();
                        string state = mos.GetPropertyValue("State").ToString();
                        string startmode = mos.GetPropertyValue("StartMode").ToString();
                        string Username = mos.GetPropertyValue("StartName").ToString();
                        dGridServices.Rows.Add();
                        // Rows.Add() appends one blank row, and RowCount-1 is the index of that
                        // row.
                        int RowCount = dGridServices.RowCount - 1;
                        DataGridViewRow dRow = dGridServices.Rows[RowCount];
                        // Every new row starts at 0, the unchecked value, so a reload clears any
                        // earlier selection.
                        dRow.Cells[0].Value = 0;
                        dRow.Cells[1].Value = DisplayName;
                        dRow.Cells[2].Value = servicename;
                        dRow.Cells[3].Value = startmode;
                        // The start mode is colored red when it contains Disabled, yellow when it
                        // contains Manual, and green for any other mode, such as Auto.
                        if (startmode.ToUpper().Contains("DISABLED") == true)
                        {
                            dRow.Cells[3].Style = Failedstyle;
                        }
                        else if (startmode.ToUpper().Contains("MANUAL") == true)
                        {
                            dRow.Cells[3].Style = yellowstyle;
                        }
                        else
                        {
                            dRow.Cells[3].Style = running;
                        }

                        dRow.Cells[4].Value = state;
                        // A state containing RUNNING is colored green; any other state, such as
                        // Stopped or Paused, is colored red.
                        if (state.ToUpper().Contains("RUNNING") == true)
                        {
                            dRow.Cells[4].Style = running;
                        }
                        else
                        {
                            dRow.Cells[4].Style = Failedstyle;
                        }
                        dRow.Cells[5].Value = Username;

                    }

                }

            }
            catch (Exception e)
            {

                richtextAppendandcolor("\n", Color.Red);
                richtextAppendandcolor("Error : " + e.Message, Color.Red);
            }
        }

        /// <summary>
        /// Starts the checked services with no credentials, waits three seconds, and then reloads
        /// the grid to show their new states.
        /// </summary>
        private void cmdStart_Click(object sender, EventArgs e)
        {
            try
            {
                rtxtOutput.Text = "";
                 startstopserviceWMI(rtxtMachinename.Text, rtxtServiceName.Text, "Start", null, null);
                Thread.Sleep(3000);
                 getservices();
            }
            catch (Exception ee)
            {
                richtextAppendandcolor("\n", Color.Red);
                richtextAppendandcolor("Error : " + ee.Message,Color.Red);
            }
        }

        /// <summary>
        /// Same sequence as Start, but passes "Stop", which stops each checked service unless it is
        /// already stopped or disabled.
        /// </summary>
        private void cmdStop_Click(object sender, EventArgs e)
        {
            try
            {
                rtxtOutput.Text = "";
                startstopserviceWMI(rtxtMachinename.Text, rtxtServiceName.Text, "Stop", null, null);
                Thread.Sleep(3000);
                getservices();
            }
            catch (Exception ee)
            {
                richtextAppendandcolor("\n", Color.Red);
                richtextAppendandcolor("Error : " + ee.Message, Color.Red);
            }
        }

        /// <summary>
        /// Passes the user name and password boxes, so each checked service is stopped, given the
        /// new account and started again.
        /// </summary>
        private void cmdChangePassword_Click(object sender, EventArgs e)
        {
            try
            {
                rtxtOutput.Text = "";
               startstopserviceWMI(rtxtMachinename.Text, rtxtServiceName.Text, "ChangePassword", rtxtUserName.Text,txtPassword.Text);
                 Thread.Sleep(3000);
                getservices();
            }
            catch (Exception ee)
            {
                richtextAppendandcolor("\n", Color.Red);
                richtextAppendandcolor("Error : " + ee.Message, Color.Red);
            }
        }

        /// <summary>
        /// Only clears the output box and reloads the grid; no service is changed.
        /// </summary>
        private void cmdGetServices_Click(object sender, EventArgs e)
        {
            try
            {
                rtxtOutput.Text = "";
                getservices();
            }
            catch (Exception ee)
            {
                richtextAppendandcolor("\n", Color.Red);
                richtextAppendandcolor("Error : " + ee.Message, Color.Red);
            }
        }

        /// <summary>
        /// The grid and this column are read-only, so the checkbox value does not change on its
        /// own; this handler flips it for clicks in column 0.
        /// </summary>
        private void dGridServices_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                // The value is compared as text, so "0" becomes 1 and any other value, including
                // 1, becomes 0.
                if (dGridServices.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "0")
                {

                     dGridServices.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 1;
                }
                else
                {
                    dGridServices.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
                }
            }
        }
    }
}
