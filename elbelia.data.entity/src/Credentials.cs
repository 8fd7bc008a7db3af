/*
 * Carries a user name, password and culture name between caller and service inside a SOAP message
 * header. ToMessageHeader serializes the whole instance under the header name and namespace held
 * in the two constants.
 */
using System;
using System.ServiceModel.Channels;

namespace elbelia.data.entity
{
    public class Credentials
    {
        public const string CredentialsHeader = "Credentials";
        public const string CredentialsNamespace = "http://www.vendor-headers.example";

        public String UserName { get; set; }
        public String Password { get; set; }

        public String CultureName { get; set; }

        public MessageHeader ToMessageHeader()
        {
            MessageHeader messageHeader = MessageHeader.CreateHeader(CredentialsHeader, CredentialsNamespace, this);

            return messageHeader;
        }

        /// <summary>
        /// Looks the header up by the same name and namespace and deserializes it, so both sides
        /// must agree on those constants.
        /// </summary>
        public static Credentials FromMessageHeader(Message message)
        {
            int headerIndex = message.Headers.FindHeader(CredentialsHeader, CredentialsNamespace);
            Credentials credentials = message.Headers.GetHeader<Credentials>(headerIndex);

            return credentials;
        }
    }
}
