using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using elbelia.common;
using elbelia.common.Enums;
using Xunit;

namespace elbelia.tests
{
    public class CommonTests
    {
        [Fact]
        public void EnumDescriptionIsReadBackAndFoundAgain()
        {
            Assert.Equal("earşiv fatura", GibAccountRequestType.EArchive.ToDescription());
            Assert.Equal(GibAccountRequestType.EArchive, "earşiv fatura".FromEnumDescription<GibAccountRequestType>());
            Assert.Equal(GibAccountRequestType.EArchive, GibAccountRequestType.EArchive.FromEnumDescription());
        }

        [Fact]
        public void IsItNumberFollowsTheDecimalSetting()
        {
            try
            {
                SetAppSetting("decimal", "tr-TR");
                Assert.Equal(1234, Tools.IsItNumber("1.234"));
                SetAppSetting("decimal", "en-US");
                Assert.Equal(1234, Tools.IsItNumber("1.234"));
                SetAppSetting("decimal", null);
                Assert.Equal(42, Tools.IsItNumber(" 42 "));
                Assert.Equal(0, Tools.IsItNumber("abc"));
            }
            finally
            {
                SetAppSetting("decimal", null);
            }
        }

        /// <summary>Changes this test run's own appSettings, as an edited .config would.</summary>
        internal static void SetAppSetting(string key, string value)
        {
            var map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            var config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            config.AppSettings.Settings.Remove(key);
            if (value != null)
                config.AppSettings.Settings.Add(key, value);
            config.Save();
            ConfigurationManager.RefreshSection("appSettings");
        }

        [Fact]
        public void ResultFailsOnceAnErrorIsAdded()
        {
            var r = new result();
            Assert.True(r.success);
            r.addError("PIN hatalı");
            Assert.False(r.success);
            Assert.Equal("PIN hatalı", r.getErrors[0]);
        }

        [Fact]
        public void ReplaceWCIReplacesWholeWordsOnly()
        {
            Assert.Equal("dbid = 1 and faturano = 'x'", "Id = 1 and InvoiceID = 'x'".ReplaceWCI("Id", "dbid").ReplaceWCI("InvoiceID", "faturano"));
        }

        [Fact]
        public void ZippedFilesAreReadBackAsXml()
        {
            var file = Path.Combine(Path.GetTempPath(), "zarf_test.xml");
            File.WriteAllText(file, "<a>ş</a>");
            var zip = Path.GetTempFileName();
            Zipping.AddFilesToZip(new List<string> { file }, zip);
            var entries = Zipping.zip2XmlNew(File.ReadAllBytes(zip));
            Assert.Equal(new KeyValuePair<string, string>("zarf_test.xml", "<a>ş</a>"), Assert.Single(entries));
        }
    }
}
