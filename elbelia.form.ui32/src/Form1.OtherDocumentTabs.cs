/*
 * Connects Form1's buttons for several account request types (ESEVoucher, EPReceipt, ETicket,
 * EExchange, EAdisyon, Sigorta) to the shared processAccountGeneric and cancelAccountGeneric
 * helpers, and lets the user download stored contracts as one zip. Each confirm handler passes its
 * tab's document combo, certificate combo, PIN text and request type to a helper. On error it
 * shows the exception message in the output pane, in the log and in a message box. The refresh
 * handlers wrap refresh_combos in a wait cursor. The download handler writes the contents held in
 * contracts to disk, zips those files into a temp file, then moves the zip to a path the user
 * picks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using elbelia.common;

namespace elbelia.form.ui32
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Cancels the ESEVoucher entries chosen in cmbcancelesevouchers, signing with the
        /// certificate and PIN from the same tab. All eleven helper calls in this file pass the
        /// same two trailing null arguments; the confirm handlers differ only in which helper,
        /// controls and request type they use.
        /// </summary>
        private void btnconfirmcancelesevoucher_Click(object sender, EventArgs e)
        {
            try
            {
                cancelAccountGeneric(cmbcancelesevouchers, cmbcancelesevouchercertificates, txtcancelesevoucherpin.Text, ERPFaturaService.GibAccountRequestType.ESEVoucher, null, null);
            }
            catch (Exception ex)
            {
                // The cursor is reset and the form repainted before the modal box opens, so the
                // error dialog does not appear under a wait cursor. The finally block resets the
                // cursor again, which also covers the path where no exception is thrown.
                Cursor.Current = Cursors.Default;
                Refresh();

                // Only ex.Message is reported, so inner exceptions and stack traces reach neither
                // the output pane, the log nor the dialog.
                string message = ex.Message;

                // The same text goes to three places, in this order: the form's output via Append,
                // the logger via Tools.logError, then a blocking error dialog.
                Append(message);
                Tools.logError(logger, message);
                MessageBox.Show(message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// All eight refresh handlers in this file call refresh_combos with no argument. Which
        /// tab's button was clicked therefore does not change what gets reloaded.
        /// </summary>
        private void btnprocessesevoucherrefresh_Click(object sender, EventArgs e)
        {
            // The wait cursor is set and cleared around a synchronous call on the UI thread, so it
            // shows only while refresh_combos runs.
            Cursor.Current = Cursors.WaitCursor;

            refresh_combos();

            Cursor.Current = Cursors.Default;
        }

        private void btncancelesevoucherrefresh_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            refresh_combos();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Sends the EPReceipt entries selected in cmbprocessepreceipts to processAccountGeneric.
        /// Its cancel counterpart below uses the same request type with cancelAccountGeneric.
        /// </summary>
        private void btnconfirmprocessepreceipt_Click(object sender, EventArgs e)
        {
            try
            {
                processAccountGeneric(cmbprocessepreceipts, cmbprocessepreceiptcertificates, txtprocessepreceiptpin.Text, ERPFaturaService.GibAccountRequestType.EPReceipt, null, null);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Refresh();

                string message = ex.Message;

                Append(message);
                Tools.logError(logger, message);
                MessageBox.Show(message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnconfirmcancelepreceipt_Click(object sender, EventArgs e)
        {
            try
            {
                cancelAccountGeneric(cmbcancelepreceipts, cmbcancelepreceiptcertificates, txtcancelepreceiptpin.Text, ERPFaturaService.GibAccountRequestType.EPReceipt, null, null);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Refresh();

                string message = ex.Message;

                Append(message);
                Tools.logError(logger, message);
                MessageBox.Show(message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnprocessepreceiptrefresh_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            refresh_combos();

            Cursor.Current = Cursors.Default;
        }

        private void btncancelepreceiptrefresh_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            refresh_combos();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Processes the ETicket selection through the same process helper and error handling as
        /// the other confirm handlers.
        /// </summary>
        private void btnconfirmprocesseticket_Click(object sender, EventArgs e)
        {
            try
            {
                processAccountGeneric(cmbprocessetickets, cmbprocesseticketcertificates, txtprocesseticketpin.Text, ERPFaturaService.GibAccountRequestType.ETicket, null, null);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Refresh();

                string message = ex.Message;

                Append(message);
                Tools.logError(logger, message);
                MessageBox.Show(message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnconfirmcanceleticket_Click(object sender, EventArgs e)
        {
            try
            {
                cancelAccountGeneric(cmbcanceletickets, cmbcanceleticketcertificates, txtcanceleticketpin.Text, ERPFaturaService.GibAccountRequestType.ETicket, null, null);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Refresh();

                string message = ex.Message;

                Append(message);
                Tools.logError(logger, message);
                MessageBox.Show(message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnprocesseticketrefresh_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            refresh_combos();

            Cursor.Current = Cursors.Default;
        }

        private void btncanceleticketrefresh_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            refresh_combos();

            Cursor.Current = Cursors.Default;
        }

        private void btncanceleadisyonrefresh_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            refresh_combos();

            Cursor.Current = Cursors.Default;
        }

        private void btncancelesigortarefresh_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            refresh_combos();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// EExchange processing reads cmbprocessedovizs, while the matching cancel handler reads
        /// cmbcanceldovizs; the two tabs use differently named controls for the same request type.
        /// </summary>
        private void btnconfirmprocessedoviz_Click(object sender, EventArgs e)
        {
            try
            {
                processAccountGeneric(cmbprocessedovizs, cmbprocessedovizcertificates, txtprocessedovizpin.Text, ERPFaturaService.GibAccountRequestType.EExchange, null, null);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Refresh();

                string message = ex.Message;

                Append(message);
                Tools.logError(logger, message);
                MessageBox.Show(message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnconfirmcanceledoviz_Click(object sender, EventArgs e)
        {
            try
            {
                cancelAccountGeneric(cmbcanceldovizs, cmbcanceldovizcertificates, txtcanceledovizpin.Text, ERPFaturaService.GibAccountRequestType.EExchange, null, null);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Refresh();

                string message = ex.Message;

                Append(message);
                Tools.logError(logger, message);
                MessageBox.Show(message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Cancels the EAdisyon entries. In this file the EAdisyon and Sigorta handlers put the
        /// cancel handler before the process handler.
        /// </summary>
        private void btnconfirmcanceleadisyon_Click(object sender, EventArgs e)
        {
            try
            {
                cancelAccountGeneric(cmbcanceladisyons, cmbcanceladisyoncertificates, txtcanceleadisyonpin.Text, ERPFaturaService.GibAccountRequestType.EAdisyon, null, null);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Refresh();

                string message = ex.Message;

                Append(message);
                Tools.logError(logger, message);
                MessageBox.Show(message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnconfirmprocesseadisyon_Click(object sender, EventArgs e)
        {
            try
            {
                processAccountGeneric(cmbprocesseadisyons, cmbprocesseadisyoncertificates, txtprocesseadisyonpin.Text, ERPFaturaService.GibAccountRequestType.EAdisyon, null, null);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Refresh();

                string message = ex.Message;

                Append(message);
                Tools.logError(logger, message);
                MessageBox.Show(message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Cancels Sigorta entries through cancelAccountGeneric, using the Sigorta tab's combos and
        /// PIN box.
        /// </summary>
        private void btnconfirmcancelesigorta_Click(object sender, EventArgs e)
        {
            try
            {
                cancelAccountGeneric(cmbcancelsigortas, cmbcancelsigortacertificates, txtcancelesigortapin.Text, ERPFaturaService.GibAccountRequestType.Sigorta, null, null);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Refresh();

                string message = ex.Message;

                Append(message);
                Tools.logError(logger, message);
                MessageBox.Show(message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnconfirmprocessesigorta_Click(object sender, EventArgs e)
        {
            try
            {
                processAccountGeneric(cmbprocessesigortas, cmbprocessesigortacertificates, txtprocessesigortapin.Text, ERPFaturaService.GibAccountRequestType.Sigorta, null, null);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Refresh();

                string message = ex.Message;

                Append(message);
                Tools.logError(logger, message);
                MessageBox.Show(message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Builds a zip from the contract contents already held in memory and offers it for saving.
        /// The handler does not fetch anything itself, so contracts must already have been filled.
        /// </summary>
        private void btndownload_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // GetTempFileName creates an empty file with a unique name and returns its path.
                // The zip is built at that path and later moved to the user's chosen location.
                string zipTemp = System.IO.Path.GetTempFileName();
                List<string> files = new List<string>();
                // contracts is iterated as dynamic, so filename and content are looked up at
                // runtime. An entry missing either member fails here and is caught by the outer
                // catch.
                foreach (dynamic contract in contracts)
                {
                    if (contract.content != null)
                    {
                        // Entries with null content are skipped. WriteAllBytes overwrites any
                        // existing file, and a relative filename is resolved against the process's
                        // current directory.
                        System.IO.File.WriteAllBytes(contract.filename, contract.content);
                        // Only the files actually written are collected, so the zip holds exactly
                        // the contracts that had content.
                        files.Add(contract.filename);
                    }
                }

                // Zero files means every entry had null content or contracts was empty, which
                // leads to the message asking the user to press the refresh button.
                if (files.Count() > 0)
                {
                    // The written paths and the temp zip path go to Zipping.AddFilesToZip. The
                    // temp file already exists at this point because GetTempFileName created it.
                    Zipping.AddFilesToZip(files, zipTemp);

                    using (var saveFileDialog = new SaveFileDialog())
                    {
                        saveFileDialog.Filter = "Zip Files|*.zip;*.rar";
                        saveFileDialog.Title = "e-Sözleşmeleri kaydet..";
                        // The suggested name ends in a 14-digit local timestamp (year, month, day,
                        // 24-hour hour, minute, second), so downloads made in different seconds
                        // get different default names.
                        saveFileDialog.FileName = "EDM e-Sözleşmeler_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".zip";

                        DialogResult result = saveFileDialog.ShowDialog();
                        // If the user cancels the dialog, nothing is moved and no confirmation is
                        // shown.
                        if (result == DialogResult.OK && !string.IsNullOrEmpty(saveFileDialog.FileName))
                        {
                            try
                            {
                                // The existing target is deleted first because File.Move throws
                                // when the destination already exists. By default the save dialog
                                // has already asked the user to confirm overwriting.
                                if (System.IO.File.Exists(saveFileDialog.FileName))
                                    System.IO.File.Delete(saveFileDialog.FileName);
                                System.IO.File.Move(zipTemp, saveFileDialog.FileName);
                                MessageBox.Show("e-Sözleşme dosyası kaydedildi", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            catch (Exception ex)
                            {
                                // Errors from the delete or move are only shown in a dialog.
                                // Unlike the outer catch, they are not appended to the output or
                                // logged.
                                MessageBox.Show(ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }

                }
                else
                {
                    MessageBox.Show("e-Sözleşme bulunamadı veya içeriği boş, lütfen yenile butonuna tıklayın", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // This catch covers failures while writing, zipping or opening the dialog. The
                // finally block restores the cursor in every case.
                string message = ex.Message;
                Append(message);
                Tools.logError(logger, message);
                MessageBox.Show(message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
