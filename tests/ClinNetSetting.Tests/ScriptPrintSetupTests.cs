/*
 * Checks where ScriptPrintSetup keeps its values. In a local session they go in
 * ClinNetSetting.ScriptPrintSetup as an XML string; in a remote session they go in a file beside
 * the program, named after the client machine and the user. It also checks that a stored string
 * with the wrong root element, or with page settings that cannot be read, is expected to give a
 * wholly default setup. Load builds a setup from what is stored, and Reload is expected to replace
 * the object that Instance returns.
 */
namespace ClinNetSetting.Tests
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.IO;
    using System.Runtime.Serialization.Formatters.Binary;
    using Xunit;

    public class ScriptPrintSetupTests
    {
        [Fact]
        public void ALocalSessionKeepsThePrintSetupInTheSetting()
        {
            ScriptPrintSetup setup = ScriptPrintSetup.Load();
            setup.LeftMarginHorizontally = 12;
            setup.DoctorSignVertically = -7;
            setup.SeparateResults = true;
            setup.FontSettings = new Font(FontFamily.GenericSerif, 13f);
            setup.Save();

            setup.Reload();

            ScriptPrintSetup reloaded = ScriptPrintSetup.Instance;
            // After Reload, Instance is expected to be a new object that still holds the saved
            // values.
            Assert.NotSame(setup, reloaded);
            Assert.Equal(12, reloaded.LeftMarginHorizontally);
            Assert.Equal(-7, reloaded.DoctorSignVertically);
            Assert.True(reloaded.SeparateResults);
            Assert.Equal(13f, reloaded.FontSettings.Size);
        }

        [Fact]
        public void AStoredValueThatIsNoPrintSetupGivesADefaultOne()
        {
            // The root element is Other, not ScriptPrintSetup, so the stored string is expected to
            // be ignored whole and the 5 not taken.
            ClinNetSetting.Instance.ScriptPrintSetup = "<Other><LeftMarginHorizontally>5</LeftMarginHorizontally></Other>";

            ScriptPrintSetup setup = ScriptPrintSetup.Load();

            Assert.Equal(0, setup.LeftMarginHorizontally);
            Assert.False(setup.SeparateResults);

            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, new ArrayList { "not page settings" });
                // The root is right, but PageSettings holds base64 of a serialized list instead of
                // page settings. The whole setup is expected to fall back to defaults, so the 5 is
                // lost here too.
                ClinNetSetting.Instance.ScriptPrintSetup = "<ScriptPrintSetup><LeftMarginHorizontally>5</LeftMarginHorizontally><PageSettings>"
                    + Convert.ToBase64String(stream.ToArray()) + "</PageSettings></ScriptPrintSetup>";
            }
            setup = ScriptPrintSetup.Load();

            Assert.Equal(0, setup.LeftMarginHorizontally);
            // The letter page settings are expected to keep their default margin.
            Assert.Equal(79, setup.LetterPrinteSetting.Margins.Left);
        }

        [Fact]
        public void ARemoteSessionKeepsThePrintSetupInTheClientsFile()
        {
            // The file is named after CLIENTNAME and the user name, so for user u1 on WS01 it is
            // WS01u1_PrinterConfig.xml in the program's folder.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WS01" + Environment.UserName + "_PrinterConfig.xml");
            // These two variables make the setup treat the session as remote. The finally block
            // clears them and deletes the file so that later tests see a local session again.
            Environment.SetEnvironmentVariable("SESSIONNAME", "RDP-Tcp#3");
            Environment.SetEnvironmentVariable("CLIENTNAME", "WS01");
            try
            {
                ScriptPrintSetup setup = new ScriptPrintSetup();
                setup.PatientNameHorizontally = 21;
                setup.Save();
                Assert.True(File.Exists(file));

                Assert.Equal(21, ScriptPrintSetup.Load().PatientNameHorizontally);
            }
            finally
            {
                Environment.SetEnvironmentVariable("SESSIONNAME", null);
                Environment.SetEnvironmentVariable("CLIENTNAME", null);
                File.Delete(file);
            }
        }
    }
}
