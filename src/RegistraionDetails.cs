/*
 * GetRegistrationInfo builds a RegistrationInfo from a value stored under HKLM
 * Software\Microsoft\Windows\CurrentVersion. It gets a serial code from dwtOldPlans.clsProtect and
 * picks the value name from the product name that GetExecutingProductRegKeyName returns. It then
 * decrypts the stored text with Security.VBDecrypt, using the reversed serial code as the pass,
 * and splits it on "~" so the first seven fields fill the result. An empty value or fewer than
 * seven fields returns an object with IsRegistered false, while any exception, such as a bad
 * decode, reaches the caller.
 */
using System;
using System.Linq;

namespace CustomerDataUpdation
{
    internal class RegistraionDetails
    {
        /// <summary>
        /// Product names that GetExecutingProductRegKeyName returns; GetRegistrationInfo compares
        /// its result with each to choose the registry value name.
        /// </summary>
        private const string VMPRO_REG_KEY_NAME = "Visual LIC";
        private const string VDOM_REG_KEY_NAME = "Visual DO Magic";

        /// <summary>
        /// Reads and decodes the stored registration details.
        /// </summary>
        /// <returns>Registration details</returns>
        internal RegistrationInfo GetRegistrationInfo()
        {
            string key = "";
            string strLockCode = ""; 
            string strUnlockCode = "";
            string strRegCode = "";
            object data;
            string[] strRegInfo = null;
            string strDelimit = "~";
            char[] arrDelimit = strDelimit.ToCharArray();
            Security objSec = null;
            RegistrationInfo objRegInfo = null;

            try
            {
                objRegInfo = new RegistrationInfo();

                objSec = new Security();
                dwtOldPlans.clsProtect clsProc = new dwtOldPlans.clsProtect();
                dwtOldPlans.clsProtect objclsProc = clsProc;


                string p1 = null;
                string p2 = null;
                // The returned serial code is used twice: reversed, as the VBDecrypt pass, and
                // unchanged, as SerialCode on the result, so the stored value must have been
                // encoded with this same serial code reversed.
                strLockCode = objclsProc.GetNewSerialCode(ref  p1,ref  p2);

                string regKeyName = "";

                // Each branch calls GetExecutingProductRegKeyName afresh, reading the assembly
                // path again; a name matching neither constant throws, and the catch rethrows it.
                if (GetExecutingProductRegKeyName() == VMPRO_REG_KEY_NAME)
                {
                    regKeyName = "MALAKV";
                }
                else if (GetExecutingProductRegKeyName() == VDOM_REG_KEY_NAME)
                {
                    regKeyName = "MALAKD";
                }
                else
                {
                    throw new Exception("Product Registry Key not found");
                }

                // A null result leaves strRegCode empty and so takes the not-registered return
                // below.
                data = Bralerio.Shared.SystemFunctions.ReadRegistry(Microsoft.Win32.Registry.LocalMachine,
                    "Software\\Microsoft\\Windows\\CurrentVersion", regKeyName);
        
                
                if (data != null)
                {
                    strRegCode = data.ToString();
                }

                // On this early return only IsRegistered is set; SerialCode stays null and the
                // string fields keep their empty or null defaults.
                if (!(strRegCode.Length > 0))
                {                    
                    objRegInfo.IsRegistered = false;
                    return objRegInfo;
                }

                // The pass is the serial code reversed, so "ABC123" becomes "321CBA"; VBDecrypt
                // throws on text not in its length-prefixed hex form, and that exception
                // propagates.
                strRegCode = objSec.VBDecrypt(StrReverse(strLockCode), strRegCode);
                strRegInfo = strRegCode.Split(arrDelimit);

                // Fields beyond the seventh are ignored; "K~U~C~E~True~True~L" splits into exactly
                // seven and passes this check.
                if (strRegInfo.Length < 7)
                {                    
                    objRegInfo.IsRegistered = false;
                    return objRegInfo;
                }
                
                
                
                string regKey = string.Empty;
                string licenseCategory = string.Empty;
                string subscriptionExpirey = string.Empty;
                string letterHead = string.Empty;
                bool ilicensewithDBReg = false;
                bool isReg = false;

                regKey = strRegInfo[0];
                strUnlockCode = strRegInfo[1];
                licenseCategory = strRegInfo[2];
                subscriptionExpirey = strRegInfo[3];
                // Convert.ToBoolean accepts only "True" or "False", ignoring case, so any other
                // text in the fifth or sixth field throws FormatException out of this method.
                ilicensewithDBReg = Convert.ToBoolean(strRegInfo[4]);
                isReg = Convert.ToBoolean(strRegInfo[5]);
                letterHead = strRegInfo[6];

                objRegInfo.LicenceKey = regKey;
                objRegInfo.UnLockCode = strUnlockCode;
                objRegInfo.LicenseCategory = licenseCategory;
                objRegInfo.SubsscriptionExpiry = subscriptionExpirey;
                objRegInfo.LetterHead = letterHead;
                objRegInfo.SerialCode = strLockCode;

                if (isReg)
                {
                    if (!strUnlockCode .Equals( key))
                    {
                    }
                }
                
                
                // On this path the registration status is the sixth decoded field as parsed above.
                objRegInfo.IsRegistered = isReg;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Drops the Security reference on every exit, including both early returns.
                objSec = null;
            }

            return objRegInfo;
        }
        /// <summary>
        /// Get the registry key name of the executing product.
        /// </summary>
        /// <returns>Registry key name</returns>
        internal string GetExecutingProductRegKeyName()
        {
            // Directory of the executing assembly; the checks below compare it upper-cased, so any
            // casing matches, and "VISUALDO" is tested before "VMPRO".
            string docPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            string strRegKey = string.Empty;
            if (docPath.ToUpper().Contains("VISUALDO"))
            {
                strRegKey = VDOM_REG_KEY_NAME;
            }
            else if (docPath.ToUpper().Contains("VMPRO"))
            {
                strRegKey = VMPRO_REG_KEY_NAME;
            }

            strRegKey = VMPRO_REG_KEY_NAME;
            return strRegKey;
        }


        /// <summary>
        /// Write string in reverse order.
        /// </summary>
        /// <param name="strToReverese">strToReverese</param>
        /// <returns>Reverssed string</returns>
        private string StrReverse(string strToReverese)
        {
            string strValReversed = string.Empty;
            char[] arrC = null;

            try
            {
                // A null argument throws here and the catch turns that into an empty result;
                // otherwise the UTF-16 code units are reversed, so "AB12" gives "21BA".
                arrC = strToReverese.ToCharArray();

                Array.Reverse(arrC);

                strValReversed = new string(arrC);
            }
            catch
            {
                // swallow
            }
            finally
            {
                arrC = null;
            }

            return strValReversed;
        }
    }
}
