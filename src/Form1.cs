/*
 * Windows Forms login window. On load it refills the login and password from authorizer.cfg next
 * to the executable. The login button sends the credentials through CDAuthorization and shows the
 * result with the status label, status picture and tray icon.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace MileLio
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            string cfg = Application.StartupPath + "\\authorizer.cfg";
            if (File.Exists(cfg))
            {
                string[] log_pass = File.ReadAllLines(cfg);
                textBoxLogin.Text = DecodeCfgLine(log_pass[0]);
                textBoxPassword.Text = DecodeCfgLine(log_pass[1]);
                checkBoxSave.Checked = true;
            }
        }

        private static string DecodeCfgLine(string line)
        {
            // Undoes the stored form in three steps: Base64 text to bytes, bytes to UTF-8 text,
            // then XorCrypt with DATA_SERVER as the key.
            return CDAuthorization.XorCrypt(Encoding.UTF8.GetString(Convert.FromBase64String(line)), CDAuthorization.DATA_SERVER);
        }

        private void buttonLogin_Click(object sender, EventArgs e)
        {
            string subscribe_status = "";
            // On success the label shows whatever status text the call wrote into
            // subscribe_status. On failure it shows fixed text instead.
            if (CDAuthorization.SendAuthorizationCredentials(textBoxLogin.Text, textBoxPassword.Text, checkBoxSave.Checked, ref subscribe_status))
            {
                labelStatus.Text = subscribe_status;
                pictureBoxStatus.Image = Properties.Resources.contactcard32;
                notifyIcon.Icon = Properties.Resources.login;
            }
            else
            {
                labelStatus.Text = "Authorization failed";
                pictureBoxStatus.Image = Properties.Resources.stop32;
                notifyIcon.Icon = Properties.Resources.logoff;
            }
        }
    }
}
