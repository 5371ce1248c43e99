using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Threading;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Management;

namespace ProxyConfig
{
    class ProxySettings
    {
        private Object host;
        private QQRobot.ProxyType proxyKind;
        private int port;
        private string userName;
        private int timeout;
        private string domain;
        public QQRobot.ProxyType ProxyKind
        {
            get { return this.proxyKind; }
            set { this.proxyKind = value; }
        }
        public string Host
        {
            // Only strings are ever stored in the field, so this cast cannot fail; a null host
            // comes back as null.
            get { return (string)this.host; }
            set { this.host = value; }
        }
        public int Port
        {
            get { return this.port; }
            set { this.port = value; }
        }
        public string UserName
        {
            get { return this.userName; }
            set { this.userName = value; }
        }
        public int Timeout
        {
            get { return this.timeout; }
            set { this.timeout = value; }
        }
        public string Domain
        {
            get { return this.domain; }
            set { this.domain = value; }
        }
        public String Password { get; set; } 
        /// <summary>
        /// Port and Timeout stay 0, and UserName, Domain and Password stay null, until set.
        /// </summary>
        public ProxySettings()
        {
            this.host = string.Empty;
            this.ProxyKind = QQRobot.ProxyType.None;
        }
        /// <summary>
        /// The port is stored unchecked, so 0, negative values or values above 65535 pass through.
        /// </summary>
        public ProxySettings(QQRobot.ProxyType kind,
            string hostName, int portNumber)
        {
            this.host = string.Empty;
            this.ProxyKind = kind;
            this.Host = hostName;
            this.Port = portNumber;
        }
    };
}
