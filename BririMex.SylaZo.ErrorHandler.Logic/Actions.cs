/*
 * Defines the error-routing actions that can be stored as XML and run against an error record.
 * BaseAction pairs a qualifier with an address. Each concrete action holds one BaseAction and
 * implements IBTGEHAction.Execute. FileAction copies the archived message into a folder and points
 * err.ArchivePath at the copy. SMTPAction mails the error text with the archive attached.
 * CustomAction creates a type named by its BaseAction and hands it the error. The file and mail
 * actions publish their failures through ExceptionManager instead of throwing them.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Configuration;
using System.Net.Configuration;
using System.Net.Mail;

using System.Data.SqlClient;


using BririMex.FrameWork;
using BririMex.FrameWork.ExceptionManagement;


namespace BririMex.SylaZo.ErrorHandler.Logic
{
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.errorrouting.example/ErrorHandler/BaseAction")]
    [XmlRootAttribute(Namespace="http://www.errorrouting.example/ErrorHandler/BaseAction", IsNullable=false)]
    [Serializable()]
    public class BaseAction  
    {
        /// <summary>
        /// Both fields start as empty strings rather than null, which IsValid and ToString depend
        /// on.
        /// </summary>
        private string address = string.Empty;
        private string qualifier = string.Empty;

        public BaseAction()
        {
        }
        public BaseAction(string qual)
        {
            qualifier = qual;
        }

        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        public string Qualifier
        {
            get { return qualifier; }
            set { qualifier = value; }
        }

        /// <summary>
        /// True only when both fields differ from string.Empty; CustomAction runs nothing unless
        /// this holds.
        /// </summary>
        public bool IsValid()
        {
            return ((address != string.Empty) && (qualifier != string.Empty));
        }

        public override string ToString()
        {
            return qualifier + address;
            
        }
    }

    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.errorrouting.example/ErrorHandler/FileAction")]
    [XmlRootAttribute(Namespace="http://www.errorrouting.example/ErrorHandler/FileAction", IsNullable=false)]
    [Serializable()]
    public class FileAction : BaseSerilaizbleObject<FileAction> , IBTGEHAction
    {
        private BaseAction baseaction = new BaseAction("file://");

        public FileAction()
        {
        }
        
        public BaseAction Baseaction
        {
            get { return baseaction; }
            set { baseaction = value; }
        }

        public override string ToString()
        {
            return baseaction.ToString();
        }
        /// <summary>
        /// Id and file extention would be derived at run time generation of file instance.
        /// </summary>
        [XmlIgnore]
        public string Address
        {
            get { return baseaction.ToString() + "\\" + Guid.NewGuid().ToString() + ".Err"; }
        }

        #region IBTGEHAction Members
        /// <summary>
        /// Copies the archived error message into the folder of this action.
        /// </summary>
        /// <param name="err"></param>
        public void Execute(ErrorsDBError err)
        {
            try
            {
                string sourceFile = err.ArchivePath;
                // When the archive is missing, ArchivePath is overwritten with message text
                // instead of a path, so an SMTPAction later run on the same err finds no file to
                // attach.
                if (System.IO.File.Exists(sourceFile))
                {
                    FileInfo finfo = new FileInfo(sourceFile);
                    // The copy keeps the archive's file name, e.g. archive "D:\Arc\a1.xml" and
                    // folder "C:\Errors" give "C:\Errors\a1.xml".
                    string destFile = Path.Combine(baseaction.Address, finfo.Name);
                    // File.Copy without overwrite throws if that name already exists in the
                    // folder; the catch then publishes it and ArchivePath keeps its old value.
                    System.IO.File.Copy(sourceFile, destFile);
                    err.ArchivePath = destFile;
                }
                else
                {
                    err.ArchivePath = string.Format("Could not find the file: {0}", sourceFile);
                }
            }
            catch (Exception ex)
            {
                // Errors are published and swallowed, so the caller cannot tell from Execute
                // whether the copy happened.
                ExceptionManager.Publish(ex);
            }
        }

        #endregion

    }

    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.errorrouting.example/ErrorHandler/FTPAction")]
    [XmlRootAttribute(Namespace="http://www.errorrouting.example/ErrorHandler/FTPAction", IsNullable=false)]
    [Serializable()]
    public class FTPAction : BaseSerilaizbleObject<FTPAction>, IBTGEHAction
    {
        private BaseAction baseaction = new BaseAction("ftp://");

        public FTPAction()
        {
        }
        
        public BaseAction Baseaction
        {
            get { return baseaction; }
            set { baseaction = value; }
        }

        public override string ToString()
        {
            return baseaction.ToString();
        }

        #region IBTGEHAction Members

        public void Execute(ErrorsDBError err)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }


    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.errorrouting.example/ErrorHandler/SMTPAction")]
    [XmlRootAttribute(Namespace="http://www.errorrouting.example/ErrorHandler/SMTPAction", IsNullable=false)]
    [Serializable()]
    public class SMTPAction : BaseSerilaizbleObject<SMTPAction>, IBTGEHAction
    {

        private BaseAction baseaction = new BaseAction("mailto:");
        private string subject = string.Empty;
        private string cc = string.Empty;

        public SMTPAction()
        {
        }

        public BaseAction Baseaction
        {
            get { return baseaction; }
            set { baseaction = value; }
        }

        public string Subject
        {
            get { return subject; }
            set { subject = value; }
        }

        public string CC
        {
            get { return cc; }
            set { cc = value; }
        }
        
        public override string ToString()
        {
            return baseaction.ToString();
        }

        #region IBTGEHAction Members

        /// <summary>
        /// Mails the error and its archived message to the address of this action, as the program's mailSettings say.
        /// </summary>
        public void Execute(ErrorsDBError err)
        {
            try
            {
                // Disposing the MailMessage also disposes its attachments, which releases the
                // archive file once sending ends.
                using (MailMessage mail = new MailMessage())
                {
                    // The recipient is the bare Address, without the "mailto:" qualifier; an empty
                    // or malformed address makes Add throw, which lands in the catch below.
                    mail.To.Add(baseaction.Address);
                    if (cc != string.Empty)
                    {
                        mail.CC.Add(cc);
                    }
                    mail.Subject = subject;
                    mail.Body = err.ToString();
                    // The archive is attached only when ArchivePath names an existing file, so not
                    // after FileAction has replaced it with its "Could not find" text.
                    if (System.IO.File.Exists(err.ArchivePath))
                    {
                        mail.Attachments.Add(new Attachment(err.ArchivePath));
                    }
                    using (SmtpClient client = new SmtpClient())
                    {
                        // Mono's SmtpClient reads only the network part of mailSettings: apply a pickup directory (relative to the program) here.
                        SmtpSection smtp = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
                        if (smtp != null && smtp.DeliveryMethod == SmtpDeliveryMethod.SpecifiedPickupDirectory)
                        {
                            client.DeliveryMethod = smtp.DeliveryMethod;
                            // Path.Combine returns the configured location unchanged when it is
                            // absolute, so only a relative setting is resolved against the
                            // program's base directory.
                            client.PickupDirectoryLocation = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, smtp.SpecifiedPickupDirectory.PickupDirectoryLocation);
                        }
                        client.Send(mail);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Publish(ex);
            }
        }

        #endregion
    }


    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.errorrouting.example/ErrorHandler/CustomAction")]
    [XmlRootAttribute(Namespace = "http://www.errorrouting.example/ErrorHandler/CustomAction", IsNullable = false)]
    [Serializable()]
    public class CustomAction : BaseSerilaizbleObject<CustomAction>, IBTGEHAction
    {

        /// <summary>
        /// With an empty qualifier and address, IsValid is false, so Execute does nothing until
        /// both are set through Baseaction.
        /// </summary>
        private BaseAction baseaction = new BaseAction();

        public CustomAction()
        {
        }

        public BaseAction Baseaction
        {
            get { return baseaction; }
            set { baseaction = value; }
        }

        #region IBTGEHAction Members
        /// <summary>
        /// Executed the custom action who's strategy object was initiated with
        /// this agent.
        /// </summary>
        /// <param name="err"></param>
        public void Execute(ErrorsDBError err)
        {
            if (baseaction.IsValid())
            {
                // Qualifier is taken as the assembly name and Address as the full type name, e.g.
                // "MyActions" and "MyActions.ArchiveAction". The type needs a public parameterless
                // constructor, and a new instance is created on every call. The cast throws if the
                // type does not implement IBTGEHAction, and unlike the file and mail actions
                // nothing here catches that.
                IBTGEHAction customAction = (IBTGEHAction)System.Activator.CreateInstance(
                                                                    baseaction.Qualifier,
                                                                    baseaction.Address).Unwrap();
                customAction.Execute(err);
            }

        }

        #endregion
    }
}
