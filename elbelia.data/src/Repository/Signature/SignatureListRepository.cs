/*
 * Lists signing certificates from a remote WCF service rather than the database. After a heartBeat
 * probe, listCertificates returns one text blob that is split into per-certificate JSON strings,
 * counted, paged and converted to entities linked to the matching company. Each failure path logs
 * and returns an empty list instead of throwing, and the client is closed on each exit. The sort
 * and filter converters return fixed clauses, so caller sort and filter input have no effect on
 * the result.
 */
using elbelia.data.Context;
using elbelia.data.entity.Signature;
using elbelia.data.Repository.Company;
using ralvoNorWCFClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Dynamic.Core;

namespace elbelia.data.Repository.Signature
{
    public class SignatureListRepository : BaseRepositoryWithEntity<string, SignatureListEntity>
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        public SignatureListRepository(int userId)
        {
            UserId = userId;
        }

        /// <summary>
        /// On any early empty return, totalCount keeps whatever value the caller passed in.
        /// </summary>
        public List<SignatureListEntity> GetSignatureList(int startRowIndex, int maximumRows, List<string> sortExpressions, string filterExpression, ref int totalCount)
        {
            var orderByClause = ConvertSortExpressions2OrderBy(sortExpressions);
            var whereClause = ConvertFilterExpressions2Where(filterExpression);

            // The client is built from the named endpoint configuration, and heartBeat probes
            // reachability before the real call. On failure the client is closed here, because the
            // later finally block does not cover this try.
            var client = new ralvoNorWCFInterfaceClient("WSHttpBinding_ralvoNorWCFInterface");
            try
            {
                client.heartBeat();
            }
            catch (System.Exception e)
            {
                elbelia.common.Tools.logError(logger, e, UserId);
                CloseClient(client);
                return new List<SignatureListEntity>();
            }

            try
            {
                // A result whose success flag is false is logged by its message and yields an
                // empty list. The finally block still closes the client.
                var result_signature = client.listCertificates(null);
                if (!result_signature.success)
                {
                    elbelia.common.Tools.logError(logger, result_signature.message, UserId);
                    return new List<SignatureListEntity>();
                }

                // Certificates in the detail text are separated by "^^^", and empty pieces are
                // dropped. The "1=1" predicate keeps every remaining piece.
                var query = result_signature.detail
                    .Split(new string[] { "^^^" }, System.StringSplitOptions.RemoveEmptyEntries)
                    .AsQueryable()
                    .Where(whereClause);

                totalCount = query.Count();
                if (totalCount < startRowIndex + 1)
                    startRowIndex = 0;

                // Ordering by the constant "1" leaves the service's order unchanged, since LINQ to
                // Objects ordering is stable.
                var query2 = query
                                .OrderBy(orderByClause)
                                .Skip(startRowIndex)
                                .Take(maximumRows)
                                .ToList();

                // A malformed entry makes DataToEntity throw, and the catch below turns that into
                // an empty list for the whole call.
                return DataToEntities(query2);
            }
            catch (System.Exception e)
            {
                elbelia.common.Tools.logError(logger, e, UserId);
                return new List<SignatureListEntity>();
            }
            finally
            {
                CloseClient(client);
            }
        }

        /// <summary>
        /// Any exception from Close falls back to Abort, so the channel is released either way.
        /// </summary>
        private static void CloseClient(ralvoNorWCFInterfaceClient client)
        {
            try
            {
                client.Close();
            }
            catch (System.Exception)
            {
                client.Abort();
            }
        }

        /// <summary>
        /// Ignores its input and returns a constant sort key.
        /// </summary>
        private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            return "1";
        }

        /// <summary>
        /// Ignores its input and returns a predicate that is true for every element.
        /// </summary>
        private static string ConvertFilterExpressions2Where(string filterExpressions)
        {
            return "1=1";
        }

        protected override SignatureListEntity DataToEntity(string dataClass)
        {
            // Parses one certificate JSON object. A missing string key yields null, but a missing
            // or null validFrom or validTo makes the DateTime cast throw. A CompanyRepository is
            // opened and disposed for each row to look up the company by VknTckn.
            var data = JObject.Parse(dataClass);
            var vknTckn = (string)data["VknTckn"];
            var ownerName = (string)data["OwnerName"];
            var signatureSerial = (string)data["SerialNo"];
            using (var cr = new CompanyRepository(UserId))
            {
                var company = cr.GetEntity(vknTckn);

                return new SignatureListEntity()
                {
                    CertificationKey = (string)data["HashStructreKeyValue"],
                    SignatureSerial = signatureSerial,
                    OwnerVkn = vknTckn,
                    OwnerName = ownerName,
                    CompanyEntity = company,
                    ValidFrom = (System.DateTime)data["validFrom"],
                    ValidTo = (System.DateTime)data["validTo"],
                };
            }
        }
    }
}
