/*
 * Fills the two alias text boxes from the company picked in the combo by matching its selected
 * value against companylist, and makes them editable only when both status fields are 0 or 1070.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Linq;
using ralvoNor;
using elbelia.common;
using System.Management;
using System.Security.Cryptography;
using System.Xml.Serialization;
using RestSharp;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using NLog;
using System.ServiceModel;
using minoDor;
using Newtonsoft.Json;

namespace elbelia.form.ui32
{
    public partial class Form1 : Form
    {
        #region "Prepared Invoice Events"
        private void cmbprocesseinvoices_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Find company aliases according to the selected item
            ComboBox cmb = (ComboBox)sender;
            if (cmb.SelectedItem != null)
            {
                int cid = Tools.IsItNumber(cmb.SelectedValue.ToString());
                // FirstOrDefault yields null when no company has this id, so both boxes are
                // cleared below.
                dynamic item = companylist.Where(t => t.company_id == cid).FirstOrDefault();

                txtprocesseinvoicealiasgb.Text = item == null ? "" : item.gibaliasgb;
                txtprocesseinvoicealiaspk.Text = item == null ? "" : item.gibalias;
                // A null item or missing status counts as 0. For example, gibstatus 1070 with
                // edespatchstatus 0 enables the boxes, while gibstatus 5 disables them.
                txtprocesseinvoicealiasgb.Enabled = txtprocesseinvoicealiaspk.Enabled =
                    ((item?.gibstatus ?? 0) == 0 || (item?.gibstatus ?? 0) == 1070) &&
                    ((item?.edespatchstatus ?? 0) == 0 || (item?.edespatchstatus ?? 0) == 1070);
            }
            else
            {
                // With nothing selected, the boxes are emptied and left editable.
                txtprocesseinvoicealiasgb.Text = "";
                txtprocesseinvoicealiaspk.Text = "";
                txtprocesseinvoicealiasgb.Enabled = txtprocesseinvoicealiaspk.Enabled = true;
            }
        }
        #endregion
    }
}
