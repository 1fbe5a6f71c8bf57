/*
 * Reads data.csv from the working directory into a DataTable through the Jet OLE DB text driver,
 * then links rows to their parents with a self-referencing relation and filters the view to
 * top-level rows.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace XamGridWPFReporting
{
    public class DataSource
    {
        /// <summary>
        /// Each read reloads the file and builds a new table.
        /// </summary>
        public static DataView DataView { get { return GetDataView(); } }

        static DataView GetDataView()
        {
            string csvFile = @".\data.csv";

            // The text driver treats the folder as the database and the file name as the table;
            // HDR=YES takes column names from the first line.
            using (OleDbConnection connection = new OleDbConnection("Provider=Microsoft.Jet.OleDb.4.0; Data Source = " + System.IO.Path.GetDirectoryName(csvFile) +
                "; Extended Properties = \"Text;HDR=YES;FMT=Delimited\""))
            {
                try
                {
                    connection.Open();
                    OleDbDataAdapter adapter = new OleDbDataAdapter("SELECT * FROM " + System.IO.Path.GetFileName(csvFile), connection);
                    DataTable table = new DataTable();
                    adapter.Fill(table);
                    DataView view = table.DefaultView;
                    AddRelation(view);
                    return view;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (connection.State == ConnectionState.Open)
                        connection.Close();
                }
            }
        }

        static void AddRelation(DataView view, string parentColumn = "ParentRowNum", string childColumn = "RowNum")
        {
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(view.Table);
            DataColumn parentCol = dataSet.Tables[0].Columns[parentColumn];
            DataColumn childCol = dataSet.Tables[0].Columns[childColumn];
            // RowNum is the parent key and ParentRowNum the child key, so a row with ParentRowNum
            // 5 is a child of RowNum 5; false adds no uniqueness constraint.
            DataRelation relation = new DataRelation("self_reference", childCol, parentCol, false);
            dataSet.Relations.Add(relation);
            // Only parentless rows stay visible; children are reached through the relation.
            view.RowFilter = parentColumn + " IS NULL";
        }
    }
}
