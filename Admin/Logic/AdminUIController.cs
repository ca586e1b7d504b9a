/*
 * Gives UI code one shared controller for reading and editing error records and rules, for lookup
 * lists, and for port lists. The constructor loads the error-handler configuration from a file,
 * builds a database manager from its connection string, and picks the group whose name matches the
 * configured host name. Most methods hand straight off to the database manager. Port lists come
 * from the chosen group instead. The configuration and the group are set once in the constructor
 * and shared by every later call. UpdateConfigurtaions writes the configuration path into an
 * application config file and saves the configuration back to its own file.
 */
using System;
using System.Collections.Generic;
using BririMex.SylaZo.ErrorHandler.Logic;
using System.Configuration;
using Microsoft.Win32;
using BririMex.FrameWork.ExceptionManagement;
using System.IO;

namespace Admin.Logic
{
  internal class AdminUIController
  {
    #region member variables
    /// <summary>
    /// The static field initializer builds the only instance, so the private constructor runs once,
    /// before Instance first returns it.
    /// </summary>
    private static AdminUIController instance = new AdminUIController();
    #endregion

    DBManager db;
    GT_BTSGroup btgroup;
    BTGErrorHandlerConfiguration cnfg;


    #region constructors
    private AdminUIController()
    {
      try
      {
        cnfg = BTGErrorHandlerConfiguration.FileDeserialize(AdminUIConstants.ConfigFilePath);
      }
      catch (Exception ex)
      {
        ExceptionManager.Publish(ex);
        // If the file cannot be read, the error is published and a default configuration is used,
        // so db is still built from that configuration's connection string.
        cnfg = new BTGErrorHandlerConfiguration();
      }
      db = new DBManager(cnfg.DatabaseConnectionString);
      try
      {
        List<GT_BTSGroup> btgroups = GT_BTSGroup.GetGroups();
        // When a host name is set and no group name matches it, btgroup stays unset.
        if (cnfg.HostName != string.Empty)
        {

          foreach (GT_BTSGroup br in btgroups)
          {
            if (br.Name == cnfg.HostName)
            {
              btgroup = br;
              break;
            }
          }
        }
        else
        {
          // With an empty host name, the first group is taken and its name is stored in cnfg, so a
          // later UpdateConfigurtaions call writes it to the file. An empty group list throws
          // here, and the catch below handles it.
          btgroup = btgroups[0];
          cnfg.HostName = btgroup.Name;
        }

      }
      catch (Exception ex)
      {
        // Errors while reading groups are published and swallowed, so the instance is still
        // created, possibly without a group.
        ExceptionManager.Publish(ex);
      }

    }
    #endregion

    #region privateProperties
    public static AdminUIController Instance
    {
      get { return instance; }
    }

    public BTGErrorHandlerConfiguration Cnfg
    {
      get { return cnfg; }
    }
    #endregion

    #region public methods
    public void UpdateConfigurtaions()
    {
      try
      {
        // A registry value under the local machine key gives a folder. It is joined directly to
        // the file name, and that path is opened as an executable's configuration.
        RegistryKey rk = Registry.LocalMachine.OpenSubKey(AdminUIConstants.BTSConfigRegKey);
        string ssoPath = (rk.GetValue(AdminUIConstants.BTSConfigRegVal)) + AdminUIConstants.BTSConfigFileName;
        rk.Close();
        Configuration config = ConfigurationManager.OpenExeConfiguration(ssoPath);
        AppSettingsSection appSettings = config.AppSettings;
        if (appSettings == null)
        {
          appSettings = new AppSettingsSection();
          config.Sections.Add(appSettings.SectionInformation.Name, appSettings);
        }
        // The appSettings entry is added when absent and overwritten when present, so repeated
        // calls leave one entry pointing at this controller's configuration file.
        if (appSettings.Settings[BTGErrorHandlerConstants.ConfigPath] == null)
          appSettings.Settings.Add(BTGErrorHandlerConstants.ConfigPath, AdminUIConstants.ConfigFilePath);
        else
          appSettings.Settings[BTGErrorHandlerConstants.ConfigPath].Value = AdminUIConstants.ConfigFilePath;

        // The application config is saved before the configuration file is written. A failure in
        // either step is published and rethrown to the caller.
        config.Save();
        BTGErrorHandlerConfiguration.FileSerialize(AdminUIConstants.ConfigFilePath, cnfg);
      }
      catch (Exception ex)
      {
        ExceptionManager.Publish(ex);
        throw;
      }
    }

    public DBErrorsDBError[] GetAllErrors()
    {
      // Returns null when the database gives no errors object. Exceptions are published and
      // rethrown.
      DBErrorsDBError[] dBErrorsDBErrors = null;
      try
      {
        DBErrors errors = db.GetAllErrors();
        if (errors != null)
        {
          dBErrorsDBErrors = errors.Items;
        }
      }
      catch (Exception ex)
      {
        ExceptionManager.Publish(ex);
        throw;
      }
      return dBErrorsDBErrors;
    }

    public void MarkErrorHandled(string id)
    {
      db.MarkHandleError(id);
    }

    public void MarkErrorUnhandled(string id)
    {
      db.MarkUnHandledError(id);
    }

    public void DeleteError(string id)
    {
      db.DeleteError(id);
    }

    public void ClearErrors()
    {
      db.ClearErrors();
    }

    public int GetErrorsCount()
    {
      return db.GetErrorsCount();
    }

    public DBErrors ExecuteErrorsQuery(string sqlCommand)
    {
      return db.ExecuteErrorsQuery(sqlCommand);
    }

    /// <summary>
    /// Insert, update, delete, delete-all, enable and disable failures for rules are only published
    /// and not rethrown, so callers see no exception.
    /// </summary>
    public void InsertRule(DBActionsDBAction act)
    {
      try
      {
        db.AddAction(act);
      }
      catch (Exception ex)
      {
        ExceptionManager.Publish(ex);
      }
    }

    public void UpdateRule(DBActionsDBAction act)
    {
      try
      {
        db.UpdateAction(act);
      }
      catch (Exception ex)
      {

        ExceptionManager.Publish(ex);
      }

    }

    public void DeleteRule(string id)
    {
      try
      {
        db.DeleteAction(id);
      }
      catch (Exception ex)
      {

        ExceptionManager.Publish(ex);
      }
    }

    public void DeleteAllRules()
    {
      try
      {
        db.DeleteAllActions();
      }
      catch (Exception ex)
      {

        ExceptionManager.Publish(ex);
      }
    }
    public void ExportRules(string fileName)
    {
      try
      {
        DBActions actions = db.GetAllActions();
        // When there are no actions, nothing is written and an existing file is kept. Otherwise
        // the file is deleted and rewritten with the serialized actions.
        if (actions != null)
        {

          if (File.Exists(fileName))
          {
            File.Delete(fileName);
          }

          using (StreamWriter sw = new StreamWriter(fileName, false))
          {
            sw.WriteLine(actions.Serialize(actions));
          }

        }
      }
      catch (Exception ex)
      {
        ExceptionManager.Publish(ex);
        throw;
      }
    }

    public void ImportRules(string fileName)
    {
      try
      {

        DBActions actions = new DBActions();
        string text;
        using (StreamReader sr = new StreamReader(fileName))
        {
          text = sr.ReadToEnd();
        }
        // The whole file is read before deserializing. Each rule is added through InsertRule, so a
        // rule that fails to insert is published and skipped while the rest continue. Read or
        // parse errors are published and rethrown.
        actions = actions.Deserialize(text);

        foreach (DBActionsDBAction item in actions.Items)
        {
          this.InsertRule(item);
        }
      }
      catch (Exception ex)
      {
        ExceptionManager.Publish(ex);
        throw;
      }
    }
    public void EnableRule(string id)
    {
      try
      {
        db.EnableAction(id);
      }
      catch (Exception ex)
      {

        ExceptionManager.Publish(ex);
      }


    }
    public void DisableRule(string id)
    {
      try
      {
        db.DisableAction(id);
      }
      catch (Exception ex)
      {

        ExceptionManager.Publish(ex);
      }

    }

    public DBActionsDBAction[] GetRules()
    {
      // Returns null when the database gives no actions object, like GetAllErrors.
      DBActionsDBAction[] actions = null;
      try
      {
        DBActions acts = db.GetAllActions();
        if (acts != null)
        {
          actions = acts.Items;
        }
      }
      catch (Exception ex)
      {
        ExceptionManager.Publish(ex);
        throw;
      }

      return actions;
    }

    public DBActions ExecuteActionsQuery(string sqlCommand)
    {
      return db.ExecuteActionsQuery(sqlCommand);
    }

    public int GetActionsCount()
    {
      return db.GetActionsCount();
    }

    /// <summary>
    /// Port lists come from the group chosen in the constructor rather than from the database.
    /// </summary>
    public List<string> GetSendPortsList()
    {
      return btgroup.GetSendPortsList();
    }

    /// <summary>
    /// Flattens a string-list result into a List&lt;string&gt;. A null list or null Items gives an
    /// empty list rather than null, so callers can enumerate without checks.
    /// </summary>
    private List<string> GetStrList(DBStrList lst)
    {
      List<string> strList = new List<string>();
      if (lst != null)
      {
        if (lst.Items != null)
        {
          foreach (DBStrListDBStr str in lst.Items)
          {
            strList.Add(str.Str);
          }
        }
      }
      return strList;
    }

    public List<string> GetReceivePortsList()
    {
      return btgroup.GetReceivePortsList();
    }

    public List<string> GetErrorTypesList()
    {
      return GetStrList(db.GetAllErrorsTypes());
    }

    public List<string> GetFailureCategoryList()
    {
      return GetStrList(db.GetTopFailureCategories());
    }

    public List<string> GetFailureCodeList()
    {
      return GetStrList(db.GetTopFailureCodes());
    }

    public List<string> GetInboundTransportLocationlist()
    {
      return GetStrList(db.GetAllInboundTransportLocations());
    }

    public List<string> GetMessageTypeList()
    {
      return GetStrList(db.GetAllMessageTypes());
    }

    public List<string> GetOutboundTransportLocationList()
    {
      return GetStrList(db.GetAllOutboundTransportLocations());
    }

    public List<string> GetDescriptionList()
    {
      return GetStrList(db.GetTopDescriptions());
    }

    public List<GT_BTSSendPort> GetSendPorts()
    {
      return btgroup.GetSendPorts();
    }

    public List<GT_BTSReceivePort> GetReceivePorts()
    {
      return btgroup.GetReceivePorts();
    }
    #endregion
  }
}
