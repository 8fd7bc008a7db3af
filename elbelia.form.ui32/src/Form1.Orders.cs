/*
 * Loads the selected taxpayer's orders from the web service into the shared orderproducts list,
 * shows them in the order grid, and fills each certificate combo box from the presenter's
 * certificate list. GetOrders parses the JSON reply, rebuilds the list under orderlocker, and
 * hands the grid update to RefreshOrderProductsUI, posting it to the UI thread when needed. Both
 * methods take orderlocker, so the list is not bound while it is being rebuilt. Service and local
 * errors go to showLoadError instead of propagating. refresh_certificates builds one sorted
 * display list and passes it to every combo.
 */
using NLog;
using System;
using elbelia.common;
using System.Linq;
using ralvoNor;
using System.Net.Http;
using RestSharp;
using ralvoNor.utils;
using Newtonsoft.Json;
using System.ServiceModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using elbelia.form.ui32.ERPFaturaService;

namespace elbelia.form.ui32
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// When externalwaitscope is true, the wait cursor set here is left for the caller to
        /// reset, because RefreshOrderProductsUI then skips restoring it.
        /// </summary>
        private void GetOrders(bool externalwaitscope = false)
        {
            Cursor.Current = Cursors.WaitCursor;
            // orderlocker serializes access to orderproducts between this rebuild and the binding
            // in RefreshOrderProductsUI.
            lock (orderlocker)
            {
                try
                {
                    var _orders = wsclient.getOrders(selectedTaxnumber);
                    // Each element's fields are read through .Value and cast, so the reply is
                    // expected to be a JSON array of objects with these property names.
                    var _dynamics = (dynamic)JsonConvert.DeserializeObject(_orders);
                    // The list is rebuilt from scratch on each call. If an element fails to
                    // convert, the list keeps only the elements added before it.
                    orderproducts.Clear();
                    foreach (var one in _dynamics)
                    {
                        // updatable compares the activation time against today's midnight. An
                        // activation at 09:00 today counts as updatable, but one yesterday at
                        // 23:59 does not.
                        orderproducts.Add(new orderproducttype
                        {
                            order_id = (int)one.order_id.Value,
                            order_datetime = (DateTime)one.order_datetime.Value,
                            confirm_datetime = (DateTime)one.confirm_datetime.Value,
                            seq = (int)one.seq.Value,
                            product_name = one.product_name.Value,
                            counts = (int)one.counts.Value,
                            activation_datetime = (DateTime)one.activation_datetime.Value,
                            updatable = ((DateTime)one.activation_datetime.Value) >= DateTime.Now.Date,
                            updated = false,
                        });
                    }
                    // GetOrders may run off the UI thread. Binding the grid must happen on the
                    // thread that owns it, so the refresh is posted there without waiting while
                    // the lock is held.
                    if (dgviewOrderProducts.InvokeRequired)
                    {
                        dgviewOrderProducts.BeginInvoke(new MethodInvoker(() => { RefreshOrderProductsUI(externalwaitscope); }));
                    }
                    else
                    {
                        RefreshOrderProductsUI(externalwaitscope);
                    }

                }
                catch (FaultException<ERPFaturaFaultType> e)
                {
                    // FaultException<ERPFaturaFaultType> derives from FaultException, so it must
                    // be caught first for its errordesc detail to be shown.
                    showLoadError(e.Detail.errordesc);
                    return;
                }
                catch (CommunicationObjectFaultedException e)
                {
                    // A faulted channel is reported with the exception text appended to a fixed
                    // message.
                    showLoadError("Uzak bağlantıda sorun oluştu, lütfen tekrar giriş yapın (" + e.Message + ")");
                    return;
                }
                catch (FaultException e)
                {
                    showLoadError("Uzak bağlantıda sorun oluştu, lütfen tekrar giriş yapın (" + e.Message + ")");
                    return;
                }
                catch (Exception e)
                {
                    // Any other exception is treated as a local failure, and its message is shown.
                    showLoadError("Lokal bilgisayarda hata oluştu: " + e.Message);
                    return;
                }
            }
        }

        private void RefreshOrderProductsUI(bool externalwaitscope = false)
        {
            lock (orderlocker)
            {
                // The projection is materialized with ToArray while the lock is held, so the grid
                // binds to a snapshot rather than the live list. Grid column names come from the
                // anonymous property names.
                dgviewOrderProducts.DataSource = orderproducts.Select(t =>
                        new
                        {
                            t.order_id,
                            t.order_datetime,
                            t.confirm_datetime,
                            t.seq,
                            t.product_name,
                            t.counts,
                            t.activation_datetime,
                        })
                        .ToArray();
            }
            if (!externalwaitscope) Cursor.Current = Cursors.Default;
            // Columns are looked up by name, so these strings must match bound property names.
            dgviewOrderProducts.Columns["seq"].Visible = false;
            dgviewOrderProducts.Columns["updated"].Visible = false;
            dgviewOrderProducts.Columns["updatable"].Visible = false;
            // Repaints the whole form so the new grid contents and cursor show at once.
            this.Refresh();
        }

        private void refresh_certificates(bool force = false)
        {
            var _result = loadCertificateInfos(force);
            hMCertificateInfoList = presenter.CertiticateInfos;
            // Each entry's display text is the tax number, the owner name with unwantedRegex
            // matches turned into spaces, and the serial number, e.g. "1234567890-OWNER
            // NAME(AB12)". Sorting by this text orders entries by tax number first.
            var _everyCertificateSource = hMCertificateInfoList.Select(t => new
            {
                text = t.VknTckn + "-" + unwantedRegex.Replace(t.OwnerName, " ") + "(" + t.SerialNo + ")",
                hashstructurekey = t.HashStructreKeyValue,
                serialno = t.SerialNo,
                validFrom = t.validFrom,
                validTo = t.validTo,
                certificateinfo = t.ToJSONString(),
                cardName = t.cardName,
                slot = t.slot
            }).OrderBy(t => t.text).ToList();

            // The same list instance is given to every combo, one pair per document type plus the
            // contract combo.
            fill_certificatecombo(cmbprocesseinvoicecertificates, _everyCertificateSource);
            fill_certificatecombo(cmbcanceleinvoicecertificates, _everyCertificateSource);
            fill_certificatecombo(cmbprocessearchivecertificates, _everyCertificateSource);
            fill_certificatecombo(cmbcancelearchivecertificates, _everyCertificateSource);
            fill_certificatecombo(cmbprocessedespatchcertificates, _everyCertificateSource);
            fill_certificatecombo(cmbcanceledespatchcertificates, _everyCertificateSource);
            fill_certificatecombo(cmbprocessesevouchercertificates, _everyCertificateSource);
            fill_certificatecombo(cmbcancelesevouchercertificates, _everyCertificateSource);
            fill_certificatecombo(cmbprocessepreceiptcertificates, _everyCertificateSource);
            fill_certificatecombo(cmbcancelepreceiptcertificates, _everyCertificateSource);
            fill_certificatecombo(cmbprocesseticketcertificates, _everyCertificateSource);
            fill_certificatecombo(cmbcanceleticketcertificates, _everyCertificateSource);
            fill_certificatecombo(cmbprocessedovizcertificates, _everyCertificateSource);
            fill_certificatecombo(cmbcanceldovizcertificates, _everyCertificateSource);
            fill_certificatecombo(cmbprocesseadisyoncertificates, _everyCertificateSource);
            fill_certificatecombo(cmbcanceladisyoncertificates, _everyCertificateSource);
            fill_certificatecombo(cmbprocessesigortacertificates, _everyCertificateSource);
            fill_certificatecombo(cmbcancelsigortacertificates, _everyCertificateSource);
            fill_certificatecombo(cmbcontractcertificates, _everyCertificateSource);
        }
    }

}
