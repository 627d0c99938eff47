/*
 * Recreates the EmvExamine table from its script, inserts one row of eleven text fields through
 * SqlClass.InsertRow and reads it back with Npgsql. It then adds a field for a column the table
 * lacks and expects the insert to fail. The one NpgsqlConnection is opened only for the test's own
 * commands and is closed before each InsertRow call, so SqlClass is always handed it closed.
 */
using System;
using System.Collections;
using System.Data.Common;
using System.IO;
using EmvInterface;
using Npgsql;
using Xunit;

namespace Tests
{
    // EmvSimulWPF's "add record" (btnAddRecord_Click) through SqlClass, into the table that
    // 006_EmvSimulWPF/EmvExamine.sql makes, in the PostgreSQL database of EMVSIMUL_PG (.ci/run makes it).
    public class SqlClassTests
    {
        static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", ".."));
        static readonly string Db = Environment.GetEnvironmentVariable("EMVSIMUL_PG") ?? "Host=127.0.0.1;Username=emvsimul;Password=emvsimul;Database=emvsimul";

        [Fact]
        public void InsertRow_WritesTheFormsTestCaseIntoEmvExamine_AndThrowsForAColumnItLacks()
        {
            using (var connection = new NpgsqlConnection(Db))
            {
                connection.Open();
                // Dropping the table first makes every run start from an empty table, so the read
                // below can expect exactly one row.
                using (var create = new NpgsqlCommand("DROP TABLE IF EXISTS EmvExamine; " + File.ReadAllText(Path.Combine(Repo, "006_EmvSimulWPF", "EmvExamine.sql")), connection))
                    create.ExecuteNonQuery();
                connection.Close();

                // The fields in the handler's order and names, "" for OutputXml and DateTime.
                string[] names = { "ExamineNumber ", "ExamineDes", "ExamineTitle", "ExamineStatusExpected", "ExamineAddDetails",
                    "ExamineEqualsParameters", "InputXml", "OutputXml", "DateTime", "Retailer", "ExamineStatus" };
                string[] values = { "17", "Sale on a chip card", "Sale", "000", "PIN", "Amount", "<Request><Amount>1000</Amount></Request>", "", "", "1234567", "" };
                var fields = new ArrayList();
                for (int i = 0; i < names.Length; i++)
                    fields.Add(new clsTableField { sName = names[i], sValue = values[i] });
                // InsertRow returns 1 here, the count of rows that its single INSERT added.
                Assert.Equal(1, new SqlClass(connection).InsertRow("EmvExamine", fields));

                // NpgsqlConnection.Open throws on a connection that is already open, so InsertRow
                // has to leave it closed.
                connection.Open();
                using (var reader = new NpgsqlCommand("SELECT * FROM EmvExamine", connection).ExecuteReader())
                {
                    Assert.True(reader.Read());
                    var row = new string[reader.FieldCount];
                    for (int i = 0; i < row.Length; i++)
                        row[i] = reader.GetString(i);
                    Assert.Equal(values, row);
                    Assert.False(reader.Read());
                }
                connection.Close();

                fields.Add(new clsTableField { sName = "ExamineResult", sValue = "0" });
                // ExamineResult is not a column of the table, so the database rejects the INSERT;
                // ThrowsAny accepts PostgresException or any other DbException subtype.
                Assert.ThrowsAny<DbException>(() => new SqlClass(connection).InsertRow("EmvExamine", fields));
            }
        }
    }
}
