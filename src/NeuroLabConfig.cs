/*
 * User settings for automatic stop and clear limits and for the epoch display interval, saved to
 * and read from an XML file under the data path.
 */
using System.IO;
using System.Xml.Serialization;

namespace NL
{
  public class NeuroLabConfig
  {
    public bool AutoClear { get; set;}
    public bool AutoStop { get; set; }
    public int AutoStopValue { get; set; }
    public int AutoClearValue { get; set; }
    public int ShowEachNEpochIndex { get; set; }

    /// <summary>
    /// These defaults apply whenever no saved file can be read; both flags start false.
    /// </summary>
    public NeuroLabConfig()
    {
      AutoStopValue = 500;
      AutoClearValue = 1000;
      ShowEachNEpochIndex = 25;
    }

    private static string FileName()
    {
      return Utils.GetDataPath() + "NeuroLabConfig.txt";
    }

    public void Serialize()
    {
      // Any failure, such as an unwritable folder, is swallowed, so the settings simply go
      // unsaved.
      try
      {
        XmlSerializer serializer = new XmlSerializer(typeof(NeuroLabConfig));

        using (TextWriter writer = new StreamWriter(FileName()))
        {
          serializer.Serialize(writer, this);
        }
      }
      catch
      {}
    }

    public static NeuroLabConfig Deserialize()
    {
      NeuroLabConfig cfg = null;

      // A missing or unreadable file yields a new instance with the constructor defaults.
      try
      {
        XmlSerializer serializer = new XmlSerializer(typeof(NeuroLabConfig));

        using (TextReader reader = new StreamReader(FileName()))
        {
          cfg = (NeuroLabConfig)serializer.Deserialize(reader);
        }
      }
      catch
      {
        cfg = new NeuroLabConfig();
      }

      return cfg;
    }
  }
}
