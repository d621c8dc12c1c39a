/*
 * The open database: a SQLite file that WEEG.ini's [Database] section names, ServerPath for the
 * shared file and LocalPath for this machine's replica. Every business object reaches it through
 * MTWinDBBO.Instance(). SQL takes its values as parameters @p0, @p1, ...
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using ManagedTWinDAL;
using ManagedTWinDBConvert;
using Mono.Data.Sqlite;
using UnmanagedTWinData;

namespace ManagedTWinData
{
    public unsafe partial class MTWinDBBO
    {
        public MTWinDBBO() : this(false)
        {
        }

        public MTWinDBBO(bool blocked) : this(blocked, false)
        {
        }

        public MTWinDBBO(bool blocked, bool bPrefLocal) : this(blocked, bPrefLocal, false)
        {
        }

        /// <summary>
        /// Opens LocalPath when bPrefLocal is true and that file exists, else ServerPath. A database
        /// older than the newest DBConvertToVersion throws MTWinDBUpgradeRequiredException unless
        /// upgradeNeeded is true.
        /// </summary>
        public MTWinDBBO(bool blocked, bool bPrefLocal, bool upgradeNeeded)
        {
            string path = DatabaseSetting("ServerPath");
            string localPath = DatabaseSetting("LocalPath");
            if (bPrefLocal && localPath.Length > 0 && File.Exists(localPath))
            {
                path = localPath;
            }

            var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, FailIfMissing = true }.ToString());
            connection.Open();
            m_pTWinBO = Rec.New<TWinDBBO>();
            Rec.At(m_pTWinBO)["Connection"] = connection;

            int version = Select("SELECT Version FROM DBVersion")[0].Get<int>("Version");
            if (!upgradeNeeded && version < (int)DBConvertToVersion.e4_5_2)
            {
                Dispose();
                throw new MTWinDBUpgradeRequiredException("The database " + path + " must be upgraded to version 4.5.2.");
            }
        }

        static string DatabaseSetting(string key)
        {
            StringBuilder value = new StringBuilder(1024);
            GlobalMembers.GetPrivateProfileStringA("Database", key, "", value, value.Capacity, "WEEG.ini");
            return value.ToString();
        }

        /// <summary>
        /// One row a replica of the database; the columns are named by the translated machine name,
        /// file location and last sync date headers, which DBReplicaListForm looks them up by.
        /// </summary>
        public DataTable GetDatabaseReplicaList()
        {
            DataTable replicas = new DataTable("Replicas");
            replicas.Columns.Add(MStringTrans.Instance().GetTransString((int)tag_TWinGenIDs.kSZIDGEN_MACHINENAMECOL, (int)tag_TWinIDs.kSZIDG_GEN));
            replicas.Columns.Add(MStringTrans.Instance().GetTransString((int)tag_TWinGenIDs.kSZIDGEN_FILELOCATIONCOL, (int)tag_TWinIDs.kSZIDG_GEN));
            replicas.Columns.Add(MStringTrans.Instance().GetTransString((int)tag_TWinGenIDs.kSZIDGEN_LASTSYNCDATECOL, (int)tag_TWinIDs.kSZIDG_GEN));
            foreach (Rec row in Select("SELECT MachineName, FileLocation, LastSyncDate FROM Replicas ORDER BY MachineName"))
            {
                replicas.Rows.Add(row["MachineName"], row["FileLocation"], row["LastSyncDate"]);
            }
            return replicas;
        }

        static SqliteCommand Command(TWinDBBO* db, string sql, object[] args)
        {
            SqliteCommand command = Rec.At(db).Get<SqliteConnection>("Connection").CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < args.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            }
            return command;
        }

        /// <summary>
        /// The rows of a query, each as a record of its column values, null for NULL.
        /// </summary>
        internal List<Rec> Select(string sql, params object[] args)
        {
            var rows = new List<Rec>();
            using (SqliteCommand command = Command(m_pTWinBO, sql, args))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    Rec row = new Rec();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }

        internal int Execute(string sql, params object[] args)
        {
            return Execute(m_pTWinBO, sql, args);
        }

        /// <summary>
        /// Runs the statement on the database that the native record db has open.
        /// </summary>
        internal static int Execute(TWinDBBO* db, string sql, params object[] args)
        {
            using (SqliteCommand command = Command(db, sql, args))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Writes the record's values into the row of the table with the record's ID, or, when
        /// there is none and create is true, adds it (with a new ID if it has none). Returns the
        /// number of rows written.
        /// </summary>
        internal int Update(string table, Rec record, bool create)
        {
            if (!record.ContainsKey("ID"))
            {
                if (!create)
                {
                    return 0;
                }
                record["ID"] = Guid.NewGuid().ToString();
            }

            List<string> columns = Select("PRAGMA table_info(" + table + ")").ConvertAll(column => column.Get<string>("name"));
            columns.RemoveAll(column => column == "ID" || !record.ContainsKey(column));
            columns.Add("ID");
            object[] args = columns.ConvertAll(column => record[column]).ToArray();
            List<string> assignments = columns.ConvertAll(column => column + " = @p" + columns.IndexOf(column));

            int written = Execute("UPDATE " + table + " SET " + string.Join(", ", assignments) + " WHERE ID = @p" + (columns.Count - 1), args);
            if (written == 0 && create)
            {
                List<string> values = columns.ConvertAll(column => "@p" + columns.IndexOf(column));
                written = Execute("INSERT INTO " + table + " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", values) + ")", args);
            }
            return written;
        }

        /// <summary>
        /// The records that the query finds, as new wrappers. With cache true the business object's
        /// native record keeps the rows, and later calls with cache true answer from them.
        /// </summary>
        internal static List<T> ListOf<T>(void* bo, string sql, bool cache, Func<T> make, Func<T, IntPtr> block)
        {
            Rec state = Rec.At(bo);
            List<Rec> rows = cache ? state.Get<List<Rec>>(sql) : null;
            if (rows == null)
            {
                rows = Instance().Select(sql);
                if (cache)
                {
                    state[sql] = rows;
                }
            }
            return rows.ConvertAll(row =>
            {
                T wrapper = make();
                Rec.At((void*)block(wrapper)).CopyFrom(row);
                return wrapper;
            });
        }

        protected virtual void Dispose(bool disposing)
        {
            if (m_pTWinBO != null)
            {
                Rec.At(m_pTWinBO).Get<SqliteConnection>("Connection")?.Dispose();
            }
            Rec.Free(ref m_pTWinBO);
        }
    }
}
