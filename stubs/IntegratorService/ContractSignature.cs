// Stand-in for the integrator's WCF service (not the real thing): checks a contract the customer
// signed, a DER-encoded CMS SignedData that carries the contract PDF inside it.
using System;
using System.IO;
using System.Linq;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.X509;

namespace IntegratorStandIn
{
    public static class ContractSignature
    {
        /// <summary>Null when the CMS verifies, holds exactly the contract's PDF and is signed by the certificate with that serial; otherwise why not.</summary>
        public static string Verify(byte[] cms, byte[] contractPdf, string certificateSerial)
        {
            CmsSignedData signedData;
            try { signedData = new CmsSignedData(cms); }
            catch (Exception ex) { return "İmzalı sözleşme CMS olarak okunamadı: " + ex.Message; }

            if (signedData.SignedContent == null) return "İmzalı sözleşmenin içinde belge yok";
            var contentStream = new MemoryStream();
            signedData.SignedContent.Write(contentStream);
            var content = contentStream.ToArray();
            if (!content.SequenceEqual(contractPdf)) return "İmzalanan belge bu sözleşmenin PDF'i değil";

            var signers = signedData.GetSignerInfos().GetSigners().Cast<SignerInformation>().ToList();
            if (signers.Count == 0) return "İmzalı sözleşmede imzacı yok";
            var certificates = signedData.GetCertificates("Collection");
            foreach (var signer in signers)
            {
                var certificate = certificates.GetMatches(signer.SignerID).Cast<X509Certificate>().FirstOrDefault();
                if (certificate == null) return "İmzacının sertifikası CMS içinde yok";
                bool valid;
                try { valid = signer.Verify(certificate); }
                catch (Exception ex) { return "Sözleşme imzası doğrulanamadı: " + ex.Message; }
                if (!valid) return "Sözleşme imzası doğrulanamadı";
                if (certificate.SerialNumber.ToString() != certificateSerial)
                    return "İmzalayan sertifikanın seri numarası (" + certificate.SerialNumber + ") seçilen sertifikanınkiyle (" + certificateSerial + ") uyuşmuyor";
            }
            return null;
        }
    }
}
