/*
 * Logs a user in against a remote HTTP endpoint and can save the credentials to a local file.
 * SendAuthorizationCredentials encodes the session and login data with string_coding, which
 * Base64-encodes, XORs through XorCrypt, then Base64-encodes again. It sends the result as a GET
 * query and reads a line-based reply whose second line must be "ok". DATA_SERVER is both the
 * request host and the XOR key for the saved file, so changing it affects both.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;

namespace MileLio
{
    public static class CDAuthorization
    {
        public static string DATA_SERVER = "auth-host.example";
        public static string string_coding(string s, string key)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(XorCrypt(Convert.ToBase64String(Encoding.UTF8.GetBytes(s)),key)));
        }
        /// <summary>
        /// Doubles the key until it is at least as long as the text, then XORs each character code
        /// with the key character at the same index. For example, key "ab" with a 5-character text
        /// grows to "abababab". Applying it twice with the same key gives back the original text.
        /// </summary>
        public static string XorCrypt(string text, string key)
        {
            string result = "";
            if (text.Length < 1) return "";
            while (text.Length > key.Length)
            {
                key = key + key;
            }
            for (int i = 0; i < text.Length; i++)
            {
                int left = Convert.ToInt32(text[i]);
                int right = Convert.ToInt32(key[i]);
                int res = left ^ right;
                result = result + Char.ConvertFromUtf32(res);
            }
            return result;
        }
        public static bool SendAuthorizationCredentials(string username, string password, bool create_file, ref string subscribe_status)
        {
            bool status = false;
            string response_data = null;

            //=============SESSION DATA (BEGIN)================
            string datahex = DateTime.Now.ToBinary().ToString("x");
            string scriptaddress = "/auth/";
            string auth_data = "login=" + username + "&cdpass=" + password;
            // Each value is XORed with DATA_SERVER, Base64-encoded and put on its own line; it is
            // written only after a successful login.
            string file_log_pass = Convert.ToBase64String(Encoding.UTF8.GetBytes(XorCrypt(username, DATA_SERVER))) + "\n" +
                                   Convert.ToBase64String(Encoding.UTF8.GetBytes(XorCrypt(password, DATA_SERVER)));
            //=============HARD CODING==========
            string final_crypt_query = string_coding((string_coding(datahex, DATA_SERVER) + "&" + string_coding(auth_data, datahex)),"QUERY_KEY_PLACEHOLDER");
            try
            {
                // The encoded query is appended directly after the "?DS" marker, with no
                // separator.
                WebRequest request = WebRequest.Create("http://" + DATA_SERVER + scriptaddress + "?DS" + final_crypt_query);
                request.Method = "GET";
                using (WebResponse responseObject = request.GetResponse())
                using (StreamReader responseReader = new StreamReader(responseObject.GetResponseStream()))
                {
                    response_data = responseReader.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                // On failure response_data stays null and processing continues below.
                MessageBox.Show("Error during request/response. " + e.Message);

            }
            //==============SESSION DATA (END)===============

            //============RESPONSE PROCESSING (BEGIN)==========

            string is_registered = "na";
            string subscribe_string = "";


            try
            {
                // A null response_data makes the StringReader constructor throw, and the catch
                // turns that into "na".
                StringReader reader = new StringReader(response_data);
                reader.ReadLine(); //read timestamp
                is_registered = reader.ReadLine(); 
                subscribe_string = reader.ReadLine();
            }
            catch
            {
                is_registered = "na";
            }
            // ReadLine returns null past the end of the reply, so a short reply fails this check.
            if (is_registered == "ok")
            {
                status = true;
                // The caller's subscribe_status gets the third reply line only on success and is
                // cleared otherwise.
                subscribe_status = subscribe_string;
            }
            else
            {
                status = false;
                subscribe_status = "";
            }


            //============RESPONSE PROCESSING (END)============
            if (create_file == true && status == true)
            {
                try
                {
                    // Passing false overwrites any earlier file in the executable's folder.
                    StreamWriter outfile = new StreamWriter(Application.StartupPath + "\\authorizer.cfg", false);
                    outfile.WriteLine(file_log_pass);
                    outfile.Close();
                }
                catch
                {
                    MessageBox.Show("Failed to save session data");
                }
            }

            return status;

        }
    }
}
