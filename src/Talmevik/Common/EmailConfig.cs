namespace Talmevik.Common
{
    /// <summary>
    /// The mail server and sender that a user's emails go out with.
    /// </summary>
    public class EmailConfig
    {
        public string Server { get; set; }

        public int Port { get; set; }

        public string Sender { get; set; }

        public string Password { get; set; }

        public bool UseSSL { get; set; }

        public string Title { get; set; }

        public bool UseDefaultCredentials { get; set; }

        public string MailSender { get; set; }

        public string MailReply { get; set; }

        public int MaxSizeOfAttach { get; set; }
    }
}
