using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using System.IO;
using System.Reflection;


namespace VpxClient.Common.Controls
{
   /// <summary>
   /// A simple panel that will apply an embedded xsl style sheet to an xml string
   /// Supports only single level style sheet transform
   /// </summary>
   public class XmlPanel : Panel
   {
      /// <summary>
      /// Custom XmlResolver that finds referenced xsl files in the assembly.
      /// The names of these files must match that the reference file name, but 
      /// the full namespace must be used.
      /// </summary>
      private class EmbeddedResourceResolver : XmlUrlResolver
      {
         /// <summary>
         /// Resolves every include or import by file name alone, ignoring the folder in the URI,
         /// the role and the requested type. The stream is looked up in this class's namespace, so
         /// "defaultss.xsl" must be embedded as VpxClient.Common.Controls.defaultss.xsl. A missing
         /// resource yields null rather than a file lookup.
         /// </summary>
         public override object GetEntity(Uri absoluteUri,  string role,
                                          Type ofObjectToReturn)
         {

            Assembly assembly = Assembly.GetExecutingAssembly();
            return assembly.GetManifestResourceStream(this.GetType(), 
                              Path.GetFileName(absoluteUri.AbsolutePath));
         }
      }

      private WebBrowser mWebBrowser;
      private RichTextBox mRichTextBox;

      public XmlPanel()
      {
         this.mWebBrowser = new WebBrowser();
         this.mRichTextBox = new RichTextBox();


         this.SuspendLayout();

         //
         // mWebBrowser
         //
         this.mWebBrowser.Dock = DockStyle.Fill;
         this.mWebBrowser.IsWebBrowserContextMenuEnabled = false;
         //
         // mRichTextBox
         //
         this.mRichTextBox.Dock = DockStyle.Fill;
         // Monospaced at the default size so the padded line numbers line up in the fallback view.
         this.mRichTextBox.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace,
            this.mRichTextBox.Font.SizeInPoints);
         this.mRichTextBox.ReadOnly = true;
         this.mRichTextBox.WordWrap = false;

         this.Controls.Add(this.mWebBrowser);
         this.Controls.Add(this.mRichTextBox);

         this.ResumeLayout(false);

      }


      /// <summary>
      /// atempts to apply the defaultss.xsl transform to the given Xml. 
      /// if that fails, it shows the raw xml with line numbers.
      /// </summary>
      public void SetXml(string xmlAsString)
      {
         // Null or empty input returns early, leaving whichever view and content was shown before.
         if (String.IsNullOrEmpty(xmlAsString))
         {
            return;
         }
         XslCompiledTransform xlsTran = new XslCompiledTransform();
         EmbeddedResourceResolver resolver = new EmbeddedResourceResolver();
         StringBuilder result = new StringBuilder();
         XmlWriterSettings writerSettings = new XmlWriterSettings();
         // Fragment on both sides accepts input with several top-level elements or bare text, and
         // lets the output lack a single root.
         writerSettings.ConformanceLevel = ConformanceLevel.Fragment;
				 XmlReaderSettings readerSettings = new XmlReaderSettings();
         readerSettings.ConformanceLevel = ConformanceLevel.Fragment;
         try
         {
            // TrustedXslt permits script and document() in the stylesheet. The resolver supplies
            // the stylesheet and anything it includes from embedded resources.
            xlsTran.Load("defaultss.xsl", XsltSettings.TrustedXslt, resolver);
            using (XmlWriter writer = XmlWriter.Create(result,writerSettings))
            {
               using (StringReader str = new StringReader(xmlAsString))
               {
                  using (XmlReader reader = XmlReader.Create(str,readerSettings))
                  {
                     xlsTran.Transform(reader, writer);
                  }
               }
            }
            // Only reached if load and transform both succeed. Both views fill the same area, so
            // exactly one is made visible.
            mRichTextBox.Visible = false;
            mWebBrowser.DocumentText = result.ToString();
            mWebBrowser.Visible = true;

         }
         catch
         {
            // Any failure, from loading the stylesheet or from malformed XML, falls back to
            // showing the raw text.
            mWebBrowser.Visible = false;
            mRichTextBox.Text = xmlAsString;
            int numOfLines = mRichTextBox.Lines.Length;
            int numOfDigits = numOfLines.ToString().Length;
            string[] textWithLineNumber = new string[numOfLines];
            for (int i = 0; i < numOfLines; i++)
            {
               // pad with spaces
               string lineNumberText = (i + 1).ToString().PadLeft(numOfDigits);
               textWithLineNumber[i] = lineNumberText + '\t' + mRichTextBox.Lines[i];
            }
            mRichTextBox.Lines = textWithLineNumber;
            mRichTextBox.Visible = true;
         }
      }
   }
}
