/*
 * Wraps the database work of the PZV dialogs: it builds OLE DB connection strings, finds a Jet or
 * ACE provider that opens the file, and runs commands, scalar queries and adapter-filled
 * DataTableEx tables. Most exceptions become a message box plus a false, empty or null result. The
 * provider string and the DbProviderFactory are static, so every instance shares the provider
 * found first and the factory set by the latest CreateDbIniFile call. On these helpers sit the PZV
 * operations: checks and upgrades of the table structure, hierarchies kept in Beschreibung,
 * paragraphs in PZV linked to hierarchies through PZV_Symbol rows with parent Id and sort number,
 * and copying or importing symbols with their rows and files between databases. Many methods take
 * a path and open their own connection, while their DbConnection overloads let a caller run
 * several steps on one open connection and close it afterwards.
 */
using System;

using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Common;

using SYBETO.IO.IniFile;
using SYBETO.OleDB.DataTools;

namespace SYBETO.UI.Pzv
{
    // Hilfsklasse für die Verwaltung der Zugriffe auf die Datenbanken für die PZV

    class AccessDb
    {
        /// <summary>
        /// Supplies the texts in msg for every message box and is the owner of the progress
        /// windows; it is set once in the constructor and only read afterwards.
        /// </summary>
        DlgMain dlgMain;
        /// <summary>
        /// Stays null until CreateDbIniFile runs; until then GetDbString answers every lookup with
        /// an empty string.
        /// </summary>
        IniFile dbIniFile = null;               // Verweis auf das INI-File der Datenbank

        // Konstruktor

        public AccessDb(DlgMain dlgMain)
        {
            // Only stores the dialog; no connection is opened and no provider is chosen here, that
            // happens on the first call of CreateConnection.
            this.dlgMain = dlgMain;
        }

        /// <summary>
        /// Erstellt und öffnet das der Datenbank zugeordnete INI-File
        /// </summary>
        /// <param name="dbIniFilePath">Pfad zum INI-File der Datenbank</param>
        internal void CreateDbIniFile(string dbIniFilePath)
        {
            // The INI object has to exist before the next line, because GetDbString reads it to
            // find the factory name.
            dbIniFile = new IniFile(dbIniFilePath);
            // Replaces the static factory used by all instances; a missing or empty
            // ProviderFactory entry gives the OLE DB factory. An unknown type name makes
            // Type.GetType throw, and that exception is not caught in this method.
            dbFactory = GetProviderFactory(GetDbString("Database", "ProviderFactory"));
        }

        // Die Fabrik der Datenbankobjekte: Jet/ACE OLE DB, solange das INI-File der Datenbank keine
        // andere nennt ([Database] ProviderFactory=Typname, Assembly; der Typ hat ein statisches Feld Instance)

        static DbProviderFactory dbFactory = OleDbFactory.Instance;

        /// <summary>
        /// Resolves a factory by reflection: the type is loaded by name and its public static field
        /// Instance is read with a null target, the usual way provider factories expose their
        /// single instance.
        /// </summary>
        internal static DbProviderFactory GetProviderFactory(string typeName)
        {
            if (String.IsNullOrEmpty(typeName))
            {
                return OleDbFactory.Instance;
            }
            // Example: the name "Some.Namespace.MyFactory, MyAssembly" yields the object held in
            // MyFactory.Instance; null or "" returned the OLE DB factory above.
            return (DbProviderFactory)Type.GetType(typeName, true).GetField("Instance").GetValue(null);
        }

        /// <summary>
        /// Returns an unopened connection from the current factory; opening, closing and disposing
        /// are up to the caller. The string assigned is the OLE DB form built by
        /// GetDbConnectionString, whatever factory is configured.
        /// </summary>
        internal static DbConnection NewConnection(string connectionString)
        {
            DbConnection connection = dbFactory.CreateConnection();
            connection.ConnectionString = connectionString;
            return connection;
        }

        // Der über den Provider festgelegte Name für die OleDb-Verbindung

        static string dbProvider = "";

        /// <summary>
        /// The trailing semicolon is part of the value so that GetDbConnectionString can append
        /// Data Source right after it; CreateConnection tries this provider first.
        /// </summary>
        internal static string GetProviderStringJet()
        {
            // diese Provider Id wird von den Microsoft Jet Datenbanken verwendet (*.mdb, *.accdb)
            return "Microsoft.Jet.OLEDB.4.0;";
        }

        /// <summary>
        /// Tried by CreateConnection only after a trial connection with the Jet provider has
        /// failed; it also ends in a semicolon for the same string concatenation.
        /// </summary>
        internal static string GetProviderStringACE()
        {
            // diese Provider Id wird von den Microsoft ACE Datenbanken verwendet (*.accdb)
            return "Microsoft.ACE.OLEDB.12.0;";
        }

        /// <summary>
        /// Verdoppelt die Hochkommas eines Wertes für die Verwendung in einer SQL-Zeichenkette
        /// </summary>
        /// <param name="value">Wert</param>
        /// <returns>maskierter Wert</returns>
        internal static string SqlText(string value)
        {
            // A null value becomes an empty string, so the caller's surrounding quotes still
            // produce the empty SQL literal ''.
            if (value == null)
            {
                return "";
            }
            // Doubling each single quote keeps it inside a quoted SQL literal: Rock'n'Roll becomes
            // Rock''n''Roll, and the database reads the quoted text back as the original value.
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Liefert den Wert eines Datenfeldes oder den Vorgabewert, wenn das Feld leer ist
        /// </summary>
        /// <param name="value">Wert des Datenfeldes</param>
        /// <param name="defaultValue">Vorgabewert</param>
        /// <returns>Wert für einen Befehlsparameter</returns>
        private static object SqlValue(object value, object defaultValue)
        {
            // A value counts as empty when it is null, DBNull or has an empty string form; a
            // string of spaces is kept. Example: SqlValue(DBNull.Value, 99) gives 99, while
            // SqlValue(0, 99) gives 0 because "0" is not empty.
            if (value == null || value == DBNull.Value || value.ToString() == "")
            {
                return defaultValue;
            }
            return value;
        }

        /// <summary>
        /// Erstellt den ConnectionString für eine OleDB-Verbindung
        /// </summary>
        /// <param name="dataBasePath">Pfad zur Datenbank</param>
        /// <returns>ConnectionString</returns>
        internal static string GetDbConnectionString(string dataBasePath)
        {
            // The result depends on the static dbProvider that CreateConnection sets. Example with
            // the Jet provider cached and path db\pzv.mdb: Provider=Microsoft.Jet.OLEDB.4.0;Data
            // Source=db\pzv.mdb;User Id=admin;Password=; The path is inserted as it stands,
            // without quotes.
            return "Provider=" + dbProvider + "Data Source=" + dataBasePath + ";User Id=admin;Password=;";
        }

        /// <summary>
        /// Sucht den angegebenen Schlüsselwert im ini-File der Datenbank
        /// </summary>
        /// <param name="strSection">Bereich</param>
        /// <param name="strKey">gesuchter Schlüssel</param>
        internal string GetDbString(string strSection, string strKey)
        {
            // Without a loaded INI file every key reads as empty; otherwise section and key go to
            // IniFile.GetValue unchanged.
            if (dbIniFile != null)
            {
                return dbIniFile.GetValue(strSection, strKey);
            }

            return "";
        }

        /// <summary>
        /// Sucht zu einem angegebenen Datenbank-Pfad die Systemdatenbank
        /// </summary>
        internal string GetDbSysPath(string dbPath)
        {
            // The result stays empty when dbPath does not name an existing file.
            string sysDataBasePath = "";
            if (File.Exists(dbPath))
            {
                // Looks first one folder above the database, then in the database's own folder.
                // Example: for X\Daten\pzv.mdb it tries X\ plus dbSysName and, if that file is
                // missing, returns X\Daten\ plus dbSysName without checking that this one exists.
                DirectoryInfo baseDir = new DirectoryInfo(Path.GetDirectoryName(dbPath));
                DirectoryInfo tempDir = baseDir.Parent;
                // Parent is null for a database in a root folder; the path then stays empty,
                // File.Exists fails on it and the own folder is used.
                if (tempDir != null)
                {
                    sysDataBasePath = Path.Combine(tempDir.FullName, dlgMain.msg.dbSysName);
                }
                // test the given path first
                if (!File.Exists(sysDataBasePath))
                {
                    // test another subpath
                    sysDataBasePath = Path.Combine(baseDir.FullName, dlgMain.msg.dbSysName);
                }
            }
            return sysDataBasePath;
        }

        /// <summary>
        /// Testet, ob eine Verbindung mit der Datenbank zu erstellen ist
        /// </summary>
        internal bool CheckConnection(string dataBasePath)
        {
            // Den ConnectionString erstellen
            string connectionString = GetDbConnectionString(dataBasePath);

            // Konstruktor für den OLE-DB-Zugriff erstellen
            try
            {
                // A trial open under the current dbProvider, used by CreateConnection while it
                // picks a provider; any exception, from a wrong provider, a missing file or a
                // locked database alike, only turns the answer into false and shows no message.
                DbConnection dataBaseCon = NewConnection(connectionString);
                if (dataBaseCon.State == ConnectionState.Closed)
                {
                    dataBaseCon.Open();
                }
                // Closing and disposing at once leave no connection behind; the probe only answers
                // whether opening worked.
                dataBaseCon.Close();
                dataBaseCon.Dispose();
                return true;
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Erstellt eine OLEDB-Datenbankverbindung zu der angegebenen Datenbank
        /// </summary>
        /// <param name="dataBasePath">Pfad zur Datenbank</param>
        /// <returns>OleDb-Verbindung</returns>
        internal DbConnection CreateConnection(string dataBasePath)
        {
            // An empty path yields null without a message; callers such as CreateDataTable pass
            // this null on.
            if ((dataBasePath == null) || (dataBasePath == ""))
            {
                return null;
            }

            // Den Provider testen
            bool providerTested = (dbProvider == "");
            // providerTested is true when no provider is cached, on the first call or after a
            // reset; the probe then sets the static dbProvider that later connections of every
            // instance reuse.
            if (providerTested)
            {
                // Jet is tried first and ACE only when Jet cannot open this file; for example,
                // when Jet fails on an .accdb database, dbProvider ends as
                // Microsoft.ACE.OLEDB.12.0;.
                dbProvider = GetProviderStringJet();
                if (!CheckConnection(dataBasePath))
                {
                    dbProvider = GetProviderStringACE();
                    if (!CheckConnection(dataBasePath))
                    {
                        // With neither provider working the cache is emptied again so the next
                        // call probes anew, and null is returned without a message.
                        dbProvider = "";
                        return null;
                    }
                }
            }

            // Den ConnectionString erstellen
            string connectionString = GetDbConnectionString(dataBasePath);

            // Konstruktor für den OLE-DB-Zugriff erstellen
            DbConnection dataBaseCon = null;
            // The probe opened and closed a trial connection; this second connection is the one
            // handed out, already open, and the caller has to close and dispose it.
            try
            {
                dataBaseCon = NewConnection(connectionString);
                if (dataBaseCon.State == ConnectionState.Closed)
                {
                    dataBaseCon.Open();
                }
            }
            catch (Exception exc)
            {
                // A connection that failed to open is disposed here, so the caller gets null
                // instead of it.
                if (dataBaseCon != null)
                {
                    dataBaseCon.Dispose();
                    dataBaseCon = null;
                }
                // A provider cached from another database may not open this one (Jet and an
                // .accdb file), so it is looked for once more before the error is shown.
                if (!providerTested)
                {
                    dbProvider = "";
                    // The recursive call starts with an empty cache and therefore probes, so it
                    // does not recurse a second time; if its own open fails, it shows the message
                    // itself.
                    return CreateConnection(dataBasePath);
                }
                // Reached only when the provider was probed in this same call, so the error does
                // not come from a provider cached for another database; null is returned after the
                // message.
                MessageBox.Show(exc.Message, dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return dataBaseCon;
        }

        /// <summary>
        /// Erstellt einen DataReader für die angegebene Datenbank
        /// </summary>
        /// <param name="dataBasePath">Pfad zur Datenbank</param>
        /// <param name="queryString">Datenbankabfrage</param>
        /// <param name="closeCon">Flag zum Aktivieren des automatischen Schliessens der Verbindung</param>
        internal DbDataReader CreateDataReader(string dataBasePath, string queryString, bool closeCon)
        {
            if ((dataBasePath == null) || (dataBasePath == ""))
            {
                return null;
            }

            // Any exception in the block, a null connection from CreateConnection included, is
            // shown and leaves the result null; otherwise the caller gets a live reader and must
            // close it.
            DbDataReader dataReader = null;
            try
            {
                DbConnection dataBaseCon = CreateConnection(dataBasePath);
                DbCommand dataBaseCmd = dataBaseCon.CreateCommand();
                dataBaseCmd.CommandText = queryString;
                if (dataBaseCon.State == ConnectionState.Closed)
                {
                    dataBaseCon.Open();
                }
                // With CommandBehavior.CloseConnection, closing the reader also closes its
                // connection; without it the connection stays open after the reader is done.
                if (closeCon)
                {
                    dataReader = dataBaseCmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                else
                {
                    dataReader = dataBaseCmd.ExecuteReader();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return dataReader;
        }

        /// <summary>
        /// Führt einen Datenbankbefehl aus
        /// </summary>
        /// <param name="dataBasePath">Pfad zur Datenbank</param>
        /// <param name="commandString">Datenbankbefehl</param>
        /// <param name="closeCon">Flag zum Aktivieren des automatischen Schliessens der Verbindung</param>
        internal bool ExecuteCommand(string dataBasePath, string commandString, bool closeCon)
        {
            if ((dataBasePath == null) || (dataBasePath == ""))
            {
                return false;
            }

            // Each call opens its own connection through CreateConnection; the DbConnection
            // overload below lets a caller run several commands on one connection.
            try
            {
                DbConnection dataBaseCon = CreateConnection(dataBasePath);
                // closeCon is passed on so the inner overload closes the connection after
                // executing; the inner overload shows its own message and returns false on command
                // errors, so the catch here sees only exceptions raised outside it.
                bool ret = ExecuteCommand(dataBaseCon, commandString, closeCon);

                // Die Datenbankverbindung schliessen
                if (closeCon)
                {
                    // Disposal happens only with closeCon set.
                    dataBaseCon.Dispose();
                }
                return ret;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Führt einen Datenbankbefehl aus
        /// </summary>
        /// <param name="connection">Datenbankverbindung</param>
        /// <param name="commandString">Datenbankbefehl</param>
        /// <param name="closeCon">Flag zum Aktivieren des automatischen Schliessens der Verbindung</param>
        internal bool ExecuteCommand(DbConnection connection, string commandString, bool closeCon)
        {
            // A null connection or an empty command text returns false without a message, so a
            // failed CreateConnection ends here quietly.
            if ((connection == null) || (commandString == ""))
            {
                return false;
            }

            try
            {
                DbCommand command = connection.CreateCommand();
                command.CommandText = commandString;
                // Callers may pass a closed connection; it is opened here and stays open unless
                // closeCon is set, so the same connection can serve the next command.
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                // The affected row count is discarded: true only means no exception occurred, so
                // an UPDATE or DELETE that matches no row still returns true.
                command.ExecuteNonQuery();
                if (closeCon)
                {
                    // Close without Dispose: the connection object stays usable and a later call
                    // may open it again.
                    connection.Close();
                }
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Führt einen Datenbankbefehl mit Parametern (?) aus
        /// </summary>
        /// <param name="connection">Datenbankverbindung</param>
        /// <param name="commandString">Datenbankbefehl</param>
        /// <param name="values">Werte der Parameter in der Reihenfolge des Befehls</param>
        private bool ExecuteParamCommand(DbConnection connection, string commandString, params object[] values)
        {
            // Same guard as ExecuteCommand: a null connection or empty text returns false without
            // a message.
            if ((connection == null) || (commandString == ""))
            {
                return false;
            }

            try
            {
                // The command is disposed after each execution; the connection stays open for the
                // caller's next statement.
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = commandString;
                    // Parameters are attached before the connection is opened; their order must
                    // follow the ? markers in commandString.
                    AddParameters(command, values);
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    command.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Hängt die Werte als Parameter (?) an den Befehl an
        /// </summary>
        internal static void AddParameters(DbCommand command, params object[] values)
        {
            // Each value becomes one parameter in array order. The Jet/ACE OLE DB provider binds ?
            // markers by position, so the name ? is only a placeholder and the order is what
            // counts.
            foreach (object value in values)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "?";
                // A C# null is sent as DBNull so the database stores NULL. Example:
                // AddParameters(cmd, "a", null, 3) adds three parameters with the values a, DBNull
                // and 3.
                parameter.Value = value ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
        }

        /// <summary>
        /// Liest einen Skalarwert aus einer Datenbank
        /// </summary>
        /// <param name="dataBasePath">Pfad zur Datenbank</param>
        /// <param name="commandString">Datenbankabfrage</param>
        /// <param name="closeCon">Flag zum Aktivieren des automatischen Schliessens der Verbindung</param>
        internal string ExecuteScalar(string dataBasePath, string commandString, bool closeCon)
        {
            if ((dataBasePath == null) || (dataBasePath == ""))
            {
                return "";
            }

            // Same pattern as the path overload of ExecuteCommand: one connection per call, the
            // query and its messages in the inner overload, disposal when closeCon is set; every
            // failure here ends as an empty string.
            try
            {
                DbConnection dataBaseCon = CreateConnection(dataBasePath);
                string ret = ExecuteScalar(dataBaseCon, commandString, closeCon);

                // Die Datenbankverbindung schliessen
                if (closeCon)
                {
                    dataBaseCon.Dispose();
                }
                return ret;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return "";
        }

        /// <summary>
        /// Liest einen Skalarwert aus einer Datenbank
        /// </summary>
        /// <param name="connection">Datenbankverbindung</param>
        /// <param name="commandString">Datenbankabfrage</param>
        /// <param name="closeCon">Flag zum Aktivieren des automatischen Schliessens der Verbindung</param>
        internal string ExecuteScalar(DbConnection connection, string commandString, bool closeCon)
        {
            // A null connection or empty query returns "" without a message, the same value a NULL
            // result gives.
            if ((connection == null) || (commandString == ""))
            {
                return "";
            }

            try
            {
                DbCommand command = connection.CreateCommand();
                command.CommandText = commandString;
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                // The first column of the first row is turned into text. A NULL result, such as
                // MIN or MAX over an empty table, arrives as DBNull, whose text is empty, which is
                // why callers test for "" before converting. Example: SELECT MIN(Id) over Ids 3
                // and 5 returns "3".
                string ret = command.ExecuteScalar().ToString();
                if (closeCon)
                {
                    connection.Close();
                }
                return ret;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return "";
        }

        /// <summary>
        /// Lädt die Daten für einen Datensatz aus der Datenbank
        /// </summary>
        /// <param name="dataBasePath">Pfad zur Datenbank</param>
        /// <param name="queryString">Datenbankabfrage</param>
        /// <param name="tableName">Name der Tabelle</param>
        /// <param name="closeCon">Flag zum Aktivieren des automatischen Schliessens der Verbindung</param>
        /// <returns>Datatable mit Daten</returns>
        internal DataTableEx CreateDataTable(string dataBasePath, string queryString, string tableName, bool closeCon)
        {
            if ((dataBasePath == null) || (dataBasePath == ""))
            {
                return null;
            }

            // A null connection is passed on and gives a null table; CreateConnection may already
            // have shown why.
            DbConnection dataBaseCon = CreateConnection(dataBasePath);
            DataTableEx dataTable = CreateDataTable(dataBaseCon, queryString, tableName, closeCon);

            // Die Datenbankverbindung schliessen
            if (closeCon && (dataBaseCon != null))
            {
                dataBaseCon.Dispose();
                dataBaseCon = null;
            }
            return dataTable;
        }

        /// <summary>
        /// Lädt die Daten für einen Datensatz aus der Datenbank
        /// </summary>
        /// <param name="dbCon">Datenbankverbindung</param>
        /// <param name="queryString">Datenbankabfrage</param>
        /// <param name="tableName">Name der Tabelle</param>
        /// <param name="closeCon">Flag zum Aktivieren des automatischen Schliessens der Verbindung</param>
        /// <returns>Datatable mit Daten</returns>
        internal DataTableEx CreateDataTable(DbConnection dbCon, string queryString, string tableName, bool closeCon)
        {
            // A null connection returns null without a message.
            if (dbCon == null)
            {
                return null;
            }

            // Datenadapter für den OLE-DB-Zugriff erstellen
            DbCommand dataBaseCmd = dbCon.CreateCommand();
            dataBaseCmd.CommandText = queryString;
            // The adapter comes from dbFactory, so it matches the kind of connection that factory
            // creates.
            DbDataAdapter dbAdapter = dbFactory.CreateDataAdapter();
            dbAdapter.SelectCommand = dataBaseCmd;

            // Datatable für den OLE-DB-Zugriff erstellen und den Datenadapter übergeben
            DataTableEx dataBaseTab = new DataTableEx(tableName);
            // Keeping the adapter in the table lets UpdateDataTable later derive INSERT, UPDATE
            // and DELETE from its SelectCommand and write changed rows back.
            dataBaseTab.oleDbAdapter = dbAdapter;

            // Laden der Datentabelle
            try
            {
                if (dbCon.State == ConnectionState.Closed)
                {
                    dbCon.Open();
                }
                // Fill loads every row of the query; for SELECT * it also supplies the column set
                // that the CheckTable_ methods inspect.
                dbAdapter.Fill(dataBaseTab);

                // Die Datenbankverbindung schliessen
                if (closeCon)
                {
                    dbCon.Close();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On failure the message is shown and null returned instead of a half-filled
                // table.
                return null;
            }
            return dataBaseTab;
        }

        /// <summary>
        /// Aktualisiert die Datenbank mit den Daten einer geänderten Datentabelle
        /// </summary>
        /// <param name="dbTable">Veränderte Datentabelle</param>
        internal bool UpdateDataTable(DataTableEx dbTable)
        {
            if (dbTable == null)
            {
                return false;
            }

            try
            {
                // Datenadapter insbesondere für Insert-Befehl aktualisieren
                DbDataAdapter dbAdapter = dbTable.oleDbAdapter;
                if (dbAdapter != null)
                {
                    // The command builder generates the statements from the adapter's
                    // SelectCommand; for UPDATE and DELETE that query must return a primary key or
                    // unique column, otherwise the Get calls throw and the error ends in the
                    // message below.
                    DbCommandBuilder builder = dbFactory.CreateCommandBuilder();
                    builder.DataAdapter = dbAdapter;
                    dbAdapter.InsertCommand = builder.GetInsertCommand();
                    dbAdapter.DeleteCommand = builder.GetDeleteCommand();
                    dbAdapter.UpdateCommand = builder.GetUpdateCommand();

                    // Updaten der veränderten Tabelle
                    dbAdapter.Update(dbTable);

                    // A table without an adapter falls through to false without any message.
                    return true;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Kopiert eine Datenbankdatei im Datei-System von einem Ort zum anderen
        /// </summary>
        /// <param name="dbPathSrc">Quelldatenbank</param>
        /// <param name="dbPathDest">Zieldatenbank</param>
        internal bool CopyDatabaseFile(string dbPathSrc, string dbPathDest, bool askForOverwrite)
        {
            // Identical path strings return false at once; the test compares text exactly, so two
            // spellings of one file count as different paths.
            if (dbPathSrc == dbPathDest)
            {
                return false;
            }

            // Testen, ob die Quelldatenbankdatei vorhanden ist
            if (!File.Exists(dbPathSrc))
            {
                MessageBox.Show(dlgMain.msg.msgFileNoExist1 + dbPathSrc +
                                dlgMain.msg.msgFileNoExist2,
                                dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // Testen, ob die Zieldatei bereits vorhanden ist
            if (File.Exists(dbPathDest))
            {
                // Without askForOverwrite an existing target is overwritten without asking.
                if (askForOverwrite)
                {
                    DialogResult result = MessageBox.Show(dlgMain.msg.msgFileExist1 + dbPathDest +
                   dlgMain.msg.msgFileExist2 + "\n" + dlgMain.msg.msgFileOverwrite,
                   dlgMain.msg.msgProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                    // No keeps the existing file and still returns true, so the caller carries on
                    // as if the copy had been made; Cancel returns false; Yes falls through to the
                    // copy.
                    if (result == DialogResult.No)
                    {
                        return true;
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
            }

            try
            {
                // Datenbank kopieren oder überschreiben
                File.Copy(dbPathSrc, dbPathDest, true);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Testet die Systemdatenbank auf obligatorische Felder
        /// </summary>
        /// <param name="dataBasePath">Pfad zur Datenbank</param>
        /// <param name="updateTables">Flag, gibt an ob das Update von Tabellen erfolgen soll</param>
        /// <param name="correctErrors">Flag, gibt an, ob Fehler in der Struktur behoben werden sollen</param>
        /// <returns>Flag, ob die Datenbank ok ist</returns>
        internal bool CheckSysDatabase(string dataBasePath, bool updateTables, bool correctErrors)
        {
            // A missing file is reported and stops the check before any connection is tried.
            if (!File.Exists(dataBasePath))
            {
                MessageBox.Show(dataBasePath + dlgMain.msg.msgNotFound,
                                dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            bool retVal = true;

            // The table checks run in sequence and the chain stops at the first one that fails;
            // updateTables and correctErrors are passed on to each check.
            if (retVal)
            {
                retVal = CheckTable_BalanceClass(dataBasePath, updateTables, correctErrors);
            }
            if (retVal)
            {
                retVal = CheckTable_AttributeData(dataBasePath, updateTables, correctErrors);
            }

            // A failure of either table produces one common message naming the database;
            // CreateDataTable may already have shown the underlying error before it.
            if (!retVal)
            {
                System.Windows.Forms.MessageBox.Show(dlgMain.msg.msgWrongDatabase1 + dataBasePath +
                                                     dlgMain.msg.msgWrongDatabase2,
                                                     dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return retVal;
        }

        /// <summary>
        /// Testet die Tabelle der Bilanzklassen
        /// </summary>
        internal bool CheckTable_BalanceClass(string dataBasePath, bool updateTable, bool correctErrors)
        {
            // Checks only the column set: the whole table is loaded through the path overload with
            // closeCon set, and the check fails when the query fails or Id, Name or Beschreibung
            // is missing. ImportSymbolToParagraph reads exactly these three columns.
            string tableName = "BilanzKlassen";
            string queryString = "SELECT * FROM " + tableName + ";";

            bool retVal = true;

            try
            {
                DataTableEx dataTbl =
                    CreateDataTable(dataBasePath, queryString, tableName, true);
                if ((dataTbl == null) ||
                    !dataTbl.Columns.Contains("Id") ||
                    !dataTbl.Columns.Contains("Name") ||
                    !dataTbl.Columns.Contains("Beschreibung"))
                {
                    retVal = false;
                }
                if (dataTbl != null)
                {
                    // Cleanup is called once the columns are known; the rows themselves are not
                    // used.
                    dataTbl.Cleanup();
                }
            }
            catch
            {
                // Any exception counts as a failed check without a message of its own;
                // CheckSysDatabase reports the failure.
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Testet die Tabelle der Attribute
        /// </summary>
        internal bool CheckTable_AttributeData(string dataBasePath, bool updateTable, bool correctErrors)
        {
            // Same column check for Objektdatenfeld; ImportSymbolToParagraph reads these columns
            // when it maps data field numbers between system databases.
            string tableName = "Objektdatenfeld";
            string queryString = "SELECT * FROM " + tableName + ";";

            bool retVal = true;

            try
            {
                DataTableEx dataTbl =
                    CreateDataTable(dataBasePath, queryString, tableName, true);
                if ((dataTbl == null) ||
                    !dataTbl.Columns.Contains("FeldId") ||
                    !dataTbl.Columns.Contains("FeldDbName") ||
                    !dataTbl.Columns.Contains("FeldName") ||
                    !dataTbl.Columns.Contains("FeldTyp") ||
                    !dataTbl.Columns.Contains("FeldFlags") ||
                    !dataTbl.Columns.Contains("FeldBeschreibung") ||
                    !dataTbl.Columns.Contains("Attributname"))
                {
                    retVal = false;
                }
                if (dataTbl != null)
                {
                    dataTbl.Cleanup();
                }
            }
            catch
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Testet die Datenbank auf obligatorische Felder
        /// </summary>
        /// <param name="dataBasePath">Pfad zur Datenbank</param>
        /// <param name="updateTables">Flag, gibt an ob das Update von Tabellen erfolgen soll</param>
        /// <param name="correctErrors">Flag, gibt an, ob Fehler in der Struktur behoben werden sollen</param>
        /// <returns>Flag, ob die Datenbank ok ist</returns>
        internal bool CheckDatabase(string dataBasePath, bool updateTables, bool correctErrors)
        {
            // Same flow as CheckSysDatabase for the PZV database itself, where
            // CheckTable_PZV_Symbol can also change the table structure when updateTables is set.
            if (!File.Exists(dataBasePath))
            {
                MessageBox.Show(dataBasePath + dlgMain.msg.msgNotFound,
                                dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            bool retVal = true;

            if (retVal)
            {
                retVal = CheckTable_Description(dataBasePath, updateTables, correctErrors);
            }
            if (retVal)
            {
                retVal = CheckTable_PZV_Symbol(dataBasePath, updateTables, correctErrors);
            }

            if (!retVal)
            {
                System.Windows.Forms.MessageBox.Show(dlgMain.msg.msgWrongDatabase1 + dataBasePath +
                                                     dlgMain.msg.msgWrongDatabase2,
                                                     dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return retVal;
        }

        /// <summary>
        /// Testet die Tabelle der Hierarchien
        /// </summary>
        internal bool CheckTable_Description(string dataBasePath, bool updateTable, bool correctErrors)
        {
            // Beschreibung holds one row per hierarchy: its Id is the number stored in
            // PZV_Symbol.Hierarchy, and Bibliotheksname and Beschreibung are the name and text
            // that InsertNewHierarchy and RenameHierarchy write.
            string tableName = "Beschreibung";
            string queryString = "SELECT * FROM " + tableName + ";";

            bool retVal = true;

            try
            {
                DataTableEx dataTbl =
                    CreateDataTable(dataBasePath, queryString, tableName, true);
                if ((dataTbl == null) ||
                    !dataTbl.Columns.Contains("Id") ||
                    !dataTbl.Columns.Contains("Bibliotheksname") ||
                    !dataTbl.Columns.Contains("Beschreibung"))
                {
                    retVal = false;
                }
                if (dataTbl != null)
                {
                    dataTbl.Cleanup();
                }
            }
            catch
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Testet die Tabelle der Paragraphen
        /// </summary>
        internal bool CheckTable_PZV_Symbol(string dataBasePath, bool updateTable, bool correctErrors)
        {
            // Read before any change: the smallest hierarchy Id, or 0 when Beschreibung has no
            // rows, becomes the hierarchy of every existing link if the Hierarchy column has to be
            // added.
            int firstHierarchyNr = GetFirstHierarchyNr(dataBasePath);

            string tableName = "PZV_Symbol";
            string queryString = "SELECT * FROM " + tableName + ";";
            // All statements are prepared up front; which of them run depends on the columns found
            // in the loaded table.
            string queryStatement1 = "ALTER TABLE " + tableName + " ADD COLUMN Hierarchy INT;";
            string queryStatement2 = "UPDATE " + tableName + " SET Hierarchy = "+firstHierarchyNr.ToString()+";";
            // DROP INDEX needs an index named ID_Map on the table; it is created again afterwards
            // over PZV_Id, PZV_Symbol_Id and the new Hierarchy column.
            string queryStatement3 = "DROP INDEX ID_Map ON " + tableName + ";";
            string queryStatement4 = "CREATE INDEX ID_Map ON " + tableName + " (PZV_Id, PZV_Symbol_Id, Hierarchy)";
            string queryStatement5 = "ALTER TABLE " + tableName + " ADD COLUMN PZV_Parent_Id TEXT(38);";
            string queryStatement6 = "ALTER TABLE " + tableName + " ADD COLUMN PZV_Sort INT;";

            bool retVal = true;

            try
            {
                // One connection serves the load and all upgrade statements; CreateDataTable gets
                // closeCon false so the connection stays open for them, and it is closed and
                // disposed at the end.
                DbConnection dbCon = CreateConnection(dataBasePath);
                DataTableEx dataTbl = CreateDataTable(dbCon, queryString, tableName, false);
                if (dataTbl != null)
                {
                    //Alle fehlenden Tabellespalten erzeugen

                    // Die Spalte 'Hierarchy' fehlt, die gesamte Tabelle ist veraltet
                    if (!dataTbl.Columns.Contains("Hierarchy"))
                    {
                        // Verweigere die Aktualisierung
                        if (updateTable == false)
                        {
                            // Without updateTable an old table is only reported as outdated; the
                            // later column checks then do nothing because retVal is already false.
                            retVal = false;
                        }
                        else if (MessageBox.Show(dlgMain.msg.msgUpdateTable1 + tableName + dlgMain.msg.msgUpdateTable2, dlgMain.msg.msgProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                        {
                            // Füge die Spalte Hierarchy ein
                            if (retVal)
                            {
                                // The steps run in this order: add Hierarchy, replace the index,
                                // fill Hierarchy in the existing rows, then link every paragraph
                                // that has no PZV_Symbol row; each step runs only while all
                                // earlier ones succeeded.
                                retVal = ExecuteCommand(dbCon, queryStatement1, false);
                            }
                            // Lösche den alten Index auf der Tablle
                            if (retVal)
                            {
                                retVal = ExecuteCommand(dbCon, queryStatement3, false);
                            }
                            // Lege einen neuen Index auf der Tablle an
                            if (retVal)
                            {
                                retVal = ExecuteCommand(dbCon, queryStatement4, false);
                            }
                            // Aktualisiere die vorhandenen Datensätze der Tabelle mit der ersten Hierarchie-Nummer
                            if (retVal)
                            {
                                // Every row present before the upgrade belongs to the first
                                // hierarchy afterwards.
                                retVal = ExecuteCommand(dbCon, queryStatement2, false);
                            }
                            // Ergänze fehlende Paragraphen
                            if (retVal)
                            {
                                // Runs after the UPDATE, so the new link rows carry
                                // firstHierarchyNr directly and are not touched by it.
                                retVal = AddMissingParagraphs(dbCon, firstHierarchyNr);
                            }
                        }
                        else
                        {
                            // Cancelling the dialog also counts as failure, so CheckDatabase
                            // reports the database as wrong.
                            retVal = false;
                        }
                    }
                    // Die Spalte 'PZV_Pzrent_Id' fehlt
                    if (!dataTbl.Columns.Contains("PZV_Parent_Id"))
                    {
                        // These two columns are checked against the column set read before the
                        // upgrade, independent of the Hierarchy branch. PZV_Parent_Id holds 38
                        // characters, the length of a braced GUID as built with Guid.NewGuid in
                        // this class.
                        if (retVal)
                        {
                            retVal = ExecuteCommand(dbCon, queryStatement5, false);
                        }
                    }
                    // Die Spalte 'PZV_Sort' fehlt
                    if (!dataTbl.Columns.Contains("PZV_Sort"))
                    {
                        if (retVal)
                        {
                            retVal = ExecuteCommand(dbCon, queryStatement6, false);
                        }
                        // Neue Verschachtelungen bilden
                        if (retVal)
                        {
                            // Once PZV_Sort exists, it and PZV_Parent_Id are filled from the
                            // paragraph numbers of the first hierarchy; SortHierarchyByParagraph
                            // opens a second connection by path while dbCon stays open.
                            retVal = SortHierarchyByParagraph(dataBasePath, firstHierarchyNr);
                        }
                    }
                }
                if (dataTbl != null)
                {
                    dataTbl.Cleanup();
                }
                if (dbCon != null)
                {
                    dbCon.Close();
                    dbCon.Dispose();
                }
            }
            catch (Exception exc)
            {
                // Exceptions from the dialog or the steps above get the update error prefix; the
                // command methods catch their own errors and show them without it.
                MessageBox.Show(dlgMain.msg.msgUpdateError + exc.Message, dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Ergänzt fehlende Paragraphen
        /// </summary>
        /// <param name="dataBasePath">Pfad für die Paragraphen-Datenbank</param>
        internal bool AddMissingParagraphs(string dataBasePath, int hierarchyNr)
        {
            // Opens a connection only for this call and closes and disposes it afterwards; the
            // DbConnection overload does the work.
            DbConnection dbCon = CreateConnection(dataBasePath);
            bool complete = AddMissingParagraphs(dbCon, hierarchyNr);
            if (dbCon != null)
            {
                dbCon.Close();
                dbCon.Dispose();
            }
            return complete;
        }

        /// <summary>
        /// Ergänzt fehlende Paragraphen
        /// </summary>
        /// <param name="dbCon">Verweis auf die Datenbankverbindung für die PZV-Datenbasis</param>
        internal bool AddMissingParagraphs(DbConnection dbCon, int hierarchyNr)
        {
            if (dbCon == null)
            {
                return false;
            }
            string tableName1 = "PZV";
            // The LEFT JOIN with the Is Null test keeps the PZV rows that have no PZV_Symbol row
            // at all, in any hierarchy; each of them gets one link in hierarchyNr. Example: PZV
            // Ids A, B and C with only B linked yield inserts for A and C.
            string queryString = "SELECT PZV.Id, PZV_Symbol.PZV_Id " +
                                 "FROM PZV LEFT JOIN PZV_Symbol ON PZV.Id = PZV_Symbol.PZV_Id " +
                                 "WHERE PZV_Symbol.PZV_Id Is Null;";
            string queryStatement;

            bool retVal = true;
            string sid;

            DataTableEx dataTbl = CreateDataTable(dbCon, queryString, tableName1, false);
            if (dataTbl != null)
            {
                foreach (DataRow row in dataTbl.Rows)
                {
                    sid = row["Id"].ToString();

                    // Die Id's des Paragraphen zur zwischen-Tabelle hinzufügen
                    queryStatement =
                        "INSERT INTO PZV_Symbol (PZV_Id, Hierarchy) " +
                        "VALUES ('" + SqlText(sid) + "', "+hierarchyNr.ToString()+");";
                    // Only PZV_Id and Hierarchy are written; parent, sort, symbol and sort key
                    // keep the column defaults, and SortHierarchyByParagraph can set parent and
                    // sort afterwards.
                    if (retVal)
                    {
                        retVal = ExecuteCommand(dbCon, queryStatement, false);
                    }
                    if (!retVal)
                    {
                        // The first failed insert ends the loop; rows inserted before it remain.
                        break;
                    }
                }
                dataTbl.Cleanup();
            }
            else
            {
                // A failed query counts as failure even though nothing was inserted.
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Initialisiert die Sortierung der Paragraphentabelle
        /// </summary>
        internal bool SortParagraphTable(string dataBasePath)
        {
            string tableName1 = "PZV";
            string queryString = "SELECT * FROM " + tableName1 + ";";
            // Resetting every ParagraphSort to 0 first matters: the loop below counts upward from
            // the stored values, so old numbers would be added onto the new ranks.
            string queryStatement = "UPDATE " + tableName1 + " SET ParagraphSort = 0;";

            bool retVal = true;

            DbConnection dbCon = CreateConnection(dataBasePath);

            // Die Ergebnisse auf der Tabelle löschen um alle Einträge zu sortieren
            retVal = ExecuteCommand(dbCon, queryStatement, false);

            if (retVal)
            {
                // The table is loaded after the reset, so every row starts at 0 in memory as well.
                DataTableEx dataTblSrc = CreateDataTable(dbCon, queryString, tableName1, false);
                if (dataTblSrc != null)
                {
                    // Ranks come from comparing every pair once, n*(n-1)/2 comparisons, where the
                    // row that sorts later gets one point. Each ParagraphSort ends as the number
                    // of rows sorting before it; the numbers 2, 1 and 1.1 end with 2, 0 and 1. On
                    // a tie the row further down the table gets the point, so ties still get
                    // distinct ranks.
                    int lastRow = dataTblSrc.Rows.Count;
                    int para1Sort;
                    int para2Sort;

                    // The outer loop stops one row short because the last row has no partner after
                    // it.
                    for (int i = 0; i < lastRow - 1; i++)
                    {
                        DataRow row1 = dataTblSrc.Rows[i];
                        string para1Nr = row1["Paragraph"].ToString();
                        string para1Name = row1["ParagraphName"].ToString();
                        para1Sort = 0;
                        try
                        {
                            // The value is read again from the row at each outer step because
                            // inner loops of earlier steps may have raised it; a NULL or
                            // non-numeric value counts as 0.
                            para1Sort = Convert.ToInt32(row1["ParagraphSort"]);
                        }
                        catch { }

                        for (int j = i + 1; j < lastRow; j++)
                        {
                            DataRow row2 = dataTblSrc.Rows[j];
                            string para2Nr = row2["Paragraph"].ToString();
                            string para2Name = row2["ParagraphName"].ToString();
                            para2Sort = 0;
                            try
                            {
                                para2Sort = Convert.ToInt32(row2["ParagraphSort"]);
                            }
                            catch { }

                            // Die Paragraphen vergleichen
                            int comp = CompareParagraph(para1Nr, para1Name, para2Nr, para2Name);

                            // Sortierungsreihenfolge anpassen
                            if (comp == 1)
                            {
                                // 1 means row1 sorts after row2; 2 and 0 both give the point to
                                // row2. Writing into the DataRow marks it modified for
                                // UpdateDataTable.
                                para1Sort++;
                                row1["ParagraphSort"] = para1Sort;
                            }
                            else
                            {
                                para2Sort++;
                                row2["ParagraphSort"] = para2Sort;
                            }
                        }
                    }
                    // Only rows whose value changed are written; the command builder needs a key
                    // column in PZV to build the UPDATE, otherwise the update fails with a
                    // message.
                    retVal = UpdateDataTable(dataTblSrc);
                    dataTblSrc.Cleanup();
                }
                else
                {
                    retVal = false;
                }
            }
            if (dbCon != null)
            {
                dbCon.Close();
                dbCon.Dispose();
            }

            return retVal;
        }

        /// <summary>
        /// Vergleicht zwei Paragraphen, die Hauptnummer wird getestet und ggf. die Feinnummer
        /// </summary>
        internal int CompareParagraph(string paraNr1, string paraName1, string paraNr2, string paraName2)
        {
            // Returns 1 when the first paragraph sorts after the second, 2 when the second sorts
            // after the first, and 0 when their order does not matter; both numbers are trimmed
            // first.
            paraNr1 = paraNr1.Trim();
            paraNr2 = paraNr2.Trim();

            // An empty number sorts after any other: ("", "4") gives 1 and ("4", "") gives 2; two
            // empty numbers fall through and are ordered by name.
            if ((paraNr1 == "") || (paraNr2 == ""))
            {
                // verschiedene Null-Strings
                if ((paraNr1 == "") && (paraNr2 != ""))
                {
                    return 1;
                }
                else if ((paraNr1 != "") && (paraNr2 == ""))
                {
                    return 2;
                }
            }

            // Testen, ob die Nummern gleich sind
            if (paraNr1 == paraNr2)
            {
                // Sortieren nach der Bezeichnung
                int ret = string.Compare(paraName1, paraName2, true);
                // Equal numbers are ordered by name ignoring case: number 3 named beta against
                // number 3 named Alpha gives 1.
                if (ret > 0)
                {
                    return 1;
                }
                else if (ret < 0)
                {
                    return 2;
                }
                // Die Werte sind gleich, Reihenfolge egal
                return 0;
            }

            // Numbers are split at dots with empty parts dropped, so 1..2 and 1.2. compare like
            // 1.2.
            char[] separator = { '.' };

            // Paragraph in Komponenten aufteilen
            string[] pNr1 = paraNr1.Split(separator, StringSplitOptions.RemoveEmptyEntries);
            string[] pNr2 = paraNr2.Split(separator, StringSplitOptions.RemoveEmptyEntries);

            // Components are compared as integers from the left and the first difference decides:
            // 1.2 against 1.10 gives 2 because 2 < 10, and 2 against 1.5 gives 1 because 2 > 1.
            for (int i = 0; i < pNr1.Length; i++)
            {
                // All shared components are equal and the first number has more of them, so it
                // sorts after its shorter prefix: 1.2.1 against 1.2 gives 1.
                if (i >= pNr2.Length)
                {
                    // Paragraph 2 enthält weniger Komponenten
                    return 1;
                }

                // Testen, ob die Komponenten Zahlenwerte enthalten
                try
                {
                    // A component that is not an integer, or too large for Int32, ends the
                    // component comparison; from there only the component counts decide, so 3a
                    // against 3b gives 0.
                    int val1 = Convert.ToInt32(pNr1[i]);
                    int val2 = Convert.ToInt32(pNr2[i]);
                    if (val1 > val2)
                    {
                        return 1;
                    }
                    else if (val1 < val2)
                    {
                        return 2;
                    }
                }
                catch
                {
                    break;
                }
            }

            // The shorter number sorts first: 1 against 1.5 gives 2.
            if (pNr1.Length > pNr2.Length)
            {
                // Paragraph 1 enthält mehr Komponenten 
                return 1;
            }
            else if (pNr1.Length < pNr2.Length)
            {
                // Paragraph 2 enthält mehr Komponenten
                return 2;
            }
            // die Nummern sind gleich
            return 0;
        }

        /// <summary>
        /// Findet den überordneten Paragraphen
        /// </summary>
        internal string FindParentParagraph(string dataBasePath, string paraIdChild, string paraNrChild)
        {
            // Die Datenbank mit den PZV-Paragraphen
            string tableName1 = "PZV";
            // Ordered by ParagraphSort because the overload below takes the last matching ancestor
            // before the child's own row.
            string queryString = "SELECT * FROM " + tableName1 + " ORDER BY ParagraphSort;";

            // closeCon is set, so the connection is disposed after loading; the table is only
            // read.
            DataTableEx dataTblSrc = CreateDataTable(dataBasePath, queryString, tableName1, true);
            if (dataTblSrc != null)
            {
                return FindParentParagraph(dataTblSrc, paraIdChild, paraNrChild);
            }
            // "" when the table cannot be loaded, the same answer as for a paragraph without a
            // parent.
            return "";
        }

        /// <summary>
        /// Findet den überordneten Paragraphen
        /// </summary>
        internal string FindParentParagraph(DataTable dbTablePZV, string paraIdChild, string paraNrChild)
        {
            // Scans the rows in table order up to the child's own row and keeps the last row whose
            // number is an ancestor of the child's number; with ancestors placed before their
            // descendants that is the nearest one. Example: rows 1, 1.1, 1.1.2 and the child 1.1.2
            // give the Id of 1.1.
            string paraIdParent = "";
            if (dbTablePZV != null)
            {
                foreach (DataRow row in dbTablePZV.Rows)
                {
                    // Reaching the child's own row ends the scan, so rows after it are never taken
                    // as parents even when their number fits.
                    string paraNrParent = row["Paragraph"].ToString();

                    // Testen, ob der Paragraph überhaupt aufgestiegen ist
                    if (paraIdChild == row["Id"].ToString()) 
                    {
                        // Es wurde kein höherer Paragraph gefunden
                        return paraIdParent;
                    }

                    // Testen, ob die Nummer des überordnente Paragraphen enthalten ist
                    if (IsParentParagraph(paraNrParent, paraNrChild))
                    {
                        // Later matches overwrite earlier ones, so a deeper ancestor listed after
                        // a higher one wins.
                        paraIdParent = row["Id"].ToString();
                    }
                }
            }

            // Reached when the child's Id is not in the table; the last matching row of the whole
            // table is returned then.
            return paraIdParent;
        }

        /// <summary>
        /// Findend heraus, ob der Paragraph 1 ein Vorgänger-Paragraph des Paragraphen 2 ist
        /// </summary>
        internal bool IsParentParagraph(string paraNrParent, string paraNrChild)
        {
            paraNrParent = paraNrParent.Trim();
            paraNrChild = paraNrChild.Trim();

            // Empty or identical numbers are never ancestors.
            if ((paraNrParent == "") || (paraNrChild == "") || (paraNrParent == paraNrChild))
            {
                return false;
            }

            // Testen, ob die Eltern-Komponente in der Kind-Komponente enthalten ist
            char[] separator = { '.' };

            string[] pNrParent = paraNrParent.Split(separator, StringSplitOptions.RemoveEmptyEntries);
            string[] pNrChild = paraNrChild.Split(separator, StringSplitOptions.RemoveEmptyEntries);

            // The ancestor needs fewer components, so 1.2.3 is never the parent of 1.2.
            if (pNrParent.Length >= pNrChild.Length)
            {
                // Der erwartete Parent-Paragraph hat nicht weniger Komponenten
                return false;
            }

            // Components are compared as integers, so 01.2 counts as an ancestor of 1.2.7; any
            // component that is not an integer makes the answer false.
            for (int i = 0; i < pNrParent.Length; i++)
            {
                try
                {
                    int val1 = Convert.ToInt32(pNrParent[i]);
                    int val2 = Convert.ToInt32(pNrChild[i]);
                    if (val1 != val2)
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }

            // Alle Komponenten des Parent-Paragraphen kommen auch im Child-Paragraphen vor --> Übereinstimmung
            return true;
        }

        /// <summary>
        /// Berechnet den Index des Paragraphen, an der die untergordneten Paragraphen eingefügt werden
        /// </summary>
        internal int GetChildIndex(string paraNr)
        {
            // Returns the depth of the number, its count of dot-separated non-empty components,
            // with 1 as the minimum: 4.1.3 gives 3, while "" and "..." give 1.
            paraNr = paraNr.Trim();

            char[] separator = { '.' };

            // Paragraphen in Komponenten aufspalten
            string[] pNrParent = paraNr.Split(separator, StringSplitOptions.RemoveEmptyEntries);

            int index = pNrParent.Length;
            if (index > 0)
            {
                return index;
            }
            return 1;
        }

        /// <summary>
        /// Erstellt eine Hierarchie neu anhand der Paragraphen aus der PZV-Datenbank
        /// </summary>
        internal bool SortHierarchyByParagraph(string dataBasePath, int hierarchyNr)
        {
            // Hole die Daten der sortierten Tabelle
            string tableName1 = "PZV";
            // DISTINCT folds the several PZV_Symbol rows a paragraph can have in one hierarchy,
            // one per linked symbol, into one row per paragraph, ordered by PZV.ParagraphSort as
            // SortParagraphTable computes it.
            string queryString ="SELECT DISTINCT PZV.Id, PZV.Paragraph, PZV.ParagraphName, PZV.ParagraphSort, PZV_Symbol.Hierarchy " +
                                "FROM PZV INNER JOIN PZV_Symbol ON PZV.Id = PZV_Symbol.PZV_Id " +
                                "WHERE (((PZV_Symbol.Hierarchy)="+hierarchyNr.ToString()+")) " +
                                "ORDER BY PZV.ParagraphSort;";

            bool retVal = true;

            // One connection serves the load and all updates; it is closed and disposed at the
            // end.
            DbConnection dbCon = CreateConnection(dataBasePath);
            // Die Datentabelle laden
            DataTableEx dataTbl = CreateDataTable(dbCon, queryString, tableName1, false);
            if (dataTbl != null)
            {
                // parentIndex counts the paragraphs handled so far: the k-th paragraph in
                // ParagraphSort order gets PZV_Sort k, starting at 1.
                int parentIndex = 0;

                // Fortschrittsfenster anzeigen
                FrmProgress dlgProgress = new FrmProgress(dlgMain);
                dlgProgress.Text = dlgMain.msg.msgProgressSort;
                dlgProgress.progressBar.Maximum = dataTbl.Rows.Count;
                dlgProgress.progressBar.Value = 0;
                dlgProgress.Show(dlgMain);

                // Schreibe den Id's die Sortier-Indizes in der Symbol-Tabelle
                foreach (DataRow row in dataTbl.Rows)
                {
                    string paraIdActive = row["Id"].ToString();
                    string paraNrActive = row["Paragraph"].ToString();

                    // Finde den Parent-Paragraphen
                    string paraIdParent = FindParentParagraph(dataTbl, paraIdActive, paraNrActive);

                    parentIndex++;
                    // The UPDATE hits every PZV_Symbol row of the paragraph in this hierarchy, its
                    // symbol links included, so all share parent and position. Example: order 1,
                    // 1.1, 2 gives PZV_Sort 1, 2, 3 and parents "", the Id of 1, and "".
                    string queryStatement
                        = "UPDATE PZV_Symbol " +
                        "SET PZV_Parent_Id = '" + SqlText(paraIdParent) + "', PZV_Sort = " + parentIndex.ToString() + " " +
                        "WHERE PZV_Id = '" + SqlText(paraIdActive) + "' AND Hierarchy = "+hierarchyNr.ToString()+";";

                    retVal = ExecuteCommand(dbCon, queryStatement, false);
                    if (!retVal)
                    {
                        // A failed update stops the loop and the method returns false; updates
                        // made before it remain.
                        break;
                    }

                    // Aktualisiere das Fortschrittsfenster
                    if (dlgProgress.Visible)
                    {
                        // DoEvents lets the window repaint and react to the user; closing it makes
                        // Visible false, and the next check ends the loop early with the remaining
                        // rows unchanged and the result still true.
                        dlgProgress.progressBar.Value += 1;
                        Application.DoEvents();
                    }
                    else
                    {
                        break;
                    }
                }
                // Schliesse das Fortschrittsfenster
                if (dlgProgress.Visible)
                {
                    dlgProgress.Close();
                }
                dataTbl.Cleanup();
            }
            else
            {
                retVal = false;
            }
            if (dbCon != null)
            {
                dbCon.Close();
                dbCon.Dispose();
            }

            return retVal;
        }

        /// <summary>
        /// Neunummerieren der Einträge der Objektdaten-Tabelle
        /// </summary>
        internal bool RenumberHierarchy(string dataBasePath, int hierarchyNr)
        {
            // Member SYMBOL_TABLE für den Datapool
            string tableName = "PZV_Symbol";

            // Groups the links by paragraph, takes FIRST(PZV_Sort) per group, orders the groups by
            // it, then rewrites PZV_Sort as 1, 2, 3 and so on, closing gaps in the numbering.
            // Example: paragraphs at 3, 7 and 12 become 1, 2 and 3.
            string queryString =
                "SELECT PZV_Id, Hierarchy, FIRST(PZV_Sort) AS SortNr " +
                "FROM PZV_Symbol " +
                "WHERE (Hierarchy="+hierarchyNr.ToString()+") "+
                "GROUP BY PZV_Id, Hierarchy " +
                "ORDER BY (FIRST(PZV_Sort));";

            bool retVal = true;

            DbConnection dbCon = CreateConnection(dataBasePath);
            // Die Datentabelle laden
            DataTableEx dataTbl = CreateDataTable(dbCon, queryString, tableName, false);
            if (dataTbl != null)
            {
                int sortNr = 0;

                // Füge die Einträge in die Datenbank
                foreach (DataRow row in dataTbl.Rows)
                {
                    // Every row of the paragraph in this hierarchy gets the same new number, as in
                    // SortHierarchyByParagraph.
                    string paraIdActive = row["PZV_Id"].ToString();
                    sortNr++;
                    string queryStatement =
                        "UPDATE PZV_Symbol " +
                        "SET PZV_Sort = " + sortNr.ToString() + " " +
                        "WHERE PZV_Id = '" + SqlText(paraIdActive) + "' AND Hierarchy = "+hierarchyNr.ToString()+";";

                    retVal = ExecuteCommand(dbCon, queryStatement, false);
                }
                dataTbl.Cleanup();
            }
            else
            {
                retVal = false;
            }
            if (dbCon != null)
            {
                dbCon.Close();
                dbCon.Dispose();
            }

            return retVal;
        }

        /// <summary>
        /// Berechnet die erste HierarchieNr
        /// </summary>
        internal int GetFirstHierarchyNr(string dataBasePath)
        {
            string Hierarchytable = "Beschreibung";
            string queryString = "SELECT MIN(Id) FROM " + Hierarchytable + ";";

            // 0 is returned when Beschreibung has no rows: the minimum is then NULL, ExecuteScalar
            // gives "" and the default remains.
            int HierarchyNr = 0;
            string sNr = ExecuteScalar(dataBasePath, queryString, true);
            if (sNr != "")
            {
                try
                {
                    // A value that does not convert to Int32 also leaves 0.
                    HierarchyNr = Convert.ToInt32(sNr);
                }
                catch { }
            }
            return HierarchyNr;
        }

        /// <summary>
        /// Berechnet die letzte HierarchieNr
        /// </summary>
        internal int GetLastHierarchyNr(string dataBasePath)
        {
            string Hierarchytable = "Beschreibung";
            string queryString = "SELECT MAX(Id) FROM " + Hierarchytable + ";";

            // Same as GetFirstHierarchyNr with MAX; InsertNewHierarchy uses it to learn the Id of
            // the row it has just inserted.
            int HierarchyNr = 0;
            string sNr = ExecuteScalar(dataBasePath, queryString, true);
            if (sNr != "")
            {
                try
                {
                    HierarchyNr = Convert.ToInt32(sNr);
                }
                catch { }
            }
            return HierarchyNr;
        }

        /// <summary>
        /// Erstellt eine neue Hierarchie
        /// </summary>
        internal int InsertNewHierarchy(string dataBasePath, string hierarchyName, string hierarchyDesc)
        {
            string Hierarchytable = "Beschreibung";
            // Id is not written and is left to the database; the largest Id read afterwards is
            // returned as the new hierarchy number, and 0 when the insert fails.
            string queryString
                = "INSERT INTO " + Hierarchytable + " (Bibliotheksname, Beschreibung) " +
                  "VALUES ('" + SqlText(hierarchyName) + "', '" + SqlText(hierarchyDesc) + "');";

            if (ExecuteCommand(dataBasePath, queryString, true))
            {
                return GetLastHierarchyNr(dataBasePath);
            }

            return 0;
        }

        /// <summary>
        /// Umbenennen einer Hierarchie
        /// </summary>
        internal bool RenameHierarchy(string dataBasePath, int hierarchyNr, string newName, string newDesc)
        {
            string Hierarchytable = "Beschreibung";
            // The hierarchy is addressed by its numeric Id; the result is true even when no row
            // has that Id, since ExecuteCommand ignores the affected row count.
            string queryString
                = "UPDATE " + Hierarchytable +
                  " SET Bibliotheksname = '" + SqlText(newName) + "', Beschreibung = '" + SqlText(newDesc) + "'" +
                  "  WHERE Id = " + hierarchyNr.ToString()+ ";";

            return ExecuteCommand(dataBasePath, queryString, true);
        }

        /// <summary>
        /// Kopiert die Referenzen einer bestehenden Hierarchie in eine andere
        /// </summary>
        internal bool CopyHierarchyRef(string dataBasePath, int srcHierarchyNr, int dstHierarchyNr)
        {
            string table = "PZV_Symbol";
            // Copies every PZV_Symbol row of the source hierarchy into the destination hierarchy
            // with the same paragraph, symbol, parent and sort values, so the destination gets the
            // same tree; rows already in the destination stay as they are.
            string queryGetString =
                "SELECT * FROM " + table + " WHERE Hierarchy = " + srcHierarchyNr.ToString() + ";";
            string queryPutString =
                "INSERT INTO " + table + " (PZV_Id, PZV_Symbol_Id, SortKey, Hierarchy, PZV_Parent_Id, PZV_Sort) ";
            bool retVal = true;

            DbConnection dbCon = CreateConnection(dataBasePath);
            DataTableEx dataTable = CreateDataTable(dbCon, queryGetString, table, false);
            if (dataTable != null)
            {
                // An empty source hierarchy copies nothing, shows no progress window and returns
                // true.
                if (dataTable.Rows.Count > 0)
                {
                    // Erstelle ein Fortschrittsfenster an die Position der Miteinfügung
                    FrmProgress dlgProgress = new FrmProgress(dlgMain);
                    dlgProgress.Text = dlgMain.msg.msgProgressCopy;
                    dlgProgress.progressBar.Maximum = dataTable.Rows.Count;
                    dlgProgress.progressBar.Value = 0;
                    dlgProgress.Show(dlgMain);

                    foreach (DataRow row in dataTable.Rows)
                    {
                        try
                        {
                            // With ? parameters the values need no quote doubling; a NULL SortKey
                            // becomes 0, a NULL PZV_Sort is passed on as NULL, and NULL texts
                            // become empty strings through ToString.
                            string queryString1 = "VALUES (?, ?, ?, ?, ?, ?);";

                            retVal = ExecuteParamCommand(dbCon, queryPutString + queryString1,
                                row["PZV_Id"].ToString(),
                                row["PZV_Symbol_Id"].ToString(),
                                SqlValue(row["SortKey"], 0),
                                dstHierarchyNr,
                                row["PZV_Parent_Id"].ToString(),
                                row["PZV_Sort"]);
                            // ExecuteParamCommand has already shown the database error; this
                            // second dialog lets the user go on with the next row with OK or stop
                            // the copy with Cancel.
                            if (!retVal)
                            {
                                if (MessageBox.Show(dlgMain.msg.msgInsertError, dlgMain.msg.msgProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
                                {
                                    break;
                                }
                            }
                            // Aktualisiere das Fortschrittsfenster
                            if (dlgProgress.Visible)
                            {
                                // Closing the progress window ends the copy after the current row.
                                dlgProgress.progressBar.Value += 1;
                                Application.DoEvents();
                            }
                            else
                            {
                                break;
                            }
                        }
                        catch (Exception exc)
                        {
                            // Exceptions outside ExecuteParamCommand, such as a column missing in
                            // the source row, get the same choice: OK goes on with the next row,
                            // Cancel stops and returns false.
                            if (MessageBox.Show(exc.Message, dlgMain.msg.msgProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
                            {
                                retVal = false;
                                break;
                            }
                        }
                    }
                    // Das Fortschrittsfenster wieder schliessen
                    if (dlgProgress.Visible)
                    {
                        dlgProgress.Close();
                    }
                }

                // Datatabelle freigeben
                dataTable.Cleanup();
            }
            else
            {
                retVal = false;
            }
            if (dbCon != null)
            {
                dbCon.Close();
                dbCon.Dispose();
            }

            return retVal;
        }

        /// <summary>
        /// Löscht eine Hierarchie
        /// </summary>
        internal bool DeleteHierarchy(string dataBasePath, int hierarchyNr)
        {
            // Links go first, then the hierarchy's row in Beschreibung; if the first DELETE fails,
            // the description stays and the hierarchy still exists. Pzv_Symbol names the same
            // table as PZV_Symbol because Jet table names are not case-sensitive, and the PZV rows
            // are not touched.
            string queryString
                = "DELETE FROM Pzv_Symbol WHERE (Hierarchy = " + hierarchyNr.ToString() + ");";

            if (!ExecuteCommand(dataBasePath, queryString, true))
            {
                return false;
            }

            queryString
                = "DELETE FROM Beschreibung WHERE (Id = " + hierarchyNr.ToString() + ");";

            if (!ExecuteCommand(dataBasePath, queryString, true))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sucht die Paragraph-Nummer zu einer Paragraph-Id in der Datenbank
        /// </summary>
        internal string GetParagraphNr(string dataBasePath, string paraId)
        {
            string table = "PZV";
            // Reads the number text of one paragraph from PZV; a NULL Paragraph comes back as an
            // empty string.
            string queryString1 = "SELECT Paragraph FROM " + table + " WHERE Id = '" +
                                 SqlText(paraId) + "';";
            return ExecuteScalar(dataBasePath, queryString1, true);
        }

        /// <summary>
        /// Sucht die Paragraph-Bezeichnung zu einer Paragraph-Id in der Datenbank
        /// </summary>
        internal string GetParagraphName(string dataBasePath, string paraId)
        {
            string table = "PZV";
            // Same lookup as GetParagraphNr for the name column.
            string queryString1 = "SELECT ParagraphName FROM " + table + " WHERE Id = '" + SqlText(paraId) + "';";
            return ExecuteScalar(dataBasePath, queryString1, true);
        }

        /// <summary>
        /// Erstellt einen neuen Paragraphen und fügt ihn als Kind-Element dem aktiven Paragraphen hinzu
        /// </summary>
        /// <returns>String mit der vergebenen Paragraph Id</returns>
        internal string CreateNewParagraph(string dataBasePath, string parentId, int hierarchyNr, string paraNumber, string paraName, int newSortNr)
        {
            // Initialisierung der Datenbasis
            DbConnection dbCon = CreateConnection(dataBasePath);
            // New Ids are GUIDs in braces, 38 characters, the length PZV_Parent_Id is created
            // with.
            string newParaId = "{" + Guid.NewGuid().ToString() + "}";
            // The Id returned can differ from the generated one when a paragraph with the same
            // number and name exists already; "" means the paragraph could not be created or
            // linked.
            newParaId = CreateNewParagraph(dbCon, parentId, hierarchyNr, newParaId, paraNumber, paraName, newSortNr);

            if (dbCon != null)
            {
                dbCon.Close();
                dbCon.Dispose();
            }
            return newParaId;
        }

        /// <summary>
        /// Erstellt einen neuen Paragraphen und fügt ihn als Kind-Element dem aktiven Paragraphen hinzu
        /// </summary>
        /// <returns>String mit der vergebenen Paragraph Id</returns>
        internal string CreateNewParagraph(DbConnection dbCon, string parentId, int hierarchyNr, string paraId, string paraNumber, string paraName, int newSortNr)
        {
            if (dbCon == null)
            {
                return "";
            }
            // uid is the Id finally linked: paraId, unless an existing paragraph with the same
            // number and name is found.
            string uid = paraId;
            bool retVal = true;

            // Prüfen, ob der Paragraph vielleicht bereits vorhanden ist
            bool exists = false;
                
            // Prüfen, ob für den Paragraphen bereits eine Id vorhanden ist
            string tableName1 = "PZV";
            // The first lookup by Id covers a paragraph Id kept from another database, as
            // ImportParagraphToParagraph can pass one; a failed query counts as not found.
            string queryString = "SELECT * FROM PZV WHERE (Id= '" + SqlText(paraId) + "');";

            DataTableEx dataTbl = CreateDataTable(dbCon, queryString, tableName1, false);
            if (dataTbl != null)
            {
                exists = dataTbl.Rows.Count > 0;
                dataTbl.Cleanup();
            }
            // Prüfen, ob der Paragraph bereits existiert
            if (!exists)
            {
                // Prüfen, ob für den Paragraphen bereits eine Id vorhanden ist
                queryString =
                    "SELECT * FROM PZV WHERE (Paragraph = '" + SqlText(paraNumber) + "' AND ParagraphName = '" + SqlText(paraName) + "');";

                // The second lookup matches number and name together; a hit makes the existing
                // row's Id the result, so a paragraph with the same number and name is shared
                // instead of duplicated. With several hits the first row returned is used.
                dataTbl = CreateDataTable(dbCon, queryString, tableName1, false);
                if (dataTbl != null)
                {
                    if (dataTbl.Rows.Count > 0)
                    {
                        uid = dataTbl.Rows[0]["Id"].ToString();
                        exists = true;
                    }
                    dataTbl.Cleanup();
                }
            }

            // Paragraph ggf. zur Tabelle hinzufügen
            if (!exists)
            {
                // Die neue Id des Paragraphen zur Paragraph-Tabelle hinzufügen
                string queryStatement1 =
                    "INSERT INTO PZV (Id, Paragraph, ParagraphName) " +
                    "VALUES ('" + SqlText(paraId) + "', " +
                    "'" + SqlText(paraNumber) + "', '" + SqlText(paraName) + "');";

                // Only a paragraph found by neither lookup is inserted into PZV, under paraId.
                retVal = ExecuteCommand(dbCon, queryStatement1, false);
            }

            // Paragraph zur Hierarchie hinzufügen
            if (retVal)
            {
                // The link is added in every case; InsertParagraph returns false when the
                // paragraph is already part of this hierarchy, so the result is then "".
                retVal = InsertParagraph(dbCon, parentId, hierarchyNr, uid, newSortNr);
            }

            // Das Ergebnis anzeigen
            if (retVal)
            {
                return uid;
            }
            return "";
        }

        /// <summary>
        /// Fügt einen Paragraph in der Hierarchie ein
        /// </summary>
        internal bool InsertParagraph(DbConnection dbCon, string parentId, int hierarchyNr, string paragraphId, int newSortNr)
        {
            bool retVal = true;
            bool exists = false;

            // Prüfen, ob die Referenz bereits vorhanden ist
            string tableName1 = "PZV_Symbol";
            // A paragraph already linked in this hierarchy makes the method return false without
            // any change.
            string queryStatement = "SELECT * FROM PZV_Symbol WHERE (PZV_Id= '"+SqlText(paragraphId)+
                                    "' AND Hierarchy = "+hierarchyNr.ToString()+");";
            DataTableEx dataTbl = CreateDataTable(dbCon, queryStatement, tableName1, false);
            if (dataTbl != null)
            {
                exists = dataTbl.Rows.Count > 0;
                dataTbl.Cleanup();
            }

            // Paragraph einfügen
            if (!exists)
            {
                // Every entry at or after newSortNr moves one place down before the new row takes
                // newSortNr. Example: positions 1, 2, 3 and newSortNr 2: the old 2 and 3 become 3
                // and 4 and the new row gets 2.
                string queryStatement2 =
                    "UPDATE PZV_Symbol SET PZV_Sort = PZV_Sort + 1 WHERE Hierarchy = " + hierarchyNr.ToString() + " AND PZV_Sort >= " + newSortNr.ToString() + ";";

                if (retVal)
                {
                    retVal = ExecuteCommand(dbCon, queryStatement2, false);
                }
                if (retVal)
                {
                    // Die Id des Paragraphen der Paragraph-Hierarchie-Tabelle hinzufügen
                    string queryStatement1 =
                        "INSERT INTO PZV_Symbol (PZV_Id, Hierarchy, PZV_Parent_Id, PZV_Sort) " +
                        "VALUES ('" + SqlText(paragraphId) + "', '" + hierarchyNr.ToString() + "', '" + SqlText(parentId) + "', " + newSortNr.ToString() + ");";
                    // This is the paragraph's own link row, without a symbol; symbol links carry
                    // the same PZV_Id and are added by the symbol methods.
                    retVal = ExecuteCommand(dbCon, queryStatement1, false);
                }
            }
            else
            {
                // The duplicate case is reported as failure.
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Benennt den Paragraph in der Datenbank um
        /// </summary>
        internal bool RenameParagraph(string dataBasePath, string paraId, string paraNumber, string paraName)
        {
            string table = "PZV";
            // PZV rows are shared by all hierarchies, so the new number and name appear in every
            // hierarchy linking the paragraph; PZV_Sort and ParagraphSort are not recomputed.
            string queryString
                = "UPDATE " + table +
                  " SET Paragraph = '" + SqlText(paraNumber) + "', ParagraphName = '" + SqlText(paraName) + "'" +
                  "  WHERE Id = '" + SqlText(paraId) + "';";

            return ExecuteCommand(dataBasePath, queryString, true);
        }

        /// <summary>
        /// Änder den Sortier-Index der markierten Paragraphen der Hierarchie
        /// </summary>
        internal bool MoveParagraphRef(string dataBasePath, int hierarchyNr, string paraId, int firstSortNr, int lastSortNr, string newParentId, int newSortNr)
        {
            // Member SYMBOL_TABLE für den Datapool
            string tableName = "PZV_Symbol";

            // Hilfseintrag wird benannt mit der letzten Sortiernummer
            int queryHelper = 0;
            bool retVal = true;

            DbConnection dbCon = CreateConnection(dataBasePath);

            // The block of positions firstSortNr to lastSortNr moves in three steps: it is lifted
            // above all used numbers by adding the largest PZV_Sort, the entries between old and
            // new place close the gap, then the lifted block is lowered to its target. The lift
            // keeps the block apart from the entries shifted in the middle step.
            string queryString = "SELECT MAX(PZV_Sort) FROM " + tableName + ";";
            // The maximum is taken over all hierarchies, which is at least the largest number of
            // this one, so the lifted range lies above every position of this hierarchy.
            string sHelper = ExecuteScalar(dbCon, queryString, false);
            if (sHelper != "")
            {
                try
                {
                    queryHelper = Convert.ToInt32(sHelper);
                }
                catch { }
            }

            // Das übergeordnete Element inkl. Id ändern
            retVal = (queryHelper > 0);

            // An empty table or a failed query gives a maximum of 0, and then no statement runs
            // and false is returned. Only paraId gets the new parent; other rows of the block keep
            // theirs.
            string queryStatement
                = "UPDATE " + tableName + " " +
                  "SET PZV_Parent_Id = '" + SqlText(newParentId) + "' " +
                  "WHERE PZV_Id = '" + SqlText(paraId) + "' AND Hierarchy = "+hierarchyNr.ToString()+";";
            if (retVal)
            {
                retVal = ExecuteCommand(dbCon, queryStatement, false);
            }

            // Schiebe den Ursprungseintrag auf den Hilfseintrag
            queryStatement
                = "UPDATE " + tableName + " " +
                  "SET PZV_Sort = PZV_Sort + " + queryHelper.ToString() + " " +
                  "WHERE Hierarchy = "+hierarchyNr.ToString()+" AND PZV_Sort >= " + firstSortNr + " AND PZV_Sort <= " + lastSortNr + ";";
            // Example with maximum 10 and block 5 to 6: the block moves to 15 to 16.
            if (retVal)
            {
                retVal = ExecuteCommand(dbCon, queryStatement, false);
            }

            // Herauf oder herabstufen einzelner Paragraphen
            if (newSortNr < firstSortNr)
            {
                // Moving up: the entries from newSortNr to just before the block move down by the
                // block size. Example: maximum 10, block 5 to 6, newSortNr 2: entries 2 to 4
                // become 4 to 6.
                int minIndex = newSortNr;
                int maxIndex = firstSortNr - 1;
                int shift = lastSortNr - firstSortNr + 1;

                // Schiebe die unteren Paragraphen um die Höhe des Ursprungeintrages weiter herunter
                queryStatement
                    = "UPDATE " + tableName + " " +
                      "SET PZV_Sort = PZV_Sort + " + shift.ToString() + " " +
                      "WHERE Hierarchy = "+hierarchyNr.ToString()+" AND PZV_Sort >= " + minIndex.ToString() + " AND PZV_Sort <= " + maxIndex.ToString() + ";";
            }
            else if (newSortNr > firstSortNr)
            {
                // Moving down: the entries after the block up to just before newSortNr move up by
                // the block size, and the target shifts by the same amount. Example: maximum 10,
                // block 2 to 3, newSortNr 7: entries 4 to 6 become 2 to 4 and the target becomes
                // 5.
                int minIndex = lastSortNr + 1;
                int maxIndex = newSortNr - 1;
                int shift = lastSortNr - firstSortNr + 1;

                // Schiebe die oberen Paragraphen um die Höhe des Ursprungeintrages weiter hoch
                queryStatement
                    = "UPDATE " + tableName + " " +
                      "SET PZV_Sort = PZV_Sort - " + shift.ToString() + " " +
                      "WHERE Hierarchy = "+hierarchyNr.ToString()+" AND PZV_Sort >= " + minIndex.ToString() + " AND PZV_Sort <= " + maxIndex.ToString() + ";";
                // Die Zielnummer nach oben (um eine Ebene nach unten) verschieben
                newSortNr -= shift;
            }

            // Skipped when the target equals the block start, also after the adjustment: block 2
            // to 3 with newSortNr 4 gives an empty middle range and a target of 2, so the block
            // just returns to its place.
            if (retVal && (newSortNr != firstSortNr))
            {
                retVal = ExecuteCommand(dbCon, queryStatement, false);
            }

            // Setze den Hilfeintrag in den Ziel-Gruppeneintrag
            int adjustedLastIndex = firstSortNr + queryHelper;
            // adjustedLastIndex and adjustedFirstIndex hold the lower and the upper end of the
            // lifted block.
            int adjustedFirstIndex = lastSortNr + queryHelper;

            // Lowering by firstSortNr plus the maximum minus newSortNr puts the block's first
            // entry at newSortNr. Continuing the examples: 15 to 16 minus 13 gives 2 to 3, and 12
            // to 13 minus 7 gives 5 to 6.
            int shift2 = firstSortNr + queryHelper - newSortNr;

            // Die Einträge mit dem Hilfsschlüssel an die richtigen Stelle schieben
            queryStatement
                = "UPDATE " + tableName + " " +
                  "SET PZV_Sort = PZV_Sort - " + shift2.ToString() + " " +
                  "WHERE Hierarchy = "+hierarchyNr.ToString()+" AND PZV_Sort >= " + adjustedLastIndex.ToString() + " AND PZV_Sort <= " + adjustedFirstIndex.ToString() + ";";

            if (retVal)
            {
                retVal = ExecuteCommand(dbCon, queryStatement, false);
            }

            if (dbCon != null)
            {
                dbCon.Close();
                dbCon.Dispose();
            }

            return retVal;
        }

        /// <summary>
        /// Entfernt einen Paragraphen aus der Hierarchie (den gesamten) oder markiertens Unterelement
        /// </summary>
        internal bool RemoveParagraphFromHierarchy(string dataBasePath, string paragraphId, int hierarchyNr, bool bRemoveSubItems)
        {
            // Opens a connection for this call only and closes and disposes it after the recursive
            // removal.
            DbConnection dbCon = CreateConnection(dataBasePath);
            bool retVal = RemoveParagraphFromHierarchy(dbCon, paragraphId, hierarchyNr, bRemoveSubItems);
            if (dbCon != null)
            {
                dbCon.Close();
                dbCon.Dispose();
            }

            return retVal;
        }

        /// <summary>
        /// Entfernt einen Paragraphen aus der Hierarchie (den gesamten) oder markiertens Unterelement
        /// </summary>
        internal bool RemoveParagraphFromHierarchy(DbConnection dbCon, string paragraphId, int hierarchyNr, bool bRemoveSubItems)
        {
            string table = "Pzv_Symbol";
            // Children are the rows whose PZV_Parent_Id is this paragraph within the same
            // hierarchy.
            string queryString1
                = "SELECT * FROM " + table + " WHERE (PZV_Parent_Id = '" +
                  SqlText(paragraphId) + "' AND Hierarchy = " + hierarchyNr.ToString() + ");";
            // The DELETE removes every row of this paragraph in the hierarchy, its own link and
            // its symbol links, but not its PZV row or its links in other hierarchies.
            string queryString2
                = "DELETE FROM " + table + " WHERE (PZV_Id = '" +
                  SqlText(paragraphId) + "' AND Hierarchy = " + hierarchyNr.ToString() + ");";

            // With bRemoveSubItems the subtree is removed depth first, children before their
            // parent; without it the children's rows stay and keep their PZV_Parent_Id.
            if (bRemoveSubItems)
            {
                DataTableEx dataTable = CreateDataTable(dbCon, queryString1, table, false);
                if (dataTable != null)
                {
                    foreach (DataRow row in dataTable.Rows)
                    {
                        // A child with symbols appears once per row in the child query, so its
                        // removal can run several times; the later runs find nothing left to
                        // delete.
                        string subParaId = row["PZV_Id"].ToString();
                        if (subParaId != "")
                        {
                            // Rekursiver Aufruf für Unter-Parahraphen
                            RemoveParagraphFromHierarchy(dbCon, subParaId, hierarchyNr, bRemoveSubItems);
                        }
                    }
                    dataTable.Cleanup();
                }
            }

            // The result is that of this paragraph's DELETE only; the results of the recursive
            // calls are not used, and positions are not renumbered.
            return ExecuteCommand(dbCon, queryString2, false);
        }

        /// <summary>
        /// Gibt die komplette Paragraph-Id aus der Datenbank frei
        /// </summary>
        internal bool DeleteParagraph(string dataBasePath, string paragraphId)
        {
            // Links in every hierarchy go first, then the PZV row; if the first DELETE fails, the
            // PZV row remains. Symbol rows in Planzeichen are not touched.
            string queryString
                = "DELETE FROM Pzv_Symbol WHERE (PZV_Id = '" + SqlText(paragraphId) + "');";

            if (!ExecuteCommand(dataBasePath, queryString, true))
            {
                return false;
            }

            queryString
                = "DELETE FROM PZV WHERE (Id = '" + SqlText(paragraphId) + "');";

            if (!ExecuteCommand(dataBasePath, queryString, true))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Liefert eine Paragraph-Id zu gegebener Symbol-Id aus der Datenbank
        /// </summary>
        internal string FindParagraphForSymbol(string dataBasePath, string symbolId, int hierarchyNr)
        {
            string table = "PZV_Symbol";
            // FIRST returns one row even when nothing matches, with NULL as its value, so an
            // unlinked symbol yields ""; with several paragraphs linking the symbol in this
            // hierarchy one of them is returned.
            string queryString =
                "SELECT FIRST(PZV_Id) FROM " + table +
                " WHERE PZV_Symbol_Id = '" + SqlText(symbolId) + "' AND Hierarchy = " + hierarchyNr.ToString() + ";";
            return ExecuteScalar(dataBasePath, queryString, true);
        }

        /// <summary>
        /// Importiert einen Paragraphen mit seinen Krenzzeichen und optional mit den Daten aus anderen Datenbanken
        /// </summary>
        internal string ImportParagraphToParagraph(
            DbConnection sysConSrc, DbConnection dbConSrc, string dirSrc,
            DbConnection sysConDst, DbConnection dbConDst, string dirDst,
            string paragraphIdSrc, int hierarchyNrSrc,
            bool createNewIds, bool createNewSysData,
            string parentIdDst, int hierarchyNrDst, int newSortNrDst)
        {
            // The sys connections reach the system databases holding BilanzKlassen and
            // Objektdatenfeld, the db connections the PZV databases. None may be null; closed ones
            // are opened by the helpers, and none is closed here.
            if (sysConSrc == null || dbConSrc == null || sysConDst == null || dbConDst == null)
            {
                return "";
            }
            string uid = paragraphIdSrc;
            bool retVal = true;

            // With createNewIds the paragraph gets a new braced GUID; otherwise the source Id is
            // kept, and CreateNewParagraph reuses a destination paragraph that already has it.
            if (createNewIds)
            {
                uid = "{" + Guid.NewGuid().ToString() + "}";
            }

            // Hole die PZV-Tabelle
            string table = "PZV";
            // One row per link of the paragraph in the source hierarchy, its own link and one per
            // symbol, each carrying the paragraph's number and name.
            string queryString
                = "SELECT PZV.Id, PZV.Paragraph, PZV.ParagraphName, PZV_Symbol.Hierarchy, PZV_Symbol.PZV_Symbol_Id, PZV_Symbol.SortKey " +
                  "FROM PZV INNER JOIN PZV_Symbol ON PZV.Id = PZV_Symbol.PZV_Id " +
                  "WHERE (((PZV.Id)='" + SqlText(paragraphIdSrc) + "') AND ((PZV_Symbol.Hierarchy)=" + hierarchyNrSrc.ToString() + "));";

            DataTableEx dataTable = CreateDataTable(dbConSrc, queryString, table, false);
            if (dataTable != null)
            {
                if (dataTable.Rows.Count > 0)
                {
                    // PZV-Tabelle
                    string para = dataTable.Rows[0]["Paragraph"].ToString();
                    // CreateNewParagraph below can return an Id other than uid when the
                    // destination has this number and name already, and "" when the paragraph is
                    // part of hierarchyNrDst already, which skips the symbols.
                    string paraName = dataTable.Rows[0]["ParagraphName"].ToString();

                    // Erstellt den Paragraphen und fügt die Unterelemente in der gewünschten Reihenfolge hinzu
                    uid = CreateNewParagraph(dbConDst, parentIdDst, hierarchyNrDst, uid, para, paraName, newSortNrDst);

                    // Fügt soll das Symbol auch Daten enthalten, dann muss es künstlich erstellt werden, um die richtigen Bezüge herzustellen
                    if (uid != "")
                    {
                        // Symbol-Tabelle
                        foreach (DataRow row in dataTable.Rows)
                        {
                            // Symbol links get the paragraph's destination parent and position as
                            // well, so they stay with the paragraph row in the tree; rows without
                            // a symbol Id are the paragraph's own link and are skipped.
                            string symbolIdSrc = row["PZV_Symbol_Id"].ToString();
                            string sortKeySrc = row["SortKey"].ToString();
                            if (sortKeySrc == "")
                            {
                                // An empty SortKey is passed as "0", which ImportSymbolToParagraph
                                // turns into the number 0.
                                sortKeySrc = "0";
                            }

                            // Übertrage den Link auf ein Symbol auf den Paragraphen
                            if (symbolIdSrc != "")
                            {
                                // createNewIds also decides whether each symbol gets a new Id in
                                // the destination.
                                retVal = ImportSymbolToParagraph(sysConSrc, dbConSrc, dirSrc, sysConDst, dbConDst, dirDst, symbolIdSrc, sortKeySrc, createNewIds, createNewSysData, uid, hierarchyNrDst, parentIdDst, newSortNrDst);
                            }
                        }
                    }
                }
            }

            if (retVal)
            {
                // Das Ergebnis anzeigen
                return uid;
            }
            return "";
        }

        /// <summary>
        /// Lässt aus einem Symbol ein Kreuzzeichen erstellen und fügt dem aktiven Paragraphen dieses Symbol hinzu.
        /// </summary>
        /// <returns>String mit der vergebenen Id für das erstellt Kreuzzeichen</returns>
        internal string InsertNewSymbolToParagraph(string dataBasePath, string symbolDesc,
                                                   string paragraphId, int hierarchyNr, string parentId, string paragraphSort)
        {
            bool retVal = true;

            // Initialisierung der Datenbasis
            DbConnection dbCon = CreateConnection(dataBasePath);
            // Die UID für dieses Symbol erstellen
            string uid = "{" + Guid.NewGuid().ToString() + "}";

            // SQL-Query-String für die Datenbankenerstellung
            string queryStatement1 =
                "INSERT INTO Planzeichen (Id, Beschreibung) " +
                "VALUES ('" + uid + "', '" + SqlText(symbolDesc) + "');";

            // Save the record
            if (retVal)
            {
                // Three inserts share one connection: the symbol row, its PICTURE attribute and
                // the link to the paragraph; each runs only after the previous one succeeded, and
                // rows from earlier steps remain when a later one fails.
                retVal = ExecuteCommand(dbCon, queryStatement1, false);
            }

            // The placeholder picture takes the next free dummy number: with dummy3 and dummy7
            // stored the new value is dummy8, with none stored it is dummy1.
            int lastNumber = GetLastPictureNumber(dbCon, "dummy") + 1;
            string pictureNr = "dummy" + lastNumber.ToString();

            string queryStatementX =
                "INSERT INTO Planzeichengrafik (Planzeichen_Id, AttributName, Attributwert, Colorflag) " +
                "VALUES ('" + uid + "', 'PICTURE', '" + pictureNr + "', 0);";

            // Save the record
            if (retVal)
            {
                retVal = ExecuteCommand(dbCon, queryStatementX, false);
            }

            // paragraphSort is a string placed into the SQL text as it is, so it must hold a
            // number such as 4.
            string queryStatement2 =
                "INSERT INTO PZV_Symbol (PZV_Id, PZV_Symbol_Id, Hierarchy, PZV_Parent_Id, PZV_Sort) " +
                "VALUES ('" + SqlText(paragraphId) + "', '" + uid + "', " + hierarchyNr.ToString() + ", '" + SqlText(parentId) + "', " + paragraphSort + ");";

            // Die gegebenen Query-Strings ausführen
            if (retVal)
            {
                retVal = ExecuteCommand(dbCon, queryStatement2, false);
            }

            if (dbCon != null)
            {
                dbCon.Close();
                dbCon.Dispose();
            }

            // Das Ergebnis anzeigen
            if (retVal)
            {
                return uid;
            }
            return "";
        }

        /// <summary>
        /// Entfernt ein Symbol aus einem Paragraphen in der angegebenen Datenbank
        /// </summary>
        internal bool RemoveSymbolFromParagraph(string dataBasePath, string symbolId, string paragraphId, int hierarchyNr)
        {
            // Only the link rows of this symbol in this paragraph and hierarchy go; the symbol
            // keeps its Planzeichen rows and its links elsewhere.
            string queryStatement =
                "DELETE FROM Pzv_Symbol WHERE (PZV_Id = '" + SqlText(paragraphId) + "' AND PZV_Symbol_Id = '" + SqlText(symbolId) + "' AND Hierarchy = " + hierarchyNr.ToString() + ");";

            if (!ExecuteCommand(dataBasePath, queryStatement, true))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Entfernt ein Symbol und alle dazugehörigen Einträge in der angegebenen Datenbank
        /// </summary>
        internal bool DeleteSymbol(string dataBasePath, string symbolId)
        {
            bool retVal = true;

            DbConnection dbCon = CreateConnection(dataBasePath);

            // Removes the symbol everywhere: links in all paragraphs and hierarchies, graphic
            // attributes, data fields, object data values and last its Planzeichen row; the first
            // failure skips the remaining steps.
            string queryStatement =
                "DELETE FROM Pzv_Symbol WHERE (PZV_Symbol_Id = '" + SqlText(symbolId) + "');";
            if (retVal)
            {
                retVal = ExecuteCommand(dbCon, queryStatement, false);
            }

            queryStatement =
                "DELETE FROM Planzeichengrafik WHERE (Planzeichen_Id = '" + SqlText(symbolId) + "');";
            if (retVal)
            {
                retVal = ExecuteCommand(dbCon, queryStatement, false);
            }

            queryStatement =
                "DELETE FROM PlanzDatenFelder WHERE (PlanzeichenId = '" + SqlText(symbolId) + "');";
            if (retVal)
            {
                retVal = ExecuteCommand(dbCon, queryStatement, false);
            }

            queryStatement =
                "DELETE FROM ObjectDataValue WHERE (PlanzeichenId = '" + SqlText(symbolId) + "');";
            if (retVal)
            {
                retVal = ExecuteCommand(dbCon, queryStatement, false);
            }

            queryStatement =
                "DELETE FROM Planzeichen WHERE (Id = '" + SqlText(symbolId) + "');";
            if (retVal)
            {
                retVal = ExecuteCommand(dbCon, queryStatement, false);
            }

            if (dbCon != null)
            {
                dbCon.Close();
                dbCon.Dispose();
            }

            return retVal;
        }

        /// <summary>
        /// Bestimmt die letzte Picture-Nr für das angegebene Grafikverzeichnis
        /// </summary>
        internal int GetLastPictureNumber(DbConnection dbCon, string pictureName)
        {
            if (dbCon == null)
            {
                return 0;
            }
            string tableName = "Planzeichengrafik";

            // nur vordefinierte Bilder in Betracht nehmen, die Symbole, die einen numerischen Index besitzen
            string queryString1 = "SELECT * FROM " + tableName +
                                  " WHERE (AttributName = 'PICTURE' AND Attributwert LIKE '" + SqlText(pictureName) + "%');";
            // LIKE with % selects the PICTURE values that start with pictureName, which Jet
            // matches without regard to case; the part after the prefix length is read as the
            // number.
            int retVal = 0;

            int pictNrBegin = pictureName.Length;

            DataTableEx dataTbl = CreateDataTable(dbCon, queryString1, tableName, false);
            if (dataTbl != null)
            {
                // alle Einträge überprüfen und den größten Wert zurückgeben
                foreach (DataRow row in dataTbl.Rows)
                {
                    string sPict = row["Attributwert"].ToString();
                    // LIKE ensures each value is at least as long as the prefix, so Substring
                    // stays within the text. Example with prefix dummy: dummy12 gives 12, while
                    // dummy and dummyX give 0.
                    string sNumber = sPict.Substring(pictNrBegin);
                    int actNumber = 0;
                    try
                    {
                        if (sNumber.Length > 0)
                        {
                            actNumber = Convert.ToInt32(sNumber);
                        }
                    }
                    catch { }
                    if (actNumber > retVal)
                    {
                        retVal = actNumber;
                    }
                }
                dataTbl.Cleanup();
            }
            // The largest number found, or 0 when nothing matches or the query fails.
            return retVal;
        }

        /// <summary>
        /// Übernimmt ein gegebenes Symbol aus der Symboldatenbank in den ausgewählten Paragraphen der PZV-Datenbank
        /// </summary>
        internal bool CopySymbolToParagraph(DbConnection dbCon,
                                              string symbolIdSrc, bool createNewSymbol,
                                              string paragraphId, int hierarchyNr, string parentId,
                                              int paragraphSort)
        {
            if (dbCon == null)
            {
                return false;
            }
            // Works inside one database: with createNewSymbol the symbol's rows in Planzeichen,
            // Planzeichengrafik, PlanzDatenFelder and ObjectDataValue are copied under a new
            // braced GUID, so the copy can change independently of the source; without it the
            // existing symbol is only linked.
            string symbolId = symbolIdSrc;
            string tableName, queryString, queryStatement;

            bool retVal = true;

            if (createNewSymbol)
            {
                // Erstelle neue Einträge für das geänderte Symbol
                symbolId = "{" + Guid.NewGuid().ToString() + "}";

                // Plan-Tabelle neu aufbauen
                tableName = "Planzeichen";
                queryString = "SELECT * FROM " + tableName + " WHERE (Id= '" + SqlText(symbolIdSrc) + "');";

                DataTableEx dataTbl = CreateDataTable(dbCon, queryString, tableName, false);
                if (dataTbl != null)
                {
                    foreach (DataRow row in dataTbl.Rows)
                    {
                        queryStatement = "INSERT INTO " + tableName + " (Id, Beschreibung, Typ, Bilanzklasse, LegendeVerweis, ObjektTyp, ObjektSchluessel, ObjectMode) " +
                                            "VALUES (?, ?, ?, ?, ?, ?, ?, ?);";
                        if (retVal)
                        {
                            // An empty Typ becomes 99, empty ObjektTyp and ObjectMode become 0,
                            // and text columns go through ToString, so NULL turns into an empty
                            // string.
                            retVal = ExecuteParamCommand(dbCon, queryStatement,
                                symbolId,
                                row["Beschreibung"].ToString(),
                                SqlValue(row["Typ"], 99),
                                row["Bilanzklasse"].ToString(),
                                row["LegendeVerweis"].ToString(),
                                SqlValue(row["ObjektTyp"], 0),
                                row["ObjektSchluessel"].ToString(),
                                SqlValue(row["ObjectMode"], 0));
                        }
                    }
                    dataTbl.Cleanup();
                }
                // Planzeichnen-Tabelle neu aufbauen
                tableName = "Planzeichengrafik";
                queryString = "SELECT * FROM " + tableName + " WHERE (Planzeichen_Id= '" + SqlText(symbolIdSrc) + "');";
                dataTbl = CreateDataTable(dbCon, queryString, tableName, false);
                if (dataTbl != null)
                {
                    foreach (DataRow row in dataTbl.Rows)
                    {
                        // alte Bildernummer aus dem Attribut holen
                        string attName = row["AttributName"].ToString();
                        string sAttrib = row["Attributwert"].ToString();

                        // wenn das Attribut eine Bildverknüpfung ist -> Ende der letzten Nummer suchen und diese in die neue übergeben
                        if (attName == "PICTURE")
                        {
                            // A copied PICTURE value gets a numeric suffix one above the highest
                            // value starting with it. Example: arrow, with arrow1 and arrow4
                            // stored, becomes arrow5. Only the database value changes; no picture
                            // file is copied here.
                            int newPictureNr = GetLastPictureNumber(dbCon, sAttrib) + 1;
                            sAttrib += newPictureNr.ToString();
                        }

                        queryStatement = "INSERT INTO " + tableName + " (Planzeichen_Id, AttributName, Attributwert, ColorFlag) " +
                                            "VALUES (?, ?, ?, ?);";
                        if (retVal)
                        {
                            retVal = ExecuteParamCommand(dbCon, queryStatement,
                                symbolId,
                                attName,
                                sAttrib,
                                SqlValue(row["ColorFlag"], 0));
                        }
                    }
                    dataTbl.Cleanup();
                }
                // PLanz-DatenFelder-Tabelle neu aufbauen
                tableName = "PlanzDatenFelder";
                queryString = "SELECT * FROM " + tableName + " WHERE (PlanzeichenId= '" + SqlText(symbolIdSrc) + "');";
                dataTbl = CreateDataTable(dbCon, queryString, tableName, false);
                if (dataTbl != null)
                {
                    foreach (DataRow row in dataTbl.Rows)
                    {
                        queryStatement = "INSERT INTO " + tableName + " (PlanzeichenId, Datenfeldnummer, Vorgabe, Attribut, HasList, ListMode) " +
                                            "VALUES (?, ?, ?, ?, ?, ?);";
                        if (retVal)
                        {
                            // Datenfeldnummer is copied as stored, with no mapping, since source
                            // and copy live in the same database.
                            retVal = ExecuteParamCommand(dbCon, queryStatement,
                                symbolId,
                                row["Datenfeldnummer"],
                                row["Vorgabe"].ToString(),
                                row["Attribut"].ToString(),
                                SqlValue(row["HasList"], 0),
                                SqlValue(row["ListMode"], 0));
                        }
                    }
                    dataTbl.Cleanup();
                }
                // Object-Datenfeld-Tabelle neu aufbauen
                tableName = "ObjectDataValue";
                queryString = "SELECT * FROM " + tableName + " WHERE (PlanzeichenId= '" + SqlText(symbolIdSrc) + "');";
                dataTbl = CreateDataTable(dbCon, queryString, tableName, false);
                if (dataTbl != null)
                {
                    foreach (DataRow row in dataTbl.Rows)
                    {
                        queryStatement = "INSERT INTO " + tableName + " (PlanzeichenId, Datenfeldnummer, FieldValue, BlockName, ListMode, XPlanKey, LegendKey) " +
                                            "VALUES (?, ?, ?, ?, ?, ?, ?);";
                        if (retVal)
                        {
                            retVal = ExecuteParamCommand(dbCon, queryStatement,
                                symbolId,
                                row["Datenfeldnummer"],
                                row["FieldValue"].ToString(),
                                row["BlockName"].ToString(),
                                SqlValue(row["ListMode"], 0),
                                row["XPlanKey"].ToString(),
                                row["LegendKey"].ToString());
                        }
                    }
                    dataTbl.Cleanup();
                }

            }

            // PZV-Symbol-Tabelle erweitern
            {
                bool exists = false;

                tableName = "PZV_Symbol";

                // The link is added only when this paragraph and hierarchy do not link the symbol
                // yet; an existing link leaves the result as the copy steps set it.
                queryStatement = "SELECT * FROM PZV_Symbol WHERE ((PZV_Id = '" + SqlText(paragraphId) +
                                 "') AND (Hierarchy = " + hierarchyNr.ToString() + ") AND (PZV_Symbol_Id= '" + SqlText(symbolId) + "'));";
                DataTableEx dataTbl = CreateDataTable(dbCon, queryStatement, tableName, false);
                if (dataTbl != null)
                {
                    exists = dataTbl.Rows.Count > 0;
                }
                if (!exists)
                {
                    // The link row takes the paragraph's parentId and paragraphSort, so it sits
                    // with the paragraph in the tree.
                    queryStatement =
                        "INSERT INTO PZV_Symbol (PZV_Id, PZV_Symbol_Id, Hierarchy, PZV_Parent_Id, PZV_Sort) " +
                        "VALUES ('" + SqlText(paragraphId) + "', '" + SqlText(symbolId) + "', " + hierarchyNr.ToString() + ", '" + SqlText(parentId) + "', " + paragraphSort.ToString() + ");";
                    if (retVal)
                    {
                        retVal = ExecuteCommand(dbCon, queryStatement, false);
                    }
                }
                return retVal;
            }
        }

        /// <summary>
        /// Übernimmt ein Symbol aus einer anderen Quelldatenbank in die PZV-Struktur
        /// </summary>
        internal bool ImportSymbolToParagraph(DbConnection sysConSrc, DbConnection dbConSrc, string dirSrc,
                                              DbConnection sysConDst, DbConnection dbConDst, string dirDst,
                                              string symbolIdSrc, string sortKeySrc, bool createNewSymbolId, bool createNewSysData,
                                              string paragraphId, int hierarchyNr, string parentId, int paragraphSort)
        {
            if (sysConSrc == null || dbConSrc == null || sysConDst == null || dbConDst == null)
            {
                return false;
            }
            // Copies one symbol from a source PZV database to a destination: optionally under a
            // new Id, optionally with balance classes and data field numbers mapped through the
            // system databases, together with its files, and finally links it to the destination
            // paragraph.
            string symbolId = symbolIdSrc;
            string tableName, queryString, queryStatement;

            bool retVal = true;

            // Wird eine neue UID vergeben kann das externe Symbol als neues Symbol in die PZV-Datenbank importiert werden
            if (createNewSymbolId)
            {
                // Die UID für dieses Symbol erstellen
                symbolId = "{" + Guid.NewGuid().ToString() + "}";
            }

            // All four source tables are loaded before any mapping; the mapping edits their rows
            // in memory only, no Update is run on them, and the edited values are what the inserts
            // below write.
            tableName = "Planzeichen";
            queryString = "SELECT * FROM " + tableName + " WHERE (Id= '" + SqlText(symbolIdSrc) + "');";
            DataTableEx dataTblSrc1 = CreateDataTable(dbConSrc, queryString, tableName, false);

            tableName = "Planzeichengrafik";
            queryString = "SELECT * FROM " + tableName + " WHERE (Planzeichen_Id= '" + SqlText(symbolIdSrc) + "');";
            DataTableEx dataTblSrc2 = CreateDataTable(dbConSrc, queryString, tableName, false);

            tableName = "PlanzDatenFelder";
            queryString = "SELECT * FROM " + tableName + " WHERE (PlanzeichenId= '" + SqlText(symbolIdSrc) + "');";
            DataTableEx dataTblSrc3 = CreateDataTable(dbConSrc, queryString, tableName, false);

            tableName = "ObjectDataValue";
            queryString = "SELECT * FROM " + tableName + " WHERE (PlanzeichenId= '" + SqlText(symbolIdSrc) + "');";
            DataTableEx dataTblSrc4 = CreateDataTable(dbConSrc, queryString, tableName, false);

            // Ermittle für die Systemdatenfelder neue IDs, benutze eine verlängerte Mimik
            if (createNewSysData)
            {
                DataTableEx dataTblSrc, dataTblDst;

                // BalanzId-Tabelle ist up-to-date
                tableName = "BilanzKlassen";
                queryString = "SELECT * FROM " + tableName + ";";
                // Both BilanzKlassen tables are loaded whole and searched in memory for each
                // symbol row.
                dataTblSrc = CreateDataTable(sysConSrc, queryString, tableName, false);
                dataTblDst = CreateDataTable(sysConDst, queryString, tableName, false);
                if (dataTblSrc1 != null)
                {
                    foreach (DataRow row1 in dataTblSrc1.Rows)
                    {
                        // A balance class is matched by Name and Beschreibung rather than Id, so a
                        // class with another Id in the destination is still recognised. Example:
                        // source Id 7 named Wald, destination row Wald with the same text under Id
                        // 12: the symbol gets 12.
                        string balanceId = row1["Bilanzklasse"].ToString();
                        // Inhalt ist vorhanden, dann Prüfung ausführen
                        if (balanceId != "")
                        {
                            string balanceName = "";
                            string balanceDesc = "";

                            // Eintrag in der Quelldatenbank suchen
                            bool exists = false;
                            if (dataTblSrc != null)
                            {
                                foreach (DataRow row2 in dataTblSrc.Rows)
                                {
                                    if (row2["Id"].ToString() == balanceId)
                                    {
                                        exists = true;
                                        balanceName = row2["Name"].ToString();
                                        balanceDesc = row2["Beschreibung"].ToString();
                                        break;
                                    }
                                }
                            }
                            if (exists && dataTblDst != null)
                            {
                                // Ziel-Tabelle nach dem eingetragenen Balance-Id Eintrag durchsuchen
                                bool found = false;
                                foreach (DataRow row in dataTblDst.Rows)
                                {
                                    if (row["Name"].ToString() == balanceName && row["Beschreibung"].ToString() == balanceDesc)
                                    {
                                        balanceId = row["Id"].ToString();
                                        found = true;
                                        break;
                                    }
                                }

                                // Testen, ob der Eintrag noch hinzugefügt werden muss
                                if (!found)
                                {
                                    // A class unknown in the destination is added with the source
                                    // Id, Name and Beschreibung, and the symbol keeps the source
                                    // Id; only the insert command is built and the row is written
                                    // at once through the table's adapter.
                                    DataRow newrow = dataTblDst.NewRow();
                                    newrow["Id"] = balanceId;
                                    newrow["Name"] = balanceName;
                                    newrow["Beschreibung"] = balanceDesc;
                                    dataTblDst.Rows.Add(newrow);
                                    DbDataAdapter dbAdapter = dataTblDst.oleDbAdapter;
                                    if (dbAdapter != null)
                                    {
                                        DbCommandBuilder builder = dbFactory.CreateCommandBuilder();
                                        builder.DataAdapter = dbAdapter;
                                        dbAdapter.InsertCommand = builder.GetInsertCommand();
                                        dbAdapter.Update(dataTblDst);
                                    }
                                }
                                // The in-memory row now carries the destination's Id and is
                                // inserted with it below.
                                row1["Bilanzklasse"] = balanceId;
                            }
                            else
                            {
                                // When the source class is missing, or the destination table could
                                // not be loaded, the copy gets an empty Bilanzklasse.
                                row1["Bilanzklasse"] = "";
                            }
                        }
                    }
                }
                if (dataTblSrc != null)
                {
                    dataTblSrc.Cleanup();
                }
                if (dataTblDst != null)
                {
                    dataTblDst.Cleanup();
                }

                // Attributablle ist upp-to-date
                tableName = "Objektdatenfeld";
                queryString = "SELECT * FROM " + tableName + ";";
                dataTblSrc = CreateDataTable(sysConSrc, queryString, tableName, false);
                if (dataTblSrc != null)
                {
                    // primaryKey ist die FeldId, das sollte von 'Find' unterstützt sein
                    DataColumn[] primaryKey = new DataColumn[1];
                    // FeldId becomes the primary key of the in-memory source table so Rows.Find
                    // can look up a field by its number.
                    primaryKey[0] = dataTblSrc.Columns["FeldId"];
                    dataTblSrc.PrimaryKey = primaryKey;
                }
                dataTblDst = CreateDataTable(sysConDst, queryString, tableName, false);

                if (dataTblSrc3 != null)
                {
                    foreach (DataRow row1 in dataTblSrc3.Rows)
                    {
                        int id = 0;
                        // Id bestimmen
                        try
                        {
                            // A NULL or non-numeric Datenfeldnummer leaves id at 0, and Find then
                            // looks for FeldId 0.
                            id = Convert.ToInt32(row1["Datenfeldnummer"]);
                        }
                        catch { }

                        // die Felddaten mit der Id 'id' aus der Quelle holen
                        DataRow row2 = dataTblSrc.Rows.Find(id);
                        // Fields are matched by FeldDbName and FeldName; a number without a field
                        // in the source system table keeps its Datenfeldnummer unchanged.
                        if (row2 != null)
                        {
                            // DB-Name uund Anzeigename sind verfügbar, danach ist zu suchen in der Zieldatenbank, falls nicht gefunden, dann hinzufügen
                            string sDbName = row2["FeldDbName"].ToString();
                            string sFeldName = row2["FeldName"].ToString();

                            // Zieldatenbank suchen
                            if (dataTblDst != null)
                            {
                                bool found = false;
                                // existiert das Feld in der Ziel-Datenbank?
                                foreach (DataRow row in dataTblDst.Rows)
                                {
                                    if (row["FeldDbName"].ToString() == sDbName && row["FeldName"].ToString() == sFeldName)
                                    {
                                        // Nummer aus Zieldatensatz holen
                                        try
                                        {
                                            // The destination's FeldId replaces the source number.
                                            // Example: source field 4 with the same names as
                                            // destination field 9 makes the copy refer to 9.
                                            id = Convert.ToInt32(row["FeldId"]);
                                        }
                                        catch { }
                                        found = true;
                                        break;
                                    }
                                }
                                // Nicht vorhanden -> hinzufügen
                                if (!found)
                                {
                                    DataRow newrow = dataTblDst.NewRow();
                                    // FeldId is given as 0, and the number used for the copy is
                                    // the highest FeldId read from the destination after the
                                    // update; when the update fails the row gets 0.
                                    newrow["FeldId"] = 0;
                                    newrow["FeldDbName"] = row2["FeldDbName"];
                                    newrow["FeldName"] = row2["FeldName"];
                                    newrow["FeldTyp"] = row2["FeldTyp"];
                                    newrow["FeldFlags"] = row2["FeldFlags"];
                                    newrow["FeldBeschreibung"] = row2["FeldBeschreibung"];
                                    newrow["Vorgabewert"] = row2["Vorgabewert"];
                                    newrow["Attributname"] = row2["Attributname"];
                                    dataTblDst.Rows.Add(newrow);

                                    id = 0;
                                    if (UpdateDataTable(dataTblDst))
                                    {
                                        queryStatement = "SELECT MAX(FeldId) FROM Objektdatenfeld;";
                                        // The query runs on the destination system connection,
                                        // which the helpers leave open.
                                        string sHelper = ExecuteScalar(sysConDst, queryStatement, false);
                                        if (sHelper != "")
                                        {
                                            try
                                            {
                                                id = Convert.ToInt32(sHelper);
                                            }
                                            catch { }
                                        }
                                    }
                                }
                                row1["Datenfeldnummer"] = id;
                            }
                            else
                            {
                                // Without a loaded destination table the number is set to 0.
                                row1["Datenfeldnummer"] = 0;
                            }
                        }
                    }
                }
                if (dataTblSrc != null)
                {
                    dataTblSrc.Cleanup();
                }
                if (dataTblDst != null)
                {
                    dataTblDst.Cleanup();
                }
            }
            // Paragraph zur PZV-Haupttabelle übernehmen, wenn das Symbol noch nicht vorhanden ist
            {
                bool exists = false;

                tableName = "Planzeichen";
                // exists is computed once, for the destination symbol Id, and gates all four
                // copies below: a symbol already in the destination is not copied again, not even
                // in part, and only the link is added.
                queryString = "SELECT * FROM Planzeichen WHERE (Id= '" + SqlText(symbolId) + "');";
                DataTableEx dataTblDst = CreateDataTable(dbConDst, queryString, tableName, false);
                if (dataTblDst != null)
                {
                    exists = dataTblDst.Rows.Count > 0;
                    dataTblDst.Cleanup();
                }

                if (dataTblSrc1 != null)
                {
                    if (!exists)
                    {
                        foreach (DataRow row in dataTblSrc1.Rows)
                        {
                            queryStatement = "INSERT INTO Planzeichen (Id, Beschreibung, Typ, Bilanzklasse, LegendeVerweis, ObjektTyp, ObjektSchluessel, ObjectMode) " +
                                "VALUES (?, ?, ?, ?, ?, ?, ?, ?);";
                            if (retVal)
                            {
                                // Same defaults as in CopySymbolToParagraph: empty Typ becomes 99,
                                // empty ObjektTyp and ObjectMode become 0.
                                retVal = ExecuteParamCommand(dbConDst, queryStatement,
                                    symbolId,
                                    row["Beschreibung"].ToString(),
                                    SqlValue(row["Typ"], 99),
                                    row["Bilanzklasse"].ToString(),
                                    row["LegendeVerweis"].ToString(),
                                    SqlValue(row["ObjektTyp"], 0),
                                    row["ObjektSchluessel"].ToString(),
                                    SqlValue(row["ObjectMode"], 0));
                            }
                        }
                    }
                    dataTblSrc1.Cleanup();
                }

                // Kopiert die Planzeichen-Daten
                if (dataTblSrc2 != null)
                {
                    if (!exists)
                    {
                        foreach (DataRow row in dataTblSrc2.Rows)
                        {
                            string attName = row["AttributName"].ToString();
                            string attValue = row["Attributwert"].ToString();

                            // Wenn das Symbol ein fremdes Bild in der PZV-Ordnerstruktur ist, dann kopieren
                            queryStatement = "INSERT INTO Planzeichengrafik (Planzeichen_Id, AttributName, Attributwert, ColorFlag) " +
                                "VALUES (?, ?, ?, ?);";
                            if (retVal)
                            {
                                retVal = ExecuteParamCommand(dbConDst, queryStatement,
                                    symbolId,
                                    attName,
                                    attValue,
                                    SqlValue(row["ColorFlag"], 0));
                            }                                

                            //FileExtension st an dieser Stelle zu Vorgabe wechselt abhängig vom Bildtyp
                            string sFileName = "";
                            // The file follows from the attribute: LTYPEFILE_ and PLM_MUSTER_
                            // values are file names, HATCHNAME_ adds .pat, block attributes add
                            // .dwg, and PICTURE uses the .sld file when it exists in dirSrc, else
                            // .jpg. Other attributes copy no file. Contains matches anywhere in
                            // the name, e.g. HATCHNAME_2.
                            if (attName.Contains("LTYPEFILE_"))
                            {
                                sFileName = attValue;
                            }
                            else if (attName.Contains("HATCHNAME_"))
                            {
                                sFileName = attValue + ".pat";
                            }
                            else if (attName.Contains("PLM_MUSTER_"))
                            {
                                sFileName = attValue;
                            }
                            else if (
                                attName.Contains("BLOCKNAME_") ||
                                attName.Contains("ENDBLOCK") ||
                                attName.Contains("STARTBLOCK"))
                            {
                                sFileName = attValue + ".dwg";
                            }
                            else if (attName == "PICTURE")
                            {
                                // Ist es ein jpg oder ein sld
                                sFileName = attValue + ".sld";
                                string SldFile = Path.Combine(dirSrc, sFileName);
                                // Die Endung anpassen
                                if (!File.Exists(SldFile))
                                {
                                    sFileName = attValue + ".jpg";
                                }
                            }

                            // Kopiere die Datei, falls erforderlich
                            if (sFileName != "")
                            {
                                string srcFile = Path.Combine(dirSrc, sFileName);
                                string dstFile = Path.Combine(dirDst, sFileName);

                                if (File.Exists(srcFile))
                                {
                                    try
                                    {
                                        // overwrite is false, so an existing destination file is
                                        // kept; a failed copy is ignored and the rows stay as
                                        // inserted.
                                        File.Copy(srcFile, dstFile, false);
                                    }
                                    catch { }
                                }
                            }
                        }
                    }
                    dataTblSrc2.Cleanup();
                }

                // Kopiert die PlanzDatenfelder
                if (dataTblSrc3 != null)
                {
                    if (!exists)
                    {
                        foreach (DataRow row in dataTblSrc3.Rows)
                        {
                            queryStatement = "INSERT INTO PlanzDatenFelder (PlanzeichenId, Datenfeldnummer, Vorgabe, Attribut, HasList, ListMode) " +
                                                "VALUES (?, ?, ?, ?, ?, ?);";
                            if (retVal)
                            {
                                retVal = ExecuteParamCommand(dbConDst, queryStatement,
                                    symbolId,
                                    row["Datenfeldnummer"],
                                    row["Vorgabe"].ToString(),
                                    row["Attribut"].ToString(),
                                    SqlValue(row["HasList"], 0),
                                    SqlValue(row["ListMode"], 0));
                            }
                        }
                    }
                    dataTblSrc3.Cleanup();
                }

                // Die Object-Datenfelder kopieren
                if (dataTblSrc4 != null)
                {
                    if (!exists)
                    {
                        foreach (DataRow row in dataTblSrc4.Rows)
                        {
                            // Ist der ListMode nicht gesetzt, auf Null setzen
                            object listMode = SqlValue(row["ListMode"], 0);
                            // verwendete Datenfelder kopieren
                            queryStatement = "INSERT INTO ObjectDataValue (PlanzeichenId, Datenfeldnummer, FieldValue, BlockName, ListMode, XPlanKey, LegendKey) " +
                                                "VALUES (?, ?, ?, ?, ?, ?, ?);";
                            if (retVal)
                            {
                                retVal = ExecuteParamCommand(dbConDst, queryStatement,
                                    symbolId,
                                    row["Datenfeldnummer"],
                                    row["FieldValue"].ToString(),
                                    row["BlockName"].ToString(),
                                    listMode,
                                    row["XPlanKey"].ToString(),
                                    row["LegendKey"].ToString());
                            }
                        }
                    }
                    dataTblSrc4.Cleanup();
                }
            }

            // Die neue Zuordnung in der PZV-Tabelle übernehmen
            {
                bool exists = false;

                // PZV-Symbol-Tabelle erweitern mit dem neuen Eintrag, wenn nicht schon vorhanden
                tableName = "PZV_Symbol";

                queryStatement = "SELECT * FROM PZV_Symbol WHERE ((PZV_Id = '" + SqlText(paragraphId) +
                                    "') AND (Hierarchy = " + hierarchyNr.ToString() + ") AND (PZV_Symbol_Id= '" + SqlText(symbolId) + "'));";
                DataTableEx dataTblDst = CreateDataTable(dbConDst, queryStatement, tableName, false);
                if (dataTblDst != null)
                {
                    exists = dataTblDst.Rows.Count > 0;
                }

                if (!exists)
                {
                    double sortKeyValue;
                    // A numeric SortKey text is passed as a double, parsed with the current
                    // culture, and any other text as the string itself; "0" from
                    // ImportParagraphToParagraph becomes 0.0.
                    object sortKey = double.TryParse(sortKeySrc, out sortKeyValue) ? (object)sortKeyValue : sortKeySrc;
                    queryStatement =
                        "INSERT INTO PZV_Symbol (PZV_Id, PZV_Symbol_Id, SortKey, Hierarchy, PZV_Parent_Id, PZV_Sort) " +
                        "VALUES (?, ?, ?, ?, ?, ?);";
                    if (retVal)
                    {
                        // Null Ids become empty strings here, not NULL.
                        retVal = ExecuteParamCommand(dbConDst, queryStatement,
                            paragraphId ?? "",
                            symbolId ?? "",
                            sortKey,
                            hierarchyNr,
                            parentId ?? "",
                            paragraphSort);
                    }
                }

                return retVal;
            }
        }

        /// <summary>
        /// Ändert den Sortier-Key des Symbols im angegebenen Paragraphen
        /// </summary>
        internal bool SetSymbolSortKey(DbConnection dbCon, string paragraphId, int hierarchyNr, string symbolId, int newSortKey)
        {
            bool retVal = true;
            // Changes the SortKey of one link on the caller's connection, which stays open; the
            // result is true even when no row matches.
            string queryStatement =
                    "UPDATE PZV_Symbol SET SortKey = " + newSortKey.ToString() +
                    " WHERE PZV_Id = '" + SqlText(paragraphId) +
                    "' AND Hierarchy = " + hierarchyNr.ToString() +
                    " AND PZV_Symbol_Id = '" + SqlText(symbolId) + "';";
            // Statement ausführen
            retVal = ExecuteCommand(dbCon, queryStatement, false);
            return retVal;
        }

        /// <summary>
        /// Namen der Bilanz-Klasse nachschlagen
        /// </summary>
        internal string GetBalanceClassName(string sysDataBasePath, string balanceId)
        {
            string tableName = "BilanzKlassen";
            // The balance class Id is compared as text, the same form in which
            // ImportSymbolToParagraph stores it in Planzeichen.Bilanzklasse.
            string queryString = "SELECT Name FROM " + tableName + " WHERE Id = '" + SqlText(balanceId) + "';";
            return ExecuteScalar(sysDataBasePath, queryString, true);
        }
    }
}
