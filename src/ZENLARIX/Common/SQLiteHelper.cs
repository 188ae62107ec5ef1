using System;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace ZENLARIX.Common
{
    /// <summary>
    /// Runs SQL on the program's database file beside Program.exe, each call on its own connection.
    /// </summary>
    internal static class SQLiteHelper
    {
        /// <summary>
        /// The connection string of the database file beside the program.
        /// </summary>
        private static readonly string ConnectionString = "Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Program.db");

        /// <summary>
        /// Runs the statement and returns the number of rows it affected.
        /// </summary>
        public static int ExecuteNonQuery(string sql, SQLiteParameter[] parameters)
        {
            using (SQLiteConnection connection = new SQLiteConnection(ConnectionString))
            using (SQLiteCommand command = CreateCommand(connection, sql, parameters))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs the query and returns its reader; closing the reader closes its connection, as does a query that fails.
        /// </summary>
        public static SQLiteDataReader ExecuteDataReader(string sql, SQLiteParameter[] parameters)
        {
            SQLiteConnection connection = new SQLiteConnection(ConnectionString);
            try
            {
                SQLiteCommand command = CreateCommand(connection, sql, parameters);
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                connection.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Runs the query and returns its rows in a DataSet.
        /// </summary>
        public static DataSet ExecuteDataSet(string sql, SQLiteParameter[] parameters)
        {
            DataSet dataSet = new DataSet();
            using (SQLiteConnection connection = new SQLiteConnection(ConnectionString))
            using (SQLiteCommand command = CreateCommand(connection, sql, parameters))
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(command))
            {
                adapter.Fill(dataSet);
            }
            return dataSet;
        }

        /// <summary>
        /// Opens the connection and makes the command with its parameters.
        /// </summary>
        private static SQLiteCommand CreateCommand(SQLiteConnection connection, string sql, SQLiteParameter[] parameters)
        {
            connection.Open();
            SQLiteCommand command = new SQLiteCommand(sql, connection);
            command.Parameters.AddRange(parameters);
            return command;
        }
    }
}
