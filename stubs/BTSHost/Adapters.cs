// Stand-in for BizTalk Server's FILE and SQL adapters, which can't be had here: FILE send writes the message to
// the file:// address; SQL send runs the stored procedure a request document names and answers with the response
// document; SQL receive polls a statement's FOR XML result into a message.
using System;
using System.Data;
using System.IO;
using System.Security;
using System.Text;
using System.Xml;

using BririMex.FrameWork.SQLData;
using Microsoft.BizTalk.XLANGs.BTXEngine;
using Microsoft.XLANGs.Core;

namespace BTSHost
{
    /// <summary>
    /// FILE send: writes the message body to the local path of the file:// address.
    /// </summary>
    public class FileSendAdapter : ITransmitAdapter
    {
        public Envelope Transmit(Envelope message, string address)
        {
            Uri uri = new Uri(address);
            if (!uri.IsFile)
            {
                throw new ArgumentException("Not a file:// address: " + address);
            }
            // WriteAllBytes replaces any file already at the path. BizTalk's FILE send adapter, in
            // its default Create New mode, does not overwrite.
            File.WriteAllBytes(uri.LocalPath, message.Body);
            return null;
        }
    }

    /// <summary>
    /// SQL send: each element of the request names a stored procedure, its attributes are the named arguments;
    /// the response (the root element the port binding names, in the request's namespace) holds what they returned in Success.
    /// </summary>
    public class SqlSendAdapter : ITransmitAdapter
    {
        private readonly string responseRoot;

        public SqlSendAdapter(string responseRoot)
        {
            this.responseRoot = responseRoot;
        }

        public Envelope Transmit(Envelope message, string connectionString)
        {
            XmlDocument request = new XmlDocument();
            request.Load(new MemoryStream(message.Body));
            StringBuilder results = new StringBuilder();
            foreach (XmlElement procedure in request.DocumentElement.SelectNodes("*"))
            {
                StringBuilder command = new StringBuilder("exec [").Append(procedure.LocalName).Append("]");
                for (int i = 0; i < procedure.Attributes.Count; i++)
                {
                    XmlAttribute argument = procedure.Attributes[i];
                    command.Append(i == 0 ? " @" : ", @").Append(argument.LocalName).Append("='").Append(argument.Value.Replace("'", "''")).Append("'");
                }
                results.Append(SqlHelper.ExecuteScalar(connectionString, CommandType.Text, command.ToString()));
            }
            Envelope response = new Envelope();
            response.Body = Encoding.UTF8.GetBytes(string.Format(
                                    "<{0} xmlns=\"{1}\"><Success>{2}</Success></{0}>",
                                    responseRoot, request.DocumentElement.NamespaceURI, SecurityElement.Escape(results.ToString())));
            return response;
        }
    }

    /// <summary>
    /// SQL receive: runs the statement once; its FOR XML rows, when there are any, become a message under the root element.
    /// </summary>
    public class SqlReceiveAdapter
    {
        public Envelope Poll(string connectionString, string statement, string rootElement, string targetNamespace)
        {
            string rows = SqlHelper.ExecuteScalar(connectionString, CommandType.Text, statement) as string;
            if (string.IsNullOrEmpty(rows))
            {
                return null;
            }
            Envelope message = new Envelope();
            message.Body = Encoding.UTF8.GetBytes(string.Format("<{0} xmlns=\"{1}\">{2}</{0}>", rootElement, targetNamespace, rows));
            return message;
        }
    }
}
