/*
 * Main window that watches a list of HSR/PRP devices and edits their settings by talking to a
 * service through an MQTT broker on the loopback address. Every request goes out on one topic as
 * "index,code,parameter" text, and replies arrive on another topic, where
 * mqttClient_MqttMsgPublishReceived parses them into listRedbox, snmpParm and the string fields. A
 * BackgroundWorker ticks about once a second, and its ProgressChanged handler copies listRedbox
 * into the grid, rebuilding every row when needToClearHsrPrpView is set. Menu handlers import an
 * address list, edit options and export an ICD file built from a template, while the hidden-column
 * list is kept in an INI file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using uPLibrary.Networking.M2Mqtt;
using Ini;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using System.Runtime.InteropServices;

namespace selleMex
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Topic every request is published on; replies are read from the topic on the next line,
        /// which the constructor subscribes to.
        /// </summary>
        private const string defaultPub = "/mxhsrprp/host";
        private const string defaultSub = "/mxhsrprp/result";
        /// <summary>
        /// The broker is reached on the loopback address, so it must run on the same machine as
        /// this window.
        /// </summary>
        private const string defaultIpAddress = "127.0.0.1";
        /// <summary>
        /// Appended to the CommonApplicationData folder path when the INI file is opened, which is
        /// why it starts with a backslash.
        /// </summary>
        private const string defaultParamFileName = @"\Selmeria\mxHsrPrp\mxhsrprp.ini";

        private const string iniSectionCommon = "Common";
        private const string iniValueCommonHideView = "HideView";

        /// <summary>
        /// Codes the service sends with index 0 and no device: a node count reply makes this window
        /// ask for the address list again, and the refresh code is also sent after each new list.
        /// </summary>
        private const string pubstrNodeCount = "NodeCnt";
        private const string pubstrRefreshAllDeviceCounter = "RefreshAllDevCnt";


        /// <summary>
        /// Get and Set code pairs for the service's settings; each code is the second comma field,
        /// and a Get reply carries the current value in the third field onward.
        /// </summary>
        private const string pubstrGetIPs = "GetIPs";
        private const string pubstrSetIPs = "SetIPs";
        private const string pubstrGetLogPath = "GetLogPath";
        private const string pubstrSetLogPath = "SetLogPath";
        private const string pubstrGetRefreshPeriod = "GetRefreshPeriod";
        private const string pubstrSetRefreshPeriod = "SetRefreshPeriod";
        private const string pubstrGetSnmpReadCommunity = "GetSnmproc";
        private const string pubstrSetSnmpReadCommunity = "SetSnmproc";
        private const string pubstrGetSnmpWriteCommunity = "GetSnmprwc";
        private const string pubstrSetSnmpWriteCommunity = "SetSnmprwc";
        private const string pubstrGetSnmpPort = "GetSnmpport";
        private const string pubstrSetSnmpPort = "SetSnmpport";
        private const string pubstrGetSnmpTimeout = "GetSnmptimeout";
        private const string pubstrSetSnmpTimeout = "SetSnmptimeout";
        private const string pubstrGetSnmpRetry = "GetSnmpretry";
        private const string pubstrSetSnmpRetry = "SetSnmpretry";

        /// <summary>
        /// Per-device codes: a reply with index N and one of these codes updates one field of the
        /// N-th entry in listRedbox.
        /// </summary>
        private const string pubstrStatus = "Status";
        private const string pubstrIPAddress = "IPAddr";
        private const string pubstrInterfaceIndex = "IfIdx";
        private const string pubstrCounterTxA = "CntTxA";
        private const string pubstrCounterTxB = "CntTxB";
        private const string pubstrCounterTxC = "CntTxC";
        private const string pubstrCounterErrWrongLanA = "CntErrWrongLanA";
        private const string pubstrCounterErrWrongLanB = "CntErrWrongLanB";
        private const string pubstrCounterErrWrongLanC = "CntErrWrongLanC";
        private const string pubstrCounterRxA = "CntRxA";
        private const string pubstrCounterRxB = "CntRxB";
        private const string pubstrCounterRxC = "CntRxC";
        private const string pubstrCounterErrRxA = "CntErrRxA";
        private const string pubstrCounterErrRxB = "CntErrRxB";
        private const string pubstrCounterErrRxC = "CntErrRxC";
        private const string pubstrCounterDuplicateA = "CntDupA";
        private const string pubstrCounterDuplicateB = "CntDupB";
        private const string pubstrCounterDuplicateC = "CntDupC";
        private const string pubstrPrpMode = "PrpMode";
        private const string pubstrLinkstatusA = "LinkStsA";
        private const string pubstrLinkstatusB = "LinkStsB";
        
        /// <summary>
        /// Devices in the order the last GetIPs reply listed them; device number N in a reply maps
        /// to listRedbox[N - 1].
        /// </summary>
        private List<MxHsrPrpData> listRedbox;
        /// <summary>
        /// Local copy of the SNMP settings, filled by Get replies and compared against the options
        /// dialog to decide which Set messages to send.
        /// </summary>
        private SnmpParm snmpParm;
        /// <summary>
        /// Set by a GetIPs reply so that the next grid tick drops all rows and lays out one row per
        /// device again.
        /// </summary>
        private bool needToClearHsrPrpView = false;

        private BackgroundWorker bwWorkRefresh;

        /// <summary>
        /// The INI file is only used for the Common/HideView key, read on load and written after
        /// the options dialog.
        /// </summary>
        private IniFile param = new IniFile(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + defaultParamFileName);

        private MqttClient mqttClient;

        /// <summary>
        /// Header text for grid columns 0 to 21; the numbers stored in hideView are indexes into
        /// this same order, so "4,5" hides "Tx A" and "Tx B".
        /// </summary>
        private string[] headerName = new string[22] { "Status", "#", "IP Address", "IF. Index", "Tx A", "Tx B", "Tx C",
            "Wrong LAN A", "Wrong LAN B", "Wrong LAN C", "Rx A", "Rx B", "Rx C", "Rx Error A", "Rx Error B", "Rx Error C",
            "DUP. A", "DUP. B", "DUP. C", "PRP/HSR Mode", "Link A", "Link B" };
        /// <summary>
        /// Log path and refresh period as strings; "3" stays the refresh value until a
        /// GetRefreshPeriod reply replaces it.
        /// </summary>
        private string logParm = "";
        private string refreshParm = "3";
        /// <summary>
        /// Comma-separated column indexes to hide, loaded from the INI file in FormMain_Load.
        /// </summary>
        private string hideView = "";

        public FormMain()
        {
            this.InitializeComponent();
            // Most handlers are attached here rather than in InitializeComponent, which only
            // attaches FormMain_Load.
            this.exitToolStripMenuItem.Click += this.exitToolStripMenuItem_Click;
            this.optionToolStripMenuItem.Click += this.optionToolStripMenuItem_Click;
            this.aboutToolStripMenuItem.Click += this.aboutToolStripMenuItem_Click;
            this.importRedboxIPAddressToolStripMenuItem.Click += this.importRedboxIPAddressToolStripMenuItem_Click;
            this.exportIcdFileToolStripMenuItem.Click += this.exportIcdFileToolStripMenuItem_Click;
            this.SizeChanged += this.FormMain_SizeChanged;
            this.FormClosed += this.FormMain_FormClosed;

            // The client connects and subscribes before the form is shown, so replies can start
            // arriving on the MQTT thread before FormMain_Load has created listRedbox and
            // snmpParm.
            mqttClient = new MqttClient(defaultIpAddress);
            mqttClient.MqttMsgPublishReceived += mqttClient_MqttMsgPublishReceived;
            // A new random client id per run keeps two open windows from sharing one broker
            // session.
            String clientId = Guid.NewGuid().ToString();
            mqttClient.Connect(clientId);
            // QoS 1 means the broker delivers each reply at least once, so the handler may see the
            // same reply twice; every store it makes overwrites a value, so a repeat changes
            // nothing.
            mqttClient.Subscribe(new string[] { defaultSub }, new byte[] { uPLibrary.Networking.M2Mqtt.Messages.MqttMsgBase.QOS_LEVEL_AT_LEAST_ONCE });
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disconnect is only called on a live connection.
            if (mqttClient.IsConnected)
                mqttClient.Disconnect();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // An absent key gives whatever IniReadValue returns for it; an empty string splits
            // into one empty entry that fails conversion and is skipped below.
            string strHideView = param.IniReadValue(iniSectionCommon, iniValueCommonHideView);
            this.hideView = strHideView;

            listRedbox = new List<MxHsrPrpData>();

            // The 22 columns are created in code, named by index, and sized to fit all cells; the
            // count matches headerName.
            for (int i = 0; i < 22; i++)
            {
                dataGridViewHsrPrpData.Columns.Add("dataGridViewHsrPrpDataCmn" + i.ToString(), i.ToString());
                dataGridViewHsrPrpData.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }

            // The header loop runs over the grid's column count; the catch would skip any column
            // with no matching entry in headerName.
            for (int i = 0; i < dataGridViewHsrPrpData.Columns.Count; i++)
            {
                try
                {
                    dataGridViewHsrPrpData.Columns[i].HeaderText = headerName[i];
                }
                catch { }
            }
            //hideView
            foreach (String num in hideView.Split(','))
            {
                try
                {
                    dataGridViewHsrPrpData.Columns[Convert.ToInt32(num)].Visible = false;
                }
                catch { }
            }

            // snmpParm must exist before the Get replies below come back, since the reply handler
            // writes into it.
            snmpParm = new SnmpParm();
            // Eight Get requests with index 0 and a dummy parameter 0; their replies fill logParm,
            // refreshParm, snmpParm and listRedbox as they arrive.
            PublishMessage(string.Format("{0},{1},{2}", 0, FormMain.pubstrGetLogPath, 0));
            PublishMessage(string.Format("{0},{1},{2}", 0, FormMain.pubstrGetRefreshPeriod, 0));
            PublishMessage(string.Format("{0},{1},{2}", 0, FormMain.pubstrGetSnmpPort, 0));
            PublishMessage(string.Format("{0},{1},{2}", 0, FormMain.pubstrGetSnmpReadCommunity, 0));
            PublishMessage(string.Format("{0},{1},{2}", 0, FormMain.pubstrGetSnmpRetry, 0));
            PublishMessage(string.Format("{0},{1},{2}", 0, FormMain.pubstrGetSnmpTimeout, 0));
            PublishMessage(string.Format("{0},{1},{2}", 0, FormMain.pubstrGetSnmpWriteCommunity, 0));
            // The GetIPs request is sent last; its reply rebuilds listRedbox and then triggers the
            // refresh of every device's counters.
            PublishMessage(string.Format("{0},{1},{2}", 0, FormMain.pubstrGetIPs, 0));

            // The worker is created on the UI thread, so the ProgressChanged handler runs on the
            // UI thread and may touch the grid.
            bwWorkRefresh = new BackgroundWorker();
            bwWorkRefresh.WorkerReportsProgress = true;
            bwWorkRefresh.WorkerSupportsCancellation = true;
            bwWorkRefresh.DoWork += this.bwWorkRefresh_DoWork;
            bwWorkRefresh.ProgressChanged += this.bwWorkRefresh_ProgressChanged;
            bwWorkRefresh.RunWorkerAsync();

            // Setting the size here raises SizeChanged, which stretches the grid to fit the 800 by
            // 600 window.
            this.Size = new System.Drawing.Size(800, 600);
        }

        /// <summary>
        /// Runs about once a second and makes the grid match listRedbox: first it fixes the row
        /// count, then it writes the fields of each row whose device has reported.
        /// </summary>
        void bwWorkRefresh_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // Rebuild pass: one row per device, with column 1 set to the boxed int row number,
                // which the lookup below casts and matches against each device's number.
                if (needToClearHsrPrpView == true)
                {
                    dataGridViewHsrPrpData.Rows.Clear();
                    // For example, three devices give rows numbered 1, 2 and 3, each with its
                    // address and interface index.
                    dataGridViewHsrPrpData.Rows.Add(listRedbox.Count);

                    for (int iRow = 0; iRow < dataGridViewHsrPrpData.Rows.Count; ++iRow)
                    {
                        dataGridViewHsrPrpData[1, iRow].Value = iRow + 1;
                        dataGridViewHsrPrpData[2, iRow].Value = listRedbox[iRow].ipAddress;
                        dataGridViewHsrPrpData[3, iRow].Value = listRedbox[iRow].interfaceIndex;
                    }

                    // The flag is cleared only after the rows are rebuilt, so a failed rebuild is
                    // tried again on the next tick.
                    needToClearHsrPrpView = false;
                }
                else
                {
                    // Rows added here have no number in column 1, so the loop below skips them
                    // until a rebuild fills them in.
                    if (listRedbox.Count > dataGridViewHsrPrpData.RowCount)
                        dataGridViewHsrPrpData.Rows.Add(listRedbox.Count - dataGridViewHsrPrpData.RowCount);
                }
            }
            catch (System.Exception excep)
            {
                Console.WriteLine(excep.ToString());
            }


            // Fills each row from the device whose number equals the row number in column 1.
            for (int iRow = 0; iRow < dataGridViewHsrPrpData.Rows.Count; ++iRow)
            {
                try
                {
                    // A row with no number cannot be matched to a device.
                    if (dataGridViewHsrPrpData[1, iRow].Value == null)
                        continue;

                    // A device's number stays unmatched until a reply with an index above 0 for
                    // that device has set it, so rows for silent devices keep only their address
                    // and interface index.
                    int indexOfArray = -1;
                    for (int i = 0; i < listRedbox.Count; i++)
                    {
                        if (((int)dataGridViewHsrPrpData[1, iRow].Value) == listRedbox[i].number)
                        {
                            indexOfArray = i;
                            break;
                        }
                    }
                    if (indexOfArray == -1)
                        continue;

                    MxHsrPrpData tempMxHsrPrpData = listRedbox[indexOfArray];

                    // Status 1 paints the status cell lime and a negative status paints it red;
                    // any other value leaves the last color in place. The selection color is
                    // copied so a selected cell shows the same color.
                    if (tempMxHsrPrpData.status == 1)
                    {
                        dataGridViewHsrPrpData[0, iRow].Style.BackColor = System.Drawing.Color.Lime;
                        dataGridViewHsrPrpData[0, iRow].Style.SelectionBackColor = dataGridViewHsrPrpData[0, iRow].Style.BackColor;
                    }
                    else if (tempMxHsrPrpData.status < 0)
                    {
                        dataGridViewHsrPrpData[0, iRow].Style.BackColor = System.Drawing.Color.IndianRed;
                        dataGridViewHsrPrpData[0, iRow].Style.SelectionBackColor = dataGridViewHsrPrpData[0, iRow].Style.BackColor;
                    }

                    // Each cell is written only when empty or different from the device value,
                    // which avoids needless grid updates on every tick. The casts expect an int in
                    // the counter cells, which is the type stored there.
                    if (dataGridViewHsrPrpData[2, iRow].Value == null)
                        dataGridViewHsrPrpData[2, iRow].Value = tempMxHsrPrpData.ipAddress;
                    else
                    {
                        if ((string)dataGridViewHsrPrpData[2, iRow].Value != tempMxHsrPrpData.ipAddress)
                            dataGridViewHsrPrpData[2, iRow].Value = tempMxHsrPrpData.ipAddress;
                    }

                    if (dataGridViewHsrPrpData[3, iRow].Value == null)
                        dataGridViewHsrPrpData[3, iRow].Value = tempMxHsrPrpData.interfaceIndex;
                    else
                    {
                        if ((int)dataGridViewHsrPrpData[3, iRow].Value != tempMxHsrPrpData.interfaceIndex)
                            dataGridViewHsrPrpData[3, iRow].Value = tempMxHsrPrpData.interfaceIndex;
                    }

                    if (dataGridViewHsrPrpData[4, iRow].Value == null)
                        dataGridViewHsrPrpData[4, iRow].Value = tempMxHsrPrpData.countTxA;
                    else
                    {
                        if ((int)dataGridViewHsrPrpData[4, iRow].Value != tempMxHsrPrpData.countTxA)
                            dataGridViewHsrPrpData[4, iRow].Value = tempMxHsrPrpData.countTxA;
                    }

                    if (dataGridViewHsrPrpData[5, iRow].Value == null)
                        dataGridViewHsrPrpData[5, iRow].Value = tempMxHsrPrpData.countTxB;
                    else
                    {
                        if ((int)dataGridViewHsrPrpData[5, iRow].Value != tempMxHsrPrpData.countTxB)
                            dataGridViewHsrPrpData[5, iRow].Value = tempMxHsrPrpData.countTxB;
                    }

                    if (dataGridViewHsrPrpData[6, iRow].Value == null)
                        dataGridViewHsrPrpData[6, iRow].Value = tempMxHsrPrpData.countTxC;
                    else
                    {
                        if ((int)dataGridViewHsrPrpData[6, iRow].Value != tempMxHsrPrpData.countTxC)
                            dataGridViewHsrPrpData[6, iRow].Value = tempMxHsrPrpData.countTxC;
                    }

                    if (dataGridViewHsrPrpData[7, iRow].Value == null)
                        dataGridViewHsrPrpData[7, iRow].Value = tempMxHsrPrpData.countErrorWrongLanA;
                    else
                    {
                        if ((int)dataGridViewHsrPrpData[7, iRow].Value != tempMxHsrPrpData.countErrorWrongLanA)
                            dataGridViewHsrPrpData[7, iRow].Value = tempMxHsrPrpData.countErrorWrongLanA;
                    }

                    if (dataGridViewHsrPrpData[8, iRow].Value == null)
                        dataGridViewHsrPrpData[8, iRow].Value = tempMxHsrPrpData.countErrorWrongLanB;
                    else
                    {
                        if ((int)dataGridViewHsrPrpData[8, iRow].Value != tempMxHsrPrpData.countErrorWrongLanB)
                            dataGridViewHsrPrpData[8, iRow].Value = tempMxHsrPrpData.countErrorWrongLanB;
                    }

                    if (dataGridViewHsrPrpData[9, iRow].Value == null)
                        dataGridViewHsrPrpData[9, iRow].Value = tempMxHsrPrpData.countErrorWrongLanC;
                    else
                    {
                        if ((int)dataGridViewHsrPrpData[9, iRow].Value != tempMxHsrPrpData.countErrorWrongLanC)
                            dataGridViewHsrPrpData[9, iRow].Value = tempMxHsrPrpData.countErrorWrongLanC;
                    }

                    if (dataGridViewHsrPrpData[10, iRow].Value == null)
                        dataGridViewHsrPrpData[10, iRow].Value = tempMxHsrPrpData.countRxA;
                    else
                    {
                        if ((int)dataGridViewHsrPrpData[10, iRow].Value != tempMxHsrPrpData.countRxA)
                            dataGridViewHsrPrpData[10, iRow].Value = tempMxHsrPrpData.countRxA;
                    }

                    if (dataGridViewHsrPrpData[11, iRow].Value == null)
                        dataGridViewHsrPrpData[11, iRow].Value = tempMxHsrPrpData.countRxB;
                    else
                    {
                        if ((int)dataGridViewHsrPrpData[11, iRow].Value != tempMxHsrPrpData.countRxB)
                            dataGridViewHsrPrpData[11, iRow].Value = tempMxHsrPrpData.countRxB;
                    }

                    if (dataGridViewHsrPrpData[12, iRow].Value == null)
                        dataGridViewHsrPrpData[12, iRow].Value = tempMxHsrPrpData.countRxC;
                    else
                    {
                        if ((int)dataGridViewHsrPrpData[12, iRow].Value != tempMxHsrPrpData.countRxC)
                            dataGridViewHsrPrpData[12, iRow].Value = tempMxHsrPrpData.countRxC;
                    }

                    if (dataGridViewHsrPrpData[13, iRow].Value == null)
                        dataGridViewHsrPrpData[13, iRow].Value = tempMxHsrPrpData.countErrorRxA;
                    else
                    {
                        if ((int)dataGridViewHsrPrpData[13, iRow].Value != tempMxHsrPrpData.countErrorRxA)
                            dataGridViewHsrPrpData[13, iRow].Value = tempMxHsrPrpData.countErrorRxA;
                    }

                    if (dataGridViewHsrPrpData[14, iRow].Value == null)
                        dataGridViewHsrPrpData[14, iRow].Value = tempMxHsrPrpData.countErrorRxB;
                    else
                    {
                        if ((int)dataGridViewHsrPrpData[14, iRow].Value != tempMxHsrPrpData.countErrorRxB)
                            dataGridViewHsrPrpData[14, iRow].Value = tempMxHsrPrpData.countErrorRxB;
                    }

                    if (dataGridViewHsrPrpData[15, iRow].Value == null)
                        dataGridViewHsrPrpData[15, iRow].Value = tempMxHsrPrpData.countErrorRxC;
                    else
                    {
                        if ((int)dataGridViewHsrPrpData[15, iRow].Value != tempMxHsrPrpData.countErrorRxC)
                            dataGridViewHsrPrpData[15, iRow].Value = tempMxHsrPrpData.countErrorRxC;
                    }

                    if (dataGridViewHsrPrpData[16, iRow].Value == null)
                        dataGridViewHsrPrpData[16, iRow].Value = tempMxHsrPrpData.countDuplicateA;
                    else
                    {
                        if ((int)dataGridViewHsrPrpData[16, iRow].Value != tempMxHsrPrpData.countDuplicateA)
                            dataGridViewHsrPrpData[16, iRow].Value = tempMxHsrPrpData.countDuplicateA;
                    }

                    if (dataGridViewHsrPrpData[17, iRow].Value == null)
                        dataGridViewHsrPrpData[17, iRow].Value = tempMxHsrPrpData.countDuplicateB;
                    else
                    {
                        if ((int)dataGridViewHsrPrpData[17, iRow].Value != tempMxHsrPrpData.countDuplicateB)
                            dataGridViewHsrPrpData[17, iRow].Value = tempMxHsrPrpData.countDuplicateB;
                    }

                    if (dataGridViewHsrPrpData[18, iRow].Value == null)
                        dataGridViewHsrPrpData[18, iRow].Value = tempMxHsrPrpData.countDuplicateC;
                    else
                    {
                        if ((int)dataGridViewHsrPrpData[18, iRow].Value != tempMxHsrPrpData.countDuplicateC)
                            dataGridViewHsrPrpData[18, iRow].Value = tempMxHsrPrpData.countDuplicateC;
                    }

                    // Column 19 shows text but keeps the last numeric mode in Tag; Tag starts at 0
                    // so the text is set as soon as a mode other than 0 arrives.
                    if (dataGridViewHsrPrpData[19, iRow].Value == null)
                    {
                        dataGridViewHsrPrpData[19, iRow].Value = "";
                        dataGridViewHsrPrpData[19, iRow].Tag = 0;
                    }

                    // Mode 1 shows "PRP", mode 2 shows "HSR", and any other code shows an empty
                    // cell.
                    if ((int)dataGridViewHsrPrpData[19, iRow].Tag != tempMxHsrPrpData.nodeType)
                    {
                        dataGridViewHsrPrpData[19, iRow].Tag = tempMxHsrPrpData.nodeType;
                        String strNodeType = "";
                        switch (tempMxHsrPrpData.nodeType)
                        {
                            case 1:
                                strNodeType = "PRP";
                                break;
                            case 2:
                                strNodeType = "HSR";
                                break;
                        }

                        dataGridViewHsrPrpData[19, iRow].Value = strNodeType;
                    }

                    // Link columns use the same Tag scheme: code 1 shows "up", code 2 shows
                    // "down", anything else shows an empty cell.
                    if (dataGridViewHsrPrpData[20, iRow].Value == null)
                    {
                        dataGridViewHsrPrpData[20, iRow].Tag = 0;
                        dataGridViewHsrPrpData[20, iRow].Value = "";
                    }

                    // The Tag comparison means a link change from down to up rewrites the text
                    // only once, not on every tick.
                    if ((int)dataGridViewHsrPrpData[20, iRow].Tag != tempMxHsrPrpData.linkStatusA)
                    {
                        dataGridViewHsrPrpData[20, iRow].Tag = tempMxHsrPrpData.linkStatusA;
                        String strLinkStatus = "";
                        switch (tempMxHsrPrpData.linkStatusA)
                        {
                            case 1:
                                strLinkStatus = "up";
                                break;
                            case 2:
                                strLinkStatus = "down";
                                break;
                        }

                        dataGridViewHsrPrpData[20, iRow].Value = strLinkStatus;
                    }

                    if (dataGridViewHsrPrpData[21, iRow].Value == null)
                    {
                        dataGridViewHsrPrpData[21, iRow].Tag = 0;
                        dataGridViewHsrPrpData[21, iRow].Value = "";
                    }

                    // Same handling as link A, for the B port in column 21.
                    if ((int)dataGridViewHsrPrpData[21, iRow].Tag != tempMxHsrPrpData.linkStatusB)
                    {
                        dataGridViewHsrPrpData[21, iRow].Tag = tempMxHsrPrpData.linkStatusB;
                        String strLinkStatus = "";
                        switch (tempMxHsrPrpData.linkStatusB)
                        {
                            case 1:
                                strLinkStatus = "up";
                                break;
                            case 2:
                                strLinkStatus = "down";
                                break;
                        }
                        dataGridViewHsrPrpData[21, iRow].Value = strLinkStatus;
                    }

                }
                catch
                {
                }
            }

        }

        /// <summary>
        /// Timer loop on a worker thread: it never exits on its own and calls ReportProgress about
        /// once a second until cancellation is requested.
        /// </summary>
        void bwWorkRefresh_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;
            Stopwatch sw = new Stopwatch();

            while (true)
            {
                // Cancellation is checked on every pass, so the loop ends within about one
                // millisecond of a CancelAsync call.
                if (bw.CancellationPending == true)
                    return;

                if (!sw.IsRunning)
                    sw.Start();

                // Once 1000 ms have passed, a tick is sent and the stopwatch reset; the next pass
                // starts it again, so ticks are at least one second apart.
                if (sw.ElapsedMilliseconds >= 1000)
                {
                    bw.ReportProgress(0);
                    sw.Reset();
                }
                else
                {
                    // Sleeping 1 ms between checks keeps the loop from spinning at full speed
                    // while it waits.
                    System.Threading.Thread.Sleep(1);
                }
            }
        }
        /// <summary>
        /// Keeps the grid filling the window with fixed margins; for example, an 800 by 600 window
        /// gives a 760 by 522 grid.
        /// </summary>
        private void FormMain_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                this.dataGridViewHsrPrpData.Size = new Size(this.Size.Width - 40, this.Height - 78);
            }
            catch { }
        }

        /// <summary>
        /// Reads "address" or "address:index" lines from a text file, merges or replaces the
        /// current list, and sends the result as one SetIPs request.
        /// </summary>
        private void importRedboxIPAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    DialogResult ret = DialogResult.Cancel;
                    openFileDialog.Title = "Import IP address from text file";
                    openFileDialog.ValidateNames = true;
                    openFileDialog.CheckFileExists = true;
                    openFileDialog.CheckPathExists = true;
                    openFileDialog.Multiselect = false;
                    openFileDialog.Filter = "Text File | *.txt";
                    ret = openFileDialog.ShowDialog();
                    // Some dialog hosts return Yes instead of OK, so either counts as a chosen
                    // file.
                    if (ret == DialogResult.OK || ret == DialogResult.Yes)
                    {
                        // Yes starts from an empty list to overwrite the service's list, No starts
                        // from the current devices to add to them, and Cancel stops.
                        ret = System.Windows.Forms.MessageBox.Show("Overwrite(Yes) or Add(No) the current IP setting?", "Information", MessageBoxButtons.YesNoCancel);
                        if (ret == DialogResult.Cancel)
                            return;

                        using (StreamReader streamReader = new StreamReader(openFileDialog.FileName))
                        {
                            List<string> list = new List<string>();

                            if (ret == DialogResult.No)
                            {
                                // Existing devices are added first, as "address:index", and capped
                                // at 200 entries.
                                foreach (MxHsrPrpData redbox in listRedbox)
                                {
                                    if (list.Count >= 200)
                                        break;

                                    list.Add(string.Format("{0}:{1}", redbox.ipAddress, redbox.interfaceIndex));
                                }
                            }

                            while (!streamReader.EndOfStream)
                            {
                                try
                                {
                                    string str = streamReader.ReadLine();
                                    // Splitting on ':' separates the address from the optional
                                    // interface index; an address without four dot-separated parts
                                    // is skipped before parsing.
                                    String[] strTemp = str.Split(':');
                                    String[] addrTemp = strTemp[0].Split('.');

                                    if (addrTemp.Count() != 4)
                                        continue;

                                    IPAddress ipAddress;
                                    // Only addresses that parse as IPv4 are kept, so "a.b.c.d:3"
                                    // keeps index 3 and "a.b.c.d" alone gets index 1.
                                    if (IPAddress.TryParse(strTemp[0], out ipAddress) && ipAddress.AddressFamily == AddressFamily.InterNetwork)
                                    {
                                        int iInterfaceIndex = 1;
                                        if (strTemp.Count() == 2)
                                            iInterfaceIndex = Convert.ToInt32(strTemp[1]);
                                        string ipAndInterfaceIndex = string.Format("{0}:{1}", strTemp[0], iInterfaceIndex);

                                        // Duplicates are found by exact text, so the same address
                                        // with another index counts as a new entry.
                                        if (!list.Contains(ipAndInterfaceIndex))
                                        {
                                            // Reaching 200 entries stops reading the rest of the
                                            // file.
                                            if (list.Count >= 200)
                                                break;
                                            list.Add(ipAndInterfaceIndex);
                                        }
                                    }
                                }
                                catch (System.Exception excep)
                                {
                                    Console.WriteLine(excep.ToString());
                                }
                            }

                            //---------------SET IP
                            string strIPs = string.Join(",", list.ToArray());
                            list.Clear();
                            list = null;

                            // Nothing is sent unless the user confirms; listRedbox only changes
                            // later, when the service answers with a new address list.
                            if (DialogResult.OK == System.Windows.Forms.MessageBox.Show("Import complete. Update now?", "", MessageBoxButtons.OKCancel))
                                PublishMessage(string.Format("{0},{1},{2}", 0, pubstrSetIPs, strIPs));


                        }



                    }
                    openFileDialog.Dispose();
                }
            }
            catch (System.Exception excep)
            {
                Console.WriteLine(excep.ToString());
            }
        }

        /// <summary>
        /// Builds an ICD file from the mmssvr.xml template, adding one logical node per device and
        /// the data set entries for each of its attributes.
        /// </summary>
        private void exportIcdFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty list gives nothing to export, so the user is told and no dialog opens.
                if (listRedbox.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("No devices in list!");
                    return;
                }

                // A device whose number is still 0 has not reported yet; its number becomes the
                // node instance, so export waits until every device has one.
                foreach (var r in listRedbox)
                {
                    if (r.number == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Wait for all device information income, try again.");
                        return;
                    }
                }
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    DialogResult ret = DialogResult.Cancel;
                    saveFileDialog.Title = "Export ICD file";
                    saveFileDialog.Filter = "IED Capability Description File | *.icd";
                    saveFileDialog.FileName = "Example";
                    saveFileDialog.CheckPathExists = true;
                    saveFileDialog.OverwritePrompt = true;

                    ret = saveFileDialog.ShowDialog();

                    if (ret == DialogResult.OK || ret == DialogResult.Yes)
                    {

                        // The 17 data object names added for every device to the data set, in this
                        // order.
                        List<string> attrList = new List<string>();
                        attrList.Add("lreLinkStatusA");
                        attrList.Add("lreLinkStatusB");
                        attrList.Add("IreCntTxA");
                        attrList.Add("IreCntTxB");
                        attrList.Add("IreCntTxC");
                        attrList.Add("IreCntErrorWrongLanA");
                        attrList.Add("IreCntErrorWrongLanB");
                        attrList.Add("IreCntErrorWrongLanC");
                        attrList.Add("IreCntRxA");
                        attrList.Add("IreCntRxB");
                        attrList.Add("IreCntRxC");
                        attrList.Add("IreCntDuplicateA");
                        attrList.Add("IreCntDuplicateB");
                        attrList.Add("IreCntDuplicateC");
                        attrList.Add("IreCntErrorA");
                        attrList.Add("IreCntErrorB");
                        attrList.Add("IreCntErrorC");


                        XmlDocument xml = new XmlDocument();
                        xml.XmlResolver = null;
                        // The template is loaded from the program's folder, whatever folder the
                        // save dialog has made current. With XmlResolver null, no external DTD or
                        // entity is fetched.
                        xml.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mmssvr.xml"));
                        XmlNodeList xlNodes;

                        xlNodes = xml.GetElementsByTagName("DataSet");
                        // Each device gets one FCDA per name in attrList, appended to the first
                        // DataSet element; for example, 3 devices give 51 entries.
                        foreach (var r in listRedbox)
                        {
                            foreach (String attrName in attrList)
                            {

                                // Creating the element in the root's namespace keeps the
                                // serializer from writing an empty xmlns on it.
                                XmlElement ele = xml.CreateElement("FCDA", xml.DocumentElement.NamespaceURI);
                                ele.SetAttribute("ldInst", "C1");
                                ele.SetAttribute("prefix", "");
                                ele.SetAttribute("lnInst", r.number.ToString());
                                ele.SetAttribute("lnClass", "LPIT");
                                ele.SetAttribute("doName", attrName);
                                ele.SetAttribute("fc", "ST");


                                // Only the first DataSet in the template is used; a template
                                // without one throws here and the outer catch only logs it.
                                xlNodes[0].AppendChild(ele);
                            }
                        }


                        // One LN per device goes into the first LDevice, with inst equal to the
                        // device number used as lnInst in the data set.
                        xlNodes = xml.GetElementsByTagName("LDevice");

                        foreach (var r in listRedbox)
                        {
                            XmlElement ele = xml.CreateElement("LN", xml.DocumentElement.NamespaceURI);
                            ele.SetAttribute("lnType", "LPITa");
                            ele.SetAttribute("lnClass", "LPIT");
                            ele.SetAttribute("inst", r.number.ToString());

                            xlNodes[0].AppendChild(ele);
                        }

                        // The SCL namespace and schema location are set on the root element just
                        // before saving.
                        xml.DocumentElement.SetAttribute("xmlns", "http://www.iec.ch/61850/2003/SCL");
                        xml.DocumentElement.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                        XmlAttribute xa = xml.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
                        xa.Value = "http://www.iec.ch/61850/2003/SCL.xsd";
                        xml.DocumentElement.SetAttributeNode(xa);

                        // The file is written only after both loops finish, so an error part way
                        // through leaves no file.
                        xml.Save(saveFileDialog.FileName);
                        attrList.Clear();
                        attrList = null;
                        System.Windows.Forms.MessageBox.Show("Export Icd File Complete.");




                    }
                    saveFileDialog.Dispose();
                }
            }
            catch (System.Exception excep)
            {
                Console.WriteLine(excep.ToString());
            }
        }

        /// <summary>
        /// Opens the options dialog with the current values and, on OK, sends a Set request for
        /// each value that changed, then applies and saves column visibility.
        /// </summary>
        private void optionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult ret = DialogResult.Cancel;
                FormOptions fop = new FormOptions();

                string ipaddresses = "";
                // The list is rebuilt as "address:index" text so it can be compared with what the
                // dialog returns.
                foreach (MxHsrPrpData mxHsrPrpData in listRedbox)
                {
                    if (ipaddresses != "")
                        ipaddresses += ",";

                    ipaddresses += string.Format("{0}:{1}", mxHsrPrpData.ipAddress, mxHsrPrpData.interfaceIndex);
                }
                fop.ipaddrs = ipaddresses;

                fop.snmpReadCommunity = snmpParm.snmpReadCommunity;
                fop.snmpWriteCommunity = snmpParm.snmpWriteCommunity;
                fop.snmpPort = snmpParm.snmpPort;
                fop.snmpRetry = snmpParm.snmpRetry;
                fop.snmpTimeout = snmpParm.snmpTimeout;
                fop.logParm = this.logParm;
                fop.refreshParm = this.refreshParm;
                fop.headerString = this.headerName;
                fop.hideHeaderString = this.hideView;
                ret = fop.ShowDialog();

                if (ret == DialogResult.Yes || ret == DialogResult.OK)
                {
                    // The lists are compared as text, so any change in order also sends SetIPs.
                    if (fop.ipaddrs != ipaddresses)
                        PublishMessage(string.Format("{0},{1},{2}", 0, pubstrSetIPs, fop.ipaddrs));

                    // Each local value is updated before its Set request goes out, so the next
                    // dialog shows the new value even before the service replies.
                    if (fop.snmpReadCommunity != snmpParm.snmpReadCommunity)
                    {
                        snmpParm.snmpReadCommunity = fop.snmpReadCommunity;
                        PublishMessage(string.Format("{0},{1},{2}", 0, pubstrSetSnmpReadCommunity, snmpParm.snmpReadCommunity));
                    }

                    if (fop.snmpWriteCommunity != snmpParm.snmpWriteCommunity)
                    {
                        snmpParm.snmpWriteCommunity = fop.snmpWriteCommunity;
                        PublishMessage(string.Format("{0},{1},{2}", 0, pubstrSetSnmpWriteCommunity, snmpParm.snmpWriteCommunity));
                    }

                    if (fop.snmpPort != snmpParm.snmpPort)
                    {
                        snmpParm.snmpPort = fop.snmpPort;
                        PublishMessage(string.Format("{0},{1},{2}", 0, pubstrSetSnmpPort, snmpParm.snmpPort));

                    }

                    if (fop.snmpTimeout != snmpParm.snmpTimeout)
                    {
                        snmpParm.snmpTimeout = fop.snmpTimeout;
                        PublishMessage(string.Format("{0},{1},{2}", 0, pubstrSetSnmpTimeout, snmpParm.snmpTimeout));
                    }

                    if (fop.snmpRetry != snmpParm.snmpRetry)
                    {
                        snmpParm.snmpRetry = fop.snmpRetry;
                        PublishMessage(string.Format("{0},{1},{2}", 0, pubstrSetSnmpRetry, snmpParm.snmpRetry));
                    }

                    if (fop.refreshParm != refreshParm)
                    {
                        refreshParm = fop.refreshParm;
                        PublishMessage(string.Format("{0},{1},{2}", 0, pubstrSetRefreshPeriod, refreshParm));
                    }

                    if (fop.logParm != logParm)
                    {
                        logParm = fop.logParm;
                        PublishMessage(string.Format("{0},{1},{2}", 0, pubstrSetLogPath, logParm));
                    }


                    // Columns are hidden first and then shown, so an index found in both lists
                    // ends up visible.
                    this.hideView = fop.hideHeaderString;

                    foreach (String num in this.hideView.Split(','))
                    {
                        try
                        {
                            this.dataGridViewHsrPrpData.Columns[Convert.ToInt32(num)].Visible = false;
                        }
                        catch { }
                    }
                    foreach (String num in fop.showHeaderString.Split(','))
                    {
                        try
                        {
                            this.dataGridViewHsrPrpData.Columns[Convert.ToInt32(num)].Visible = true;
                        }
                        catch { }
                    }



                    // Only the hidden-column list is saved locally; the other settings live with
                    // the service.
                    param.IniWriteValue(iniSectionCommon, iniValueCommonHideView, this.hideView);
                }
            }
            catch (System.Exception excep)
            {
                Console.WriteLine(excep.ToString());
            }
        }

        /// <summary>
        /// Shows the about box modally and disposes it once it closes.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBoxSelmeria aboutbox = new AboutBoxSelmeria();
            aboutbox.ShowDialog();
            aboutbox.Dispose();
            aboutbox = null;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ends the message loop; FormClosed still runs and disconnects the client.
            Application.Exit();
        }

        /// <summary>
        /// Runs on the MQTT client's thread for each reply; it parses "index,code,parameter", where
        /// index 0 is a service reply and an index of 1 or more names a device in listRedbox.
        /// </summary>
        void mqttClient_MqttMsgPublishReceived(object sender, uPLibrary.Networking.M2Mqtt.Messages.MqttMsgPublishEventArgs e)
        {
            // Bytes are decoded with the system default encoding, the same one PublishMessage uses
            // to encode requests.
            String message = System.Text.Encoding.Default.GetString(e.Message);

            String[] parms;
            String strCode = "";
            String Parm = "";
            int iIndex = -1;

            if (string.IsNullOrEmpty(message))
                return;

            parms = message.Split(',');
            try
            {
                iIndex = Convert.ToInt32(parms[0]);
                strCode = parms[1];
                // Everything after the second comma is joined back, so "0,GetIPs,a:1,b:2" gives
                // the parameter "a:1,b:2".
                if (parms.Count() >= 3)
                    Parm = string.Join(",", parms, 2, parms.Count() - 2);
            }
            catch { }

            try
            {
                if (iIndex == 0)
                {
                    if (strCode == pubstrNodeCount)
                    {
                        // A node count reply triggers a fresh address list request rather than
                        // being stored.
                        PublishMessage(string.Format("{0},{1},{2}", 0, pubstrGetIPs, 0));
                    }
                    else if (strCode == pubstrRefreshAllDeviceCounter)
                    {

                    }
                    else if (strCode == pubstrGetIPs)
                    {

                        // The whole list is replaced, so device numbers and counters from earlier
                        // replies are dropped.
                        listRedbox.Clear();
                        foreach (String ips in Parm.Split(','))
                        {
                            try
                            {
                                int iInterfaceIndex = 1;
                                String[] iptmp = ips.Split(':');

                                IPAddress ipAddress;
                                // An entry is skipped only when it parses as an address that is
                                // not IPv4; text that does not parse at all is kept as it stands.
                                if (IPAddress.TryParse(iptmp[0], out ipAddress) && ipAddress.AddressFamily != AddressFamily.InterNetwork)
                                    continue;

                                // Unlike the file import, a list entry must carry ":index" with a
                                // positive number, or it is skipped.
                                if (iptmp.Count() == 2)
                                {
                                    try
                                    {
                                        iInterfaceIndex = Convert.ToInt32(iptmp[1]);
                                        if (iInterfaceIndex <= 0)
                                            continue;
                                    }
                                    catch
                                    {
                                        continue;
                                    }
                                }
                                else
                                    continue;


                                MxHsrPrpData mxHsrPrpData = new MxHsrPrpData();
                                mxHsrPrpData.ipAddress = iptmp[0];
                                mxHsrPrpData.interfaceIndex = iInterfaceIndex;

                                listRedbox.Add(mxHsrPrpData);
                            }
                            catch (System.Exception excep)
                            {
                                Console.WriteLine(excep.ToString());
                            }

                        }
                        // The grid is rebuilt on the next tick, and all counters are requested
                        // again for the new list.
                        needToClearHsrPrpView = true;
                        PublishMessage(string.Format("{0},{1},{2}", 0, pubstrRefreshAllDeviceCounter, 0));//Refresh All Device Counter
                    }
                    else if (strCode == pubstrSetIPs)
                    {

                    }
                    else if (strCode == pubstrGetLogPath)
                    {
                        this.logParm = Parm;
                    }
                    else if (strCode == pubstrSetLogPath)
                    {

                    }
                    else if (strCode == pubstrGetRefreshPeriod)
                    {
                        this.refreshParm = Parm;
                    }
                    else if (strCode == pubstrSetRefreshPeriod)
                    {

                    }
                    else if (strCode == pubstrGetSnmpReadCommunity)
                    {
                        snmpParm.snmpReadCommunity = Parm;
                    }
                    else if (strCode == pubstrSetSnmpReadCommunity)
                    {

                    }
                    else if (strCode == pubstrGetSnmpWriteCommunity)
                    {
                        snmpParm.snmpWriteCommunity = Parm;
                    }
                    else if (strCode == pubstrSetSnmpWriteCommunity)
                    {

                    }
                    else if (strCode == pubstrGetSnmpPort)
                    {
                        // A port is stored only if it is 1 to 65535; a non-numeric value throws
                        // and the outer catch drops it.
                        int iTemp = Convert.ToInt32(Parm);
                        if (iTemp > 0 && iTemp < 65536)
                            snmpParm.snmpPort = Parm;
                    }
                    else if (strCode == pubstrSetSnmpPort)
                    {

                    }
                    else if (strCode == pubstrGetSnmpTimeout)
                    {
                        // A timeout below 1 is ignored and the old value kept.
                        int iTemp = Convert.ToInt32(Parm);
                        if (iTemp >= 1)
                            snmpParm.snmpTimeout = Parm;
                    }
                    else if (strCode == pubstrSetSnmpTimeout)
                    {

                    }
                    else if (strCode == pubstrGetSnmpRetry)
                    {
                        // A retry count of 0 is accepted; only negative values are ignored.
                        int iTemp = Convert.ToInt32(Parm);
                        if (iTemp >= 0)
                            snmpParm.snmpRetry = Parm;
                    }
                    else if (strCode == pubstrSetSnmpRetry)
                    {

                    }
                }
                else if (iIndex > 0)
                {
                    // Device N maps to slot N - 1; a number larger than the list, such as 3 with
                    // two devices, is dropped.
                    if (iIndex > listRedbox.Count)
                        return;

                    int iIndexOfRedbox = iIndex - 1;
                    // Each device reply stamps the device's number, which the grid and the ICD
                    // export use to tell that it has reported.
                    listRedbox[iIndexOfRedbox].number = iIndex;

                    if (strCode == pubstrIPAddress)
                    {
                        listRedbox[iIndexOfRedbox].ipAddress = Parm;
                    }
                    else if (strCode == pubstrInterfaceIndex)
                    {
                        // Counter values are parsed with Convert.ToInt32, so one that does not fit
                        // an int throws and the outer catch drops that reply.
                        listRedbox[iIndexOfRedbox].interfaceIndex = Convert.ToInt32(Parm);
                    }
                    else if (strCode == pubstrCounterTxA)
                    {
                        listRedbox[iIndexOfRedbox].countTxA = Convert.ToInt32(Parm);
                    }
                    else if (strCode == pubstrCounterTxB)
                    {
                        listRedbox[iIndexOfRedbox].countTxB = Convert.ToInt32(Parm);
                    }
                    else if (strCode == pubstrCounterTxC)
                    {
                        listRedbox[iIndexOfRedbox].countTxC = Convert.ToInt32(Parm);
                    }
                    else if (strCode == pubstrCounterErrWrongLanA)
                    {
                        listRedbox[iIndexOfRedbox].countErrorWrongLanA = Convert.ToInt32(Parm);
                    }
                    else if (strCode == pubstrCounterErrWrongLanB)
                    {
                        listRedbox[iIndexOfRedbox].countErrorWrongLanB = Convert.ToInt32(Parm);
                    }
                    else if (strCode == pubstrCounterErrWrongLanC)
                    {
                        listRedbox[iIndexOfRedbox].countErrorWrongLanC = Convert.ToInt32(Parm);
                    }
                    else if (strCode == pubstrCounterRxA)
                    {
                        listRedbox[iIndexOfRedbox].countRxA = Convert.ToInt32(Parm);
                    }
                    else if (strCode == pubstrCounterRxB)
                    {
                        listRedbox[iIndexOfRedbox].countRxB = Convert.ToInt32(Parm);
                    }
                    else if (strCode == pubstrCounterRxC)
                    {
                        listRedbox[iIndexOfRedbox].countRxC = Convert.ToInt32(Parm);
                    }
                    else if (strCode == pubstrCounterErrRxA)
                    {
                        listRedbox[iIndexOfRedbox].countErrorRxA = Convert.ToInt32(Parm);
                    }
                    else if (strCode == pubstrCounterErrRxB)
                    {
                        listRedbox[iIndexOfRedbox].countErrorRxB = Convert.ToInt32(Parm);
                    }
                    else if (strCode == pubstrCounterErrRxC)
                    {
                        listRedbox[iIndexOfRedbox].countErrorRxC = Convert.ToInt32(Parm);
                    }
                    else if (strCode == pubstrCounterDuplicateA)
                    {
                        listRedbox[iIndexOfRedbox].countDuplicateA = Convert.ToInt32(Parm);
                    }
                    else if (strCode == pubstrCounterDuplicateB)
                    {
                        listRedbox[iIndexOfRedbox].countDuplicateB = Convert.ToInt32(Parm);
                    }
                    else if (strCode == pubstrCounterDuplicateC)
                    {
                        listRedbox[iIndexOfRedbox].countDuplicateC = Convert.ToInt32(Parm);
                    }
                    else if (strCode == pubstrPrpMode)
                    {
                        listRedbox[iIndexOfRedbox].nodeType = Convert.ToInt32(Parm);
                    }
                    else if (strCode == pubstrLinkstatusA)
                    {
                        listRedbox[iIndexOfRedbox].linkStatusA = Convert.ToInt32(Parm);
                    }
                    else if (strCode == pubstrLinkstatusB)
                    {
                        listRedbox[iIndexOfRedbox].linkStatusB = Convert.ToInt32(Parm);
                    }
                    else if (strCode == pubstrStatus)
                    {
                        listRedbox[iIndexOfRedbox].status = Convert.ToInt32(Parm);
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends one request on the host topic; it logs a failure and returns false, and returns
        /// true when Publish did not throw.
        /// </summary>
        private bool PublishMessage(string msg)
        {
            try
            {
                mqttClient.Publish(defaultPub, Encoding.Default.GetBytes(msg));
            }
            catch (System.Exception excep)
            {
                Console.WriteLine(excep.ToString());
                return false;
            }


            return true;

        }
    }
}
