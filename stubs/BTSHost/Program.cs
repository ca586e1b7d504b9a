// Stand-in for BizTalk Server's host process (BTSNTSvc.exe), which can't be had here: it receives a failed message
// with its error report and activates ErrorHandlerReceiver, or polls the unhandled errors once and activates
// ErrorHandlerProcessor, binding the orchestrations' ports to the FILE and SQL adapters.
using System;
using System.IO;

using BririMex.SylaZo.ErrorHandler;
using BririMex.SylaZo.ErrorHandler.Logic;
using Microsoft.BizTalk.XLANGs.BTXEngine;
using Microsoft.Win32;
using Microsoft.XLANGs.Core;

namespace BTSHost
{
    public static class Program
    {
        private static readonly string ConfigRegKey = @"SOFTWARE\Microsoft\BizTalk Server\3.0\ConfigFramework";
        private static readonly string UnhandledErrorsNamespace = "http://www.SyleVik.com/BTGErrorHandler/UnhandledErrors";

        public static int Main(string[] args)
        {
            // Registered as an install does: the Administrator finds this program's config through it.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ConfigRegKey))
            {
                key.SetValue("Path", AppDomain.CurrentDomain.BaseDirectory);
            }
            if (args.Length == 3 && args[0] == "receive")
            {
                return Receive(args[1], args[2]);
            }
            if (args.Length == 1 && args[0] == "poll")
            {
                return Poll();
            }
            Console.Error.WriteLine("usage: BTSNTSvc.exe receive <failed-message-file> <properties-file>");
            Console.Error.WriteLine("       BTSNTSvc.exe poll");
            return 2;
        }

        /// <summary>
        /// The failed message arrives with its context properties (lines "ErrorReport.ErrorType=..."); the messaging
        /// engine gives it a BTS.MessageID.
        /// </summary>
        private static int Receive(string messageFile, string propertiesFile)
        {
            Envelope message = new Envelope();
            message.Body = File.ReadAllBytes(messageFile);
            message.Properties[typeof(BTS.MessageID)] = Guid.NewGuid().ToString();
            foreach (string line in File.ReadAllLines(propertiesFile))
            {
                int separator = line.IndexOf('=');
                if (separator > 0)
                {
                    message.Properties[typeof(BTS.MessageID).Assembly.GetType(line.Substring(0, separator).Trim(), true)] = line.Substring(separator + 1);
                }
            }
            BTXSession session = new BTXSession();
            session.Bind("BTGErrorHandler_ArchiveDynmicPort", new FileSendAdapter(), null);
            session.Bind("BTGErrorHandler_DBInsertErrorPort", new SqlSendAdapter("InsertErrorResponse"), BTGErrorHandlerConfiguration.Load().DatabaseConnectionString);
            return Report(session.Activate(Orchestration("ErrorHandlerReceiver"), message));
        }

        private static int Poll()
        {
            Envelope message = new SqlReceiveAdapter().Poll(
                                        BTGErrorHandlerConfiguration.Load().DatabaseConnectionString,
                                        "exec [BTGEH_GetUnhandledErrors]",
                                        "UnHandledErrors",
                                        UnhandledErrorsNamespace);
            if (message == null)
            {
                Console.WriteLine("No unhandled errors.");
                return 0;
            }
            return Report(new BTXSession().Activate(Orchestration("ErrorHandlerProcessor"), message));
        }

        private static Type Orchestration(string name)
        {
            return typeof(GTErrorSchema).Assembly.GetType("BririMex.SylaZo.ErrorHandler." + name, true);
        }

        private static int Report(Service service)
        {
            Console.WriteLine(service.Completed ? "Completed." : "Suspended: " + service.Fault);
            return service.Completed ? 0 : 1;
        }
    }
}
