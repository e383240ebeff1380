using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using VpxClient.PluginManager;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.Plugins
{
    /// <summary>
    /// A script plug-in's configuration as its editor builds it (ScriptPluginConfigEditor): a tab
    /// entered in the add dialog is written to the configuration and read back as the client
    /// loads a script plug-in, logged in to the server stand-in (the session's locale picks the
    /// title).
    /// </summary>
    public class ScriptPluginConfigTests : IDisposable
    {
        readonly StandInSession _session = new StandInSession();

        public ScriptPluginConfigTests()
        {
            VpxClient.Common.Globals.Vmomi.Initialize(_session.Client.Service);
        }

        [Fact]
        public void ATabWithAnAmpersandInItsTitleAndUrlReadsBackAsEntered()
        {
            PluginElementDescription desc;
            using (var dialog = new AddEditPluginElement(PluginElementType.View))
            {
                dialog.Show();
                Func<string, Control> find = name => dialog.Controls.Find(name, true).Single();
                find("mTextTitle").Text = "R&D <tools>";
                find("mTextLocale").Text = "en";
                ((Button)find("mButtonAdd")).PerformClick();
                find("mTextUrl").Text = "http://127.0.0.1/report?a=1&b=2";
                ((Button)find("mButtonSave")).PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                desc = dialog.Desc;
            }

            var config = new XmlDocument();
            config.AppendChild(ScriptPluginXmlWriter.CreateScriptPluginRootNode(config, "com.lab.report", "Reports & more", "1.0"));
            config.DocumentElement.AppendChild(ScriptPluginXmlWriter.CreateMenuOrViewNode(config, desc));
            var saved = new XmlDocument();
            saved.LoadXml("<?xml version=\"1.0\"?>" + config.OuterXml);

            Assert.Equal("Reports & more", saved.GetElementsByTagName("description")[0].InnerText);
            PluginElementDescription read = ScriptPlugin.ProcessEntry(saved.GetElementsByTagName("view")[0], false);
            Assert.Equal("R&D <tools>", read.Title);
            Assert.Equal("http://127.0.0.1/report?a=1&b=2", read.Url);
        }

        public void Dispose()
        {
            VpxClient.Common.Globals.Vmomi.Reset();
            _session.Dispose();
        }
    }
}
