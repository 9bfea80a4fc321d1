// Stand-in for LogicNP.CryptoLicensing: only the machine code the add-in reads. It checks and makes
// no licence keys.
using System;
using System.Security.Cryptography;
using System.Text;

namespace LogicNP.CryptoLicensing
{
    public class CryptoLicense
    {
        /// <summary>A code that identifies this machine, hashed from its name.</summary>
        public string GetLocalMachineCodeAsString()
        {
            using (SHA1 sha = SHA1.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName)));
            }
        }
    }
}
