/*
 * Holds one set of registration fields as mutable properties, which GetRegistrationInfo fills.
 * Properties with backing fields start as empty strings and IsRegistered starts false, while
 * SerialCode, LicenseCategory and SubsscriptionExpiry stay null until assigned;
 * GetRegistrationInfo never assigns Company or InvoiceNo.
 */
namespace CustomerDataUpdation
{
    internal class RegistrationInfo
    {
        private string licenceKey = "";
        private string unlockCode = "";
        private string company = "";
        private string invoiceNo = "";
        private string letterHead = "";
        private bool isRegistered = false;        

        internal RegistrationInfo() 
        {
        }

        internal string LicenceKey
        {
            get { return licenceKey; }
            set { licenceKey = value; }
        }

        internal string UnLockCode
        {
            get { return unlockCode; }
            set { unlockCode = value; }
        }

        #region Security variables
        /// <summary>
        /// Holds the serial code from clsProtect rather than a stored field; GetRegistrationInfo
        /// sets it only after a full seven-field decode, so a not-registered result leaves it null.
        /// </summary>
        internal string SerialCode { get; set; }
        #endregion
        internal string Company 
        { 
            get { return company; } 
            set { company = value; }
        }

        internal string InvoiceNo
        {
            get
            {
                return invoiceNo;
            }
            set
            {
                invoiceNo = value;
            }
        }

        internal bool IsRegistered
        {
            get
            {
                return isRegistered;
            }

            set
            {
                isRegistered = value;
            }
        }

        internal string LetterHead
        {
            get
            {
                return letterHead;
            }

            set
            {
                letterHead = value;
            }
        }

        internal string LicenseCategory { get; set; }

        internal string SubsscriptionExpiry { get; set; }         
    }
}
