using System;
using System.Xml.Serialization;
using System.IO;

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
                if (System.IO.File.Exists(sourceFile))
                {
                    FileInfo finfo = new FileInfo(sourceFile);
                    string destFile = baseaction.Address + "\\" + finfo.Name;
                    err.ArchivePath = destFile;
                    System.IO.File.Copy(sourceFile, destFile);
                }
                else
                {
                    err.ArchivePath = string.Format("Could not find the file: {0}", sourceFile);
                }
            }
            catch (Exception ex)
            {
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

        public void Execute(ErrorsDBError err)
        {
        }

        #endregion
    }


    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.errorrouting.example/ErrorHandler/CustomAction")]
    [XmlRootAttribute(Namespace = "http://www.errorrouting.example/ErrorHandler/CustomAction", IsNullable = false)]
    [Serializable()]
    public class CustomAction : BaseSerilaizbleObject<CustomAction>, IBTGEHAction
    {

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
                IBTGEHAction customAction = (IBTGEHAction)System.Activator.CreateInstance(
                                                                    baseaction.Qualifier,
                                                                    baseaction.Address).Unwrap();
                customAction.Execute(err);
            }

        }

        #endregion
    }
}
