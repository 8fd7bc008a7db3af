/*
 * Reads an Excel workbook into a DataSet over OLE DB: ReadExcelXlsFile gets an unopened ACE
 * connection from OpenExcelXlsFile, opens it, picks a sheet from the provider schema and fills one
 * table with all its rows.
 */
using System.Data;
using System.Data.OleDb;

namespace elbelia.common.Excel
{
    public class ExcelOperations
    {
        public static DataSet ReadExcelXlsFile(string fullfilename)
        {
            DataSet ds = null;
            using (OleDbConnection cnn = OpenExcelXlsFile(fullfilename))
            {
                cnn.Open();
                // Restricting TABLE_TYPE to "Table" lists worksheets and named ranges; if none
                // come back, Rows[0] throws.
                DataTable dtTables = cnn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "Table" });
                // Column 2 is TABLE_NAME, such as Sheet1$, which goes inside the brackets of the
                // query.
                string sheet1 = dtTables.Rows[0][2].ToString();
                string query = string.Format("SELECT * FROM [{0}]", sheet1);
                OleDbCommand cmd = new OleDbCommand(query, cnn);
                OleDbDataAdapter da = new OleDbDataAdapter();
                da.SelectCommand = cmd;
                ds = new DataSet();
                da.Fill(ds);
                cnn.Close();
            }
            return ds;
        }

        private static OleDbConnection OpenExcelXlsFile(string fullfilename)
        {
            //EXCEL 97-2003, 2007 dosya okuması
            string connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fullfilename + ";Extended Properties='Excel 8.0;HDR=YES;IMEX=1';";
            //ilk çalışan sadece xls uzantılı dosyayı okuyabiliyor
            string connectionString2 = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fullfilename + ";Extended Properties='Excel 8.0;HDR=Yes;'";
            // HDR=YES makes the first row the column names and IMEX=1 reads mixed-type columns as
            // text; the caller opens and disposes the connection.
            OleDbConnection cnn = new OleDbConnection(connectionString);
            return cnn;
        }
    }
}
