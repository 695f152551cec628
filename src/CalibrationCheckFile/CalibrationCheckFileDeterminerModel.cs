/*
 * Lists the .ccv files in a folder under the current directory and turns a chosen bare name back
 * into a folder path. The dialog's list gets names without the extension; the presenter writes the
 * picked name into SelectedCCVFile, and the builder reads the built path afterwards.
 */
using System;
using System.Collections;
using System.IO;


namespace ATSII.CalibrationCheckFile
{
  public class CalibrationCheckFileDeterminerModel : ICalibrationCheckFileDeterminerModel
  {
    private string m_strSelectedCCVFile = null;
    private string m_strCalCheckTargetFileFolder;
    private const string TARGET_FILE_EXTENSION = ".ccv";


    public CalibrationCheckFileDeterminerModel(string strCalCheckTargetFileFolder)
    {
      if(strCalCheckTargetFileFolder == null)
      {
        throw new ArgumentNullException("strCalCheckTargetFileFolder");
      }

      m_strCalCheckTargetFileFolder = strCalCheckTargetFileFolder;
    }


    public virtual string[] GetAvailableCCVFiles()
    {
      ArrayList targetFileCollection = new ArrayList();

      // Combining with "." resolves the folder against the current directory; a missing folder is
      // created, so the result is an empty array, not an exception.
      DirectoryInfo info = new DirectoryInfo(Path.Combine(".", m_strCalCheckTargetFileFolder));

      if(!info.Exists)
      {
        info.Create();
      }

      foreach (FileInfo iter in info.GetFiles())
      {
        // String.Equals compares ordinally, so "plate.CCV" is not listed.
        if(iter.Extension.Equals(TARGET_FILE_EXTENSION))
        {
          targetFileCollection.Add(Path.GetFileNameWithoutExtension(iter.Name));
        }
      }

      return (string[])targetFileCollection.ToArray(typeof(string));
    }

    public string SelectedCCVFile
    {
      get
      {
        return m_strSelectedCCVFile;
      }
      set
      {
        // Stores the built path, not the raw name: folder "CalChecks" and name "plate" give
        // "CalChecks\plate.ccv". Until this is set, the getter returns null.
        m_strSelectedCCVFile = m_strCalCheckTargetFileFolder + "\\" + value + TARGET_FILE_EXTENSION;
      }
    }
  }
}
