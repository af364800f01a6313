// Plain stand-in for the dwtOldPlans copy-protection component: it gives this machine's lock
// code, computed from the machine. It makes no registration key and passes no check.
using System;
using System.Security.Cryptography;
using System.Text;

namespace dwtOldPlans
{
    public class clsProtect
    {
        /// <summary>This machine's lock code: twelve hex digits from its name and processor count.</summary>
        public string GetNewSerialCode(ref string p1, ref string p2)
        {
            using (SHA1 sha = SHA1.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + Environment.ProcessorCount));
                return BitConverter.ToString(hash, 0, 6).Replace("-", "");
            }
        }
    }
}
