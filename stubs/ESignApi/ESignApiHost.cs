// Stand-in for the local e-signature API, the separate signing program (the card's bridge) that
// the contracts tab posts a ReqSign to. It is not the real program: it stands for the signing
// device by signing with the keys of the PFX files in the program's signPfxFilesDir.
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using elbelia.form.ui32.ESign;
using Newtonsoft.Json;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.X509.Store;

namespace ESignApiStandIn
{
    public static class ESignApiHost
    {
        /// <summary>
        /// Starts answering POST {prefix}sign on a background thread.
        /// </summary>
        public static HttpListener Open(string prefix, string pfxDir)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() => Serve(listener, pfxDir)) { IsBackground = true }.Start();
            return listener;
        }

        private static void Serve(HttpListener listener, string pfxDir)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ReqSignResult result;
                try
                {
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        result = Sign(JsonConvert.DeserializeObject<ReqSign>(reader.ReadToEnd()), pfxDir);
                }
                catch (Exception ex)
                {
                    result = new ReqSignResult { status_code = 400, message = ex.Message };
                }
                var body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(result));
                context.Response.ContentType = "application/json";
                context.Response.StatusCode = result.status_code;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// Finds the certificate by its serial number and, with the right PIN, returns an attached
        /// CMS signature of the content made with its key.
        /// </summary>
        public static ReqSignResult Sign(ReqSign request, string pfxDir)
        {
            foreach (var file in Directory.GetFiles(pfxDir, "*.pfx"))
            {
                // As on the program's side, a PFX file's PIN is the first 6 characters of its name.
                var pin = Path.GetFileName(file).Substring(0, 6);
                Pkcs12Store store;
                using (var stream = File.OpenRead(file))
                    store = new Pkcs12Store(stream, pin.ToCharArray());
                foreach (string alias in store.Aliases)
                {
                    if (!store.IsKeyEntry(alias)) continue;
                    var certificate = store.GetCertificate(alias).Certificate;
                    if (certificate.SerialNumber.ToString() != request.cert_serial) continue;
                    if (request.pin != pin)
                        return new ReqSignResult { status_code = 401, message = "PIN hatalı" };

                    var generator = new CmsSignedDataGenerator();
                    generator.AddSigner(store.GetKey(alias).Key, certificate, CmsSignedGenerator.DigestSha256);
                    generator.AddCertificates(X509StoreFactory.Create("Certificate/Collection", new X509CollectionStoreParameters(new[] { certificate })));
                    var signed = generator.Generate(new CmsProcessableByteArray(request.Content), true);
                    return new ReqSignResult { data = signed.GetEncoded(), status_code = 200, is_success = true, message = "İmzalandı" };
                }
            }
            return new ReqSignResult { status_code = 404, message = "Sertifika bulunamadı: " + request.cert_serial };
        }
    }

    static class Program
    {
        static void Main()
        {
            var prefix = ConfigurationManager.AppSettings["prefix"];
            var pfxDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["pfxdir"]);
            ESignApiHost.Open(prefix, pfxDir);
            Console.WriteLine("e-imza API stand-in listening on " + prefix);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
