/*
 * Fetches one signing certificate. The remote service is probed with heartBeat and asked about the
 * key through getCertOwnerVknTcknInfo, and on success the entity is built by parsing the key text
 * itself rather than the service reply. Each failure is logged and returns null, and the client is
 * closed or aborted on every path.
 */
using elbelia.data.entity.Company;
using elbelia.data.entity.Signature;
using elbelia.data.Repository.Company;
using ralvoNorWCFClient;
using NLog;
using System;
using System.ServiceModel;
using System.Text.RegularExpressions;

namespace elbelia.data.Repository.Signature
{
    public class SignatureRepository : BaseRepositoryWithEntity<string, SignatureEntity>
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        public SignatureRepository(int userId)
        {
            UserId = userId;
        }

        /// <summary>
        /// Of the service reply only result.success is used; the other returned data is ignored.
        /// </summary>
        public SignatureEntity GetEntity(string certificationKey)
        {
            var client = new ralvoNorWCFInterfaceClient("WSHttpBinding_ralvoNorWCFInterface");
            try
            {
                client.heartBeat();
            }
            catch (Exception e)
            {
                elbelia.common.Tools.logError(logger, e, UserId);
                // Aborts directly, because the finally block below does not cover this probe.
                client.Abort();
                return null;
            }

            try
            {
                var result = client.getCertOwnerVknTcknInfo(certificationKey);
                if (!result.success)
                {
                    elbelia.common.Tools.logError(logger, result.message, UserId);
                    return null;
                }

                return DataToEntity(certificationKey);
            }
            catch (Exception e)
            {
                elbelia.common.Tools.logError(logger, e, UserId);
                return null;
            }
            finally
            {
                CloseClient(client);
            }
        }

        /// <summary>
        /// A faulted channel is aborted instead of closed, and a Close that still throws also ends
        /// in Abort.
        /// </summary>
        private static void CloseClient(ralvoNorWCFInterfaceClient client)
        {
            try
            {
                if (client.State == CommunicationState.Faulted)
                    client.Abort();
                else
                    client.Close();
            }
            catch (Exception)
            {
                client.Abort();
            }
        }

        protected override SignatureEntity DataToEntity(string dataClass)
        {
            // The key reads "vkn-owner(serial)", as the program's certificate lists show a certificate.
            var match = Regex.Match(dataClass, @"(.+)-(.+)\((.+)\)", RegexOptions.IgnoreCase);
            // The greedy first group runs to the last hyphen that still leaves a parenthesised
            // tail: "12-A-B(9)" gives vkn "12-A", owner "B" and serial "9". The owner group is
            // matched but not stored, and a key that does not match returns null.
            if (match.Success && match.Groups.Count == 4)
            {
                var cr = new CompanyRepository(UserId);
                var company = cr.GetEntity(match.Groups[1].Value);

                return new SignatureEntity()
                {
                    CertificationKey = dataClass,
                    SignatureSerial = match.Groups[3].Value,
                    OwnerVkn = match.Groups[1].Value,
                    CompanyEntity = company
                };
            }
            else
                return null;
        }

        public string SignInvoice(string XmlInput, string certificatrionKey, string Pin, out string XmlOutput)
        {
            XmlOutput = null;
            return "Signing Not Implemented";
        }
    }
}
