using System.IO;
using System.Net.Mail;
using System.Reflection;
using System.Windows.Forms;

namespace BankRec
{
    /// <summary>
    /// Help, file and mail routines shared by the forms.
    /// </summary>
    public class clsCommon
    {
        /// <summary>
        /// The add-in's help file, installed next to BankRec.dll.
        /// </summary>
        public const string HelpFileName = "BankRec.chm";

        private static string AssemblyFolder
        {
            get { return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location); }
        }

        /// <summary>
        /// Opens the add-in's help at the given topic ID.
        /// </summary>
        public static void ShowHelp(Form form, string topicId)
        {
            Help.ShowHelp(form, Path.Combine(AssemblyFolder, HelpFileName), HelpNavigator.TopicId, topicId);
        }

        /// <summary>
        /// Writes text to a file. A relative name is placed next to the add-in's assembly, where
        /// the callers look for it afterwards.
        /// </summary>
        public void CreateTextFile(string file, string text)
        {
            File.WriteAllText(Path.Combine(AssemblyFolder, file), text);
        }

        /// <summary>
        /// Sends a mail with the file attached. The SMTP server and the sender come from the
        /// host's mailSettings configuration.
        /// </summary>
        public void SendMail(string to, string subject, string body, string attachPath)
        {
            using (MailMessage message = new MailMessage())
            {
                if (to.Length > 0)
                {
                    message.To.Add(to);
                }
                message.Subject = subject;
                message.Body = body;
                message.Attachments.Add(new Attachment(attachPath));
                using (SmtpClient client = new SmtpClient())
                {
                    client.Send(message);
                }
            }
        }
    }
}
