/*
 * A fixed-size About dialog that fills its two labels at construction with the application's
 * product name and the executing assembly's version, and closes with DialogResult.OK when its
 * button is clicked.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace selleMex
{
    public partial class AboutBoxSelmeria : Form
    {
        public AboutBoxSelmeria()
        {
            InitializeComponent();
            labelProductName.Text = Application.ProductName;
            labelVersion.Text = string.Format("Version {0}", Assembly.GetExecutingAssembly().GetName().Version);
            buttonOk.Click += buttonOk_Click;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
