/*
 * Works as a helper around the Dynamics GP eConnect library: it builds eConnect XML from
 * serializable eConnect objects, sends documents to get or create entities, and checks that the
 * eConnect connection and Windows service are reachable. It also converts DataTables to and from
 * JSON and rolls back document numbers. Every database call goes through
 * GetEconnectConnectionString, which resolves the connection string from the database name given
 * to the constructor. The get and create calls report failure as the returned string instead of
 * throwing, so callers must inspect the text.
 */
using System;
using Microsoft.Dynamics.GP.eConnect;
using Microsoft.Dynamics.GP.eConnect.Serialization;
using System.Xml;
using System.Data;
using System.ServiceProcess;
using System.Xml.Serialization;
using System.IO;
using System.Data.SqlClient;


namespace BankRec
{
    public class eConnectManager
    {

        /// <summary>
        /// Database name handed to GPAddIn.eConnectConnectionString; it is null when the
        /// parameterless constructor is used.
        /// </summary>
        private string m_DBName;
        private String m_ConnectionStringNew;



        public eConnectManager()
        {

        }

        public eConnectManager(string mDBName)
        {
            m_DBName = mDBName;
        }
        public eConnectManager(string mDBName, String mConnectionString)
        {
            m_DBName = mDBName;
            m_ConnectionStringNew = mConnectionString;
        }

        /// <summary>
        /// Opening the connection is the whole test; the connection is closed afterwards, and any
        /// failure, including a bad connection string, just yields false.
        /// </summary>
        public bool ConnectionAvailabe()
        {
            bool mConnectAvailable = false;
            String mStrConnect;
            mStrConnect = GetEconnectConnectionString();
            SqlConnection mConnect = new SqlConnection(mStrConnect);
            try
            {
                mConnect.Open();
                mConnectAvailable = true;
            }
            catch(Exception ex)
            {
                mConnectAvailable = false;
            }
            finally
            {
                mConnect.Dispose();
            }
            return mConnectAvailable;
        }

        public String getApplicationSetting (String AppSetting )
        {


            // AppSettingsReader.GetValue throws InvalidOperationException when the key is missing,
            // so an absent setting fails rather than returning null.
            System.Configuration.AppSettingsReader AppSettings = new System.Configuration.AppSettingsReader();
            return (string)AppSettings.GetValue(AppSetting, typeof(System.String));

        }




        public string Create_eConnect_XML_Document(eConnectType eConnect, XmlSerializer serializer )
        {
                // Serializes eConnect into a UTF-8 memory stream, then reloads it as an
                // XmlDocument so the result is the document's OuterXml string.
                MemoryStream mMemoryStream = new MemoryStream();
                XmlTextWriter xmlTextWriter = new XmlTextWriter(mMemoryStream, new System.Text.UTF8Encoding());

                serializer.Serialize(xmlTextWriter, eConnect);
                // Rewinding is needed; without it Load would start reading at the end of the
                // written data and find no document.
                mMemoryStream.Position = 0;

                XmlDocument mXMLDoc = new XmlDocument();
                mXMLDoc.Load(mMemoryStream);
                return mXMLDoc.OuterXml;
        }



        /// <summary>
        /// Returns the eConnect result on success and the exception message on failure, so both
        /// cases come back as a plain string.
        /// </summary>
        public string GetGPEntity( String sgltransactionDocument)
        {
            //Instantiate eConnect objects
            Microsoft.Dynamics.GP.eConnect.eConnectMethods myeConnect = new Microsoft.Dynamics.GP.eConnect.eConnectMethods();
            try
            {
                string mReturn  =  myeConnect.GetEntity(GetEconnectConnectionString(), sgltransactionDocument);
                return mReturn;
            }
            catch (Microsoft.Dynamics.GP.eConnect.eConnectException ex)
            {
                return ex.Message;           }

            catch (Exception ex)
            {
                return ex.Message;
            }


        }


        public string CreateGPEntity(String sTransDocument)
        {

            Microsoft.Dynamics.GP.eConnect.eConnectMethods myeConnect = new Microsoft.Dynamics.GP.eConnect.eConnectMethods();

            try
            {
                // An empty string means the create succeeded; any other value is the message of
                // the exception that stopped it.
                myeConnect.RequireProxyService = true;
                    bool mResult = myeConnect.CreateEntity(GetEconnectConnectionString(), sTransDocument);

                    return "";
            }
            catch (Microsoft.Dynamics.GP.eConnect.eConnectException ex)
            {

                return ex.Message;
            }

            catch (Exception ex)
            {
                return ex.Message;
            }




        }
        public string GetEconnectConnectionString()
        {
            string ConnectionString = null;

                // The result depends only on m_DBName; with the parameterless constructor GPAddIn
                // receives null.
                ConnectionString = GPAddIn.eConnectConnectionString(m_DBName);

            return (ConnectionString);
        }

        /// <summary>
        /// Thid function is used to check that eContect Service is up and running
        /// This is used while reversing an NSF Check
        /// If this service is not running Reversing will generate an exception
        /// </summary>
        /// <returns></returns>
        public bool CheckeConnectService()
        {
            // The service name is read from AddIns\eConnectServiceName.txt beside the executable;
            // a missing file throws here, outside the try, and the text is used as it stands as
            // the service name.
            string mFileName = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\AddIns\eConnectServiceName.txt";
            string mEconnectName = System.IO.File.ReadAllText(mFileName);


            bool mReturn = false;
            using (ServiceController service = new ServiceController(mEconnectName))
            {
                try
                {
                    // Any status other than Running, such as Stopped or StartPending, yields
                    // false; a timeout or an InvalidOperationException, as for an unknown service
                    // name, also leaves false.
                    if (service.Status == ServiceControllerStatus.Running)
                    {
                        mReturn = true;
                    }
                    else
                    {
                        mReturn = false;
                    }

                }
                catch (System.ServiceProcess.TimeoutException ex)
                {

                }
                catch (InvalidOperationException e)
                {

                }
            }
            return mReturn;
        }

        public DataTable GetTableFromJson(string strjsonToTable)
        {
            // The Json.NET DataTable converter expects a JSON array of objects, one per row, with
            // the columns taken from the property names.
            DataTable ds = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(strjsonToTable);
            return ds;
        }

        public string GetJson(DataTable dtjson)
        {
            string strJson = Newtonsoft.Json.JsonConvert.SerializeObject(dtjson, Newtonsoft.Json.Formatting.Indented);
            // The multiline pattern drops whitespace-only lines and TrimEnd removes trailing
            // whitespace, so the indented JSON ends up with no blank lines and no final newline.
            string mOut = System.Text.RegularExpressions.Regex.Replace(strJson, @"^\s*$\n", string.Empty, System.Text.RegularExpressions.RegexOptions.Multiline).TrimEnd(); ;
            return mOut;
        }

        public void RollBackDocumentNumber(TransactionType transType, string documentnum)
        {
            // Documents to be rolled back go in this class
            DocumentRollback theRollback = new DocumentRollback();

            // Any exception from Add is discarded and theRollback is disposed in finally either
            // way, so the caller gets no sign of failure.
            try
            {
                // This will roll back the PM Number
                theRollback.Add(transType, documentnum);
            }

            catch(Exception ex)
            {

            }

            finally
            {
                theRollback.Dispose();
                theRollback = null;
            }
        }
    }

}
