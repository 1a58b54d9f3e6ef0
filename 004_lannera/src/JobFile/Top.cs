/*
 * Holds one job document in memory and moves it between XML text, files and the UI. Serialize
 * writes the version, the two-pass flag, metadata and both sections into a retained XML tree.
 * DeserializeFromString parses such text back, checking the root and version before handing the
 * tree to the input and output sections. Errors gather in a per-instance string through the static
 * RecordError, which writes to whichever instance is currently loading. Dirtiness is found by
 * comparing a fresh FILE serialization with a snapshot taken after construction, load or save.
 * Static interactive methods work on the shared Contents instance and reset the validation
 * suppression flags around loads, saves and new jobs.
 */
using System;
using System.Xml;
using System.Text;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JobFile
{
  public class Top {
    /// <summary>
    /// Set at the start of DeserializeFromString and read by RecordError, so RecordError needs some
    /// instance to have begun loading first.
    /// </summary>
    public static Top JobFileInstanceBeingLoaded = null;

    public bool ExpertMode=false;
    public bool LoadedOrSavedToFile;
    /// <summary>
    /// Empty means no problem so far; callers treat any non-empty value, even a single space, as
    /// failure.
    /// </summary>
    private string Errors="";

    /// <summary>
    /// Serialize fills this same tree rather than building a new one, so the tree that
    /// DeserializeFromString builds is what later saves start from.
    /// </summary>
    private XmlNode rootNode=XmlNode.CreateRootElement();
    public string CurrentFile = "untitled.rpjf";
    public string OriginalJobFileContents = "";

    // Working fields for serialize/deserialize
    public int MinorVersion=0;
    public int MajorVersion=3;

    public bool EnableTwoPass = false;

    public bool InputPropertiesKnown;

    public enum ResultEnum
    {
      FAIL = -1,
      CANCEL=0,
      OK=1
    };

    public delegate void JobfileChangedEvent();
    private int _ChangeCount=0;
    private int _LastChangeCount=0;
    private static JobfileChangedEvent m_JobfileChangedEvent = null;
    /// <summary>
    /// Handlers live in one static delegate shared by all instances; the accessors are synchronized
    /// so concurrent adds and removes do not lose each other.
    /// </summary>
    public static event JobfileChangedEvent JobfileChanged
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        m_JobfileChangedEvent += value;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
      remove 
      {
        m_JobfileChangedEvent -= value; 
      } 
    }

    /// <summary>
    /// One timer per process, created by the first instance constructed; its Tick handler is bound
    /// to that instance's counters.
    /// </summary>
    public static Timer ChangeTimer=null;
    public Top()
    {
      // Both sections must exist before ResetDirtyStatus runs, because Serialize walks them.
      OutputSection = new OutputSection();
      InputSection = new InputSection(this);

      if(Top.ChangeTimer==null)
      {
        Top.ChangeTimer = new Timer();
        // Ticks every 100 ms, and each tick raises JobfileChanged whether or not SetAsChanged was
        // called.
        ChangeTimer.Interval = 100;
        ChangeTimer.Tick += new EventHandler(ChangeTimer_Tick);
        ChangeTimer.Start();
      }

      ResetDirtyStatus();
    }

    void ChangeTimer_Tick(object sender, EventArgs e)
    {
lannera.Log.LogTimerCall("ChangeTimer_Tick");
      _LastChangeCount = _ChangeCount;
      if(Top.m_JobfileChangedEvent!=null)
      {
        Top.m_JobfileChangedEvent();
      }
    }

    public void SetAsChanged()
    {
      _ChangeCount++;
    }

    private bool IsConsistent(ref List<string> errors)
    {
      return OutputSection.IsConsistent(ref errors);
    }

    public void ResetDirtyStatus()
    {
      // The snapshot uses FILE format, so the attributes that only SDK output adds never count as
      // changes.
      OriginalJobFileContents = Serialize(SerializeFormat.FILE);
    }

    public bool IsDirty()
    {
      // Dirty means the current FILE text differs in any character from the snapshot, so an edit
      // followed by its undo leaves the job clean.
      string cs = Serialize(SerializeFormat.FILE);
      return (cs!=OriginalJobFileContents);
    }

    public bool InputResolutionKnown=false;
    public void ToInputResolutionConstraints(lannera.EncoderControl.InputProperties props)
    {
      // Only the first call passes the properties on; later calls return at once while the flag
      // stays true.
      if(InputResolutionKnown == true) return;
      InputResolutionKnown = true;
      InputSection.ToInputResolutionConstraints(props);
    }

    public OutputSection OutputSection;
    public InputSection InputSection;

    public enum SerializeFormat
    {
      FILE,
      SDK
    };

    public ClipInfo ClipInfo = new ClipInfo();


    public string Serialize(SerializeFormat format)
    {
      // MajorVersion 3 and MinorVersion 0 give the tag 3.0, which goes into both the namespace and
      // the schema location.
      XmlNode root = rootNode.FindOrCreate("Job");
      string versionTagForExport = string.Format("{0}.{1}", MajorVersion, MinorVersion);
      root.SetAttributeString("", "xmlns", "http://ns.producer.example/tools/job.@@".Replace("@@", versionTagForExport));
      root.SetAttributeString("", "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
      root.SetAttributeString("", "xsi:schemaLocation", "http://ns.producer.example/tools/job.@@ job.@@.xsd".Replace("@@", versionTagForExport));

      root.SetAttributeBool("", "EnableTwoPass", EnableTwoPass);

      // SDK output names the job file and that name without its extension; FILE output strips both
      // attributes, keeping them out of saved files and the dirty snapshot.
      if(format==SerializeFormat.SDK)
      {
        string saneJobFileName = CurrentFile;
        saneJobFileName = lannera.Utils.SafeGetFileNameWithoutExtension(saneJobFileName);
        root.SetAttributeString("", "JobFile",  CurrentFile);
        root.SetAttributeString("", "JobName",  saneJobFileName);
      }
      else
      {
        root.RemoveAttribute("", "JobName");
        root.RemoveAttribute("", "JobFile");
      }

      if(lannera.Program.NewGlobalMetadataBehaviour)
      {
        XmlNode metadataNode = root.FindOrCreate("Metadata");
        // Under the new metadata behaviour an empty ClipInfo drops the Metadata node entirely;
        // otherwise its children are cleared and rewritten from ClipInfo.
        if(ClipInfo._Contents.Count==0)
        {
          metadataNode.Remove();
        }
        else
        {
          metadataNode.RemoveChildren();
          ClipInfo.SerializeToTree(Output.OutputTypeEnum.UNKNOWN, metadataNode);
        }
      }

      InputSection.SerializeToTree(root);
      OutputSection.SerializeToTree(root, format);

      return rootNode.GenerateXML();
    }

    public string DeserializeFromString(string xml)
    {
      string oneError="";

      JobFileInstanceBeingLoaded = this;      
      // A fresh tree replaces the old one before parsing, so a parse failure leaves this instance
      // with an empty tree.
      rootNode = new XmlNode();

      if(rootNode.ParseFromString(xml, out oneError)==false)
      {
        Errors += oneError;
        return Errors;
      }

      // Placeholder name; DeserializeFromFile overwrites it with the real path afterwards.
      CurrentFile = "*internal*";
      LoadedOrSavedToFile = true;

      //
      // Check Job Root
      XmlNode jobRoot = rootNode.Find("Job");
      if(jobRoot==null)
      {
        RecordError("This file is not a Job File");
        return Errors;
      }

      // Check Version Number
      string versionString = jobRoot.GetAttributeString("", "xmlns", "");

      string desiredPrefix = "http://ns.producer.example/tools/job.";
      if(!versionString.StartsWith(desiredPrefix))
      {
        RecordError("Unknown Job File Version");
        return Errors;
      }

      versionString = versionString.Substring(desiredPrefix.Length);
      int[] versions = new int[]{0,0,0};

      string[] parts = versionString.Split('.');
      // Only major and minor are read; a missing minor becomes 0, so "3" reads as 3.0. A part that
      // is not a number is recorded as an unknown version.
      for(int i=0; i<2; i++)
      {
        if(i>=parts.Length)
        {
          versions[i] = 0;
        }
        else
        {
          if(!int.TryParse(parts[i], out versions[i]))
          {
            RecordError("Unknown Job File Version");
            return Errors;
          }
        }
      }

      MajorVersion = versions[0];
      MinorVersion = versions[1];

      // Major version 1 gets its own message naming the 3.0 minimum; for example, a tag of 1.5
      // yields "Unsupported Job File version 1.5".
      if(MajorVersion==1)
      {
        RecordError(string.Format("Unsupported Job File version {0}.{1}, minimum supported version is 3.0",  MajorVersion, MinorVersion));
        return Errors;
      }
      // Any major version other than 1 or 3 is recorded as an unknown version, so callers that
      // check for empty Errors see it as a failure.
      if(MajorVersion == 3)
      {
        // OK
      }
      else
      {
        // Unknown
        RecordError("Unknown Job File Version");
        return Errors;
      }

      // An absent attribute reads as true here, although a new instance starts with two-pass off.
      EnableTwoPass = jobRoot.GetAttributeBool("", "EnableTwoPass", true);

      XmlNode metadataNode = jobRoot.Find("Metadata");
      if(metadataNode!=null)
      {
        ClipInfo.DeserializeFromTree(Output.OutputTypeEnum.UNKNOWN, metadataNode);

        // In the legacy mode ClipInfo has already read every entry, and the tree is then trimmed
        // to the Generated By entry, compared case-insensitively. An emptied node is removed, and
        // because legacy Serialize leaves Metadata alone, this trimmed node is what gets written
        // back.
        if(lannera.Program.NewGlobalMetadataBehaviour==false)
        {
          List<XmlNode> entries = metadataNode.GetMatchingChildren("Entry");
          string nameValue;
          foreach(XmlNode entry in entries)
          {
            nameValue = entry.GetAttributeString("", "Name", "");
            if(nameValue.ToLower() != "Generated By".ToLower())
            {
              entry.Remove();
            }
          }

          if(metadataNode.GetChildren().Count==0)
          {
            metadataNode.Remove();
          }
        }
      }

      // Load input sections
      if(InputSection.DeserializeFromTree(rootNode) == false)
      {
        // Appending a space makes the result non-empty even when the section recorded no message,
        // so CreateFromString still reports failure.
        Errors += " ";
        return Errors;
      }

      if(OutputSection.DeserializeFromTree(rootNode)==false)
      {
        Errors += " ";
        return Errors;
      }
      else
      {
        List<string> globalMetaDataNamesToSkip = new List<string>();
        // The output section lists the global names it took over; under the new behaviour each
        // copy of each name is removed from ClipInfo, which is why a loop handles duplicates.
        OutputSection.ImportGlobalMetadata(ClipInfo, ref globalMetaDataNamesToSkip);

        if(lannera.Program.NewGlobalMetadataBehaviour==true)
        {
  //try removing from global if *any* leftover
          foreach(string globalItemToBeErased in globalMetaDataNamesToSkip)
          {
            while(ClipInfo.Contains(globalItemToBeErased))
            {
              ClipInfo.RemoveEntry(globalItemToBeErased);
            }
          }
        }
      }

      // Reached only on success, so a freshly loaded job starts out clean.
      ResetDirtyStatus();
      return Errors;
    }


    public bool DeserializeFromFile(string filename)
    {
      string cs = "";
      StreamReader sw = null;
      string validationErrors = "";
      bool upgradeWasUsed = false;

//check for bad paths, etc.
      if(lannera.Program.FixSettingAdvisorIssuesOnLoad==false)
      {
        // With fixing on load off, the file is validated up front, which also reports whether an
        // upgrade is needed. With it on, this check is skipped, upgradeWasUsed stays false, and
        // FixValidationIssues runs on the buffer instead.
        if(lannera.Validation.ValidateFile(filename, out upgradeWasUsed, out validationErrors)==false)
        {
          Errors += validationErrors;
          return false;
        }
      }

      try
      {
        sw = new StreamReader(filename);
        cs = sw.ReadToEnd();
        sw.Dispose();
      }
      catch(Exception ex)
      {
        if(sw!=null)
        {
          sw.Dispose();
        }
        Errors += ex.Message;
        return false;
      }

      if(upgradeWasUsed==true)
      {
        // The text is upgraded in memory and then validated again as a buffer before any parsing.
        if(lannera.EncoderControl.UpgradeJobFile(ref cs, out validationErrors)==false)
        {
          Errors += validationErrors;
          return false;
        }

        //Upgrade may have added stuff.
        if(lannera.Validation.ValidateBuffer(cs, filename, false, out validationErrors)==false)
        {
          Errors += validationErrors;
          return false;
        }
      }

      if(lannera.Program.FixSettingAdvisorIssuesOnLoad==true)
      {
        if(lannera.Validation.FixValidationIssues(filename, ref cs, ref validationErrors)==false)
        {
          Errors += validationErrors;
          return false;
        }
      }


      // Parse errors stay in Errors instead of changing the return value; CreateFromFile checks
      // Errors after this call.
      DeserializeFromString(cs);
      CurrentFile = filename;
      return true;
    }

    // Static
    public static Top Contents = null;

    public static Top CreateFromString(string xml)
    {
      Top top = new Top();
      string as_error = top.DeserializeFromString(xml);
      // Any text left by the load, even a single space, makes this return null.
      if(as_error!="")
      {
        return null;
      }
      else
      {
        return top;
      }
    }

    public static bool CreateFromFile(string filename)
    {
      Top newTop = new Top();
      // The three suppression flags are saved, then cleared so those checks run during the load,
      // and restored afterwards whatever the outcome.
      bool oldSuppressSA302 = lannera.Validation._SuppressSA302;
      bool oldSuppressSA303 = lannera.Validation._SuppressSA303;
      bool oldSuppressSA502 = lannera.Validation._SuppressSA502;

      lannera.Validation._SuppressSA302 = false;
      lannera.Validation._SuppressSA303 = false;
      lannera.Validation._SuppressSA502 = false;

      newTop.DeserializeFromFile(filename);

      lannera.Validation._SuppressSA302 = oldSuppressSA302;
      lannera.Validation._SuppressSA303 = oldSuppressSA303;
      lannera.Validation._SuppressSA502 = oldSuppressSA502;

      // On failure the error form is shown and Contents keeps the previous job.
      if(newTop.Errors!="")
      {
        string errorString = "";
        errorString+=newTop.Errors;
        new lannera.GenericErrorForm("Can't load JobFile", errorString, true);
        return false;
      }
      Contents = newTop;
      return true;
    }

    public static void RecordError(string fmt, params object[] args)
    {
      string newString = string.Format(fmt, args);
      // Each message ends with CRLF so accumulated errors show one per line.
      Top.JobFileInstanceBeingLoaded.Errors += newString + "\r\n";
    }

    public static void RecordLicenseError(string detail)
    {
      RecordError("Job file contains unlicensed features and cannot be opened: {0}", detail);
      // Any earlier copy of the contact line is removed before it is appended again, so with
      // several license errors it appears once, at the end.
      Top.JobFileInstanceBeingLoaded.Errors = Top.JobFileInstanceBeingLoaded.Errors.Replace("Please contact ZenroBex sales for information on how to obtain a licensed for these options.\r\n", "");
      RecordError("Please contact ZenroBex sales for information on how to obtain a licensed for these options.");
    }

    //static
    public static ResultEnum SaveToFileInteractive(bool saveAs)
    {
      string newFileName = Contents.CurrentFile;
      // The dialog appears for Save As or for a job never loaded or saved; otherwise the current
      // path is overwritten without asking.
      if(saveAs || Contents.LoadedOrSavedToFile == false)
      {
        SaveFileDialog sfd = new SaveFileDialog();
        sfd.FileName = newFileName;
        sfd.Filter = "Job Files (*.rpjf; *.xml)|*.rpjf;*.xml|All Files (*.*)|*.*";
        sfd.FilterIndex = 0;
        sfd.RestoreDirectory = true;
        if(sfd.ShowDialog() != System.Windows.Forms.DialogResult.OK) return ResultEnum.CANCEL;
        newFileName = sfd.FileName;
      }

      string cs = Contents.Serialize(SerializeFormat.FILE);
      if(cs==null) return ResultEnum.FAIL;

      try
      {
        StreamWriter sw=new StreamWriter(newFileName);
        sw.Write(cs);
        sw.Close();
        sw = null;
      }
      catch(Exception e)
      {
        MessageBox.Show(e.Message, "Can't Save Job File", MessageBoxButtons.OK);
        return ResultEnum.FAIL;
      }

      // The name and loaded flag change only when a new name was chosen, and only after the write
      // succeeded.
      if(saveAs || Contents.LoadedOrSavedToFile==false)
      {
        // Update the name
        Contents.CurrentFile = newFileName;
        Contents.LoadedOrSavedToFile = true;
      }
      // Retaking the snapshot after writing makes IsDirty false until the next edit.
      Contents.ResetDirtyStatus();

      lannera.Validation._SuppressSA302 = false;
      lannera.Validation._SuppressSA303 = false;
      lannera.Validation._SuppressSA502 = false;
      
      return ResultEnum.OK;
    }

    public static ResultEnum OfferSaveChangesInteractive()
    {
      if(Contents.IsDirty()==false) return ResultEnum.OK;

      // Bring up dialog
      string messageBoxCS = "Save changes to " + Contents.CurrentFile + " before continuing?";
      string caption = "Current project not saved";

      DialogResult r2 = MessageBox.Show( messageBoxCS, caption, MessageBoxButtons.YesNoCancel);
      
      if (r2==DialogResult.Cancel)
      {
        return ResultEnum.CANCEL;
      }
      // Yes returns the save's own result, so a cancelled or failed save also stops the caller; No
      // returns OK and the changes are dropped.
      if(r2==DialogResult.Yes)
      {
        return SaveToFileInteractive(false);
      }
      else
      {// Assume okay
        return ResultEnum.OK;
      }
    }

    public static bool LoadFromFileInteractive(string forceFileName, bool ignoreDirtyCheck)
    {
      if(ignoreDirtyCheck==false)
      {
        ResultEnum saveChangeResult = Top.OfferSaveChangesInteractive();
        // Both CANCEL and FAIL from the prompt abort the load.
        if(saveChangeResult!=ResultEnum.OK) return false;
      }

      string filename;
      if(forceFileName!=null)
      {
        filename = forceFileName;
      }
      else
      {
        OpenFileDialog dlg = new OpenFileDialog();
        dlg.FileName = "";
        dlg.Filter = "Job Files (*.rpjf; *.xml)|*.rpjf;*.xml|All Files (*.*)|*.*";
        dlg.FilterIndex = 0;
        dlg.RestoreDirectory = true;
        if(dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK) return false;
        filename = dlg.FileName;
      }
  
     // Advisor state is cleared before the load, so it is gone even if the load fails.
     lannera.SettingsAdvisor.ClearStateForNewJobfile();
      // Load new contents
      bool result = Top.CreateFromFile(filename);

      if(result)
      {
        // CreateFromFile restored the old flags, so after a successful load they are cleared again
        // here.
        lannera.Validation._SuppressSA302 = false;
        lannera.Validation._SuppressSA303 = false;
        lannera.Validation._SuppressSA502 = false;
      }

      return result;

    }

    public ResultEnum NewInteractive()
    {
      if(Top.OfferSaveChangesInteractive()!=ResultEnum.OK) return ResultEnum.CANCEL;

     lannera.SettingsAdvisor.ClearStateForNewJobfile();
      // Replaces the shared Contents, not this instance, and takes a clean snapshot of the new
      // job.
      Contents = new Top();
      Contents.ResetDirtyStatus();

      // A new job starts with these three validation checks suppressed, unlike a loaded or saved
      // one.
      lannera.Validation._SuppressSA302 = true;
      lannera.Validation._SuppressSA303 = true;
      lannera.Validation._SuppressSA502 = true;
      
      return ResultEnum.OK;
    }

    public ResultEnum ExitInteractive()
    {
      if(OfferSaveChangesInteractive()!=ResultEnum.OK) return ResultEnum.CANCEL;

      // Checked only after the save prompt, so any save happens before the user is asked about a
      // running encode.
      if(lannera.EncoderControl.IsEncoderRunning())
      {
        DialogResult dr=MessageBox.Show("Encoding still running. Are you sure you want to exit?", "Confirm Exit", MessageBoxButtons.YesNo);
        if(dr != DialogResult.Yes) return ResultEnum.CANCEL;
      }

      return ResultEnum.OK;
    }
  };
}
