// Stand-in for the host's integration service: accepts eConnectType documents and records them; it posts nothing.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Dynamics.GP.eConnect.Serialization;

namespace Microsoft.Dynamics.GP.eConnect
{
    public class eConnectException : Exception
    {
        public eConnectException(string message, Exception inner) : base(message, inner) { }
    }

    public enum TransactionType { }

    public class DocumentRollback : IDisposable
    {
        private readonly List<KeyValuePair<TransactionType, string>> documents = new List<KeyValuePair<TransactionType, string>>();
        public void Add(TransactionType type, string documentNumber) { documents.Add(new KeyValuePair<TransactionType, string>(type, documentNumber)); }
        public void Dispose() { documents.Clear(); }
    }

    public class eConnectMethods
    {
        /// <summary>Every document CreateEntity accepted in this process, in order.</summary>
        public static readonly List<string> Documents = new List<string>();

        /// <summary>appSettings key of the folder where accepted documents are also written as files.</summary>
        public const string DocumentFolderSetting = "eConnectDocumentFolder";

        public bool RequireProxyService { get; set; }

        /// <summary>
        /// connectionString is ignored here, while the library connects with it and posts the
        /// document; this only checks that the text deserializes as eConnectType and records it.
        /// </summary>
        public bool CreateEntity(string connectionString, string document)
        {
            try
            {
                using (var reader = new StringReader(document))
                    new XmlSerializer(typeof(eConnectType)).Deserialize(reader);
            }
            catch (InvalidOperationException ex)
            {
                throw new eConnectException("The document is not an eConnectType document: " + (ex.InnerException ?? ex).Message, ex);
            }
            int number;
            lock (Documents)
            {
                Documents.Add(document);
                number = Documents.Count;
            }
            string folder = ConfigurationManager.AppSettings[DocumentFolderSetting];
            if (!string.IsNullOrEmpty(folder))
            {
                folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
                Directory.CreateDirectory(folder);
                File.WriteAllText(Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss-") + number + ".xml"), document);
            }
            return true;
        }

        public string GetEntity(string connectionString, string document)
        {
            // Always throws here, where the library returns the requested entities as XML.
            throw new eConnectException("This stand-in holds no entities to return.", null);
        }
    }
}
