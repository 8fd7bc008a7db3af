/*
 * Tests the shared helpers: enum descriptions mapped both ways, number parsing under a configured
 * culture, the error-collecting result, whole-word replacement and zip round trips. The number
 * test runs the parser in a throwaway app domain built from a temporary config file, passing text
 * in and the parsed value out through domain data.
 */
using System;
using System.Collections.Generic;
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
        }

        [Fact]
        public void IsItNumberFollowsTheDecimalSetting()
        {
            // Under tr-TR the dot groups thousands, so "1.234" gives 1234 and the comma form gives
            // 0; en-US reverses this, and with no setting the surrounding spaces are accepted and
            // non-numeric text gives 0.
            Assert.Equal(1234, IsItNumberUnderSetting("tr-TR", "1.234"));
            Assert.Equal(0, IsItNumberUnderSetting("tr-TR", "1,234"));
            Assert.Equal(1234, IsItNumberUnderSetting("en-US", "1,234"));
            Assert.Equal(42, IsItNumberUnderSetting(null, " 42 "));
            Assert.Equal(0, IsItNumberUnderSetting(null, "abc"));
        }

        /// <summary>Tools.IsItNumber in an app domain whose .config has that decimal setting.</summary>
        static int IsItNumberUnderSetting(string decimalSetting, string text)
        {
            // App settings are read per app domain from its config file, so each culture needs its
            // own file and domain; a null setting leaves appSettings empty.
            var config = Path.GetTempFileName();
            File.WriteAllText(config, "<configuration><appSettings>"
                + (decimalSetting == null ? "" : "<add key=\"decimal\" value=\"" + decimalSetting + "\" />")
                + "</appSettings></configuration>");
            var domain = AppDomain.CreateDomain("decimal", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                domain.SetData("text", text);
                // DoCallBack runs the static method inside the new domain, and the string and the
                // boxed int cross the boundary through SetData and GetData.
                domain.DoCallBack(IsItNumberInThisDomain);
                return (int)domain.GetData("result");
            }
            finally
            {
                // Unloading in finally frees the domain even when the callback or the cast throws.
                AppDomain.Unload(domain);
            }
        }

        static void IsItNumberInThisDomain()
        {
            var domain = AppDomain.CurrentDomain;
            domain.SetData("result", Tools.IsItNumber((string)domain.GetData("text")));
        }

        [Fact]
        public void ResultFailsOnceAnErrorIsAdded()
        {
            var r = new result();
            Assert.True(r.success);
            // One added message is enough to turn success false, and it is kept as the first entry
            // of getErrors.
            r.addError("PIN hatalı");
            Assert.False(r.success);
            Assert.Equal("PIN hatalı", r.getErrors[0]);
        }

        [Fact]
        public void ReplaceWCIReplacesWholeWordsOnly()
        {
            // Id is replaced first, yet InvoiceID stays intact for the second call, so only
            // complete words may match.
            Assert.Equal("dbid = 1 and faturano = 'x'", "Id = 1 and InvoiceID = 'x'".ReplaceWCI("Id", "dbid").ReplaceWCI("InvoiceID", "faturano"));
            // The quoted Id is a whole word but stays unchanged, so text inside double quotes is
            // expected to be skipped.
            Assert.Equal("dbid = 1 and name.Contains(\"Id Yazılım\")", "Id = 1 and name.Contains(\"Id Yazılım\")".ReplaceWCI("Id", "dbid"));
        }

        [Fact]
        public void ZippedFilesAreReadBackAsXml()
        {
            var file = Path.Combine(Path.GetTempPath(), "zarf_test.xml");
            File.WriteAllText(file, "<a>ş</a>");
            var zip = Path.GetTempFileName();
            Zipping.AddFilesToZip(new List<string> { file }, zip);
            var entries = Zipping.zip2XmlNew(File.ReadAllBytes(zip));
            // The single entry is keyed by the bare file name, and the non-ASCII letter must come
            // back unchanged.
            Assert.Equal(new KeyValuePair<string, string>("zarf_test.xml", "<a>ş</a>"), Assert.Single(entries));
        }
    }
}
