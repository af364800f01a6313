/*
 * Holds small helpers: a left-substring, a whole-month distance between two dates, a runtime
 * version check, and a licence check. CheckValidUser reads the stored registration, compares its
 * licence key with a value read from the PlanIds table and decrypted, then checks the subscription
 * expiry. Each failed check shows a message and asks the application to exit. The database
 * connection it opens is closed in its finally block on every path.
 */
#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

using System.Windows.Forms;
#endregion

namespace CustomerDataUpdation
{
    class CommonMethods
    {
        public String Left(string value, int length)
        {
            // A length at or above the string's length returns the whole string, while a negative
            // length makes Substring throw.
            return (length > value.Length) ? value : value.Substring(0, length);
        }
        internal int MonthDifference(DateTime lValue, DateTime rValue)
        {
            int returnValue = 0;

            // Counts calendar months only and ignores days, and Math.Abs keeps the result from
            // being negative: March against November of the year before gives |3 - 11 + 12| = 4.
            returnValue = Math.Abs(lValue.Month - rValue.Month + 12 * (lValue.Year - rValue.Year));


            return returnValue;
        }
        internal bool IsDotNetFrameworkInstalled()
        {
            bool flag = false;
            int MajorVersion = Environment.Version.Major;
            int MinorVersion = Environment.Version.Minor;
            int BuildVersion = Environment.Version.Build;
            int Revision = Environment.Version.Revision;

            // Each version part is compared on its own, so 4.0.30319.42000 passes, while a build
            // below 30319 or a revision of 0 fails.
            if (MajorVersion >= 4 && MinorVersion >= 0 && BuildVersion >= 30319 && Revision >= 1)
            {
                flag = true;
            }
            else
                return false;

            return flag;
        }

        public bool CheckValidUser()
        {
            String strProductID = String.Empty;
            String strQuery = String.Empty;
            String strExisting = String.Empty;
            String strLstCheckKey = String.Empty;
            int intVal = 0;
            DateTime dExpiryDate;
            System.Data.OleDb.OleDbConnection pCon = null;
            System.Data.OleDb.OleDbCommand pCmd = null;
            RegistrationInfo prefInfoBO = null;
            RegistraionDetails prefDetails = null;

            bool fRetVal = true;

            try
            {
                prefDetails = new RegistraionDetails();
                prefInfoBO = prefDetails.GetRegistrationInfo();

                if (prefInfoBO.IsRegistered == true)
                {
                    DBConnections objDBCon = new DBConnections();
                    pCon = objDBCon.CreateConnection();
                    pCon.Open();

                    strQuery = "SELECT settings FROM PlanIds WHERE Plan = 14";
                    pCmd = new System.Data.OleDb.OleDbCommand(strQuery, pCon);
                    strExisting = Convert.ToString(pCmd.ExecuteScalar());
                    Security objSec = new Security();
                    strExisting = objSec.VBDecrypt("YOUR_DECRYPTION_KEY", strExisting);

                    // The first character of the decrypted value is normalised: a digit is kept,
                    // and any other character is replaced by its ASCII code, so "A12" becomes
                    // "6512". An empty value makes Substring throw, and the catch rethrows it.
                    if (Int32.TryParse(strExisting.Substring(0, 1), out intVal) == true)
                    {
                        strLstCheckKey = strExisting;
                    }
                    else
                    {
                        Byte[] asciiArray = System.Text.Encoding.ASCII.GetBytes(strExisting.Substring(0, 1));
                        strExisting = strExisting.Substring(1, strExisting.Length - 1);
                        strLstCheckKey = asciiArray[0].ToString() + strExisting;
                    }
                    if (prefInfoBO.LicenceKey != strLstCheckKey)
                    {
                        fRetVal = false;
                        MessageBox.Show("VmPro Software is not registered.", "NBDownload-013", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Application.ExitThread();
                        Application.Exit();
                    }

                    // DateTime.Parse uses the current culture and throws on an expiry string it
                    // cannot parse.
                    dExpiryDate = DateTime.Parse(prefInfoBO.SubsscriptionExpiry);
                    if (dExpiryDate < DateTime.Now)
                    {
                        fRetVal = false;
                        MessageBox.Show("VmPro Software is not registered..", "NBDownload-014", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Application.ExitThread();
                        Application.Exit();
                    }

                }
                else
                {
                    fRetVal = false;
                    MessageBox.Show("VmPro Software is not registered...", "NBDownload-015", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Application.ExitThread();
                    Application.Exit();
                }
            }
            catch
            {
                // A bare throw keeps the original stack trace while still letting finally close
                // the connection.
                throw;
            }
            finally
            {
                if (pCon != null)
                {
                    pCon.Close();
                }
                pCon = null;
            }

            return fRetVal;

        }
    }
}
