/*
 * Shared static helpers for a UBL document-exchange program: culture-aware parsing and formatting
 * of dates and numbers, NLog wrappers that write "name|message" lines, Base64 and JSON round
 * trips, enum lookups by member name or XmlEnum attribute, and XML formatting and serialization.
 * The invoice and response helpers take raw UBL bytes, choose an XSLT stylesheet (an embedded
 * attachment, caller-supplied bytes or a default file), write it to disk and point an
 * xml-stylesheet instruction at it, so the written file must outlive the returned XML. Zipped
 * envelopes go through EnvlelopeZippedToUbl into a StandardBusinessDocument, and
 * GetEnvelopePackage and the GetEnvelope* methods then pull out invoices or application responses
 * according to the envelope type. Shared state is all static: a logger, precompiled regexes and
 * the log pattern. Several helpers read ConfigurationManager.AppSettings keys such as "decimal",
 * "localDateFormat" and the email settings whenever they need them.
 */
using ICSharpCode.SharpZipLib.Zip;
using NLog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Xml;
using System.Data.Entity.Validation;
using System.Data.Entity.Infrastructure;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;
using elbelia.common.Enums;
using Newtonsoft.Json;
using System.Runtime.Serialization.Formatters;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Linq.Expressions;
using System.Data;
using System.Globalization;

namespace elbelia.common
{
    /// <summary>
    /// Every member is static, and the only state is the static fields below, so any helper can be
    /// called without setup.
    /// </summary>
    public static class Tools
    {
        #region fields
        /// <summary>
        /// Logger named after this class; EnvlelopeZippedToUbl writes to it when an envelope cannot
        /// be read.
        /// </summary>
        static NLog.Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Base directory of the current application domain, captured once when the type is
        /// initialized.
        /// </summary>
        static string DLL_FOLDER_PATH = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Group 1 captures hh:mm:ss, and group 2 captures a dot, exactly seven fraction digits and
        /// a signed hh:mm offset; RemoveTimeZone keeps only group 1.
        /// </summary>
        static Regex timeZoneRegex = new Regex(@"(\d{2}:\d{2}:\d{2})(\.\d{7}[+|-]\d{2}:\d{2})");

        static Regex emailRegex = new Regex(@"[a-zA-Z0-9\.!#$%&’*+/=?^_`{|}~-]+@[a-zA-Z0-9-]+(?:\.[a-zA-Z0-9-]+)*");

        /// <summary>
        /// Matches any run of 10 or 11 digits anywhere in the input rather than the whole string.
        /// </summary>
        static Regex taxnumberRegex = new Regex(@"\d{10,11}");

        /// <summary>
        /// Also unanchored: any 10 consecutive digits match, so "x1234567890y" and a 12-digit
        /// string both pass checkPhone.
        /// </summary>
        static Regex phoneRegex = new Regex(@"\d{10}");
        #endregion

        #region date values
        /// <summary>
        /// Parses with the invariant culture and an exact format. Null or unparseable input returns
        /// false with a null out value, and dateformat must be non-null because its Length is read.
        /// </summary>
        public static bool isValidDatevalue(string datestring, string dateformat, out DateTime? datedate)
        {
            datedate = null;
            if (datestring == null)
                return false;
            // Longer input is cut to the format's character count before parsing, so with format
            // "HH:mm" the text "10:45:30" becomes "10:45" and parses.
            if (datestring.Length > dateformat.Length)
                datestring = datestring.Substring(0, dateformat.Length);
            DateTime d;
            if (DateTime.TryParseExact(datestring, dateformat, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) == false)
                return false;
            datedate = d;
            return true;
        }
        /// <summary>
        /// Discards the success flag, so callers get null for both null and unparseable input.
        /// </summary>
        public static DateTime? DateValue(string datestring, string dateformat)
        {
            DateTime? d = null;
            isValidDatevalue(datestring, dateformat, out d);
            return d;
        }
        /// <summary>
        /// Builds a DateTime on DateTime.MinValue's day with the parsed parts added as an offset,
        /// so "10:30:15" gives midnight of MinValue plus 10 h 30 m 15 s. Each part goes through
        /// IsItNumber, so a non-numeric part counts as 0 ("ab:30" gives 00:30), and parts after the
        /// third are ignored.
        /// </summary>
        public static DateTime? TimeValue(string timestring)
        {
            if (timestring == null)
                return null;

            // A negative part such as "-1" would move before DateTime.MinValue; the resulting
            // ArgumentOutOfRangeException is caught below and returned as null.
            try
            {
                var d = DateTime.MinValue;
                var hms = timestring.Split(new char[] { ':' });
                if (hms.Count() == 0) return null;
                if (hms.Count() >= 1)
                {
                    var hour = Tools.IsItNumber(hms[0]);
                    // Hours are not limited to 0–23: "25:00" rolls into the following day of
                    // MinValue.
                    d = d.AddHours(hour);
                }
                if (hms.Count() >= 2)
                {
                    var minute = Tools.IsItNumber(hms[1]);
                    d = d.AddMinutes(minute);
                }
                if (hms.Count() >= 3)
                {
                    var second = Tools.IsItNumber(hms[2]);
                    d = d.AddSeconds(second);
                }

                return d;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Null in gives null out; otherwise the invariant culture keeps separators independent of
        /// machine settings.
        /// </summary>
        public static string DateToString(DateTime? datetime, string dateformat)
        {
            if (!datetime.HasValue)
                return null;

            return datetime.Value.ToString(dateformat, CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Extension method returning 0 for null, empty or unparseable text, so callers cannot tell
        /// "0" from invalid input. Signs, grouping, a currency symbol and a decimal point are
        /// accepted, but int.TryParse with AllowDecimalPoint succeeds only when the fraction is
        /// zero: under en-US "1,234.00" gives 1234 while "12.5" gives 0.
        /// </summary>
        public static int IsItNumber(this string str, System.Globalization.CultureInfo culture = null)
        {
            if (string.IsNullOrEmpty(str))
                return 0;

            int amount = 0;

            System.Globalization.NumberStyles ns = System.Globalization.NumberStyles.AllowLeadingWhite |
                                      System.Globalization.NumberStyles.AllowTrailingWhite |
                                      System.Globalization.NumberStyles.AllowLeadingSign |
                                      System.Globalization.NumberStyles.AllowTrailingSign |
                                      System.Globalization.NumberStyles.AllowDecimalPoint |
                                      System.Globalization.NumberStyles.AllowThousands |
                                      System.Globalization.NumberStyles.AllowCurrencySymbol;
            // With no explicit culture, the name comes from the "decimal" app setting, or else
            // from the current culture. CreateSpecificCulture maps a neutral name such as "en" to
            // a specific culture, and an unknown name throws CultureNotFoundException.
            if (culture == null)
            {
                string decString = System.Configuration.ConfigurationManager.AppSettings["decimal"];
                if (decString == null)
                {
                    decString = System.Globalization.CultureInfo.CurrentCulture.Name;
                }

                culture = System.Globalization.CultureInfo.CreateSpecificCulture(decString);
            }

            if (int.TryParse(str, ns, culture, out amount))
            {
                return amount;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Same rules as IsItNumber but fractions are kept: under en-US "1,234.5" gives 1234.5.
        /// Null or unparseable text returns 0, because double.TryParse reports failure instead of
        /// throwing.
        /// </summary>
        public static double IsItDouble(string str, System.Globalization.CultureInfo culture = null)
        {
            double amount = 0.0;

            System.Globalization.NumberStyles ns = System.Globalization.NumberStyles.AllowLeadingWhite |
                                      System.Globalization.NumberStyles.AllowTrailingWhite |
                                      System.Globalization.NumberStyles.AllowLeadingSign |
                                      System.Globalization.NumberStyles.AllowTrailingSign |
                                      System.Globalization.NumberStyles.AllowDecimalPoint |
                                      System.Globalization.NumberStyles.AllowThousands |
                                      System.Globalization.NumberStyles.AllowCurrencySymbol;
            if (culture == null)
            {
                string decString = System.Configuration.ConfigurationManager.AppSettings["decimal"];
                if (decString == null)
                {
                    decString = System.Globalization.CultureInfo.CurrentCulture.Name;
                }

                if (culture == null)
                {
                    culture = System.Globalization.CultureInfo.CreateSpecificCulture(decString);
                }
            }

            if (double.TryParse(str, ns, culture, out amount))
            {
                return amount;
            }
            else
            {
                return 0;
            }
        }

        #endregion date values

        /// <summary>
        /// Builds a textual filter of the form (field == a || field == b) from a comma-separated
        /// list. Example: fieldname "Id" and inlist "1,2" give "(Id == 1  ||  Id == 2  )"; with
        /// stringvalue true each value is wrapped in double quotes. If either argument is null or
        /// empty, the caller's retval is returned, by default " 1==2 ", which is false for every
        /// row.
        /// </summary>
        public static string GetInListFilterExpression(string fieldname, string inlist, bool stringvalue = false, string retval = " 1==2 ")
        {
            if (!string.IsNullOrEmpty(fieldname) && !string.IsNullOrEmpty(inlist))
            {
                // Items are used exactly as split: "1, 2" puts " 2" with its leading space into
                // the expression, and "1,,2" produces an empty comparison "Id ==  ".
                string[] datalist = inlist.Split(new char[] { ',' });
                retval = "(";
                for (int j = 0; j < datalist.Length; j++)
                {
                    // {0} is the field, {1} the value, {2} the " || " separator left out after the
                    // last item, and {3} an optional quote character.
                    retval += string.Format("{0} == {3}{1}{3} {2} ", fieldname, datalist[j], j == (datalist.Length - 1) ? "" : " || ", stringvalue ? "\"" : "");
                }
                retval += ")";
            }

            return retval;
        }

        /// <summary>
        /// True only when the input is non-blank and emailRegex finds a match somewhere inside it.
        /// </summary>
        public static bool checkEmail(string email)
        {
            bool retval = false;
            if (!string.IsNullOrEmpty(email) && !string.IsNullOrWhiteSpace(email))
            {
                return emailRegex.IsMatch(email);
            }


            return retval;
        }

        /// <summary>
        /// Same shape as checkEmail, but using phoneRegex.
        /// </summary>
        public static bool checkPhone(string phone)
        {
            bool retval = false;
            if (!string.IsNullOrEmpty(phone) && !string.IsNullOrWhiteSpace(phone))
            {
                return phoneRegex.IsMatch(phone);
            }

            return retval;
        }

        #region logging
        /// <summary>
        /// Every log helper writes "&lt;logger name&gt;|&lt;message&gt;" through NLog's format
        /// arguments.
        /// </summary>
        private static string logcontentpattern = @"{0}|{1}";
        public static string logPattern => logcontentpattern;
        /// <summary>
        /// Extension form for a plain message; it returns the message so a caller can log it and
        /// return it in one expression.
        /// </summary>
        public static string logError(this Logger logger, string message, int userid = 0)
        {
            logger.Error(logPattern, logger.Name, message);
            return message;
        }
        /// <summary>
        /// Builds one text block covering the exception and every InnerException, numbered from 1
        /// and separated by dashed lines, logs it once as an error and returns it. For
        /// DbEntityValidationException or DbUpdateException, a details section from the helpers
        /// below is appended before logging.
        /// </summary>
        public static string logError(Logger logger, System.Exception ex, int userid)
        {
            System.Text.StringBuilder sb = new StringBuilder();

            var inner = ex;
            int idx = 1;
            sb.AppendLine();
            while (inner != null)
            {
                sb.AppendLine("-------------------------------------------------------------------");
                sb.AppendLine($"Hata:{idx}: {inner.ToString()}");
                sb.AppendLine();
                inner = inner.InnerException;
                idx++;
            }

            sb.AppendLine("-------------------------------------------------------------------");
            // Only the outer exception's type is tested, so a validation exception wrapped inside
            // another exception gets no details section.
            if (ex is DbEntityValidationException)
            {
                var dbEntityValidationException = (DbEntityValidationException)ex;
                sb.AppendLine();
                sb.AppendLine("DbEntityValidationException details:" + getDbEntityValidationException(dbEntityValidationException));
                sb.AppendLine("------------------------------------------------------------------------");
                logger.Error(logPattern, logger.Name, sb.ToString());
            }
            else if (ex is DbUpdateException)
            {
                var dbUpdateException = (DbUpdateException)ex;
                sb.AppendLine();
                sb.AppendLine("DbUpdateException details:" + getDbUpdateException(dbUpdateException));
                sb.AppendLine("------------------------------------------------------------------------");
                logger.Error(logPattern, logger.Name, sb.ToString());
            }
            else
            {
                logger.Error(logPattern, logger.Name, sb.ToString());
            }

            return sb.ToString();
        }
        /// <summary>
        /// Writes one header line per failing entity with its CLR type name and tracking state, one
        /// "Property:Message" line per validation error, and then a blank line.
        /// </summary>
        private static string getDbEntityValidationException(DbEntityValidationException ex)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (var eve in ex.EntityValidationErrors)
            {
                sb.AppendLine("Entity of type " + eve.Entry.Entity.GetType().Name + " in state " + eve.Entry.State.ToString() + " has the following validation errors:");
                foreach (var ve in eve.ValidationErrors)
                {
                    sb.AppendLine(ve.PropertyName + ":" + ve.ErrorMessage);
                }

                sb.AppendLine();
            }
            return sb.ToString();
        }
        /// <summary>
        /// Lists the CLR type and tracking state of each entry attached to the failed update; no
        /// property-level lines are written.
        /// </summary>
        private static string getDbUpdateException(DbUpdateException ex)
        {

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (var eve in ex.Entries)
            {
                sb.AppendLine("Entity of type " + eve.Entity.GetType().Name + " in state " + eve.State.ToString() + " has the following validation errors:");
            }
            return sb.ToString();
        }
        /// <summary>
        /// The Warn, Info and Trace helpers use the same "name|message" pattern but return an empty
        /// string rather than the message.
        /// </summary>
        public static string logWarn(Logger logger, string message, int userid = 0)
        {
            logger.Warn(logPattern, logger.Name, message);
            return "";
        }
        public static string logInfo(Logger logger, string message, int userid = 0)
        {
            logger.Info(logPattern, logger.Name, message);
            return "";
        }

        public static string logTrace(Logger logger, string message, int userid = 0)
        {
            logger.Trace(logPattern, logger.Name, message);
            return "";
        }

        #endregion logging

        #region Base64

        /// <summary>
        /// Encodes the text's UTF-8 bytes; a null string makes GetBytes throw
        /// ArgumentNullException.
        /// </summary>
        public static string Base64Encode(string utf8string)
        {
            var base64EncodedBytes = System.Text.Encoding.UTF8.GetBytes(utf8string);
            return Base64Encode(base64EncodedBytes);
        }
        public static string Base64Encode(byte[] utf8bytes)
        {
            return System.Convert.ToBase64String(utf8bytes);
        }
        /// <summary>
        /// Inverse of Base64Encode(string): FromBase64String throws FormatException on text that is
        /// not valid Base64, and the decoded bytes are read as UTF-8.
        /// </summary>
        public static string Base64Decode(string base64EncodedData)
        {
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return Base64Decode(base64EncodedBytes);
        }

        public static string Base64Decode(byte[] base64EncodedUTF8Bytes)
        {
            return System.Text.Encoding.UTF8.GetString(base64EncodedUTF8Bytes);
        }


        #endregion Base64    

        #region object to byte[].
        /// <summary>
        /// JSON-serializes the object through objectToBytes and Base64-encodes the bytes. For a
        /// null object objectToBytes returns null, and Convert.ToBase64String then throws
        /// ArgumentNullException.
        /// </summary>
        public static string objectToBase64(object inputObject)
        {
            var bytesofObject = objectToBytes(inputObject);
            return Base64Encode(bytesofObject);
        }
        /// <summary>
        /// TypeNameHandling.All makes Json.NET embed a "$type" property with full
        /// assembly-qualified names on each object, so the bytes record the concrete types. Null
        /// input yields null, not an empty array.
        /// </summary>
        public static byte[] objectToBytes(object inputObject)
        {
            var settings = new Newtonsoft.Json.JsonSerializerSettings
            {
                TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All,
                TypeNameAssemblyFormat = FormatterAssemblyStyle.Full
            };
            byte[] utf8Bytes = null;
            if (inputObject != null)
            {
                string base64EncodedData = Newtonsoft.Json.JsonConvert.SerializeObject(inputObject, settings);
                utf8Bytes = System.Text.Encoding.UTF8.GetBytes(base64EncodedData);
            }

            return utf8Bytes;
        }
        /// <summary>
        /// Round trip: Base64 text to a UTF-8 string, back to UTF-8 bytes, then into bytesToObject,
        /// which only accepts bytes.
        /// </summary>
        public static T bas64ToObject<T>(string inputBase64String)
        {
            var base64decodeString = Base64Decode(inputBase64String);
            var base64DecodedBytes = System.Text.Encoding.UTF8.GetBytes(base64decodeString);
            return (T)bytesToObject<T>(base64DecodedBytes);
        }
        /// <summary>
        /// Deserializes into T with TypeNameHandling.None, so the target type comes from T and not
        /// from any "$type" metadata written by objectToBytes. Null bytes return null, and the
        /// result is typed object, so callers cast it as bas64ToObject does.
        /// </summary>
        public static object bytesToObject<T>(byte[] inputBytes)
        {
            var settings = new Newtonsoft.Json.JsonSerializerSettings
            {
                TypeNameHandling = Newtonsoft.Json.TypeNameHandling.None,
                TypeNameAssemblyFormat = FormatterAssemblyStyle.Full
            };

            object retobject = null;
            if (inputBytes != null)
            {
                string base64decodeString = System.Text.Encoding.UTF8.GetString(inputBytes);
                retobject = JsonConvert.DeserializeObject<T>(base64decodeString, settings);
            }

            return retobject;
        }
        #endregion object to byte[]

        /// <summary>
        /// Returns the Name of the XmlEnumAttribute on the enum member that matches the value. A
        /// member without that attribute makes the [0] index throw IndexOutOfRangeException. A
        /// value with no named member, such as a combined flags value, makes GetName return null,
        /// and GetField(null) then throws ArgumentNullException.
        /// </summary>
        public static string GetXmlAttrNameFromEnumValue<T>(T pEnumVal)
        {
            Type type = pEnumVal.GetType();
            FieldInfo info = type.GetField(System.Enum.GetName(typeof(T), pEnumVal));
            XmlEnumAttribute att = (XmlEnumAttribute)info.GetCustomAttributes(typeof(XmlEnumAttribute), false)[0];
            return att.Name;
        }

        /// <summary>
        /// Linear reverse lookup: returns the first member whose XmlEnum name equals value,
        /// ignoring case, and otherwise throws ArgumentException. Members are inspected in order,
        /// so a member without the attribute throws before later members are reached.
        /// </summary>
        public static T GetCodeXmlAttr<T>(string value)
        {
            foreach (object purpose in Enum.GetValues(typeof(T)))
            {
                var currentPurpose = ((T)purpose);
                var currentPurposeAttr = GetXmlAttrNameFromEnumValue(currentPurpose);
                if (currentPurposeAttr.Equals(value, StringComparison.OrdinalIgnoreCase))
                {
                    return (T)purpose;
                }
            }
            throw new ArgumentException("No XmlEnumAttribute code exists for type " + typeof(T) + " corresponding to value of " + value);
        }

        /// <summary>
        /// Same search on member names, ignoring case, so "active" finds a member named Active.
        /// </summary>
        public static T GetCode<T>(string value)
        {
            foreach (object purpose in Enum.GetValues(typeof(T)))
            {
                if (((T)purpose).ToString().Equals(value, StringComparison.OrdinalIgnoreCase))
                {
                    return (T)purpose;
                }
            }
            throw new ArgumentException("No XmlEnumAttribute code exists for type " + typeof(T) + " corresponding to value of " + value);
        }

        /// <summary>
        /// Null or empty input returns null; otherwise the text is loaded through its UTF-8 bytes
        /// and written back out indented. With PreserveWhitespace off, existing indentation is
        /// dropped on load and replaced by new indentation, not added to it.
        /// </summary>
        public static string FormatXml(string xmlString)
        {
            if (string.IsNullOrEmpty(xmlString)) return null;

            XmlDocument doc = new XmlDocument();
            doc.PreserveWhitespace = false;
            doc.LoadBytearray(System.Text.Encoding.UTF8.GetBytes(xmlString));

            return FormatXml(doc);
        }
        /// <summary>
        /// Null or zero-length input returns null before any XML loading is attempted.
        /// </summary>
        public static string FormatXml(byte[] xmlBytearray)
        {
            if (xmlBytearray == null) return null;
            if (xmlBytearray.Count() == 0) return null;

            XmlDocument doc = new XmlDocument();
            doc.LoadBytearray(xmlBytearray);
            return FormatXml(doc);
        }

        /// <summary>
        /// Writes the node through an indented XmlTextWriter into a StringBuilder. The writer must
        /// be disposed, which flushes it, before the builder is read, so the return comes after
        /// both using blocks.
        /// </summary>
        public static string FormatXml(XmlNode xmlNode)
        {
            StringBuilder stringBuilder = new StringBuilder();
            using (StringWriter stringWriter = new StringWriter(stringBuilder))
            {
                using (XmlTextWriter xmlTextWriter = new XmlTextWriter(stringWriter))
                {
                    xmlTextWriter.Formatting = System.Xml.Formatting.Indented;
                    xmlNode.WriteTo(xmlTextWriter);
                }
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Prepares an invoice for display: adds an XML declaration if there is none and, unless a
        /// processing instruction already exists, writes a stylesheet to xsltfilename and adds an
        /// xml-stylesheet instruction that points at it. Sources are tried in order: the last
        /// embedded attachment whose filename contains ".XSL", accepted only if it decodes to more
        /// than 10000 UTF-8 bytes containing "xsl:stylesheet"; then companyxslt; then a copy of
        /// defaultXsltfilename.
        /// </summary>
        public static string InvoiceXmlContent(byte[] invoiceXml, string xsltfilename, string defaultXsltfilename, byte[] companyxslt = null)
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadBytearray(invoiceXml);
            bool declareExists = false;
            bool processingInstructionExists = false;
            // Only top-level children are examined, and any processing instruction there, not only
            // an xml-stylesheet one, skips the stylesheet step.
            foreach (XmlNode node in xmlDocument.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.XmlDeclaration)
                {
                    declareExists = true;
                }
                if (node.NodeType == XmlNodeType.ProcessingInstruction)
                {
                    processingInstructionExists = true;
                }
            }

            // The declaration is placed in front of the root so that it is the first child; the
            // stylesheet instruction is later inserted right after it.
            if (declareExists == false)
            {
                XmlNode xmldeclaration = xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
                xmlDocument.InsertBefore(xmldeclaration, xmlDocument.FirstChild);
            }

            if (processingInstructionExists == false && string.IsNullOrEmpty(xsltfilename) == false)
            {
                // XPath 1.0 has no default namespace, so the invoice namespace is bound to the
                // prefix "dummy" in order to address the root element.
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDocument.NameTable);
                nsmgr.AddNamespace("dummy", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2");
                nsmgr.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                nsmgr.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                nsmgr.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                nsmgr.AddNamespace("ccts", "urn:un:unece:uncefact:documentation:2");
                nsmgr.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");
                nsmgr.AddNamespace("ext", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");
                nsmgr.AddNamespace("qdt", "urn:oasis:names:specification:ubl:schema:xsd:QualifiedDatatypes-2");
                nsmgr.AddNamespace("ubltr", "urn:oasis:names:specification:ubl:schema:xsd:TurkishCustomizationExtensionComponents");
                nsmgr.AddNamespace("udt", "urn:un:unece:uncefact:data:specification:UnqualifiedDataTypesSchemaModule:2");
                nsmgr.AddNamespace("xades", "http://uri.etsi.org/01903/v1.3.2#");

                XmlNodeList xmlnodes = xmlDocument.SelectNodes("dummy:Invoice/cac:AdditionalDocumentReference/cac:Attachment/cbc:EmbeddedDocumentBinaryObject[@filename]", nsmgr);
                bool xsltfileExist = false;
                // Walks the attachments from last to first and stops at the first match, so the
                // last stylesheet in document order wins. The case-insensitive test also accepts
                // ".xslt".
                for (int i = xmlnodes.Count - 1; i >= 0; i--)
                {
                    XmlNode xmlnode = xmlnodes[i];
                    if (xmlnode.Attributes["filename"].InnerText.ToUpper().Contains(".XSL"))
                    {
                        var tstring = Base64Decode(xmlnode.InnerText);
                        var bts = System.Text.Encoding.UTF8.GetBytes(tstring);
                        // The decoded attachment is written even when it fails the size or content
                        // test, and a fallback below then overwrites the same file. Example: a
                        // stylesheet that decodes to 8000 bytes is written, judged too small, and
                        // replaced by companyxslt or the default.
                        File.WriteAllBytes(xsltfilename, bts);
                        xsltfileExist = bts.Length > 10000 && tstring.Contains("xsl:stylesheet");
                        break;
                    }
                }

                if (xsltfileExist == false)
                {
                    if (companyxslt != null)
                    {
                        File.WriteAllBytes(xsltfilename, companyxslt);
                        xsltfileExist = true;
                    }
                }

                if (xsltfileExist == false)
                {
                    var dirpath = Path.GetDirectoryName(xsltfilename);
                    // Overwrites any existing file; if defaultXsltfilename does not exist,
                    // File.Copy throws and the exception leaves this method.
                    File.Copy(defaultXsltfilename, xsltfilename, true);
                }


                // href is the raw xsltfilename, so the viewer resolves it exactly as given, as a
                // local path or a relative URI.
                XmlProcessingInstruction pi = xmlDocument.CreateProcessingInstruction("xml-stylesheet", $"type=\"text/xsl\" href=\"{xsltfilename}\"");
                xmlDocument.InsertAfter(pi, xmlDocument.FirstChild);
            }
            return xmlDocument.OuterXml;
        }

        /// <summary>
        /// Returns the decoded text of the last attachment whose filename contains ".XSL", or an
        /// empty string when there is none. Unlike InvoiceXmlContent, it applies no size or content
        /// check.
        /// </summary>
        public static string ExtractXsltFromInvoce(byte[] invoiceXml)
        {
            var retval = "";
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadBytearray(invoiceXml);

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDocument.NameTable);
            nsmgr.AddNamespace("dummy", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2");
            nsmgr.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            nsmgr.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            nsmgr.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
            nsmgr.AddNamespace("ccts", "urn:un:unece:uncefact:documentation:2");
            nsmgr.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");
            nsmgr.AddNamespace("ext", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");
            nsmgr.AddNamespace("qdt", "urn:oasis:names:specification:ubl:schema:xsd:QualifiedDatatypes-2");
            nsmgr.AddNamespace("ubltr", "urn:oasis:names:specification:ubl:schema:xsd:TurkishCustomizationExtensionComponents");
            nsmgr.AddNamespace("udt", "urn:un:unece:uncefact:data:specification:UnqualifiedDataTypesSchemaModule:2");
            nsmgr.AddNamespace("xades", "http://uri.etsi.org/01903/v1.3.2#");

            XmlNodeList xmlnodes = xmlDocument.SelectNodes("dummy:Invoice/cac:AdditionalDocumentReference/cac:Attachment/cbc:EmbeddedDocumentBinaryObject[@filename]", nsmgr);
            XmlNode xmlnode;
            for (int i = xmlnodes.Count - 1; i >= 0; i--)
            {
                xmlnode = xmlnodes[i];
                if (xmlnode.Attributes["filename"].InnerText.ToUpper().Contains(".XSL"))
                {
                    retval = Base64Decode(xmlnode.InnerText);
                    break;
                }
            }
            return retval;
        }

        /// <summary>
        /// Same preparation as InvoiceXmlContent for an application response, with two differences:
        /// any embedded ".XSL" attachment is accepted without a size or content check, and the
        /// fallback is "appResponse.xslt" taken from the directory of xsltfilename.
        /// </summary>
        public static string ApplicationResponseXmlContent(byte[] applicationreponseXml, string xsltfilename)
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadBytearray(applicationreponseXml);
            bool declareExists = false;
            bool processingInstructionExists = false;
            foreach (XmlNode node in xmlDocument.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.XmlDeclaration)
                {
                    declareExists = true;
                }
                if (node.NodeType == XmlNodeType.ProcessingInstruction)
                {
                    processingInstructionExists = true;
                }
            }

            if (declareExists == false)
            {
                XmlNode xmldeclaration = xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
                xmlDocument.InsertBefore(xmldeclaration, xmlDocument.FirstChild);
            }

            if (processingInstructionExists == false && string.IsNullOrEmpty(xsltfilename) == false)
            {
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDocument.NameTable);
                nsmgr.AddNamespace("dummy", "urn:oasis:names:specification:ubl:schema:xsd:ApplicationResponse-2");
                nsmgr.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                nsmgr.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                nsmgr.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                nsmgr.AddNamespace("ccts", "urn:un:unece:uncefact:documentation:2");
                nsmgr.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");
                nsmgr.AddNamespace("ext", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");
                nsmgr.AddNamespace("qdt", "urn:oasis:names:specification:ubl:schema:xsd:QualifiedDatatypes-2");
                nsmgr.AddNamespace("ubltr", "urn:oasis:names:specification:ubl:schema:xsd:TurkishCustomizationExtensionComponents");
                nsmgr.AddNamespace("udt", "urn:un:unece:uncefact:data:specification:UnqualifiedDataTypesSchemaModule:2");
                nsmgr.AddNamespace("xades", "http://uri.etsi.org/01903/v1.3.2#");

                // The lookup path runs through DocumentResponse/DocumentReference instead of the
                // invoice's AdditionalDocumentReference.
                XmlNodeList xmlnodes = xmlDocument.SelectNodes("dummy:ApplicationResponse/cac:DocumentResponse/cac:DocumentReference/cac:Attachment/cbc:EmbeddedDocumentBinaryObject[@filename]", nsmgr);
                bool xsltfileExist = false;
                for (int i = xmlnodes.Count - 1; i >= 0; i--)
                {
                    XmlNode xmlnode = xmlnodes[i];
                    if (xmlnode.Attributes["filename"].InnerText.ToUpper().Contains(".XSL"))
                    {
                        var tstring = Base64Decode(xmlnode.InnerText);
                        var bts = System.Text.Encoding.UTF8.GetBytes(tstring);
                        File.WriteAllBytes(xsltfilename, bts);
                        xsltfileExist = true;
                        break;
                    }
                }

                if (xsltfileExist == false)
                {
                    var dirpath = Path.GetDirectoryName(xsltfilename);
                    // The fallback file must already exist next to the target; otherwise File.Copy
                    // throws FileNotFoundException.
                    File.Copy(Path.Combine(dirpath, "appResponse.xslt"), xsltfilename, true);
                }

                XmlProcessingInstruction pi = xmlDocument.CreateProcessingInstruction("xml-stylesheet", $"type=\"text/xsl\" href=\"{xsltfilename}\"");
                xmlDocument.InsertAfter(pi, xmlDocument.FirstChild);
            }
            return xmlDocument.OuterXml;

        }

        /// <summary>
        /// Same as ApplicationResponseXmlContent, including the ApplicationResponse root namespace
        /// and attachment path, except that the fallback stylesheet is "sysResponse.xslt".
        /// </summary>
        public static string SystemResponseXmlContent(byte[] applicationreponseXml, string xsltfilename)
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadBytearray(applicationreponseXml);
            bool declareExists = false;
            bool processingInstructionExists = false;
            foreach (XmlNode node in xmlDocument.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.XmlDeclaration)
                {
                    declareExists = true;
                }
                if (node.NodeType == XmlNodeType.ProcessingInstruction)
                {
                    processingInstructionExists = true;
                }
            }

            if (declareExists == false)
            {
                XmlNode xmldeclaration = xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
                xmlDocument.InsertBefore(xmldeclaration, xmlDocument.FirstChild);
            }

            if (processingInstructionExists == false && string.IsNullOrEmpty(xsltfilename) == false)
            {
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDocument.NameTable);
                nsmgr.AddNamespace("dummy", "urn:oasis:names:specification:ubl:schema:xsd:ApplicationResponse-2");
                nsmgr.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                nsmgr.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                nsmgr.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                nsmgr.AddNamespace("ccts", "urn:un:unece:uncefact:documentation:2");
                nsmgr.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");
                nsmgr.AddNamespace("ext", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");
                nsmgr.AddNamespace("qdt", "urn:oasis:names:specification:ubl:schema:xsd:QualifiedDatatypes-2");
                nsmgr.AddNamespace("ubltr", "urn:oasis:names:specification:ubl:schema:xsd:TurkishCustomizationExtensionComponents");
                nsmgr.AddNamespace("udt", "urn:un:unece:uncefact:data:specification:UnqualifiedDataTypesSchemaModule:2");
                nsmgr.AddNamespace("xades", "http://uri.etsi.org/01903/v1.3.2#");

                XmlNodeList xmlnodes = xmlDocument.SelectNodes("dummy:ApplicationResponse/cac:DocumentResponse/cac:DocumentReference/cac:Attachment/cbc:EmbeddedDocumentBinaryObject[@filename]", nsmgr);
                bool xsltfileExist = false;
                for (int i = xmlnodes.Count - 1; i >= 0; i--)
                {
                    XmlNode xmlnode = xmlnodes[i];
                    if (xmlnode.Attributes["filename"].InnerText.ToUpper().Contains(".XSL"))
                    {
                        var tstring = Base64Decode(xmlnode.InnerText);
                        var bts = System.Text.Encoding.UTF8.GetBytes(tstring);
                        File.WriteAllBytes(xsltfilename, bts);
                        xsltfileExist = true;
                        break;
                    }
                }

                if (xsltfileExist == false)
                {
                    var dirpath = Path.GetDirectoryName(xsltfilename);
                    File.Copy(Path.Combine(dirpath, "sysResponse.xslt"), xsltfilename, true);
                }

                XmlProcessingInstruction pi = xmlDocument.CreateProcessingInstruction("xml-stylesheet", $"type=\"text/xsl\" href=\"{xsltfilename}\"");
                xmlDocument.InsertAfter(pi, xmlDocument.FirstChild);
            }
            return xmlDocument.OuterXml;

        }
        /// <summary>
        /// Serializes item to a string. heading decides whether the XML declaration is written, a
        /// null encoding becomes UTF-8, and ns supplies the prefixes the serializer emits.
        /// </summary>
        public static string XmlSerialize<T>(T item, XmlSerializerNamespaces ns, Encoding encoding, bool heading)
        {


            var serializer = new XmlSerializer(typeof(T));

            string retvalue = "";

            if (encoding == null)
            {
                encoding = System.Text.Encoding.UTF8;
            }

            using (MemoryStream stream1 = new MemoryStream())
            {
                // The XmlWriter writes through this StreamWriter, so the bytes in stream1 use the
                // StreamWriter's encoding.
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(stream1))
                {

                    XmlWriterSettings setting = new XmlWriterSettings() { Encoding = encoding, OmitXmlDeclaration = !heading };
                    using (System.Xml.XmlWriter XWriter = System.Xml.XmlWriter.Create(writer, setting))
                    {

                        serializer.Serialize(XWriter, item, ns);
                        // Flushing pushes the serialized text into stream1 before the stream is
                        // rewound. Closing the XmlWriter leaves the StreamWriter and stream open,
                        // because CloseOutput is left at its default of false.
                        XWriter.Flush();

                        retvalue = XWriter.ToString();

                        XWriter.Close();
                    }


                    using (System.IO.StreamReader reader = new System.IO.StreamReader(stream1))
                    {
                        // Writing left the position at the end of the stream; without rewinding,
                        // ReadToEnd would return an empty string.
                        stream1.Position = 0;
                        retvalue = reader.ReadToEnd();

                        reader.Close();
                    }

                }
            }

            return retvalue;
        }

        /// <summary>
        /// Reads a T from the bytes, decoded with the given encoding or with UTF-8 when it is null.
        /// A null array makes the MemoryStream constructor throw ArgumentNullException.
        /// </summary>
        public static T XmlDeSerialize<T>(byte[] item, XmlSerializerNamespaces ns, Encoding encoding)
        {
            if (encoding == null)
            {
                encoding = System.Text.Encoding.UTF8;
            }

            var invoicestream = new MemoryStream(item);
            var serializer = new XmlSerializer(typeof(T));
            StreamReader reader = new StreamReader(invoicestream, encoding);
            return (T)serializer.Deserialize(reader);
        }

        /// <summary>
        /// Removes only the exact declaration text with lowercase "utf-8" and double quotes, so
        /// other declarations stay. Anything before the first '&lt;' is then cut:
        /// "\r\n&lt;Invoice/&gt;" loses its two leading characters. A null input throws.
        /// </summary>
        public static string RemoveXmlHeader(string inputXml)
        {
            string retval = inputXml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
            var valclosetag = retval.IndexOf("<");
            if (valclosetag > 0)
            {
                retval = retval.Remove(0, valclosetag);
            }

            return retval;
        }

        /// <summary>
        /// Removes the fraction and offset only from timestamps with exactly seven fraction digits,
        /// so "10:20:30.1234567+03:00" becomes "10:20:30", while "10:20:30.123+03:00" and a
        /// trailing "Z" are left unchanged.
        /// </summary>
        public static string RemoveTimeZone(string inputXml)
        {
            inputXml = timeZoneRegex.Replace(inputXml, "$1");
            return inputXml;
        }
        /// <summary>
        /// Returns the Value of the first item produced by Zipping.zip2XmlNew and ignores any
        /// others; First throws if there are no items.
        /// </summary>
        public static string EnvlelopeZippedToXml(byte[] zippedenvelope)
        {
            var xmlstrings = Zipping.zip2XmlNew(zippedenvelope);

            return xmlstrings.First().Value;
        }

        /// <summary>
        /// Unzips an envelope and deserializes its first XML item into a StandardBusinessDocument.
        /// On any failure, the exception is logged, the zip and that XML are written to fixed files
        /// under c:\logs, and the exception is rethrown with its stack trace intact.
        /// </summary>
        public static elbelia.common.Ubltr.StandardBusinessDocumentHeader21.StandardBusinessDocument EnvlelopeZippedToUbl(byte[] zippedenvelope)
        {
            var xmlstrings = Zipping.zip2XmlNew(zippedenvelope);

            var sxmls = xmlstrings.First();
            try
            {
                XDocument xDoc = XDocument.Parse(sxmls.Value, LoadOptions.PreserveWhitespace);
                XPathNavigator xNavigator = xDoc.CreateNavigator();
                xNavigator.MoveToFollowing(XPathNodeType.Element);
                IDictionary<string, string> namespacesInScope = xNavigator.GetNamespacesInScope(XmlNamespaceScope.All);


                // The namespace declarations in scope on the first element are copied into
                // XmlSerializerNamespaces and passed on to XmlDeSerialize.
                XPathDocument doc = new XPathDocument(new StringReader(sxmls.Value));
                XPathNavigator navigator = doc.CreateNavigator();
                navigator.MoveToFollowing(XPathNodeType.Element);
                IDictionary<string, string> namespaces = navigator.GetNamespacesInScope(XmlNamespaceScope.All);


                XmlSerializerNamespaces xmlnamespaces = new XmlSerializerNamespaces();

                foreach (KeyValuePair<string, string> localKertnsAndNS in namespaces)
                {
                    xmlnamespaces.Add(localKertnsAndNS.Key, localKertnsAndNS.Value);
                }
                var ubldocument = XmlDeSerialize<elbelia.common.Ubltr.StandardBusinessDocumentHeader21.StandardBusinessDocument>(
                    System.Text.Encoding.UTF8.GetBytes(sxmls.Value),
                    (XmlSerializerNamespaces)xmlnamespaces,
                    System.Text.Encoding.UTF8);

                return ubldocument;
            }
            catch (Exception ex)
            {
                logError(logger, ex, 0);
                // Each failure overwrites the same two files, so only the most recent unreadable
                // envelope is kept.
                File.WriteAllBytes(@"c:\logs\okunamayan_zarf.zip", zippedenvelope);
                File.WriteAllBytes(@"c:\logs\okunamayan_zarf_içeriği.xml", System.Text.Encoding.UTF8.GetBytes(sxmls.Value));
                throw;
            }
        }
        /// <summary>
        /// Deserializes the XML held in the envelope's Any element into a Package.
        /// </summary>
        public static elbelia.common.Ubltr.Package12.Package GetEnvelopePackage(elbelia.common.Ubltr.StandardBusinessDocumentHeader21.StandardBusinessDocument ublenvelope)
        {
            return elbelia.common.Ubltr.Package12.Package.Deserialize(ublenvelope.Any.OuterXml);
        }
        /// <summary>
        /// For a sender envelope, deserializes each element of the package's first ElementList as
        /// an InvoiceType; for any other envelope type the list is empty. The package is parsed
        /// before the type check, so an unreadable package throws whatever the type is. Elements
        /// beyond Elements[0] are not read.
        /// </summary>
        public static List<elbelia.common.Ubltr.Invoice21.InvoiceType> GetEnvelopeInvoices(elbelia.common.Ubltr.StandardBusinessDocumentHeader21.StandardBusinessDocument ublenvelope)
        {
            var list = new List<elbelia.common.Ubltr.Invoice21.InvoiceType>();
            var package = GetEnvelopePackage(ublenvelope);

            if (ublenvelope.StandardBusinessDocumentHeader.DocumentIdentification.Type == GibEnvelopeType.SenderEnvelope.ToDescription())
            {
                for (int i = 0; i < package.Elements[0].ElementList.Any.Count(); i++)
                {
                    var invoice = elbelia.common.Ubltr.Invoice21.InvoiceType.Deserialize(package.Elements[0].ElementList.Any[i].OuterXml);
                    list.Add(invoice);
                }
            }

            return list;

        }
        /// <summary>
        /// Same as GetEnvelopeInvoices but for postbox envelopes, whose elements are deserialized
        /// as ApplicationResponseType.
        /// </summary>
        public static List<elbelia.common.Ubltr.ApplicationResponse21.ApplicationResponseType> GetEnvelopeApplicationResponses(elbelia.common.Ubltr.StandardBusinessDocumentHeader21.StandardBusinessDocument ublenvelope)
        {
            var list = new List<elbelia.common.Ubltr.ApplicationResponse21.ApplicationResponseType>();
            var package = GetEnvelopePackage(ublenvelope);

            if (ublenvelope.StandardBusinessDocumentHeader.DocumentIdentification.Type == GibEnvelopeType.PostboxEnvelope.ToDescription())
            {
                for (int i = 0; i < package.Elements[0].ElementList.Any.Count(); i++)
                {
                    var appresp = elbelia.common.Ubltr.ApplicationResponse21.ApplicationResponseType.Deserialize(package.Elements[0].ElementList.Any[i].OuterXml);
                    list.Add(appresp);
                }
            }

            return list;

        }
        /// <summary>
        /// For a system envelope, returns the first element of the first ElementList as an
        /// ApplicationResponseType; for other types it returns null. An empty ElementList makes
        /// Any[0] throw.
        /// </summary>
        public static elbelia.common.Ubltr.ApplicationResponse21.ApplicationResponseType GetEnvelopeSystemResponse(elbelia.common.Ubltr.StandardBusinessDocumentHeader21.StandardBusinessDocument ublenvelope)
        {
            var package = GetEnvelopePackage(ublenvelope);

            if (ublenvelope.StandardBusinessDocumentHeader.DocumentIdentification.Type == GibEnvelopeType.SystemEnvelope.ToDescription())
            {
                var appresp = elbelia.common.Ubltr.ApplicationResponse21.ApplicationResponseType.Deserialize(package.Elements[0].ElementList.Any[0].OuterXml);
                return appresp;
            }

            return null;
        }
        /// <summary>
        /// Returns the outer XML of each invoice in an envelope string. The typed path takes the
        /// children of the first ElementList. If deserialization fails, or no ElementList exists so
        /// that Item(0) is null and ChildNodes throws, the catch reloads the raw text and takes
        /// every element whose qualified name is exactly "Invoice".
        /// </summary>
        public static List<string> GetEnvelopeInvoiceXmlStrings(string ublenvelopexmlstring)
        {
            var retval = new List<string>();
            XmlNodeList xmlNodeList = null;
            var xmlstring = ublenvelopexmlstring;
            try
            {
                var ble = elbelia.common.Ubltr.StandardBusinessDocumentHeader21.StandardBusinessDocument.Deserialize(xmlstring);
                xmlNodeList = ble.Any.GetElementsByTagName("ElementList").Item(0).ChildNodes;
            }
            catch (Exception ex)
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.LoadBytearray(System.Text.Encoding.UTF8.GetBytes(xmlstring));
                xmlNodeList = xDoc.GetElementsByTagName("Invoice");
            }

            foreach (XmlNode node in xmlNodeList)
            {
                // Keeps nodes whose name contains "Invoice", which admits prefixed names such as
                // "inv:Invoice" and drops text or whitespace nodes named "#text".
                if (node.Name.Contains("Invoice") == false) continue;
                retval.Add(node.OuterXml);
            }

            return retval;
        }
        /// <summary>
        /// Same two-path extraction as GetEnvelopeInvoiceXmlStrings, applied to
        /// "ApplicationResponse" elements.
        /// </summary>
        public static List<string> GetEnvelopeApplicationResponseXmlStrings(string ublenvelopexmlstring)
        {
            var retval = new List<string>();
            XmlNodeList xmlNodeList = null;
            var xmlstring = ublenvelopexmlstring;
            try
            {
                var ble = elbelia.common.Ubltr.StandardBusinessDocumentHeader21.StandardBusinessDocument.Deserialize(xmlstring);
                xmlNodeList = ble.Any.GetElementsByTagName("ElementList").Item(0).ChildNodes;
            }
            catch (Exception ex)
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.LoadBytearray(System.Text.Encoding.UTF8.GetBytes(xmlstring));
                xmlNodeList = xDoc.GetElementsByTagName("ApplicationResponse");
            }

            foreach (XmlNode node in xmlNodeList)
            {
                if (node.Name.Contains("ApplicationResponse") == false) continue;
                retval.Add(node.OuterXml);
            }

            return retval;
        }

        /// <summary>
        /// Sends an HTML email over SMTP configured in the app settings. A blank sender falls back
        /// to the "credentialsUser" setting. If the sender, subject, body or receivers are still
        /// missing, the method returns without sending and without throwing. Attachments are opened
        /// from the given file paths.
        /// </summary>
        public static void sendEmail(string emailSender, string[] emailReceivers, string emailSubject, string emailBody, List<string> filenames = null)
        {
            if (string.IsNullOrEmpty(emailSender))
            {
                emailSender = System.Configuration.ConfigurationManager.AppSettings["credentialsUser"];
            }

            if (!string.IsNullOrEmpty(emailSender) &&
                !string.IsNullOrEmpty(emailSubject) &&
                !string.IsNullOrEmpty(emailBody)
                && emailReceivers != null && emailReceivers.Length > 0)
            {
                using MailMessage message = new MailMessage();
                message.From = new MailAddress(emailSender);
                for (int i = 0; i < emailReceivers.Length; i++)
                {
                    // MailAddressCollection.Add parses the string, so a single entry may hold
                    // several comma-separated addresses.
                    message.To.Add(emailReceivers[i]);
                }

                message.Subject = emailSubject;
                message.IsBodyHtml = true;
                // Only the platform's newline sequence is replaced, so on Windows a lone "\n" is
                // left as is and renders as a space in HTML.
                message.Body = emailBody.Replace(Environment.NewLine, "<br/>");
                if (filenames != null)
                {
                    foreach (string filename in filenames)
                    {
                        message.Attachments.Add(new Attachment(filename));
                    }
                }
                // Smtp client configuration
                var emailport = Convert.ToInt32(ConfigurationManager.AppSettings["emailPort"]);
                // Host and port come from "emailHost" and "emailPort"; a missing port setting
                // becomes 0 through Convert.ToInt32(null).
                var emailhost = ConfigurationManager.AppSettings["emailHost"];

                using SmtpClient smtpClient = new SmtpClient(emailhost, emailport);
                smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                // UseDefaultCredentials is set before Credentials because setting it replaces the
                // Credentials property; assigning the explicit NetworkCredential afterwards keeps
                // that credential in place.
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["UseDefaultCredentials"]))
                {
                    smtpClient.UseDefaultCredentials = Convert.ToBoolean(ConfigurationManager.AppSettings["UseDefaultCredentials"]);
                }

                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["credentialsUser"]))
                {
                    smtpClient.Credentials = new NetworkCredential(ConfigurationManager.AppSettings["credentialsUser"], ConfigurationManager.AppSettings["credentialsPass"]);
                }

                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["EnableSsl"]))
                {
                    smtpClient.EnableSsl = Convert.ToBoolean(ConfigurationManager.AppSettings["EnableSsl"]);
                }

                // Send blocks until the server takes the message, and failures reach the caller as
                // SmtpException. The using declarations dispose the message and client at the end
                // of the block, which also releases the attachment files.
                smtpClient.Send(message);
            }
        }

        /// <summary>
        /// Formats a value for display, using en-US by default. An int uses "#,##0" (1234567 gives
        /// "1,234,567"). A double uses grouping and decimaldigit decimals (1234.5 with 2 gives
        /// "1,234.50"). A DateTime uses formatstr, else the "localDateFormat" setting, else
        /// "dd/MM/yyyy". Other types fall back to ToString(), and null gives "".
        /// </summary>
        public static string ProcessMyDataItem(object myValue, byte decimaldigit = 2, int length = 0, CultureInfo ci = null, string formatstr= "")
        {
            if (ci == null)
                ci = new CultureInfo("en-US");

            if (myValue == null)
            {
                return "";
            }
            else
            {
                string svalue = myValue.ToString();
                // The checks compare exact runtime types, so a boxed int? is handled as int, while
                // float, long and decimal reach only the ToString() fallback.
                if (myValue.GetType() == typeof(int))
                {
                    if (formatstr== "") formatstr = "#,##0";
                    svalue = Convert.ToInt32(myValue).ToString(formatstr, ci);
                }

                if (myValue.GetType() == typeof(double))
                {
                    if (formatstr== "")
                    {
                        formatstr = string.Format("#,##0.{0}", new string('0', decimaldigit));
                    }
                        
                    svalue = Convert.ToDouble(myValue).ToString(formatstr, ci);
                }

                if (myValue.GetType() == typeof(DateTime))
                {
                    if (formatstr == "")
                    {
                        formatstr = ConfigurationManager.AppSettings["localDateFormat"];
                        if (string.IsNullOrEmpty(formatstr)) formatstr = "dd/MM/yyyy";

                    }
                        
                    // ci reaches only Convert.ToDateTime, which returns a DateTime unchanged.
                    // ToString(formatstr) then uses the current culture, so "/" in "dd/MM/yyyy"
                    // becomes that culture's date separator.
                    svalue = Convert.ToDateTime(myValue, ci).ToString(formatstr);
                }


                return svalue;
            }
        }

        /// <summary>
        /// Like ProcessMyDouble but without group separators: "1234.5" with 2 digits gives
        /// "1234.50". numberci parses string input and ci formats the output, so numberci en-US
        /// with ci de-DE turns "1234.5" into "1234,50". Any conversion failure returns the value's
        /// own ToString().
        /// </summary>
        public static string ProcessMyDoubleWithoutComma(object myValue, byte decimaldigit = 2, CultureInfo ci = null, CultureInfo numberci = null)
        {
            if (ci == null)
                ci = new CultureInfo("en-US");
            if (numberci == null)
                numberci = new CultureInfo("en-US");


            if (myValue == null) return "";
            string svalue = myValue.ToString();

            try
            {
                var formatstr = string.Format("#0.{0}", new string('0', decimaldigit));
                svalue = Convert.ToDouble(myValue, numberci).ToString(formatstr, ci);

            }
            catch
            {
                ;
            }
            return svalue;
        }
        public static string ProcessMyDouble(object myValue, byte decimaldigit = 2, CultureInfo ci = null, CultureInfo numberci = null)
        {
            if (ci == null)
                ci = new CultureInfo("en-US");
            if (numberci == null)
                numberci = new CultureInfo("en-US");


            if (myValue == null) return "";
            string svalue = myValue.ToString();

            try
            {
                var formatstr = string.Format("#,##0.{0}", new string('0', decimaldigit));
                svalue = Convert.ToDouble(myValue, numberci).ToString(formatstr, ci);

            }
            catch
            {
                ;
            }
            return svalue;
        }

        /// <summary>
        /// Directory of the executing assembly, taken from its CodeBase URI. UnescapeDataString
        /// turns escapes such as "%20" back into spaces so the path can be used on disk. For a
        /// shadow-copied assembly this is the original location, not the copy.
        /// </summary>
        public static string AssemblyDirectory
        {
            get
            {
                string codeBase = Assembly.GetExecutingAssembly().CodeBase;
                UriBuilder uri = new UriBuilder(codeBase);
                string path = Uri.UnescapeDataString(uri.Path);
                return System.IO.Path.GetDirectoryName(path);
            }
        }


        public static string AssemblyVersion
        {
            get
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                Version version = assembly.GetName().Version;
                return version.ToString(4);
            }
        }
    }

}
