// Stands in for the parts of the SQL Server Compact 4.0 engine that SQLite (System.Data.SQLite 2.0.4 over Debian's
// libsqlite3) lacks, process-wide, for raw SQL (SqlCeConnection) and EF (SqlCeProviderServices) alike:
//  1. SQL functions: GETDATE() and NEWID() (SQL CE's), CHARINDEX (emitted by System.Data.SQLite.EF6, which only its
//     own SQLite.Interop build defines), and the EF canonical functions that System.Data.SQLite.EF6 passes through by
//     name (Reverse, TruncateTime, AddDays..., DiffDays...).
//  2. Every SQLiteConnection's connection string is rewritten just before it is parsed (Open), so SQL CE connection
//     strings work unchanged: SQL CE-only keys dropped (Password would reach sqlite3_key, which libsqlite3 lacks),
//     backslashes in the Data Source path turned into '/', and the Guid storage fixed (BinaryGUID=False: Guids are
//     36-char lowercase text, for EF, parameters and SQL that splices Guids into literals alike).
//  3. Foreign keys on at every open (SQL CE enforces them; libsqlite3 defaults to off and System.Data.SQLite 2.x
//     skips the pragma because its own engine build defaults to on).
using System.Data.Common;
using System.Data.SQLite;
using System.Globalization;
using System.IO;

namespace System.Data.SqlServerCe
{
    internal static class SqliteGlue
    {
        /// <summary>Guids stored as text (BinaryGUID=False); the EF manifest reads the same switch.</summary>
        internal const bool GuidAsText = true;

        private static readonly string[] SqlCeOnlyKeys =
        {
            "Password", "Pwd", "Encrypt Database", "Encrypt", "Encryption Mode", "Max Database Size", "Max Buffer Size",
            "Persist Security Info", "Locale Identifier", "LCID", "Mode", "File Mode", "Case Sensitive", "CaseSensitive",
            "Temp File Directory", "Temp Path", "Temp File Max Size", "Default Lock Timeout", "Default Lock Escalation",
            "Flush Interval", "Autoshrink Threshold", "Enlist"
        };

        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private static readonly object Sync = new object();
        private static bool registered;

        internal static string Rewrite(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString ?? string.Empty };
            foreach (string key in SqlCeOnlyKeys)
            {
                builder.Remove(key);
            }
            object dataSource;
            if (Path.DirectorySeparatorChar == '/' && builder.TryGetValue("Data Source", out dataSource))
            {
                string path = Convert.ToString(dataSource, Inv);
                // a file that already has the backslash in its name (made by File.Copy on Mono) is kept
                if (path.IndexOf('\\') >= 0 && !File.Exists(path))
                {
                    builder["Data Source"] = path.Replace('\\', '/');
                }
            }
            if (!builder.ContainsKey("BinaryGUID"))
            {
                builder["BinaryGUID"] = GuidAsText ? "False" : "True";
            }
            return builder.ConnectionString;
        }

        internal static void Register()
        {
            lock (Sync)
            {
                if (registered)
                {
                    return;
                }
                registered = true;
            }

            SQLiteConnection.Changed += OnConnectionChanged;

            // CHARINDEX(find, in [, start]): 1-based, 0 when absent; case-insensitive like SQL CE's default collation.
            // EF emits it for StartsWith/Contains, so an empty text is found at the start (as "x".StartsWith("")).
            Func<object[], object> charIndex = a =>
            {
                string find = Convert.ToString(a[0], Inv);
                string text = Convert.ToString(a[1], Inv);
                long start = a.Length > 2 ? Math.Max(1, Long(a[2])) : 1;
                if (find.Length == 0)
                {
                    return start <= text.Length + 1 ? start : 0L;
                }
                if (start > text.Length)
                {
                    return 0L;
                }
                return (long)(text.IndexOf(find, (int)start - 1, StringComparison.OrdinalIgnoreCase) + 1);
            };
            Scalar("CHARINDEX", 2, charIndex);
            Scalar("CHARINDEX", 3, charIndex);
            Function("GETDATE", 0, a => Text(DateTime.Now));
            Function("NEWID", 0, a => GuidAsText ? (object)Guid.NewGuid().ToString() : Guid.NewGuid().ToByteArray());
            Scalar("Reverse", 1, a =>
            {
                char[] c = Convert.ToString(a[0], Inv).ToCharArray();
                Array.Reverse(c);
                return new string(c);
            });
            Scalar("TruncateTime", 1, a => Text(Date(a[0]).Date));
            Scalar("AddYears", 2, a => Text(Date(a[0]).AddYears((int)Long(a[1]))));
            Scalar("AddMonths", 2, a => Text(Date(a[0]).AddMonths((int)Long(a[1]))));
            Scalar("AddDays", 2, a => Text(Date(a[0]).AddDays(Long(a[1]))));
            Scalar("AddHours", 2, a => Text(Date(a[0]).AddHours(Long(a[1]))));
            Scalar("AddMinutes", 2, a => Text(Date(a[0]).AddMinutes(Long(a[1]))));
            Scalar("AddSeconds", 2, a => Text(Date(a[0]).AddSeconds(Long(a[1]))));
            Scalar("AddMilliseconds", 2, a => Text(Date(a[0]).AddMilliseconds(Long(a[1]))));
            // DiffX(a, b) counts the X boundaries crossed from a to b, as DATEDIFF does
            Scalar("DiffYears", 2, a => (long)(Date(a[1]).Year - Date(a[0]).Year));
            Scalar("DiffMonths", 2, a => (long)((Date(a[1]).Year - Date(a[0]).Year) * 12 + Date(a[1]).Month - Date(a[0]).Month));
            Scalar("DiffDays", 2, a => Units(a, TimeSpan.TicksPerDay));
            Scalar("DiffHours", 2, a => Units(a, TimeSpan.TicksPerHour));
            Scalar("DiffMinutes", 2, a => Units(a, TimeSpan.TicksPerMinute));
            Scalar("DiffSeconds", 2, a => Units(a, TimeSpan.TicksPerSecond));
            Scalar("DiffMilliseconds", 2, a => Units(a, TimeSpan.TicksPerMillisecond));
        }

        private static void OnConnectionChanged(object sender, ConnectionEventArgs e)
        {
            if (e.EventType == SQLiteConnectionEventType.ConnectionStringPreview)
            {
                e.Result = Rewrite(e.Result);
            }
            else if (e.EventType == SQLiteConnectionEventType.Opened && sender is SQLiteConnection connection)
            {
                using (SQLiteCommand command = connection.CreateCommand())
                {
                    command.CommandText = "PRAGMA foreign_keys=ON";
                    command.ExecuteNonQuery();
                }
            }
        }

        // A scalar function that gives NULL for any NULL argument.
        private static void Scalar(string name, int argumentCount, Func<object[], object> body)
        {
            Function(name, argumentCount, a =>
            {
                foreach (object value in a)
                {
                    if (value == null || value is DBNull)
                    {
                        return DBNull.Value;
                    }
                }
                return body(a);
            });
        }

        private static void Function(string name, int argumentCount, Func<object[], object> body)
        {
            SQLiteFunction.RegisterFunction(name, argumentCount, FunctionType.Scalar, null,
                new SQLiteInvokeDelegate((functionName, args) => body(args)), null);
        }

        private static DateTime Date(object value)
        {
            return value is DateTime d ? d : DateTime.Parse(Convert.ToString(value, Inv), Inv, DateTimeStyles.None);
        }

        // the text System.Data.SQLite writes for a DateTime (DateTimeFormat ISO8601, Kind Unspecified)
        private static string Text(DateTime value)
        {
            return value.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", Inv);
        }

        private static long Long(object value)
        {
            return Convert.ToInt64(value, Inv);
        }

        private static long Units(object[] a, long ticksPerUnit)
        {
            return Date(a[1]).Ticks / ticksPerUnit - Date(a[0]).Ticks / ticksPerUnit;
        }
    }
}
