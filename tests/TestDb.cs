/*
 * Builds a separate SQLite database for each test and points the library at it by moving WINDIR to
 * a new temporary folder. Create runs MakeDatabase for the server file and writes the ini entry
 * that names it. Scalar then opens that same file directly, so tests can read or change rows
 * without going through the library. Dir, Server and WINDIR are shared across the whole process,
 * so the assembly attribute turns off parallel test runs.
 */
using System;
using System.IO;
using ManagedTWinData;
using Mono.Data.Sqlite;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A new Windows directory ($WINDIR) whose WEEG.ini names a database made from the schema script.
/// </summary>
static class TestDb
{
    public static string Dir;
    public static string Server;

    public static void Create(string sql = "")
    {
        MTWinDBBO.Destroy();
        // The GUID in "N" format (32 hex digits, no dashes) gives each call its own folder name,
        // so files from an earlier test never collide.
        Dir = Path.Combine(Path.GetTempPath(), "twin-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Dir);
        Environment.SetEnvironmentVariable("WINDIR", Dir);
        Server = MakeDatabase("server.db", sql);
        File.WriteAllText(Path.Combine(Dir, "WEEG.ini"), "[Database]\nServerPath=" + Server + "\n");
    }

    public static string MakeDatabase(string name, string sql)
    {
        string path = Path.Combine(Dir, name);
        using (var connection = new SqliteConnection("Data Source=" + path))
        {
            connection.Open();
            using (var command = connection.CreateCommand())
            {
                // The schema script comes from the test output folder. The caller's sql is
                // appended with no separator, and one ExecuteNonQuery runs the whole batch. With
                // the default empty sql, only the schema runs.
                command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")) + sql;
                command.ExecuteNonQuery();
            }
        }
        return path;
    }

    public static object Scalar(string sql)
    {
        // Each call opens a new connection to Server. ExecuteScalar returns the first column of
        // the first row or null, and tests also pass inserts and deletes here, ignoring the
        // result.
        using (var connection = new SqliteConnection("Data Source=" + Server))
        {
            connection.Open();
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sql;
                return command.ExecuteScalar();
            }
        }
    }
}
