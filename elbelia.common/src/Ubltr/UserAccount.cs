/*
 * Maps the GIB user-account documents for XmlSerializer: a ProcessUserAccount root and a
 * CancelUserAccount root share one application area and one user-account shape, and differ in
 * their root name and in the verb, Process or Cancel, inside their data area. Each element is
 * placed in the HR-XML or OAGIS namespace through the Ns constants; an element read under the
 * wrong one is skipped and its property stays null. Repeated elements are arrays marked with
 * XmlElement, and text-only values use small classes whose XmlText property holds the element
 * text.
 */
using System.Xml.Serialization;

namespace elbelia.common.Ubltr.UserAccount21
{
    /// <summary>
    /// The GIB user-account documents (HR-XML 3 nouns in an OAGIS 9 frame) that open and close a
    /// company's accounts, with only the members that are filled in.
    /// </summary>
    [XmlRoot("ProcessUserAccount", Namespace = Ns.Hr)]
    public class ProcessUserAccountType
    {
        /// <summary>
        /// ApplicationArea is an OAGIS element inside the HR-XML root, so it names its namespace
        /// explicitly.
        /// </summary>
        [XmlElement(Namespace = Ns.Oa)]
        public ApplicationAreaType ApplicationArea { get; set; }
        public ProcessUserAccountDataAreaType DataArea { get; set; }
    }

    [XmlRoot("CancelUserAccount", Namespace = Ns.Hr)]
    public class CancelUserAccountType
    {
        [XmlElement(Namespace = Ns.Oa)]
        public ApplicationAreaType ApplicationArea { get; set; }
        public CancelUserAccountDataAreaType DataArea { get; set; }
    }

    [XmlType(Namespace = Ns.Hr)]
    public class ProcessUserAccountDataAreaType
    {
        [XmlElement(Namespace = Ns.Oa)]
        public ProcessType Process { get; set; }
        /// <summary>
        /// UserAccount elements repeat inline, without a wrapper, and each one becomes an array
        /// item.
        /// </summary>
        [XmlElement("UserAccount")]
        public UserAccountType[] UserAccount { get; set; }
    }

    [XmlType(Namespace = Ns.Hr)]
    public class CancelUserAccountDataAreaType
    {
        [XmlElement(Namespace = Ns.Oa)]
        public CancelType Cancel { get; set; }
        [XmlElement("UserAccount")]
        public UserAccountType[] UserAccount { get; set; }
    }

    [XmlType(Namespace = Ns.Oa)]
    public class ApplicationAreaType
    {
        public SenderType Sender { get; set; }
        /// <summary>
        /// Receiver may repeat in the same inline way.
        /// </summary>
        [XmlElement("Receiver")]
        public ReceiverType[] Receiver { get; set; }
        /// <summary>
        /// Kept as text, not parsed as a date, so any timestamp format is read as written.
        /// </summary>
        public string CreationDateTime { get; set; }
        public SignatureType Signature { get; set; }
    }

    [XmlType(Namespace = Ns.Oa)]
    public class SenderType
    {
        public IdentifierType1 LogicalID { get; set; }
    }

    [XmlType(Namespace = Ns.Oa)]
    public class ReceiverType { }

    [XmlType(Namespace = Ns.Oa)]
    public class SignatureType { }

    [XmlType(Namespace = Ns.Oa)]
    public class ProcessType { }

    [XmlType(Namespace = Ns.Oa)]
    public class CancelType { }

    [XmlType(Namespace = Ns.Hr)]
    public class UserAccountType
    {
        public IdentifierType2 UserID { get; set; }
        public PersonNameType PersonName { get; set; }
        [XmlElement("UserRole")]
        public UserRoleType[] UserRole { get; set; }
        [XmlElement("AuthorizedWorkScope")]
        public WorkScopeType[] AuthorizedWorkScope { get; set; }
        public AccountConfigurationType AccountConfiguration { get; set; }
    }

    [XmlType(Namespace = Ns.Hr)]
    public class PersonNameType
    {
        [XmlElement(Namespace = Ns.Oa)]
        public FormattedNameType FormattedName { get; set; }
        /// <summary>
        /// GivenName is taken from the OAGIS namespace, while MiddleName and FamilyName fall back
        /// to the HR-XML namespace of PersonNameType.
        /// </summary>
        [XmlElement("GivenName", Namespace = Ns.Oa)]
        public NameType1[] GivenName { get; set; }
        public MiddleNameType MiddleName { get; set; }
        [XmlElement("FamilyName")]
        public FamilyNameType[] FamilyName { get; set; }
    }

    [XmlType(Namespace = Ns.Hr)]
    public class UserRoleType
    {
        /// <summary>
        /// RoleCode is read as a bare string; RoleName goes through TextType1 to take its element
        /// text.
        /// </summary>
        public string RoleCode { get; set; }
        public TextType1 RoleName { get; set; }
    }

    [XmlType(Namespace = Ns.Hr)]
    public class WorkScopeType
    {
        public CodeType1 WorkScopeCode { get; set; }
        public string WorkScopeName { get; set; }
    }

    [XmlType(Namespace = Ns.Hr)]
    public class AccountConfigurationType
    {
        [XmlElement("UserOptionCode")]
        public CodeType1[] UserOptionCode { get; set; }
    }

    /// <summary>
    /// Each of these classes holds just the element's text through XmlText.
    /// </summary>
    public class IdentifierType1 { [XmlText] public string Value { get; set; } }
    public class IdentifierType2 { [XmlText] public string Value { get; set; } }
    public class FormattedNameType { [XmlText] public string Value { get; set; } }
    public class NameType1 { [XmlText] public string Value { get; set; } }
    public class MiddleNameType { }
    public class FamilyNameType { [XmlText] public string Value { get; set; } }
    public class TextType1 { [XmlText] public string Value { get; set; } }
    public class CodeType1 { [XmlText] public string Value { get; set; } }

    /// <summary>
    /// These strings must equal the document's namespace URIs exactly, or the elements under them
    /// are not recognised.
    /// </summary>
    internal static class Ns
    {
        internal const string Hr = "http://www.hr-xml.org/3";
        internal const string Oa = "http://www.openapplications.org/oagis/9";
    }
}
