/*
 * Exercises SQLiteHelper against Program.db in the run's base directory: it recreates a table,
 * inserts one row, reads it back through SqliteCommandRunner's reader members, then rereads it as
 * a DataSet.
 */
using System.Data;
using System.Data.SQLite;
using SqliteDataAccess;
using ZENLARIX.Common;
using Xunit;

namespace Program.Tests
{
    public class SQLiteHelperTests
    {
        [Fact]
        public void WritesAndReadsBackThroughTheRunnersReaderMembers()
        {
            // Dropping first lets repeated runs start from an empty table in the same file, so the
            // insert count stays 1.
            SQLiteHelper.ExecuteNonQuery("DROP TABLE IF EXISTS test_items", new SQLiteParameter[0]);
            SQLiteHelper.ExecuteNonQuery("CREATE TABLE test_items (id INTEGER, name TEXT)", new SQLiteParameter[0]);
            SQLiteParameter[] parameters = { new SQLiteParameter("@id", 7), new SQLiteParameter("@name", "  seven  ") };
            Assert.Equal(1, SQLiteHelper.ExecuteNonQuery("INSERT INTO test_items (id, name) VALUES (@id, @name)", parameters));

            SQLiteDataReader reader = SQLiteHelper.ExecuteDataReader("SELECT id, name FROM test_items WHERE id = @id", new[] { new SQLiteParameter("@id", 7) });
            Assert.True(SqliteCommandRunner.ReadNextRow(reader));
            Assert.Equal(7, SqliteCommandRunner.GetIntValue(reader, 0));
            Assert.Equal("seven", SqliteCommandRunner.TrimString(SqliteCommandRunner.GetStringValue(reader, 1)));
            Assert.False(SqliteCommandRunner.ReadNextRow(reader));
            SqliteCommandRunner.CloseReader(reader);
            Assert.True(reader.IsClosed);

            DataSet dataSet = SQLiteHelper.ExecuteDataSet("SELECT name FROM test_items", new SQLiteParameter[0]);
            // The stored text keeps its padding, so the trimmed "seven" read earlier came from
            // TrimString, not from storage.
            Assert.Equal("  seven  ", dataSet.Tables[0].Rows[0][0]);
        }
    }
}
