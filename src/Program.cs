/*
 * Rewrites an XML file in place by running it through the stylesheet Sorter.xslt from the working
 * directory, reparsing the result and saving it over the input path with a UTF-8 declaration.
 * Without a filename argument it prints usage and sets exit code 1.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Xsl;

namespace XmlSorter
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine(" filename moeten als param gegeven worden");
                Environment.ExitCode = 1;
            }
            else
            {
                var output = new StringBuilder();

                var writer = XmlWriter.Create(output);

                var xslTransform = new XslCompiledTransform(enableDebug: true);

                xslTransform.Load("Sorter.xslt");

                var filename = args[0];

                xslTransform.Transform(filename, writer);
                // Closing flushes buffered output into the StringBuilder, so output.ToString()
                // sees the whole result.
                writer.Close();

                var sortedXmlDoc = new XmlDocument();
                sortedXmlDoc.LoadXml(output.ToString());

                var stringWriter = new Utf8StringWriter();
                sortedXmlDoc.Save(stringWriter);
                var sortedXmlDocString = stringWriter.ToString();
                File.WriteAllText( filename, sortedXmlDocString, Encoding.UTF8);
            }
        }

        /// <summary>
        /// StringWriter reports UTF-16 by default, so XmlDocument.Save would declare
        /// encoding="utf-16"; this override makes the declaration match the UTF-8 bytes written
        /// below.
        /// </summary>
        private class Utf8StringWriter : StringWriter
        {
            public override Encoding Encoding
            {
                get { return Encoding.UTF8; }
            }
        }
    }
}
