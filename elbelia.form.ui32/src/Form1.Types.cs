/*
 * Adds to Form1 a private void delegate type taking one string, and a private enum of three tab
 * values.
 */
using NLog;
using RestSharp;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using elbelia.common;
using elbelia.form.ui32.ERPFaturaService;

namespace elbelia.form.ui32
{
    public partial class Form1 : Form
    {
        private delegate void statusTextCallback(string text);
        /// <summary>
        /// Values are distinct powers of two, one bit each; none is zero, so default(tabselection)
        /// matches no named member.
        /// </summary>
        private enum tabselection
        {
            ContractTab = 2,
            OrderTab = 4,
            GibTabs = 8
        }
    }
}
