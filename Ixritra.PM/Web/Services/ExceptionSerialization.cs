using System;
using System.IO;
using System.Xml;
using System.Runtime.Serialization.Formatters.Soap;
using System.Reflection;
using System.Web.Services.Protocols;
using System.Security;

using Ixritra.PM.Diagnostics;
using System.Text;
using System.Web.Services;
using System.Security.Permissions;


namespace Ixritra.PM.Web.Services
{
    public class ExceptionSerialization
    {

        public ExceptionSerialization()
        {
        }

        /// <summary>
        /// Rebuilds the exception serialized in the detail section of a SoapException.
        /// </summary>
        /// <param name="soapException"></param>
        /// <returns></returns>
        public static Exception DeserializeSoapException(SoapException soapException)
        {
            if (soapException == null)
            {
                throw new ArgumentNullException("soapException");
            }

            Exception returnException = soapException;

            try
            {
                //
                // When an exception is thrown by a web service, the detail section of the exception
                // contains a serialized exception object. SOAP serializing does not work with the
                // server but since the SoapException is already wrapped in XML the detail node
                // contains the XML for the attempted SOAP serialization.
                //
                // The detail node is obtained from the Soap exception then a new XML document is created
                // from that node.
                //
                XmlNode detailsNode = soapException.Detail;
                XmlNamespaceManager namespaceManager = new XmlNamespaceManager(detailsNode.OwnerDocument.NameTable);
                namespaceManager.AddNamespace("ex", "urn:schemas-ixritra-com:performance-management:exceptions");
                XmlNode targetNode = detailsNode.SelectSingleNode("ex:Exception", namespaceManager);
                if (targetNode != null)
                {
                    //
                    // The wrapper Base64 encoding from the server exception must now be stripped back to
                    // the raw XML. The result is a .Net SOAP-style serialized version of the exception
                    // object ready for deserialization.
                    //
                    XmlNode objectNode = targetNode.SelectSingleNode("ex:Object", namespaceManager);
                    byte[] soapData = Convert.FromBase64String(objectNode.InnerText);
                    string wrappedSoap = System.Text.Encoding.ASCII.GetString(soapData, 0, soapData.Length);

                    //
                    // Since the exceptions can be very long in most cases, we can't log the entire
                    // encoded exception as it would be beyond the event viewer limits for logging
                    // purposes.
                    //
                    TraceFormat.Verbose("Exception DetailsNode is = \r\n" + wrappedSoap + "\r\n\r\n", "ExSerialize");
                    
                    //
                    // The SoapFormatter doesn't operate on XML, it requires a stream so we take the
                    // .Net serialized data and shove it in a stream then pass it to deserialization.
                    //
                    MemoryStream soapStream = new MemoryStream();
                    StreamWriter streamWriter = new StreamWriter(soapStream);
                    streamWriter.Write(wrappedSoap);
                    streamWriter.Flush();
                    soapStream.Seek(0, SeekOrigin.Begin);
                    SoapFormatter soapFormatter = new SoapFormatter();
                   
                    //
                    // The binder restricts deserialization to the registered exception types.
                    //
                    soapFormatter.Binder = new ExceptionBinder();
                    returnException = (Exception)soapFormatter.Deserialize(soapStream);
                }

            }
            catch (Exception ex)
            {
                TraceFormat.Exception("Unable to deserialize the exception contained in a SoapException [" + soapException.Message + "].", ex);
                returnException = soapException;
            }

            return returnException;
        }

    }
}
