/*
 * Event handlers on the main form for the contracts and orders screen and for the show-PIN icons.
 * The refresh button reloads certificates, contracts and orders under a wait cursor, and choosing
 * a company in the combo box reloads the same data for that tax number. Double-clicking an
 * editable activation-date cell opens a shared calendar over the cell, and the chosen date is
 * committed through setSelectedActivationDate. The update button then sends each changed product's
 * date to the web service, collects every failure into one message and rebinds the grid. The
 * handlers share selectedTaxnumber, orderproducts, lastActivationDateCell and wsclient with the
 * rest of Form1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using elbelia.form.ui32.ERPFaturaService;
using System.ServiceModel;
using System.Security.Cryptography.X509Certificates;
using elbelia.common;
using NLog;

using Newtonsoft.Json.Linq;




namespace elbelia.form.ui32
{
    public partial class Form1 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Reloads three data sets in a fixed order. An exception from any step skips the remaining
        /// steps, logs and shows the message, and leaves the grids as far as they got.
        /// </summary>
        private void btncontractrefresh_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                refresh_certificates(true);
                GetContracts(true);
                GetOrders(false);
            }
            catch (Exception ex)
            {
                // The cursor is reset before the modal MessageBox so the dialog is not shown under
                // a wait cursor. The finally block resets it again on every path.
                Cursor.Current = Cursors.Default;
                this.Refresh();

                string errordesc = ex.Message;
                Append(errordesc);

                elbelia.common.Tools.logError(logger, errordesc);

                MessageBox.Show(errordesc, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                this.Refresh();
            }
        }

        /// <summary>
        /// SelectedValue can be null when nothing is selected, and the ?. operator then stores null
        /// in selectedTaxnumber rather than throwing.
        /// </summary>
        private void cmbprocesscontracts_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectedTaxnumber = cmbprocesscontracts.SelectedValue?.ToString();
            GetContracts(false);
            // The returned task is started and not awaited, so refresh_accounts runs while the
            // order content may still be loading.
            GetOrderWithContentAsync().Start();
            refresh_accounts();
        }

        private void dgviewOrderProducts_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the activation_datetime column reacts. That name and the "seq" lookup below
            // must match the property names in the anonymous projection bound in
            // btnupdateorder_Click.
            if (e.ColumnIndex == dgviewOrderProducts.Columns["activation_datetime"].Index)
            {
                lastActivationDateCell = dgviewOrderProducts.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // The seq cell value is unboxed straight to int, so it must hold a boxed int. That
                // seq is the key used to find the matching product in orderproducts.
                int seq = (int) dgviewOrderProducts.Rows[lastActivationDateCell.RowIndex].Cells["seq"].Value;
                orderproducttype orderproduct = orderproducts.Where(t => t.seq == seq).FirstOrDefault();
                // An unknown seq or a product not marked updatable leaves the calendar hidden, so
                // the date cannot be edited.
                if (orderproduct != null && orderproduct.updatable)
                {
                    // MinDate is first dropped to the lowest allowed value so that SetDate accepts
                    // a stored date that may lie in the past. MinDate is then raised to today, so
                    // the user can only pick today or later. With a stored date of last month and
                    // today as the floor, the calendar opens on the old date but refuses earlier
                    // picks.
                    MonthCalendar.MinDate = DateTimePicker.MinimumDateTime;
                    MonthCalendar.SetDate((DateTime)lastActivationDateCell.Value);
                    MonthCalendar.MinDate = DateTime.Now.Date;
                    // The rectangle is in grid coordinates, while Top and Left are in the
                    // calendar's parent coordinates. They line up only when both controls share
                    // the same origin.
                    Rectangle cCellDisplayR = dgviewOrderProducts.GetCellDisplayRectangle
                        (e.ColumnIndex, e.RowIndex, false);
                    MonthCalendar.Top = cCellDisplayR.Top;
                    MonthCalendar.Left = cCellDisplayR.Left;
                    MonthCalendar.Show();
                    MonthCalendar.Refresh();
                    MonthCalendar.DateSelected += picker_DateSelected;
                    MonthCalendar.Select();
                }

            }
        }

        /// <summary>
        /// Picking a date in the calendar commits it through setSelectedActivationDate.
        /// </summary>
        private void picker_DateSelected(object sender, DateRangeEventArgs e)
        {
            setSelectedActivationDate();
        }

        /// <summary>
        /// A click anywhere on the grid while the calendar is open also commits its current date,
        /// so clicking away acts like a selection.
        /// </summary>
        private void dgviewOrderProducts_Click(object sender, EventArgs e)
        {
            if (MonthCalendar.Visible)
            {
                setSelectedActivationDate();
            }
        }


        private void btnupdateorder_Click(object sender, EventArgs e)
        {
            StringBuilder errorMessages = new StringBuilder();
            // ToArray takes a snapshot of the products flagged as updated. Each one is sent in its
            // own service call, so a failure on one product does not stop the others.
            foreach (orderproducttype orderproduct in orderproducts.Where(t => t.updated).ToArray())
            {
                try
                {
                    methodresult result = wsclient.setOrderActivationDate(selectedTaxnumber, orderproduct.order_id, orderproduct.seq, orderproduct.activation_datetime);
                    // A basarisiz result does not throw. It is turned into a message naming the
                    // order id, the product and the server text.
                    if (result.resultcode == EnumResultCodes.basarisiz)
                    {
                        string errordesc = string.Format(@"siparişno={0} ""{1}"" ürünü için {2}", orderproduct.order_id, orderproduct.product_name, result.message);
                        errorMessages.Append(errordesc);
                    }
                }
                catch (FaultException<ERPFaturaService.ERPFaturaFaultType> faultex)
                {
                    Cursor.Current = Cursors.Default;
                    this.Refresh();

                    // The typed fault carries its own error text in Detail, which is shown as is,
                    // without the reconnect hint.
                    string errordesc = faultex.Detail.errordesc;

                    errorMessages.Append(errordesc);
                }
                catch (CommunicationObjectFaultedException connectionex)
                {
                    Cursor.Current = Cursors.Default;
                    this.Refresh();

                    string errordesc = "Uzak bağlantıda sorun oluştu, lütfen tekrar giriş yapın (" + connectionex.Message + ")";

                    errorMessages.Append(errordesc);
                }
                catch (FaultException remotex)
                {
                    Cursor.Current = Cursors.Default;
                    this.Refresh();

                    string errordesc = "Uzak bağlantıda sorun oluştu, lütfen tekrar giriş yapın (" + remotex.Message + ")";

                    errorMessages.Append(errordesc);
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    this.Refresh();

                    string errordesc = "Lokal bilgisayarda hata oluştu: " + ex.Message;

                    errorMessages.Append(errordesc);
                }
            }

            // Messages are appended with no separator, so several failures run together in one
            // string. The update button stays enabled when anything failed and is disabled only
            // when every call succeeded.
            if (errorMessages.Length > 0)
            {
                string errordesc = errorMessages.ToString();
                Append(errordesc);

                elbelia.common.Tools.logError(logger, errordesc);

                MessageBox.Show(errordesc, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else btnupdateorder.Enabled = false;

            // The grid is rebound to a projection of seven fields, which leaves out fields such as
            // updatable and updated. The product list stays the source for those flags through the
            // seq lookup.
            dgviewOrderProducts.DataSource = orderproducts
                .Select(t => new
                {
                    t.order_id,
                    t.order_datetime,
                    t.confirm_datetime,
                    t.seq,
                    t.product_name,
                    t.counts,
                    t.activation_datetime

                }).ToArray();
            dgviewOrderProducts.Refresh();
            // Selecting the grid returns focus to it after the rebind.
            dgviewOrderProducts.Select();
        }


        /// <summary>
        /// While the mouse button is held on the icon, PasswordChar is set to the null character so
        /// the text shows in plain form. The icon file is loaded by a relative path, which resolves
        /// against the process's current directory.
        /// </summary>
        private void pictureBoxShowPass_MouseDown(object sender, MouseEventArgs e)
        {
            txtpass.PasswordChar = (char)0;
            txtpass.Refresh();
            pictureBoxShowPass.Load("passshow.png");
            pictureBoxShowPass.Refresh();
        }

        /// <summary>
        /// Releasing the mouse masks the text with '*' again and restores the hidden-state icon, so
        /// the text is visible only while the button is down.
        /// </summary>
        private void pictureBoxShowPass_MouseUp(object sender, MouseEventArgs e)
        {
            txtpass.PasswordChar = '*';
            txtpass.Refresh();
            pictureBoxShowPass.Load("passhide.png");
            pictureBoxShowPass.Refresh();
        }

        /// <summary>
        /// Each following MouseDown and MouseUp pair repeats the same reveal and mask pattern for
        /// one PIN text box and its own icon.
        /// </summary>
        private void pictureBoxEInvoiceProcessPin_MouseDown(object sender, MouseEventArgs e)
        {
            txtprocesseinvoicepin.PasswordChar = (char)0;
            txtprocesseinvoicepin.Refresh();
            pictureBoxEInvoiceProcessPin.Load("passshow.png");
            pictureBoxEInvoiceProcessPin.Refresh();
        }

        /// <summary>
        /// If MouseUp is not received on the same control, the PIN stays unmasked until the next
        /// release over this icon.
        /// </summary>
        private void pictureBoxEInvoiceProcessPin_MouseUp(object sender, MouseEventArgs e)
        {
            txtprocesseinvoicepin.PasswordChar = '*';
            txtprocesseinvoicepin.Refresh();
            pictureBoxEInvoiceProcessPin.Load("passhide.png");
            pictureBoxEInvoiceProcessPin.Refresh();
        }

        private void pictureBoxEInvoiceCancelPin_MouseDown(object sender, MouseEventArgs e)
        {
            txtcanceleinvoicepin.PasswordChar = (char)0;
            txtcanceleinvoicepin.Refresh();
            pictureBoxEInvoiceCancelPin.Load("passshow.png");
            pictureBoxEInvoiceCancelPin.Refresh();
        }

        private void pictureBoxEInvoiceCancelPin_MouseUp(object sender, MouseEventArgs e)
        {
            txtcanceleinvoicepin.PasswordChar = '*';
            txtcanceleinvoicepin.Refresh();
            pictureBoxEInvoiceCancelPin.Load("passhide.png");
            pictureBoxEInvoiceCancelPin.Refresh();
        }

        /// <summary>
        /// The e-archive process PIN uses the same two icon files, so all reveal icons share one
        /// image pair.
        /// </summary>
        private void pictureBoxEArchiveProcessPin_MouseDown(object sender, MouseEventArgs e)
        {
            txtprocessearchivepin.PasswordChar = (char)0;
            txtprocessearchivepin.Refresh();
            pictureBoxEArchiveProcessPin.Load("passshow.png");
            pictureBoxEArchiveProcessPin.Refresh();

        }

        private void pictureBoxEArchiveProcessPin_MouseUp(object sender, MouseEventArgs e)
        {
            txtprocessearchivepin.PasswordChar = '*';
            txtprocessearchivepin.Refresh();
            pictureBoxEArchiveProcessPin.Load("passhide.png");
            pictureBoxEArchiveProcessPin.Refresh();
        }

        private void pictureBoxEArchiveCancelPin_MouseDown(object sender, MouseEventArgs e)
        {
            txtcancelearchivepin.PasswordChar = (char)0;
            txtcancelearchivepin.Refresh();
            pictureBoxEArchiveCancelPin.Load("passshow.png");
            pictureBoxEArchiveCancelPin.Refresh();
        }

        private void pictureBoxEArchiveCancelPin_MouseUp(object sender, MouseEventArgs e)
        {
            txtcancelearchivepin.PasswordChar = '*';
            txtcancelearchivepin.Refresh();
            pictureBoxEArchiveCancelPin.Load("passhide.png");
            pictureBoxEArchiveCancelPin.Refresh();
        }

        /// <summary>
        /// Every pair edits only the text box named in its handler, so wiring an icon to the wrong
        /// handler would reveal a different PIN.
        /// </summary>
        private void pictureBoxEDespatchProcessPin_MouseDown(object sender, MouseEventArgs e)
        {
            txtprocessedespatchpin.PasswordChar = (char)0;
            txtprocessedespatchpin.Refresh();
            pictureBoxEDespatchProcessPin.Load("passshow.png");
            pictureBoxEDespatchProcessPin.Refresh();
        }

        private void pictureBoxEDespatchProcessPin_MouseUp(object sender, MouseEventArgs e)
        {
            txtprocessedespatchpin.PasswordChar = '*';
            txtprocessedespatchpin.Refresh();
            pictureBoxEDespatchProcessPin.Load("passhide.png");
            pictureBoxEDespatchProcessPin.Refresh();
        }

        private void pictureBoxEDespatchCancelPin_MouseDown(object sender, MouseEventArgs e)
        {
            txtcanceledespatchpin.PasswordChar = (char)0;
            txtcanceledespatchpin.Refresh();
            pictureBoxEDespatchCancelPin.Load("passshow.png");
            pictureBoxEDespatchCancelPin.Refresh();
        }

        private void pictureBoxEDespatchCancelPin_MouseUp(object sender, MouseEventArgs e)
        {
            txtcanceledespatchpin.PasswordChar = '*';
            txtcanceledespatchpin.Refresh();
            pictureBoxEDespatchCancelPin.Load("passhide.png");
            pictureBoxEDespatchCancelPin.Refresh();
        }

        /// <summary>
        /// The voucher process PIN follows the same pattern; only its text box and picture box
        /// differ.
        /// </summary>
        private void pictureBoxESEVoucherProcessPin_MouseDown(object sender, MouseEventArgs e)
        {
            txtprocessesevoucherpin.PasswordChar = (char)0;
            txtprocessesevoucherpin.Refresh();
            pictureBoxESEVoucherProcessPin.Load("passshow.png");
            pictureBoxESEVoucherProcessPin.Refresh();
        }

        private void pictureBoxESEVoucherProcessPin_MouseUp(object sender, MouseEventArgs e)
        {
            txtprocessesevoucherpin.PasswordChar = '*';
            txtprocessesevoucherpin.Refresh();
            pictureBoxESEVoucherProcessPin.Load("passhide.png");
            pictureBoxESEVoucherProcessPin.Refresh();
        }

        private void pictureBoxESEVoucherCancelPin_MouseDown(object sender, MouseEventArgs e)
        {
            txtcancelesevoucherpin.PasswordChar = (char)0;
            txtcancelesevoucherpin.Refresh();
            pictureBoxESEVoucherCancelPin.Load("passshow.png");
            pictureBoxESEVoucherCancelPin.Refresh();
        }

        private void pictureBoxESEVoucherCancelPin_MouseUp(object sender, MouseEventArgs e)
        {
            txtcancelesevoucherpin.PasswordChar = '*';
            txtcancelesevoucherpin.Refresh();
            pictureBoxESEVoucherCancelPin.Load("passhide.png");
            pictureBoxESEVoucherCancelPin.Refresh();
        }

        /// <summary>
        /// The receipt process PIN follows the same pattern with its own controls.
        /// </summary>
        private void pictureBoxEPReceiptProcessPin_MouseDown(object sender, MouseEventArgs e)
        {
            txtprocessepreceiptpin.PasswordChar = (char)0;
            txtprocessepreceiptpin.Refresh();
            pictureBoxEPReceiptProcessPin.Load("passshow.png");
            pictureBoxEPReceiptProcessPin.Refresh();
        }

        private void pictureBoxEPReceiptProcessPin_MouseUp(object sender, MouseEventArgs e)
        {
            txtprocessepreceiptpin.PasswordChar = '*';
            txtprocessepreceiptpin.Refresh();
            pictureBoxEPReceiptProcessPin.Load("passhide.png");
            pictureBoxEPReceiptProcessPin.Refresh();
        }

        private void pictureBoxEPReceiptCancelPin_MouseDown(object sender, MouseEventArgs e)
        {
            txtcancelepreceiptpin.PasswordChar = (char)0;
            txtcancelepreceiptpin.Refresh();
            pictureBoxEPReceiptCancelPin.Load("passshow.png");
            pictureBoxEPReceiptCancelPin.Refresh();
        }

        private void pictureBoxEPReceiptCancelPin_MouseUp(object sender, MouseEventArgs e)
        {
            txtcancelepreceiptpin.PasswordChar = '*';
            txtcancelepreceiptpin.Refresh();
            pictureBoxEPReceiptCancelPin.Load("passhide.png");
            pictureBoxEPReceiptCancelPin.Refresh();
        }
        /// <summary>
        /// The contract PIN box uses the same reveal behaviour as the document PIN boxes above.
        /// </summary>
        private void pictureBoxContractPin_MouseDown(object sender, MouseEventArgs e)
        {
            txtcontractpin.PasswordChar = (char)0;
            txtcontractpin.Refresh();
            pictureBoxContractPin.Load("passshow.png");
            pictureBoxContractPin.Refresh();
        }

        /// <summary>
        /// Restores the mask on the contract PIN and swaps its icon back to the hidden image.
        /// </summary>
        private void pictureBoxContractPin_MouseUp(object sender, MouseEventArgs e)
        {
            txtcontractpin.PasswordChar = '*';
            txtcontractpin.Refresh();
            pictureBoxContractPin.Load("passhide.png");
            pictureBoxContractPin.Refresh();
        }
    }
}
