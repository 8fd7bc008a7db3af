/*
 * Loads e-document accounts and customer contracts into the form's combo boxes and grid, keeps a
 * bounded log pane, and signs PDFs through a local HTTP e-signature API. refresh_combos reloads
 * certificates and fills the contract customer combo, then calls refresh_accounts.
 * refresh_accounts fetches the company list once into companylist, and each service's open and
 * close combos filter that shared list by their own status field. GetContracts rebuilds the shared
 * contracts list under contractlocker and hands the grid refresh to the UI thread. Load failures
 * go through showLoadError, and signing failures go through Append.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using elbelia.common;
using elbelia.common.Enums;
using elbelia.form.ui32.ERPFaturaService;
using elbelia.form.ui32.ESign;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using GibAccountRequestType = elbelia.form.ui32.ERPFaturaService.GibAccountRequestType;

namespace elbelia.form.ui32
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The states from which the customer opens an account: not yet opened, waiting for the
        /// customer's signature, or closed before.
        /// </summary>
        private static readonly int[] processAccountStatuses = { (int)GIBAccountStatus.WaitingForActivation, (int)GIBAccountStatus.ActivateRequestCustomerSigning, (int)GIBAccountStatus.Deactivated };

        /// <summary>
        /// The states from which the customer closes an account.
        /// </summary>
        private static readonly int[] cancelAccountStatuses = { (int)GIBAccountStatus.Activated, (int)GIBAccountStatus.WaitingForDeactivation, (int)GIBAccountStatus.DeactivateRequestCustomerSigning };

        private class TagObjectForAliasTextbox
        {
            public AliasType AliasType { get; set; }
            public TextBox CounterPartAliasTextbox { get; set; }
        }

        /// <summary>
        /// Adds a line to the log pane, from any thread, keeping the last maxlinesize lines.
        /// </summary>
        private void Append(string text)
        {
            // Invoke is synchronous, so a worker thread waits here until the UI thread has added
            // the line.
            if (txtlog.InvokeRequired)
            {
                txtlog.Invoke(new statusTextCallback(Append), text);
                return;
            }
            var lines = txtlog.Lines.ToList();
            lines.Add(text);
            // Keeps only the newest lines: with maxlinesize 100 and 100 lines shown, the added
            // line makes 101, and RemoveRange(0, 1) drops the oldest.
            if (lines.Count > maxlinesize)
                lines.RemoveRange(0, lines.Count - maxlinesize);
            // Assigning Lines replaces the whole text, which leaves the caret at the start. Moving
            // it to the end and scrolling keeps the newest line in view.
            txtlog.Lines = lines.ToArray();
            txtlog.SelectionStart = txtlog.TextLength;
            txtlog.ScrollToCaret();
        }

        private void refresh_combos()
        {
            refresh_certificates();
            // The members are set before DataSource so the binding shows text and returns the tax
            // number as the value. A null customers list yields an empty combo.
            cmbprocesscontracts.DisplayMember = "text";
            cmbprocesscontracts.ValueMember = "value";
            cmbprocesscontracts.DataSource = (customers ?? new List<dynamic>())
                .Select(t => new { text = (string)(t.name + " (" + t.taxnumber + ")"), value = (string)t.taxnumber }).ToList();
            refresh_accounts();
        }

        private void refresh_accounts()
        {
            // One call fetches the union of both status sets, so every combo below filters the
            // same list. A null result becomes an empty list, so the filtering cannot throw on
            // null.
            companylist = getCompanyList(GibAccountRequestType.All, processAccountStatuses.Concat(cancelAccountStatuses).ToArray()) ?? new List<dynamic>();
            // Each service gets a pair of combos: one offers accounts in an opening state and the
            // other accounts in a closing state, both read from that service's status field.
            fill_accountcombo(cmbprocesseinvoices, "gibstatus", processAccountStatuses);
            fill_accountcombo(cmbcanceleinvoices, "gibstatus", cancelAccountStatuses);
            fill_accountcombo(cmbprocessearchives, "earchivestatus", processAccountStatuses);
            fill_accountcombo(cmbcancelearchives, "earchivestatus", cancelAccountStatuses);
            fill_accountcombo(cmbprocessedespatches, "edespatchstatus", processAccountStatuses);
            fill_accountcombo(cmbcanceledespatches, "edespatchstatus", cancelAccountStatuses);
            fill_accountcombo(cmbprocessesevouchers, "esevoucherstatus", processAccountStatuses);
            fill_accountcombo(cmbcancelesevouchers, "esevoucherstatus", cancelAccountStatuses);
            fill_accountcombo(cmbprocessepreceipts, "epreceiptstatus", processAccountStatuses);
            fill_accountcombo(cmbcancelepreceipts, "epreceiptstatus", cancelAccountStatuses);
            fill_accountcombo(cmbprocessetickets, "eticketstatus", processAccountStatuses);
            fill_accountcombo(cmbcanceletickets, "eticketstatus", cancelAccountStatuses);
            fill_accountcombo(cmbprocessedovizs, "edovizsstatus", processAccountStatuses);
            fill_accountcombo(cmbcanceldovizs, "edovizsstatus", cancelAccountStatuses);
            fill_accountcombo(cmbprocesseadisyons, "eadisyonsstatus", processAccountStatuses);
            fill_accountcombo(cmbcanceladisyons, "eadisyonsstatus", cancelAccountStatuses);
            fill_accountcombo(cmbprocessesigortas, "sigortastatus", processAccountStatuses);
            fill_accountcombo(cmbcancelsigortas, "sigortastatus", cancelAccountStatuses);
            // The e-ledger opening reads the tax number and the alias back from "name (vkn,alias)".
            cmbprocessarchives.DisplayMember = "text";
            cmbprocessarchives.ValueMember = "value";
            // Here the value is company_id as an int, whereas fill_accountcombo binds it as a
            // string.
            cmbprocessarchives.DataSource = companylist
                .Select(t => new { text = (string)t.name + " (" + (string)t.vergi_no + "," + (string)t.gibalias + ")", value = (int)t.company_id }).ToList();
        }

        private void fill_accountcombo(ComboBox combo, string statusfield, int[] statuses)
        {
            combo.DisplayMember = "text";
            combo.ValueMember = "value";
            // Each element is cast to JObject. A missing or null status field counts as 0, so such
            // a company is listed only if 0 is among the given statuses.
            combo.DataSource = companylist
                .Where(t => statuses.Contains(((JObject)t).Value<int?>(statusfield) ?? 0))
                .Select(t => new { text = (string)t.vergi_no + " - " + (string)t.name, value = (string)t.company_id }).ToList();
        }

        private void fill_certificatecombo<T>(ComboBox combo, List<T> certificates)
        {
            combo.DisplayMember = "text";
            // Every element of T must expose text and hashstructurekey properties for the binding
            // to resolve. The ToList copy binds the combo to its own list rather than the
            // caller's.
            combo.ValueMember = "hashstructurekey";
            combo.DataSource = certificates.ToList();
        }

        private void GetContracts(bool externalwaitscope = false)
        {
            // On failure, showLoadError restores the default cursor.
            Cursor.Current = Cursors.WaitCursor;
            // The lock keeps two loads from interleaving their Clear and Add calls on the shared
            // contracts list.
            lock (contractlocker)
            {
                try
                {
                    // Contract metadata and PDF contents come from two calls and are matched by
                    // customercontractid.
                    var _list = (dynamic)JsonConvert.DeserializeObject(wsclient.getContractList(selectedTaxnumber));
                    var _contents = (JArray)JsonConvert.DeserializeObject(wsclient.getContractPdfContents(selectedTaxnumber));
                    // The old list is cleared only after both calls have returned, so a failed
                    // call leaves the previous contracts in place.
                    contracts.Clear();
                    foreach (var one in _list)
                    {
                        int id = (int)one.customercontractid.Value;
                        // If no content matches, the contract's content is null. If the same id
                        // appears twice, the first content wins.
                        var content = _contents.FirstOrDefault(c => (int)c["customercontractid"] == id);
                        contracts.Add(new
                        {
                            customercontractid = id,
                            customer_taxnumber = (string)one.customer_taxnumber.Value,
                            filename = (string)one.filename.Value,
                            status = (int)one.status.Value,
                            statusdesc = (string)one.statusdesc.Value,
                            content = content == null ? null : (byte[])content["content"],
                        });
                    }
                    // BeginInvoke does not wait, so the grid refresh may run after the lock has
                    // been released.
                    if (dgviewContracts.InvokeRequired)
                        dgviewContracts.BeginInvoke(new MethodInvoker(() => { RefreshContractUI(externalwaitscope); }));
                    else
                        RefreshContractUI(externalwaitscope);
                }
                catch (FaultException<ERPFaturaFaultType> e)
                {
                    // Service faults are caught before CommunicationException, from which they
                    // derive, and show the service's own errordesc.
                    showLoadError(e.Detail.errordesc);
                }
                catch (CommunicationException e)
                {
                    showLoadError("Uzak bağlantıda sorun oluştu, lütfen tekrar giriş yapın (" + e.Message + ")");
                }
                catch (Exception e)
                {
                    showLoadError("Lokal bilgisayarda hata oluştu: " + e.Message);
                }
            }
        }

        /// <summary>
        /// Reports a failed contract or order load on the UI thread, whichever thread the load
        /// runs on, without waiting there for the dialog.
        /// </summary>
        private void showLoadError(string message)
        {
            // BeginInvoke returns at once, so a loader thread still holding contractlocker is not
            // blocked while the modal dialog is open.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => showLoadError(message)));
                return;
            }
            Cursor.Current = Cursors.Default;
            // Repaints the form so the cursor change shows before the dialog appears.
            this.Refresh();
            Append(message);
            Tools.logError(logger, message, 0);
            MessageBox.Show(message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The returned task is created but not started, as GetOrderWithContentAsync's is.
        /// </summary>
        private Task GetContractsWithContentAsync()
        {
            // The caller must call Start; the task then runs GetContracts with externalwaitscope
            // false.
            return new Task(delegate
            {
                GetContracts(false);
            });
        }

        /// <summary>
        /// Has the local e-signature API sign the PDF with the chosen certificate and the contract
        /// PIN; null when it could not.
        /// </summary>
        private byte[] pdfSign(byte[] pdf, dynamic certificate)
        {
            var client = new RestClient(ConfigurationManager.AppSettings["esignapiurl"]);
            // The body is a JSON CAdES-BES request with SHA256, the certificate's serial number
            // and the PIN from txtcontractpin.
            var request = new RestRequest("sign", Method.POST);
            request.AddParameter("application/json", JsonConvert.SerializeObject(new ReqSign
            {
                sign_type = "CAdES-BES",
                cert_serial = (string)certificate.serialno,
                pin = txtcontractpin.Text,
                Content = pdf,
                algo = "SHA256",
            }), ParameterType.RequestBody);
            var response = client.Execute(request);
            // An empty body, as on a transport failure, leaves result null instead of throwing
            // during deserialization.
            var result = string.IsNullOrEmpty(response.Content) ? null : JsonConvert.DeserializeObject<ReqSignResult>(response.Content);
            // Signed bytes are returned only when the reply parsed and reports is_success.
            if (result != null && result.is_success)
                return result.data;
            // Uses the API's own message when there is a parsed reply, otherwise RestSharp's
            // transport error text.
            var message = "e-İmza servisi imzalamadı: " + (result?.message ?? response.ErrorMessage);
            Append(message);
            Tools.logError(logger, message, 0);
            return null;
        }
    }
}
