/*
 * Stores printer page settings for five print jobs, a font and signed per-field position offsets
 * for printed scripts, and persists them all as XML. PageSettings and Font are binary-serialized
 * into byte arrays that travel as XML elements, and they are read back through a binder that
 * limits which types may be created. A static cached instance is loaded on first use, either from
 * a per-client XML file beside the executable when RdpHelper reports a remote session, or from an
 * XML string held in ClinNetSetting otherwise. Save writes to the same place that Load reads from.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using System.Xml.Serialization;
using Talmevik.Common.BaseClass;
using Talmevik.Common.CustomAttribute;
using Talmevik.Common.Ultility;
using ClinNetSetting;

#endregion using

namespace ClinNetSetting
{
  [XmlRootAttribute("ScriptPrintSetup", Namespace = "", IsNullable = false)]
  public class ScriptPrintSetup
  {
    public const string XML_FILE_NAME = "ScriptPrintObject.xml";
    /// <summary>
    /// Cache shared by Instance and Reload; Load itself never assigns it.
    /// </summary>
    private static ScriptPrintSetup instance;

    /// <summary>
    /// Position in the list selects the job: 0 script, 1 letter, 2 pathology, 3 imaging, 4 result.
    /// It is kept out of XML and travels through PageSettingToByteArray.
    /// </summary>
    [XmlIgnore]
    [Browsable(false)]
    protected List<PageSettings> PageSettingList { get; set; }

    /// <summary>
    /// XmlSerializer also runs this constructor before applying stored elements, so these defaults
    /// remain wherever the XML has no matching element. Only the letter entry gets 79 on every
    /// side, which is 0.79 inch, since PageSettings margins are in hundredths of an inch.
    /// </summary>
    public ScriptPrintSetup()
    {
      FontSettings = new Font(SystemFonts.DefaultFont.FontFamily, 10f);
      List<PageSettings> list = new List<PageSettings>();
      list.Add(CreateNewPageSettings());
      list.Add(CreateNewPageSettings(79, 79, 79, 79));
      list.Add(CreateNewPageSettings());
      list.Add(CreateNewPageSettings());
      list.Add(CreateNewPageSettings());
      PageSettingList = list;
    }

    /// <summary>
    /// PageSettings is created with its own defaults, and then all four margins are overwritten.
    /// With no arguments every margin is 0.
    /// </summary>
    public PageSettings CreateNewPageSettings(int mLeft = 0, int mRight = 0, int mTop = 0, int mBottom = 0)
    {
      PageSettings pageSettings = new PageSettings();
      pageSettings.Margins.Left = mLeft;
      pageSettings.Margins.Right = mRight;
      pageSettings.Margins.Bottom = mBottom;
      pageSettings.Margins.Top = mTop;
      return pageSettings;
    }

    /// <summary>
    /// Any serialization failure returns null instead of throwing. The stream is closed in finally
    /// on both paths.
    /// </summary>
    public byte[] ObjectToByteArray(object obj)
    {
      BinaryFormatter binaryFormatter = new BinaryFormatter();
      MemoryStream memoryStream = new MemoryStream();
      try
      {
        binaryFormatter.Serialize(memoryStream, obj);
        return memoryStream.ToArray();
      }
      catch
      {
        return null;
      }
      finally
      {
        memoryStream.Close();
      }
    }

    /// <summary>
    /// There is no catch here. A type the binder rejects surfaces as SerializationException, and a
    /// null array makes the MemoryStream constructor throw ArgumentNullException.
    /// </summary>
    public object ObjectFromByteArray(byte[] arr)
    {
      return new BinaryFormatter { Binder = new PrintSetupSerializationBinder() }.Deserialize(new MemoryStream(arr));
    }

    [Browsable(false)]
    [XmlIgnore]
    public PageSettings ScriptPrinteSetting
    {
      // If the list is empty, one default entry is appended before index 0 is read. A clone is
      // returned, so the caller's edits change nothing stored until the value is assigned back
      // through the setter.
      get
      {
        if (PageSettingList.Count < 1)
          PageSettingList.Add(CreateNewPageSettings());
        return (PageSettings)PageSettingList[0].Clone();
      }
      set
      {
        // The given object is stored as is, without cloning. Index 0 must already exist.
        PageSettingList[0] = value;
      }
    }

    [XmlIgnore]
    [Browsable(false)]
    public PageSettings LetterPrinteSetting
    {
      get
      {
        // A list that has fewer than two entries gets one entry with 79 margins appended, matching
        // the constructor's letter default.
        if (PageSettingList.Count < 2)
          PageSettingList.Add(CreateNewPageSettings(79, 79, 79, 79));
        return (PageSettings)PageSettingList[1].Clone();
      }
      set
      {
        PageSettingList[1] = value;
      }
    }

    [Browsable(false)]
    [XmlIgnore]
    public PageSettings PathologyPrinteSetting
    {
      get
      {
        if (PageSettingList.Count < 3)
          PageSettingList.Add(CreateNewPageSettings());
        return (PageSettings)PageSettingList[2].Clone();
      }
      set
      {
        PageSettingList[2] = value;
      }
    }

    [Browsable(false)]
    [XmlIgnore]
    public PageSettings ImagingPrinteSetting
    {
      get
      {
        if (PageSettingList.Count < 4)
          PageSettingList.Add(CreateNewPageSettings());
        return (PageSettings)PageSettingList[3].Clone();
      }
      set
      {
        PageSettingList[3] = value;
      }
    }

    [XmlIgnore]
    [Browsable(false)]
    public PageSettings ResultPrinteSetting
    {
      get
      {
        // Data holding only four entries gains a fifth default entry here, and then index 4 is
        // read.
        if (PageSettingList.Count < 5)
          PageSettingList.Add(CreateNewPageSettings());
        return (PageSettings)PageSettingList[4].Clone();
      }
      set
      {
        PageSettingList[4] = value;
      }
    }

    /// <summary>
    /// Written to XML under the element name PageSettings. Because the setter uses "as", a payload
    /// that deserializes to another type leaves PageSettingList null rather than throwing.
    /// </summary>
    [Browsable(false)]
    [XmlElement("PageSettings")]
    public byte[] PageSettingToByteArray
    {
      get
      {
        return ObjectToByteArray(PageSettingList);
      }
      set
      {
        PageSettingList = ObjectFromByteArray(value) as List<PageSettings>;
      }
    }

    /// <summary>
    /// Kept out of XML and persisted through FontToByteArray.
    /// </summary>
    [XmlIgnore]
    public Font FontSettings { get; set; }

    /// <summary>
    /// Helper that gets/sets FontSettings
    /// </summary>
    /// <remarks>
    /// Font cannot be XmlSerialized directly, so it is binary serialized to a byte[] that can then be XmlSerialized.
    /// </remarks>
    [XmlElement("Font")]
    [Browsable(false)]
    public Byte[] FontToByteArray
    {
      get
      {
        // A null font, or any serialization failure, produces null.
        if (FontSettings != null)
        {
          BinaryFormatter binaryFormatter = new BinaryFormatter();
          MemoryStream memoryStream = new MemoryStream();

          try
          {
            binaryFormatter.Serialize(memoryStream, FontSettings);
            return memoryStream.ToArray();
          }
          catch
          {
            return null;
          }
          finally
          {
            memoryStream.Close();
          }
        }
        return null;
      }
      set
      {
        // A null array clears the font. Otherwise the binder limits what may be created, and a
        // payload that is not a Font fails at the cast with InvalidCastException.
        if (value != null)
        {
          BinaryFormatter bf = new BinaryFormatter();
          bf.Binder = new PrintSetupSerializationBinder();
          object result = bf.Deserialize(new MemoryStream(value));
          FontSettings = (Font)result;
        }
        else
          FontSettings = null;
      }
    }

    #region horz, vert configuration

    /// <summary>
    /// Alter for LEFT Margin
    /// </summary>
    [Editor(typeof(TrackBarUITypeEditor), typeof(UITypeEditor))]
    [DefaultValue(0)]
    [NumValue(MinValue = -100, MaxValue = 100)]
    [XmlElement]
    public int LeftMarginHorizontally { get; set; }

    /// <summary>
    /// Like LeftMarginHorizontally, each integer in this region is a signed offset for one printed
    /// item. It is edited with a track bar within the declared range of -100 to 100, and in the
    /// property grid it is grouped by Category into horizontal and vertical pairs.
    /// </summary>
    [DefaultValue(0)]
    [NumValue(MinValue = -100, MaxValue = 100)]
    [XmlElement]
    [Editor(typeof(TrackBarUITypeEditor), typeof(UITypeEditor))]
    public int DuplicateHorizontally { get; set; }

    [DefaultValue(0)]
    [NumValue(MinValue = -100, MaxValue = 100)]
    [XmlElement]
    [Editor(typeof(TrackBarUITypeEditor), typeof(UITypeEditor))]
    [Category("Doctor's Name Alter")]
    public int DoctorNameHorizontally { get; set; }

    [DefaultValue(0)]
    [NumValue(MinValue = -100, MaxValue = 100)]
    [XmlElement]
    [Editor(typeof(TrackBarUITypeEditor), typeof(UITypeEditor))]
    [Category("Doctor's Name Alter")]
    public int DoctorNameVertically { get; set; }

    [DefaultValue(0)]
    [NumValue(MinValue = -100, MaxValue = 100)]
    [XmlElement]
    [Editor(typeof(TrackBarUITypeEditor), typeof(UITypeEditor))]
    [Category("Doctor's Sign Alter")]
    public int DoctorSignHorizontally { get; set; }

    [DefaultValue(0)]
    [NumValue(MinValue = -100, MaxValue = 100)]
    [XmlElement]
    [Editor(typeof(TrackBarUITypeEditor), typeof(UITypeEditor))]
    [Category("Doctor's Sign Alter")]
    public int DoctorSignVertically { get; set; }

    [DefaultValue(0)]
    [NumValue(MinValue = -100, MaxValue = 100)]
    [XmlElement]
    [Editor(typeof(TrackBarUITypeEditor), typeof(UITypeEditor))]
    [Category("Medicare No. Alter")]
    public int MedicareNoHorizontally { get; set; }

    [DefaultValue(0)]
    [NumValue(MinValue = -100, MaxValue = 100)]
    [XmlElement]
    [Editor(typeof(TrackBarUITypeEditor), typeof(UITypeEditor))]
    [Category("Medicare No. Alter")]
    public int MedicareNoVertically { get; set; }

    [DefaultValue(0)]
    [NumValue(MinValue = -100, MaxValue = 100)]
    [XmlElement]
    [Editor(typeof(TrackBarUITypeEditor), typeof(UITypeEditor))]
    [Category("Pention No. Alter")]
    public int PensionNoHorizontally { get; set; }

    [DefaultValue(0)]
    [NumValue(MinValue = -100, MaxValue = 100)]
    [XmlElement]
    [Editor(typeof(TrackBarUITypeEditor), typeof(UITypeEditor))]
    [Category("Pention No. Alter")]
    public int PentionNoVertically { get; set; }

    [DefaultValue(0)]
    [NumValue(MinValue = -100, MaxValue = 100)]
    [XmlElement]
    [Editor(typeof(TrackBarUITypeEditor), typeof(UITypeEditor))]
    [Category("Patient's Name Alter")]
    public int PatientNameHorizontally { get; set; }

    [DefaultValue(0)]
    [NumValue(MinValue = -100, MaxValue = 100)]
    [XmlElement]
    [Editor(typeof(TrackBarUITypeEditor), typeof(UITypeEditor))]
    [Category("Patient's Name Alter")]
    public int PatientNameVertically { get; set; }

    [DefaultValue(0)]
    [NumValue(MinValue = -100, MaxValue = 100)]
    [XmlElement]
    [Editor(typeof(TrackBarUITypeEditor), typeof(UITypeEditor))]
    [Category("First script item Alter")]
    public int FirstItemHorizontally { get; set; }

    [DefaultValue(0)]
    [Editor(typeof(TrackBarUITypeEditor), typeof(UITypeEditor))]
    [NumValue(MinValue = -100, MaxValue = 100)]
    [XmlElement]
    [Category("First script item Alter")]
    public int FirstItemVertically { get; set; }

    [DefaultValue(0)]
    [NumValue(MinValue = -100, MaxValue = 100)]
    [XmlElement]
    [Editor(typeof(TrackBarUITypeEditor), typeof(UITypeEditor))]
    [Category("Authority Detail Alter")]
    public int AuthourityDetailHorizontally { get; set; }

    [DefaultValue(0)]
    [NumValue(MinValue = -100, MaxValue = 100)]
    [XmlElement]
    [Editor(typeof(TrackBarUITypeEditor), typeof(UITypeEditor))]
    [Category("Authority Detail Alter")]
    public int AuthourityDetailVertically { get; set; }

    [DefaultValue(0)]
    [NumValue(MinValue = -100, MaxValue = 100)]
    [XmlElement]
    [Editor(typeof(TrackBarUITypeEditor), typeof(UITypeEditor))]
    [Category("Date Alter")]
    public int DateHorizontally { get; set; }

    [DefaultValue(0)]
    [NumValue(MinValue = -100, MaxValue = 100)]
    [XmlElement]
    [Editor(typeof(TrackBarUITypeEditor), typeof(UITypeEditor))]
    [Category("Date Alter")]
    public int DateVertically { get; set; }

    #endregion

    /// <summary>
    /// Hidden from the property grid. Its default is declared through the System.Configuration
    /// attribute rather than DefaultValue.
    /// </summary>
    [Browsable(false)]
    [DefaultSettingValue("")]
    public string FaxDevice { get; set; }

    /// <summary>
    /// Shown as a check box under "Separate page".
    /// </summary>
    [Category("Separate page")]
    [Editor(typeof(CheckBoxInPropertyGridEditor), typeof(UITypeEditor))]
    [DefaultValue(false)]
    [XmlElement]
    public bool SeparateResults { get; set; }

    /// <summary>
    /// Returns a new object on every call and does not touch the cached instance. Deserialization
    /// failures fall back to defaults inside the helpers. In the remote branch, however,
    /// GetClientConfigFilename runs outside any catch, so its InvalidOperationException reaches the
    /// caller.
    /// </summary>
    public static ScriptPrintSetup Load()
    {
      ScriptPrintSetup currentSettings = null;
      if (RdpHelper.Instance.IsRdp)
      {
        currentSettings = LoadFromFile(GetClientConfigFilename());
      }
      else // normal user
      {
        currentSettings = LoadFromRegistry();
      }

      return currentSettings;
    }

    /// <summary>
    /// Uses the same remote-session test as Load, so the values go back to the source they would be
    /// read from. Failures arrive wrapped by the helper.
    /// </summary>
    public void Save()
    {
      if (RdpHelper.Instance.IsRdp)
      {
        SaveToFile(GetClientConfigFilename(), this);
      }
      else // normal user
      {
        SaveToRegistry(this);
      }
    }

    /// <summary>
    /// Replaces only the static cache, not this object. References obtained earlier from Instance
    /// keep their old values.
    /// </summary>
    public void Reload()
    {
      instance = Load();
    }

    /// <summary>
    /// Loads on the first access and then returns the cached object until Reload replaces it.
    /// </summary>
    public static ScriptPrintSetup Instance
    {
      get
      {
        if (instance == null)
          instance = Load();
        return instance;
      }
    }

    /// <summary>
    /// Any exception, including one caused by an empty or malformed stored string, yields a default
    /// ScriptPrintSetup.
    /// </summary>
    private static ScriptPrintSetup LoadFromRegistry()
    {
      ScriptPrintSetup currentSettings = null;
      try
      {
        currentSettings = XmlSerializeUtil.DeserializeFromString(ClinNetSetting.Instance.ScriptPrintSetup, typeof(ScriptPrintSetup)) as ScriptPrintSetup;
      }
      catch
      {
        currentSettings = new ScriptPrintSetup();
      }
      return currentSettings;
    }

    /// <summary>
    /// A missing or unreadable file yields a default ScriptPrintSetup instead of an error.
    /// </summary>
    private static ScriptPrintSetup LoadFromFile(string filename)
    {
      ScriptPrintSetup currentSettings = null;
      try
      {
        currentSettings = ObjectXMLSerializer<ScriptPrintSetup>.Load(filename);
      }
      catch
      {
        currentSettings = new ScriptPrintSetup();
      }
      return currentSettings;
    }

    /// <summary>
    /// The object is serialized to an XML string, stored in ClinNetSetting, and then both
    /// ClinNetSetting and PersonalSetting are saved. Any failure is rethrown as a plain Exception
    /// that keeps only the original message.
    /// </summary>
    private static void SaveToRegistry(ScriptPrintSetup ss)
    {
      try
      {
        String s = XmlSerializeUtil.SerializeToString(ss);
        ClinNetSetting.Instance.ScriptPrintSetup = s;
        ClinNetSetting.Instance.Save();
        PersonalSetting.Instance.Save();
      }
      catch (Exception ex)
      {
        throw new Exception("Unable to save customer object!" + Environment.NewLine + Environment.NewLine + ex.Message);
      }
    }

    /// <summary>
    /// File errors are wrapped the same way as in SaveToRegistry.
    /// </summary>
    private static void SaveToFile(string filename, ScriptPrintSetup ss)
    {
      try
      {
        ObjectXMLSerializer<ScriptPrintSetup>.Save(ss, filename);
      }
      catch (Exception ex)
      {
        throw new Exception("Unable to save customer object!" + Environment.NewLine + Environment.NewLine + ex.Message);
      }
    }

    /// <summary>
    /// Client name and user name are joined directly. For example, client "CLIENT" and user "USER"
    /// give CLIENTUSER_PrinterConfig.xml in the application base directory. string.Format turns
    /// null values into empty text, so the throw happens only when both are null or empty.
    /// </summary>
    private static string GetClientConfigFilename()
    {
      string filename = string.Format("{0}{1}", RdpHelper.Instance.ClientName, RdpHelper.Instance.UserName);

      if (string.IsNullOrEmpty(filename))
        throw new InvalidOperationException("Not a rdp session");

      return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.Format("{0}_PrinterConfig.xml", filename));
    }

    /// <summary>
    /// Only lets the stored page settings and font data resolve to the types they are made of.
    /// </summary>
    private sealed class PrintSetupSerializationBinder : SerializationBinder
    {
      /// <summary>
      /// The assembly name is ignored. The generic list is matched by its full name, and every
      /// other type must be found in the assembly that holds PageSettings.
      /// </summary>
      public override Type BindToType(string assemblyName, string typeName)
      {
        if (typeName == typeof(List<PageSettings>).FullName)
          return typeof(List<PageSettings>);
        // GetType returns null for a type that is not in that assembly, which leads to the throw
        // below.
        Type type = typeof(PageSettings).Assembly.GetType(typeName);
        // Any type in the System.Drawing.Printing namespace is accepted, such as Margins or
        // PaperSize, and so are Font, FontStyle and GraphicsUnit. Other System.Drawing types, for
        // example Bitmap, are rejected.
        if (type != null && (type.Namespace == typeof(PageSettings).Namespace || type == typeof(Font) || type == typeof(FontStyle) || type == typeof(GraphicsUnit)))
          return type;
        throw new SerializationException("Unexpected type in print setup data: " + typeName);
      }
    }
  }
}
