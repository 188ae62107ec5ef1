/*
 * Runs fixed SQLite commands through SQLiteHelper, taking each command text and parameter name
 * from StringTable.MessageStrings by a numeric key. Query methods loop over a data reader, keep
 * only the values of the last row read, and close the reader in a finally block. Readers return
 * defaults (0, empty strings) when no row comes back. GetFirstString chains into
 * ExecuteWithValueParameter, and ExecuteUpdateWithText runs only after QueryHasRows reports no
 * match. Static methods need no instance, so they run without the constructor's bootstrap step.
 */
using ZENLARIX.Common;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Runtime.CompilerServices;

namespace SqliteDataAccess
{
	internal partial class SqliteCommandRunner
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ExecuteUpdateWithText(string email)
		{
			int result = 0;
			// A match ends the method early with 0 and runs no command, so the command below only
			// runs for a value that the lookup query does not find.
			if (CheckQueryResult(email))
			{
				return result;
			}
			string text = StringTable.MessageStrings.pEETUTFidb(0x24);
			SQLiteParameter[] commandParameters = new SQLiteParameter[]
			{
				new SQLiteParameter(StringTable.MessageStrings.pEETUTFidb(0xB8))
			};
			// The parameter name behind key 0xB8 is shared with QueryHasRows,
			// ExecuteWithValueParameter and ReadStringPair, so each of these binds its single
			// value under that same name.
			commandParameters[0].Value = email;
			result = SQLiteHelper.ExecuteNonQuery(text, commandParameters);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool QueryHasRows(object email)
		{
			bool result = false;
			string text = StringTable.MessageStrings.pEETUTFidb(0xD2);
			SQLiteParameter[] commandParameters = new SQLiteParameter[]
			{
				new SQLiteParameter(StringTable.MessageStrings.pEETUTFidb(0xB8))
			};
			commandParameters[0].Value = email;
			SQLiteDataReader reader = SQLiteHelper.ExecuteDataReader(text, commandParameters);
			// The loop only notes that a row exists, but it reads through every row before the
			// reader is closed.
			while (reader.Read())
			{
				result = true;
			}
			reader.Close();
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int SaveThreeParameters(string md5str, char gender, string uname)
		{
			string text = StringTable.MessageStrings.pEETUTFidb(0x142);
			SQLiteParameter[] parameters = new SQLiteParameter[3];
			parameters[0] = new SQLiteParameter(StringTable.MessageStrings.pEETUTFidb(0x222));
			parameters[1] = new SQLiteParameter(StringTable.MessageStrings.pEETUTFidb(0xB8));
			parameters[2] = new SQLiteParameter(StringTable.MessageStrings.pEETUTFidb(0x242));
			// The array slots do not follow the argument order: gender goes in slot 0 under key
			// 0x222, and md5str goes in slot 1. The char is stored as a one-character string, so
			// 'M' binds as "M".
			parameters[0].Value = gender.ToString();
			parameters[1].Value = md5str;
			parameters[2].Value = uname;
			return SQLiteHelper.ExecuteNonQuery(text, parameters);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int ExecuteCommandCount()
		{
			string text = StringTable.MessageStrings.pEETUTFidb(0x264);
			// The result is what ExecuteNonQuery returns for a command with no parameters.
			return SQLiteHelper.ExecuteNonQuery(text, new SQLiteParameter[0]);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetFirstString()
		{
			string result = string.Empty;
			string text = StringTable.MessageStrings.pEETUTFidb(0x2E6);
			SQLiteDataReader reader = SQLiteHelper.ExecuteDataReader(text, new SQLiteParameter[0]);
			try
			{
				while (reader.Read())
				{
					// Each row overwrites the result, so with rows " a " and " b " the method
					// returns "b". With no rows it stays string.Empty.
					result = reader.GetString(0).Trim();
				}
			}
			finally
			{
				reader.Close();
			}
			// Runs after the reader is closed, and it also runs when no row was read, passing
			// string.Empty on to ExecuteWithValueParameter.
			SqliteCommandRunner.ExecuteValueUpdate(result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int ExecuteWithValueParameter(object value)
		{
			string text = StringTable.MessageStrings.pEETUTFidb(0x388);
			SQLiteParameter[] parameters = new SQLiteParameter[]
			{
				new SQLiteParameter(StringTable.MessageStrings.pEETUTFidb(0xB8))
			};
			parameters[0].Value = value;
			return SQLiteHelper.ExecuteNonQuery(text, parameters);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ExecuteStatement()
		{
			string text = StringTable.MessageStrings.pEETUTFidb(0x414);
			return SQLiteHelper.ExecuteNonQuery(text, new SQLiteParameter[0]);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ReadFirstInt()
		{
			int result = 0;
			string text = StringTable.MessageStrings.pEETUTFidb(0x48A);
			SQLiteDataReader reader = SQLiteHelper.ExecuteDataReader(text, new SQLiteParameter[0]);
			try
			{
				while (reader.Read())
				{
					// GetInt32 reads column 0 of the last row. The result stays 0 when the query
					// returns no rows.
					result = SqliteCommandRunner.GetIntValue(reader, 0);
				}
			}
			finally
			{
				reader.Close();
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string[] ReadStringPair(object username)
		{
			string[] result = new string[2];
			// Both slots start as string.Empty, so a caller always gets two non-null strings, even
			// when no row matches.
			result[0] = string.Empty;
			result[1] = string.Empty;
			string text = StringTable.MessageStrings.pEETUTFidb(0x4FE);
			SQLiteParameter[] parameters = new SQLiteParameter[]
			{
				new SQLiteParameter(StringTable.MessageStrings.pEETUTFidb(0xB8))
			};
			parameters[0].Value = username;
			SQLiteDataReader reader = SQLiteHelper.ExecuteDataReader(text, parameters);
			try
			{
				while (reader.Read())
				{
					// Columns 0 and 1 of the same row are trimmed and stored together, so the pair
					// always comes from one row: the last one read.
					result[0] = reader.GetString(0).Trim();
					result[1] = reader.GetString(1).Trim();
				}
			}
			finally
			{
				reader.Close();
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int[] ReadIntPair()
		{
			int[] result = new int[2];
			string text = StringTable.MessageStrings.pEETUTFidb(0x5A2);
			SQLiteDataReader reader = SQLiteHelper.ExecuteDataReader(text, new SQLiteParameter[0]);
			try
			{
				while (reader.Read())
				{
					// Both values come from the last row. With no rows the array keeps its default
					// {0, 0}.
					result[0] = GetIntValue(reader, 0);
					result[1] = GetIntValue(reader, 1);
				}
			}
			finally
			{
				reader.Close();
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ExecuteWithIntParameters(int jfclid, int daohang)
		{
			string text = StringTable.MessageStrings.pEETUTFidb(0x60C);
			SQLiteParameter[] parameters = new SQLiteParameter[]
			{
				new SQLiteParameter(StringTable.MessageStrings.pEETUTFidb(0x6A8)),
				new SQLiteParameter(StringTable.MessageStrings.pEETUTFidb(0x6C6))
			};
			parameters[0].Value = jfclid;
			parameters[1].Value = daohang;
			return SQLiteHelper.ExecuteNonQuery(text, parameters);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DataSet LoadDataSetByCode(char tp)
		{
			string text = string.Empty;
			// Only '1', '2' and '3' select a command text. The selected text is run with no
			// parameters.
			if (tp == '1')
			{
				text = StringTable.MessageStrings.pEETUTFidb(0x6E0);
			}
			else if (tp == '2')
			{
				text = StringTable.MessageStrings.pEETUTFidb(0x756);
			}
			else if (tp == '3')
			{
				text = StringTable.MessageStrings.pEETUTFidb(0x7CC);
			}
			return SQLiteHelper.ExecuteDataSet(text, new SQLiteParameter[0]);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ExecuteWithCharParameter(char jfflag)
		{
			string text = StringTable.MessageStrings.pEETUTFidb(0x86C);
			SQLiteParameter[] parameters = new SQLiteParameter[]
			{
				new SQLiteParameter(StringTable.MessageStrings.pEETUTFidb(0x222))
			};
			// Converted to a one-character string, like gender in SaveThreeParameters, and bound
			// under the same key 0x222.
			parameters[0].Value = jfflag.ToString();
			return SQLiteHelper.ExecuteNonQuery(text, parameters);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DataSet LoadDataSet()
		{
			string text = StringTable.MessageStrings.pEETUTFidb(0x8E2);
			return SQLiteHelper.ExecuteDataSet(text, new SQLiteParameter[0]);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SqliteCommandRunner()
		{
			// Starts the bootstrapper on every construction, before anything else in the instance
			// runs.
			SqliteCommandRunner.InitializeDependencies();
			CallBaseConstructor(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckQueryResult(object email)
		{
			// Lets ExecuteUpdateWithText reach the static lookup through an internal wrapper.
			return SqliteCommandRunner.QueryHasRows(email);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetParameterValue(object parameter, object value)
		{
			((DbParameter)parameter).Value = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadNextRow(object reader)
		{
			// The wrappers below take object and cast it to the expected type, so passing the
			// wrong type throws InvalidCastException when the cast runs.
			return ((DbDataReader)reader).Read();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseReader(object reader)
		{
			((DbDataReader)reader).Close();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStringValue(object reader, int index)
		{
			return ((DbDataReader)reader).GetString(index);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimString(object text)
		{
			return ((string)text).Trim();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ExecuteValueUpdate(object value)
		{
			// Sends GetFirstString's result on to the single-parameter command.
			return SqliteCommandRunner.ExecuteWithValueParameter(value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetIntValue(object reader, int index)
		{
			// Used by ReadFirstInt and ReadIntPair to read column values through the base
			// DbDataReader type.
			return ((DbDataReader)reader).GetInt32(index);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeDependencies()
		{
			AppBootstrapper.BootstrapStarter.Start();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CallBaseConstructor(object instance)
		{
			// Stands for the protection's call of the base constructor, which C# already makes.
		}
	}
}
