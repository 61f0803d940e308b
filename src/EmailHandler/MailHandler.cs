/*
 * Holds a mail message's server, addresses, subject, body, attachment and SSL login as plain value
 * fields.
 */
using System.Net.Mail;

namespace EmailHandler
{
    internal struct SSL_CREDENTIALS
    {
        public string username;
        public string password;
    }

    internal struct MAIL_INFO
    {
        public bool ssl;
        public string mailServer;
        public string subject;
        public string body;
        public string fromAddr;
        public string toAddr;
        public string attachment;
        /// <summary>
        /// Copying a MAIL_INFO also copies this nested struct.
        /// </summary>
        public SSL_CREDENTIALS sslCredentials;
    }
}
