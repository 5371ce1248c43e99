// Stand-in for the ESBasic library: hashing helper.
using System;
using System.Security.Cryptography;
using System.Text;

namespace ESBasic.Security
{
    public static class SecurityHelper
    {
        /// <summary>The MD5 of the text's UTF-8 bytes as 32 upper-case hex digits.</summary>
        public static string MD5String(string source)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(source ?? ""));
                return BitConverter.ToString(hash).Replace("-", "");
            }
        }
    }
}
