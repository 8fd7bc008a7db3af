/*
 * Declares Format overloads that append to a caller-supplied StringBuilder, one for each
 * Schematron level from Test up to Schema, plus overloads for an XmlValidatingReader, XSD
 * validation events and schema collections. The Schematron overloads also take an XPathNavigator
 * context, and the last overload takes only the output builder.
 */
using System.Text;

using System.Xml.XPath;
using System.Xml;

namespace elbelia.common.Schematron.Formatters
{
    public interface IFormatter
    {
        void Format(Test source, XPathNavigator context, StringBuilder output);
        void Format(Rule source, XPathNavigator context, StringBuilder output);
        void Format(Pattern source, XPathNavigator context, StringBuilder output);
        void Format(Phase source, XPathNavigator context, StringBuilder output);
        void Format(Schema source, XPathNavigator context, StringBuilder output);
        void Format(XmlValidatingReader reader, StringBuilder output);
        void Format(System.Xml.Schema.ValidationEventArgs source, StringBuilder output);
        void Format(System.Xml.Schema.XmlSchemaCollection schemas, StringBuilder output);
        void Format(SchemaCollection schemas, StringBuilder output);
        void Format(StringBuilder output);
    }
}
