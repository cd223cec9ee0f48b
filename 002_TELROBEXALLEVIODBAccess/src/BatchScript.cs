/*
 * Runs SQL batch scripts, queries and backup or restore operations against either a SQL Server
 * Compact .sdf file or a SQL Server database, choosing the path from the connection string. Batch
 * scripts are split at GO separator lines, and each piece runs in order on one open connection;
 * errors on drop, create table and add statements are tolerated under fixed conditions. For
 * compact databases, backup and restore copy the .sdf file directly; otherwise they build BACKUP
 * or RESTORE DATABASE statements that go through Execute. The version query folds every row of
 * Versionsinfo through maxVersion to find the highest entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.IO;
using TELROBEX.ALLEVIO.TELROBEXSystem;

namespace TELROBEX.ALLEVIO.DB_Access
{
    /// <summary>
    /// Kleines Tool um Skripte im SQL- oder SQL-CE-Format auf der eigentlichen Datenbank auszuführen
    /// </summary>
    public class BatchScript
    {
        /// <summary>
        /// Hilfsarray falls aus irgendeinem Grund noch Leerzeichen oder Zeilenumbrüche 
        /// in einem einzelnen Befehl aufgetaucht sind
        /// </summary>
        static char[] trimchars = new char[] { (char)9, (char)32, (char)10, (char)13 };

        /// <summary>
        /// Methode um eine Sicherung der Datenbank im angegebenen Verzeichnis anzulegen
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="backupPath"></param>
        /// <param name="errorText"></param>
        public static bool BackupDataBase(string connectionString, string backupPath, out string errorText)
        {
            int position = 0;
            errorText = string.Empty;
            bool success = false; 
            // The timestamp prefix in the pattern yyyyMMdd_HHmmss keeps backups of the same
            // database apart, as long as they are taken at least a second apart.
            string newFilename = DateTime.Now.ToString("yyyyMMdd_HHmmss");

            try
            {
                // Quotes are stripped before the test, so a Data Source value like "C:\db\app.sdf"
                // in quotation marks is still recognised as a compact file.
                if (connectionString.ToLower().Replace("\"", string.Empty).EndsWith(".sdf"))
                {
                    // The file path is everything after the last '=', so the data source must be
                    // the final key in the string; for Data Source=C:\db\app.sdf this yields
                    // C:\db\app.sdf.
                    position = connectionString.LastIndexOf('=') + 1;
                    string filename = connectionString.Substring(position).Replace("\"", string.Empty);
                    // Only the part after the last backslash is reused, so the example above gives
                    // backupPath\<timestamp>_app.sdf.
                    position = connectionString.LastIndexOf('\\') + 1;
                    string targetfilename = backupPath + "\\" + newFilename + "_" + connectionString.Substring(position).Replace("\"", string.Empty);

                    // Without the overwrite flag the copy throws if the target already exists, and
                    // that message ends up in errorText.
                    File.Copy(filename, targetfilename);
                    success = true;
                }
                else // MS-SQL Version
                {
                    string catalog = "CATALOG=";
                    // The database name runs from after CATALOG= (matched case-insensitively) up
                    // to the next semicolon or the end of the string; for Initial
                    // Catalog=Shop;Integrated Security=True it is Shop, giving
                    // backupPath\<timestamp>_Shop.bak.
                    position = connectionString.ToUpper().IndexOf(catalog) + catalog.Length;
                    String databaseName = connectionString.Substring(position);
                    position = databaseName.IndexOf(';');
                    if (position > 0)
                        databaseName = databaseName.Remove(position);

                    String targetFile = backupPath + "\\" + newFilename + "_" + databaseName + ".bak";
                    // Closing brackets are doubled inside the bracketed name and single quotes are
                    // doubled inside the path literal, so neither value ends its quoting early.
                    // The trailing GO separator is removed again by the split in Execute, leaving
                    // just the BACKUP statement.
                    String commandString = "BACKUP DATABASE [" + databaseName.Replace("]", "]]") + "] TO DISK = '" + targetFile.Replace("'", "''") + "';\r\nGO\r\n";
                    Execute(connectionString, commandString);
                    success = true;
                }
            }
            catch (Exception e)
            {
                // Any failure, from string parsing to the server command, is reported through
                // errorText and a false result rather than thrown.
                errorText = e.Message;
                success = false;
            }

            return success;
            
        }

        /// <summary>
        /// Replaces the database with the given backup. For compact databases backupPath names the
        /// .sdf file to copy over the current one; for SQL Server it names the .bak file on the
        /// server's disk. Returns false with the exception message in errorText on any failure.
        /// </summary>
        public static bool RestoreDataBase(string connectionString, string backupPath, out string errorText)
        {
            int position = 0;
            errorText = string.Empty;
            bool success = false;
            string newFilename = DateTime.Now.ToString("yyyyMMdd_HHmmss");

            try
            {
                if (connectionString.ToLower().Replace("\"", string.Empty).EndsWith(".sdf"))
                {
                    position = connectionString.LastIndexOf('=') + 1;
                    string targetfilename = connectionString.Substring(position).Replace("\"", string.Empty);

                    // Overwrite is allowed here, unlike the backup copy, because the existing
                    // database file is meant to be replaced.
                    File.Copy(backupPath, targetfilename, true);
                    success = true;
                }
                else // MS-SQL Version
                {
                    string catalog = "CATALOG=";
                    position = connectionString.ToUpper().IndexOf(catalog) + catalog.Length;
                    String databaseName = connectionString.Substring(position);
                    position = databaseName.IndexOf(';');
                    if (position > 0)
                        databaseName = databaseName.Remove(position);

                    // WITH REPLACE lets the restore overwrite the existing database; name and path
                    // are escaped the same way as in the backup statement.
                    String commandString = "RESTORE DATABASE [" + databaseName.Replace("]", "]]") + "] FROM DISK = '" + backupPath.Replace("'", "''") + 
                        "' WITH REPLACE;\r\nGO\r\n";
                    // The restore runs against master because the target database cannot be
                    // replaced while this connection uses it. Only the catalog is switched; the
                    // other values, including the password, keep their case.
                    String masterConnectionString = new SqlConnectionStringBuilder(connectionString) { InitialCatalog = "master" }.ConnectionString;
                    Execute(masterConnectionString, commandString);

                    // Nach der Bereitstellung einer Backupdatei muessen wir uns zwangsweise auch registrieren
                    commandString = "DELETE FROM [dbo].[Registrierungsinformation] \r\nGO\r\n";
                    // This runs only after the restore succeeded, on the original connection
                    // string, so it clears the registration table inside the restored database.
                    Execute(connectionString, commandString);

                    success = true;
                }
            }
            catch (Exception e)
            {
                errorText = e.Message;
                success = false;
            }

            return success;

        }

        /// <summary>
        /// Runs one query and returns every result set it produced in a new DataSet. Unlike the
        /// batch methods it does not split at GO, and exceptions pass to the caller.
        /// </summary>
        public static DataSet ExecuteCommand(string connectionString, string cmdString)
        {
            DataSet data = new DataSet();

            if (ALLEVIO_SQL_DatabaseEntities.IsCompactConnectionString(connectionString))
            {
                using (var connection = new SqlCeConnection(connectionString))
                {
                    // SQL Server Compact has no schemas, so the [dbo]. prefix is removed from
                    // every table name before running.
                    cmdString = cmdString.Replace("[dbo].", string.Empty);

                    connection.Open();
                    SqlCeCommand command = new SqlCeCommand(cmdString, connection);
                    SqlCeDataAdapter dataAdapter = new SqlCeDataAdapter(command);

                    dataAdapter.Fill(data);

                    connection.Close();
                }
            }

            else // MS-SQL Version
            {
                using (var connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    SqlCommand command = new SqlCommand(cmdString, connection);
                    SqlDataAdapter dataAdapter = new SqlDataAdapter(command);

                    dataAdapter.Fill(data);

                    connection.Close();
                }
            }

            return data;

        }

        /// <summary>
        /// Da die die WIndows-User-Authentifizierung vom Management Studio verwendet wird,
        /// müssen wir feststellen, dass diese Authenfifizierung nur bei dbo-Schemas zieht
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public static bool isDBO(string connectionString)
        {
            bool returnval = false;

            // The compact case is decided from the global SystemVariablen flag rather than from
            // the passed connection string, and counts as dbo without any query.
            if (TELROBEX.ALLEVIO.TELROBEXSystem.SystemVariablen.Ist_SQLCE)
            {
                returnval = true;
            }
            else // MS-SQL Version
            {  

                using (var connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    SqlCommand cmd;

                    // SCHEMA_NAME() without arguments returns the default schema of the current
                    // user, so the result is true only when that schema is dbo.
                    cmd = new SqlCommand("select SCHEMA_NAME()", connection);
                    SqlDataReader reader;

                    reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        if (reader.GetValue(0) is string)
                        {
                            if ((string)reader.GetValue(0) == "dbo")
                                returnval = true;
                        }
                    }

                    connection.Close();
                }

            }

            return returnval; 

        }

        /// <summary>
        /// Methode holt die DB-Versionsinformation aus der Datenbank um diese
        /// mit der Info in der BatchScript abzugleichen.
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public static string getDatabaseVersion(string connectionString)
        {
            // This default is returned when Versionsinfo has no rows, and it is also the starting
            // value every row is compared against.
            string returnvalue = "0.0.0.0";

            if (ALLEVIO_SQL_DatabaseEntities.IsCompactConnectionString(connectionString))
            {
                using (var connection = new SqlCeConnection(connectionString))
                {
                    connection.Open();

                    SqlCeCommand cmd = new SqlCeCommand("select Version from Versionsinfo", connection);
                    SqlCeResultSet reader = cmd.ExecuteResultSet(ResultSetOptions.Scrollable);

                    while (reader.Read())
                    {
                        // Each row is compared with the highest version seen so far, so row order
                        // does not affect the result.
                        returnvalue = maxVersion(returnvalue, (string) reader.GetValue(0));
                    }

                    connection.Close();
                }

            }

            else // MS-SQL Version
            {
                using (var connection = new SqlConnection(connectionString))
                {
                    connection.Open();

                    SqlCommand cmd = new SqlCommand("select Version from Versionsinfo", connection);
                    SqlDataReader reader;

                    reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        returnvalue = maxVersion(returnvalue, (string)reader.GetValue(0));
                    }

                    connection.Close();
                }

            }

            return returnvalue; 

        }

        private static string maxVersion(string version1, string version2)
        {
            string[] version1values = version1.Split('.');
            string[] version2values = version2.Split('.');

            if (version1values.Count() > version2values.Count())
                return version1;

            if (version2values.Count() > version1values.Count())
                return version2;

            for (int i = 0; i < version1values.Count(); i++)
            {
                int versionValue1;
                int versionValue2;

                if (!int.TryParse(version1values[i], out versionValue1))
                {
                    return version2;
                }

                if (!int.TryParse(version2values[i], out versionValue2))
                {
                    return version1;
                }

                if (versionValue1 > versionValue2)
                    return version1;

                if (versionValue2 > versionValue1)
                    return version2;                
            }

            return version1;

        }

        /// <summary>
        /// Die eigentliche Ausfuehrmethode für SQL-CE - SDF-Dateien
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="batchScript"></param>
        public static string ExecuteCe(string connectionString, string batchScript)
        {
            string errorString = string.Empty;

            using (var connection = new SqlCeConnection(connectionString))
            {
                // Entfernung des Schlüsselworts für Microsoft SQL-Server 
                batchScript = batchScript.Replace("[dbo].", string.Empty);

                // The separator must be exactly CR LF, GO, CR LF. A GO at the very start or end
                // without those line breaks, or written with spaces, stays inside a command, and
                // empty pieces from consecutive separators are dropped.
                string[] cmdScripts = batchScript.Split(new string[] { "\r\nGO\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = connection;
                connection.Open();

                foreach (var scriptLine in cmdScripts)
                {
                    // Tab, space, line feed and carriage return are trimmed from both ends, and
                    // pieces that end up empty are skipped.
                    cmd.CommandText = scriptLine.Trim(trimchars);
                    
                    if (cmd.CommandText.Length > 0)
                    {
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (SqlCeException e)
                        {
                            // A compact error is ignored for any statement containing drop, and
                            // for create table or add constraint statements whose message contains
                            // bereits or already. Other compact errors raise a new exception with
                            // the statement text. Because it is thrown from a catch block, it
                            // bypasses the following catch and ends the whole run.
                            if(!(cmd.CommandText.ToLower().Contains("drop") || (
                                (cmd.CommandText.ToLower().Contains("create table") || cmd.CommandText.ToLower().Contains("add constraint")) &&
                                (e.Message.ToLower().Contains("bereits") || e.Message.ToLower().Contains("already")))))
                            {
                                throw new Exception("Fehler bei der Ausführung des Skripts, Zeile: " +
                                    scriptLine + "\n\n" + e.Message);
                            }
                        }
                        catch (Exception e)
                        {
                            // Exceptions other than SqlCeException do not stop the loop; their
                            // messages are collected one per line and returned, so an empty result
                            // means no such error occurred.
                            errorString = errorString + e.Message + "\r\n";
                        }
                    }
                }

                connection.Close();
            }

            return errorString;
        }

        /// <summary>
        /// Die eigentliche Ausfuehrmethode
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="batchScript"></param>
        public static void Execute(string connectionString, string batchScript)
        {
            using (var connection = new SqlConnection(connectionString))
            {
                // The script is split at GO the same way as in ExecuteCe, but [dbo]. is kept
                // because SQL Server understands schemas.
                string[] cmdScripts = batchScript.Split(new string[] { "\r\nGO\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = connection;
                connection.Open();


                foreach (var scriptLine in cmdScripts)
                {
                    cmd.CommandText = scriptLine.Trim(trimchars);

                    if (cmd.CommandText.Length > 0)
                    {
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (SqlException e)
                        {
                            // The listed server error numbers are tolerated only together with
                            // matching statement text: 3701 for statements containing drop, and
                            // 2714, 1781 or 2705 for statements containing create table or " add
                            // ". Every other SqlException stops the run and reports the failing
                            // statement in the message.
                            if (!(cmd.CommandText.ToLower().Contains("drop") && e.Number == 3701) &&
                            !((cmd.CommandText.ToLower().Contains("create table") || cmd.CommandText.ToLower().Contains(" add "))
                            && (e.Number == 2714 || e.Number == 1781 || e.Number == 2705)))
                            {
                                throw new Exception("Fehler bei der Ausführung des Skripts, Zeile: " + scriptLine + "\n\n" + e.Message);
                            }
                        }
                        catch (Exception e)
                        {
                            // Any other exception type also stops the run here, whereas ExecuteCe
                            // only collects such messages and carries on.
                            throw new Exception("Fehler bei der Ausführung des Skripts, Zeile: " + scriptLine + "\n\n" + e.Message);
                        }
                    }
                }

                connection.Close();
            }
        }

    }
}
