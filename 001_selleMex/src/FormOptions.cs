/*
 * Runs an options dialog whose caller fills the public string properties before showing it and
 * reads them back after it closes with OK. On load those strings are copied into the controls:
 * comma-separated lists are split into list boxes, and the log settings are unpacked from a
 * three-part value. The button handlers edit the controls only. The OK handler checks every field,
 * stopping at the first bad one with a message. Only after all checks pass does it write the
 * controls back into the properties, so a cancelled or rejected dialog leaves the caller's values
 * untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace selleMex
{
    public partial class FormOptions : Form
    {


        /// <summary>
        /// Comma-joined "ip:index" entries, one per row of the address list; rebuilt in this order
        /// on OK.
        /// </summary>
        public string ipaddrs { get; set; }
        /// <summary>
        /// Packed as "enable,limit,path", where enable is an integer and only values above zero
        /// tick the log box on load.
        /// </summary>
        public string logParm { get; set; }
        public string refreshParm { get; set; }

        public string snmpReadCommunity { get; set; }
        public string snmpWriteCommunity { get; set; }
        public string snmpPort { get; set; }
        public string snmpTimeout { get; set; }
        public string snmpRetry { get; set; }

        /// <summary>
        /// Column captions; the hide and show strings hold comma-separated indices into this array,
        /// not the captions themselves.
        /// </summary>
        public string[] headerString { get; set; }
        public string hideHeaderString { get; set; }

        public string showHeaderString { get; set; }
        
        public FormOptions()
        {
            InitializeComponent();
            
        }
        
        private void FormOptions_Load(object sender, EventArgs e)
        {
        
           // An empty or null list leaves the address box empty instead of adding one blank row.
           if (!string.IsNullOrEmpty(ipaddrs))
                    listBoxIpAddr.Items.AddRange(ipaddrs.Split(','));

            textBoxReadCommunity.Text = snmpReadCommunity;
            textBoxWriteCommunity.Text = snmpWriteCommunity;
            textBoxTimeout.Text = snmpTimeout;
            textBoxRetry.Text = snmpRetry;
            textBoxPort.Text = snmpPort;

           
            try
            {
                // Assignments happen in order, so a short value still applies its leading parts
                // before the index error is swallowed. For example, "1,500" ticks the box and sets
                // the limit, but keeps the designer's path. A null logParm throws before anything
                // is assigned.
                string[] s = logParm.Split(',');
                if(0 < Convert.ToInt32(s[0]))
                {
                    checkBoxEnableLog.Checked = true;
                }
                else
                {
                    checkBoxEnableLog.Checked = false;
                }
                
                textBoxLimitLogCount.Text = s[1];
                textBoxLogPath.Text = s[2];
                if(textBoxLogPath.Text == "")
                {
                    // Applies only when the third part exists and is empty; for example, "1,500,"
                    // gets this default folder under the user's documents.
                    textBoxLogPath.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Selmeria\\HsrPrpLog";
                }
              
            }
            catch
            {

            }
            
            textBoxRefresh.Text = refreshParm;
            
            try
            {
                // Each caption goes to exactly one list. For example, with six captions and
                // hideHeaderString "2,5", captions 2 and 5 go to the hide list and the rest to the
                // show list, keeping array order. Non-numeric entries are skipped by the inner
                // catch. If hideHeaderString is null, the outer catch ends the loop after nothing
                // has been added.
                for (int i = 0; i < headerString.Count(); i++)
                {
                    bool isHide = false;
                    foreach(string s in hideHeaderString.Split(','))
                    {
                        try
                        {
                            if(i == Convert.ToInt32(s))
                            {
                                listBoxHide.Items.Add(headerString[i]);
                                isHide = true;
                                break;
                            }
                        }
                        catch{}
                    }
                    if (isHide == false)
                    {
                        listBoxShow.Items.Add(headerString[i]);
                    }
                }
            }
            catch { }
            
            // Handlers are attached here rather than in the designer, so the buttons do nothing
            // until the form has loaded.
            buttonAdd.Click += buttonAdd_Click;
            buttonDel.Click += buttonDel_Click;
            buttonUp.Click += buttonUp_Click;
            buttonDown.Click += buttonDown_Click;
            buttonOk.Click += buttonOk_Click;
            buttonCancel.Click += buttonCancel_Click;
            buttonListHide.Click += buttonListHide_Click;
            buttonListShow.Click += buttonListShow_Click;
            buttonBrowDir.Click += buttonBrowDir_Click;

        }

        

        private void buttonBrowDir_Click(object sender, EventArgs e)
        {
            
            try
            {
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {


                    DialogResult result = DialogResult.Cancel;

                    result = dialog.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        textBoxLogPath.Text = dialog.SelectedPath;
                    }

                }
            }
            catch
            { 
            }
 
        }
       
        /// <summary>
        /// SelectedItem is the first selected entry, and removing it also drops it from the
        /// selection, so the loop drains the whole selection; moved captions are appended at the
        /// end of the other list.
        /// </summary>
        private void buttonListShow_Click(object sender, EventArgs e)
        {
            while (listBoxHide.SelectedItems.Count > 0)
            {
                listBoxShow.Items.Add(listBoxHide.SelectedItem);
                listBoxHide.Items.Remove(listBoxHide.SelectedItem);
            }

        }

        private void buttonListHide_Click(object sender, EventArgs e)
        {
            while (listBoxShow.SelectedItems.Count > 0)
            {
                listBoxHide.Items.Add(listBoxShow.SelectedItem);
                listBoxShow.Items.Remove(listBoxShow.SelectedItem);
            }
        }

        /// <summary>
        /// Leaves every property as the caller set it, since only the OK path writes them.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            //Check all value in option

            int n=0;
            // Text that fails to parse leaves n at 0, which this range rejects, so the port must
            // be 1 to 65535.
            Int32.TryParse(textBoxPort.Text, out n);
            if (n <= 0 || n >= 65536)
            {
                MessageBox.Show("Invalid SNMP port!");
                tabPageSnmp.Focus();
                return;
            }

            Int32.TryParse(textBoxTimeout.Text, out n);
            // Accepts 1 to 2147482; unparsable text fails as 0.
            if (n <= 0 || n >= 2147483)
            {
                MessageBox.Show("Invalid Snmp Timeout Value!");
                tabPageSnmp.Focus();
                return;
            }

            // Zero retries is a valid count, as the service reports it; text that is no number
            // is not.
            if (!Int32.TryParse(textBoxRetry.Text, out n) || n < 0 || n >= Int32.MaxValue)
            {
                MessageBox.Show("Invalid Snmp Retry Value!");
                tabPageSnmp.Focus();
                return;
            }

            // Used for both communities: a value is refused if it contains any character listed in
            // this class.
            System.Text.RegularExpressions.Regex regRC = new  System.Text.RegularExpressions.Regex(@"[\x09\x5b\x5d :;#]");

            // The ASCII round trip turns each non-ASCII character into '?', so the comparison
            // fails for any community holding one.
            if (string.IsNullOrEmpty(textBoxReadCommunity.Text) ||
                regRC.IsMatch(textBoxReadCommunity.Text) ||
                textBoxReadCommunity.Text != Encoding.ASCII.GetString(Encoding.ASCII.GetBytes(textBoxReadCommunity.Text)))
            {
                MessageBox.Show("Invalid Read Community!");
                tabPageSnmp.Focus();
                return;
            }

            if (string.IsNullOrEmpty(textBoxWriteCommunity.Text) ||
                regRC.IsMatch(textBoxWriteCommunity.Text) ||
                textBoxWriteCommunity.Text != Encoding.ASCII.GetString(Encoding.ASCII.GetBytes(textBoxWriteCommunity.Text)))
            {
                MessageBox.Show("Invalid Read/Write Community!");
                tabPageSnmp.Focus();
                return;
            }

            // Matches the 1 to 300 range shown on the label.
            Int32.TryParse(textBoxRefresh.Text, out n);
            if (n <= 0 || n > 300)
            {
                MessageBox.Show("Invalid Refresh Period!");
                tabPageOther.Focus();
                return;
            }

            // Unparsable text also yields 0 here, which passes, since 0 means unlimited.
            Int32.TryParse(textBoxLimitLogCount.Text, out n);
            if (n < 0 )
            {
                MessageBox.Show("Invalid Log count value!");
                tabPageOther.Focus();
                return;
            }
            if(checkBoxEnableLog.Checked && string.IsNullOrEmpty(textBoxLogPath.Text))
            {
                MessageBox.Show("Log file path is empty!");
                tabPageOther.Focus();
                return;
            }
            if(!string.IsNullOrEmpty(textBoxLogPath.Text))
            {
                // Matches any path that does not begin with "p_" or "t_". Matching paths are
                // created on disk now, so OK fails if the folder cannot be made.
                System.Text.RegularExpressions.Regex regLogPath = new System.Text.RegularExpressions.Regex(@"^^(?!p_|t_).*");
                if (regLogPath.IsMatch(textBoxLogPath.Text))
                {
                    try
                    {
                        System.IO.Directory.CreateDirectory(textBoxLogPath.Text);
                    }
                    catch
                    {
                        MessageBox.Show("Can not create Log file folder!");
                        tabPageOther.Focus();
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Invalid Log file path!");
                    tabPageOther.Focus();
                    return;
                }
            }
            
                   
            //Save configure value
            try
            {
                // Rows are written back in their displayed order, so the up and down buttons
                // decide the order of the saved list.
                ipaddrs = "";
                string[] items = new string[listBoxIpAddr.Items.Count];
                for (int i = 0; i < listBoxIpAddr.Items.Count; i++)
                    items[i] = listBoxIpAddr.Items[i].ToString();
                ipaddrs = string.Join(",", items);
            }
            catch
            { 
            }

            snmpPort = textBoxPort.Text;
            snmpReadCommunity = textBoxReadCommunity.Text;
            snmpRetry = textBoxRetry.Text;
            snmpTimeout = textBoxTimeout.Text;
            snmpWriteCommunity = textBoxWriteCommunity.Text;

           
            refreshParm = textBoxRefresh.Text;
            logParm = "";
            if (checkBoxEnableLog.Checked)
            {
                // Written as "1,limit,path" or "0,limit,path", the same layout the load code
                // splits apart.
                logParm += "1,";
            }
            else
            {
                logParm += "0,";
            }
            logParm += textBoxLimitLogCount.Text;
            logParm += ",";
            logParm += textBoxLogPath.Text;


            hideHeaderString = "";

            // Each hidden caption is mapped back to the first index with equal text, in list
            // order. For example, captions {"A","B","C"} with the hide list holding "C","A" give
            // "2,0". Repeated captions all map to the first index.
            foreach (string s in listBoxHide.Items)
            {
                for (int i = 0; i < headerString.Count(); i++)
                {
                    if (s == headerString[i])
                    {
                        if (hideHeaderString != "")
                        {
                            hideHeaderString += ",";
                        }
                        hideHeaderString += i.ToString();
          

                        break;
                    }
                }
            }

            showHeaderString = "";

            // Built from the show list the same way, so its order follows the list, which may
            // differ from the caption array after items are moved.
            foreach (string s in listBoxShow.Items)
            {
                for (int i = 0; i < headerString.Count(); i++)
                {
                    if (s == headerString[i])
                    {
                        if (showHeaderString != "")
                        {
                            showHeaderString += ",";
                        }
                        showHeaderString += i.ToString();


                        break;
                    }
                }
            }


          

            DialogResult = DialogResult.OK;
            this.Close();
        }

       

        private void buttonDown_Click(object sender, EventArgs e)
        {
            // Works from the last selected row upward, so a lower item moves out of the way before
            // the one above it. For example, with [a,b,c,d] and b,c selected, c moves first to
            // give [a,b,d,c], then b gives [a,d,b,c].
            for (int i = listBoxIpAddr.SelectedItems.Count - 1; i >= 0; i--)
            {
                object listBoxItem = listBoxIpAddr.SelectedItems[i];
                int currentIndex = listBoxIpAddr.Items.IndexOf(listBoxItem);
                int numItem = listBoxIpAddr.Items.Count;

                if (currentIndex == numItem - 1)
                {
                    continue;
                }

                bool downToSelectedItem = false;
                // If the row below is also selected, this item stays put, so a selected block that
                // touches the bottom does not reorder itself.
                foreach (object o in listBoxIpAddr.SelectedItems)
                {
                    if (currentIndex + 1 == listBoxIpAddr.Items.IndexOf(o))
                    {
                        downToSelectedItem = true;
                    }
                }

                if (!downToSelectedItem)
                {
                    // Removing the item clears its selection, so SetSelected restores it at the
                    // new position and the SelectedItems order stays unchanged.
                    listBoxIpAddr.Items.Remove(listBoxItem);
                    listBoxIpAddr.Items.Insert(currentIndex + 1, listBoxItem);
                    listBoxIpAddr.SetSelected(currentIndex + 1, true);
                }
            }
        }

        private void buttonUp_Click(object sender, EventArgs e)
        {
            // Mirror of the down handler: it goes from the top selected row downward, so an upper
            // item clears the way first, and it skips items that are at index 0 or directly below
            // another selected item.
            for (int i = 0; i < listBoxIpAddr.SelectedItems.Count; i++)
            {
                object listBoxItem = listBoxIpAddr.SelectedItems[i];
                int currentIndex = listBoxIpAddr.Items.IndexOf(listBoxItem);

                if (currentIndex == 0)
                {
                    continue;
                }

                bool upToSelectedItem = false;
                foreach (object o in listBoxIpAddr.SelectedItems)
                {
                    if (currentIndex - 1 == listBoxIpAddr.Items.IndexOf(o))
                    {
                        upToSelectedItem = true;
                    }
                }

                if (!upToSelectedItem)
                {
                    listBoxIpAddr.Items.Remove(listBoxItem);
                    listBoxIpAddr.Items.Insert(currentIndex - 1, listBoxItem);
                    listBoxIpAddr.SetSelected(currentIndex - 1, true);
                }
            }
        }

        private void buttonDel_Click(object sender, EventArgs e)
        {
          
            // SelectedItem is the first remaining selected row; each removal drops it from the
            // selection until none are left.
            while (listBoxIpAddr.SelectedItems.Count > 0)
            {
                listBoxIpAddr.Items.Remove(listBoxIpAddr.SelectedItem);
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            
            string ip = "";
            int interfaceIndex = 1;
            // An empty box is ignored silently, while the 200-row cap shows a message.
            if (string.IsNullOrEmpty(textBoxIpAddr.Text))
            {
                return;
            }
            if (listBoxIpAddr.Items.Count >= 200)
            {
                MessageBox.Show(string.Format("The maximum item is {0}!", 200));
                return;
            }

            try
            {
                // Input is "a.b.c.d" or "a.b.c.d:n". The four-part check together with the IPv4
                // family check rejects other forms. With more than one colon, the suffix is
                // ignored and index 1 is used.
                string[] items = textBoxIpAddr.Text.Split(':');
                string[] temp = items[0].Split('.');
                if (temp.Count() != 4)
                {
                    MessageBox.Show("Invalid IP Address!");
                    return;
                }

                System.Net.IPAddress ipaddr;
                if (System.Net.IPAddress.TryParse(items[0], out ipaddr))
                {
                    if (ipaddr.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        //not IPv4
                        MessageBox.Show("Invalid IP Address!");
                        return;
                    }
                    ip = items[0];
                    // A non-numeric suffix throws here and is reported by the catch below as an
                    // invalid address.
                    if (items.Count() == 2) interfaceIndex = Convert.ToInt32(items[1]);
                }
                else
                {
                    MessageBox.Show("Invalid IP Address!");
                    return;

                }

            }
            catch
            {
                MessageBox.Show("Invalid IP Address!");
                return;
            }

            // Only the requested index is checked; the search below can step past it.
            if (interfaceIndex > 65536)
            {
                MessageBox.Show("Invalid index number!");
                return;
            }

            int startIndex = interfaceIndex;
            string ret;

            while (true)
            {
                ret = string.Format("{0}:{1}", ip, startIndex++);
                if (!listBoxIpAddr.Items.Contains(ret))
                {

                    break;
                }
            }
            listBoxIpAddr.Items.Add(ret);
        }
    }
}
