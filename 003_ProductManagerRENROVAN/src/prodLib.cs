/*
 * Keeps the product data in an encrypted SQLite database and moves rows between its tables and the
 * static arrays and edit fields of fileElement. Each method reads connectionString again, which
 * creates the file and its tables on first use, then opens its own connection, runs one or a few
 * statements and disposes it. The bulk loaders insert every row of a fileElement array inside one
 * transaction. The readers size a jagged array from COUNT(*) and fill it by column position from
 * SELECT *. The merge methods copy columns between Main, ProdLib and Json with correlated UPDATEs
 * or set-based INSERT and DELETE. Many methods show failures in a MessageBox; the others let
 * exceptions reach the caller.
 */
using Microsoft.Data.Sqlite;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Windows.Forms;
using File = System.IO.File;
using ProductManagerRENROVAN;

class prodLib
{
    /// <summary>
    /// Shared between calls: replaceProductInLib and insertProdGrp store fileElement.editId here,
    /// and check stores the first productInfo id and then binds it as its query parameter.
    /// </summary>
    private static object currentId;

    /// <summary>
    /// Every connection opens with this Password, so the database file only opens when its key
    /// matches this value. After changePassword runs, this string has to hold the new key as well.
    /// The key also rides in the file URI, so SQLite3 Multiple Ciphers applies it before the first
    /// read (SQLite 3.48+ reads the file on the quote() query that precedes PRAGMA key).
    /// The path is taken from the program folder at each use, and a missing data\main.db is created.
    /// </summary>
    private static string connectionString
    {
        get
        {
            // Rebuilt on every access, so each database call also pays for one File.Exists check.
            string dbFile = Path.Combine(AppSettings.ApplicationPath, "data", "main.db");
            string value = new SqliteConnectionStringBuilder("Data Source=file:" + dbFile + "?key=YOUR_DB_PASSWORD") { Password = "YOUR_DB_PASSWORD" }.ToString();
            // Because createDatabase is handed the string already built here, it does not read
            // this property again to open its first connection. Its later createProdGrp call does
            // read it, but by then Open has created the file, so the check is false and the getter
            // does not recurse.
            if (!File.Exists(dbFile))
            {
                createDatabase(dbFile, value);
            }
            return value;
        }
    }

    /// <summary>
    /// A missing data\main.db is created with the tables and columns the SQL below uses.
    /// </summary>
    static void createDatabase(string dbFile, string connectionString)
    {
        // Opening a connection creates the database file but not a missing folder, so data is
        // created first. If the folder already exists, this does nothing.
        Directory.CreateDirectory(Path.GetDirectoryName(dbFile));
        using (var connection = new SqliteConnection(connectionString))
        {
            connection.Open();
            var createCommand = connection.CreateCommand();
            // The readers use positional GetString, so this column order is part of the contract:
            // Main has ten columns, ProdLib and Json have seven, and PLib has six. Only ProdLib
            // and ProdGrp have primary keys, so only those two tables reject or replace a
            // duplicate id. IF NOT EXISTS makes a rerun harmless.
            createCommand.CommandText = @"
                CREATE TABLE IF NOT EXISTS Main (ProductId TEXT, ProductName TEXT, OrderDate TEXT, OrderNumber TEXT, DimReady TEXT, LicenseType TEXT, Bundle TEXT, Tags TEXT, Comments TEXT, Unused TEXT);
                CREATE TABLE IF NOT EXISTS ProdLib (ProductId TEXT PRIMARY KEY, ProductName TEXT, OrderDate TEXT, OrderNumber TEXT, DimReady TEXT, LicenseType TEXT, Bundle TEXT);
                CREATE TABLE IF NOT EXISTS ProdGrp (GroupId TEXT PRIMARY KEY, GroupName TEXT, Products TEXT, Tags TEXT, Comments TEXT, Unused TEXT);
                CREATE TABLE IF NOT EXISTS Json (ProductId TEXT, ProductName TEXT, OrderDate TEXT, OrderNumber TEXT, DimReady TEXT, LicenseType TEXT, Bundle TEXT);
                CREATE TABLE IF NOT EXISTS PLib (ProductId TEXT, ProductName TEXT, OrderDate TEXT, OrderNumber TEXT, DimReady TEXT, LicenseType TEXT)";
            // All five CREATE statements sit in one CommandText and are executed one after another
            // by this single call.
            createCommand.ExecuteNonQuery();
        }
        // Runs after the using block has closed the first connection, and adds the Tags table
        // through a fresh connection.
        createProdGrp();
    }

    #region Create Empty Table
    /// <summary>
    /// Removes every row but keeps the table and its columns. There is no try block, so a failure
    /// reaches the caller.
    /// </summary>
    public static void emptyTableMain()
    {
        using (var connection = new SqliteConnection(connectionString))
        {
            connection.Open();
            var truncateCommand = connection.CreateCommand();
            truncateCommand.CommandText = "DELETE FROM Main";
            truncateCommand.ExecuteNonQuery();

            connection.Close();
        }

    }

    /// <summary>
    /// Reports the result of Open in a dialog, either "OK" or the exception text. Nothing is thrown
    /// to the caller.
    /// </summary>
    public static void testConnection()
    {
        using (var connection = new SqliteConnection(connectionString))
        {
            try
            {
                connection.Open();
                if (connection.State == System.Data.ConnectionState.Open)
                {
                    MessageBox.Show("OK");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
    }

    /// <summary>
    /// VACUUM rebuilds the file and releases the space left by deleted rows. It cannot run inside a
    /// transaction, and none is open here. An exception skips the success message and propagates.
    /// </summary>
    public static void compactDatabase()
    {
        using (var connection = new SqliteConnection(connectionString))
        {
            connection.Open();
            var vacuumCommand = connection.CreateCommand();
            vacuumCommand.CommandText = @"
                     VACUUM
                    ";
            vacuumCommand.ExecuteNonQuery();

            connection.Close();
        }
        MessageBox.Show("Database Compacted!");

    }

    /// <summary>
    /// Returns the number of rows in Main, or -1 after showing the error, so callers can tell a
    /// failure apart from an empty table.
    /// </summary>
    public static int getCount()
    {
        using (var connection = new SqliteConnection(connectionString))
        {
           
            try
            {
                connection.Open();

                int rowCount;
                // The transaction is never committed; disposing it rolls back, which changes
                // nothing after a read-only COUNT.
                using (var transaction = connection.BeginTransaction())
                {
                    using (var getNumberOfProducts = new SqliteCommand("SELECT COUNT(*) FROM Main", connection, transaction))
                    {
                        rowCount = Convert.ToInt32(getNumberOfProducts.ExecuteScalar());
                    }
                }
                connection.Close();
                return rowCount;
                
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return -1;
            }
        }
    }

    /// <summary>
    /// Looks up a ProdLib row by ProductId. Because ProductId is the primary key, at most one row
    /// matches. With col &gt;= 0 it returns that column of the row. With a negative col it joins
    /// all seven columns. If no row matches, it returns an empty string. Any exception, including a
    /// NULL column or a col above 6, is caught, and its message is returned in place of the data.
    /// </summary>
    public static string ReadSingleProdLib(string id, int col)
    {
        var result = "";
        try {
            using (var connection = new SqliteConnection(connectionString))
            {
                connection.Open();

                var selectCommand = connection.CreateCommand();
                selectCommand.CommandText = @"
                SELECT * 
                FROM ProdLib 
                WHERE ProductId = $ids
            ";
                selectCommand.Parameters.AddWithValue("$ids", id);
                using (var reader = selectCommand.ExecuteReader())
                {
                    // For example, col 1 returns the ProductName of the matching row.
                    if (col >= 0)
                    {
                        while (reader.Read())
                        {

                            //just get the one line
                            return reader.GetString(col);

                        }
                    }
                    //get the whole line
                    else
                    {
                        while (reader.Read())
                        {
                            // Puts the separator between columns but not after the last one. The
                            // values A through G give A","B","C","D","E","F","G, with no outer
                            // quotes.
                            for (int i = 0; i < 7; i++)
                            {
                                result += reader.GetString(i);
                                if (i < 6)
                                {
                                    result += "\",\"";
                                }
                            }


                        }
                    }
                }

            }
            return result;
        } catch (Exception e)
        {
            return e.Message;
        }
    }

    /// <summary>
    /// Writes the product held in fileElement's edit fields into ProdLib. editField2 through
    /// editField6 fill OrderDate, OrderNumber, DimReady, LicenseType and Bundle.
    /// </summary>
    public static void replaceProductInLib()
    //insert into SQLite table
    {
        currentId = fileElement.editId;
        try
        {
            using (var connection = new SqliteConnection(connectionString))
            {
                connection.Open();

                using (var replaceCommand = connection.CreateCommand())
                {
                    // REPLACE INTO works as an upsert on the ProdLib primary key: a row with the
                    // same ProductId is deleted and the new values are inserted, so saving the
                    // same id again overwrites it instead of failing.
                    replaceCommand.CommandText =
                        "REPLACE INTO ProdLib(ProductId, ProductName, OrderDate, OrderNumber, DimReady, LicenseType, Bundle)\r\n" +
                        "                                             VALUES (@productId, @productName, @orderDate, @orderNumber, @dimReady, @licenseType, @bundle)";
                    replaceCommand.Parameters.Add(new SqliteParameter("@productId", fileElement.editId));
                    replaceCommand.Parameters.Add(new SqliteParameter("@productName", fileElement.editName));
                    replaceCommand.Parameters.Add(new SqliteParameter("@orderDate", fileElement.editField2));
                    replaceCommand.Parameters.Add(new SqliteParameter("@orderNumber", fileElement.editField3));
                    replaceCommand.Parameters.Add(new SqliteParameter("@dimReady", fileElement.editField4));
                    replaceCommand.Parameters.Add(new SqliteParameter("@licenseType", fileElement.editField5));
                    replaceCommand.Parameters.Add(new SqliteParameter("@bundle", fileElement.editField6));

                    replaceCommand.ExecuteNonQuery();
                }

                connection.Close();
            }
        }
        catch (Exception e)
        {
            MessageBox.Show(e.ToString());
        }
    }


    public static void emptyTableProdLib()
    {
        using (var connection = new SqliteConnection(connectionString))
        {
            connection.Open();
            var truncateCommand = connection.CreateCommand();
            truncateCommand.CommandText = "DELETE FROM ProdLib";
            truncateCommand.ExecuteNonQuery();

            connection.Close();
        }
    }

    /// <summary>
    /// Empties ProdGrp only; the separate Tags table made by createProdGrp is not touched.
    /// </summary>
    public static void emptyTableProdGrp()
    {
        using (var connection = new SqliteConnection(connectionString))
        {
            connection.Open();
            var truncateCommand = connection.CreateCommand();
            truncateCommand.CommandText = "DELETE FROM ProdGrp";
            truncateCommand.ExecuteNonQuery();

            connection.Close();
        }
    }

    //Main
    public static void CreateMainTable()
    //insert all from productInfo into SQLite table
    {
        // These three hold the row that was being processed, so the error message can say which
        // input row failed. productName holds column 1 of that row.
        int row = 0;
        string productid = "";
        string productName = "";
        // Any exception is caught below, after the transaction has been disposed without a commit,
        // so either every row of productInfo is inserted or none is.
        try
        {
            using (var connection = new SqliteConnection(connectionString))
            {
                connection.Open();

                // begin transaction for insert
                using (var transaction = connection.BeginTransaction())
                {
                    // One command is reused for every row. Its parameters are cleared after each
                    // insert so the next row's Add calls don't add the same names a second time.
                    using (var insertCommand = connection.CreateCommand())
                    {
                        insertCommand.CommandText =
                            "INSERT INTO Main (ProductId, ProductName, OrderDate, OrderNumber, DimReady, LicenseType, Bundle, Tags, Comments, Unused)\r\n" +
                            "                                             VALUES (@productId, @productName, @orderDate, @orderNumber, @dimReady, @licenseType, @bundle, @tags, @comments, @unused)";
                        // Each productInfo row must hold at least ten entries, indexes 0 to 9. A
                        // shorter row throws, and the whole batch rolls back.
                        for (var loop = 0; loop < fileElement.productInfo.Length; loop++)
                        {
                            productid = fileElement.productInfo[loop][0];
                            productName = fileElement.productInfo[loop][1];
                            row = loop;
                            insertCommand.Parameters.Add(new SqliteParameter("@productId", fileElement.productInfo[loop][0]));
                            insertCommand.Parameters.Add(new SqliteParameter("@productName", fileElement.productInfo[loop][1]));
                            insertCommand.Parameters.Add(new SqliteParameter("@orderDate", fileElement.productInfo[loop][2]));
                            insertCommand.Parameters.Add(new SqliteParameter("@orderNumber", fileElement.productInfo[loop][3]));
                            insertCommand.Parameters.Add(new SqliteParameter("@dimReady", fileElement.productInfo[loop][4]));
                            insertCommand.Parameters.Add(new SqliteParameter("@licenseType", fileElement.productInfo[loop][5]));
                            insertCommand.Parameters.Add(new SqliteParameter("@bundle", fileElement.productInfo[loop][6]));
                            insertCommand.Parameters.Add(new SqliteParameter("@tags", fileElement.productInfo[loop][7]));
                            insertCommand.Parameters.Add(new SqliteParameter("@comments", fileElement.productInfo[loop][8]));
                            insertCommand.Parameters.Add(new SqliteParameter("@unused", fileElement.productInfo[loop][9]));

                            insertCommand.ExecuteNonQuery();
                            insertCommand.Parameters.Clear();


                        }


                    }
                    //end transaction
                    transaction.Commit();
                    connection.Close();
                }


            }
        }
        catch (Exception e)
        {
            // The message starts with the zero-based index, id and name of the row being
            // processed. A failure on the third row starts with 2.
            MessageBox.Show(row+"\r\n" + productid + "\r\n" + productName + "\r\n\r\n" + e.ToString());
        }


    }

    #endregion

    #region SQLiteFunctions

    /// <summary>
    /// Despite the name, deletes the ProdLib rows whose ProductId has no match in Main. For
    /// example, ProdLib A and B against Main A removes B. Main is not changed. SQLite table names
    /// ignore case, so Prodlib here is the same table as ProdLib.
    /// </summary>
    public static void RemoveDups()
    {
        using (var connection = new SqliteConnection(connectionString))
        {
            connection.Open();

            using (var deleteCommand = connection.CreateCommand())
            {
                deleteCommand.CommandText =
               "DELETE FROM ProdLib WHERE ProductId IN\r\n" +
              "(SELECT Prodlib.ProductId FROM Prodlib LEFT JOIN Main ON ProdLib.ProductId=Main.ProductId WHERE Main.ProductId IS NULL);\r\n" +
            "";
                deleteCommand.ExecuteNonQuery();
            }

            connection.Close();
        }

    }

    /// <summary>
    /// Copies the five order and license columns from ProdLib into every Main row with the same
    /// ProductId. Main rows with no ProdLib match are also updated: their scalar subquery yields
    /// NULL, so those five columns become NULL.
    /// </summary>
    public static void replaceAllProdLibintoMain()
    {
        try
        {
            using (var connection = new SqliteConnection(connectionString))
            {
                connection.Open();

                using (var replaceCommand = connection.CreateCommand())
                {
                    // The row-value SET (a, b) = (SELECT ...) assigns all five columns from a
                    // single lookup. The text after -- is an SQL comment and is ignored.
                    replaceCommand.CommandText =
                        "\t                      \r\n" +
                        "                            UPDATE Main\r\n" +
                        "                            SET (OrderDate, OrderNumber, DimReady, LicenseType, Bundle) = (SELECT OrderDate, OrderNumber, DimReady, LicenseType, Bundle \r\n" +
                        "                            FROM ProdLib\r\n" +
                        "                            WHERE ProductId = Main.ProductId)                            \r\n" +
                        "                            -- WHERE ProductId = Main.ProductId AND OrderDate IS NOT NULL)\r\n" +

                        "                            ";

                    replaceCommand.ExecuteNonQuery();
                    replaceCommand.Parameters.Clear();
                }

                connection.Close();
            }
        }
        catch (Exception e)
        {
            MessageBox.Show(e.ToString());
        }


    }

    /// <summary>
    /// Turns every NULL in Main's eight non-key columns into an empty string and leaves ProductId
    /// and ProductName as they are. This matters for the readers that use GetString, which throws
    /// on NULL, and for the NULLs left by replaceAllProdLibintoMain or dumpStringIntoTable.
    /// </summary>
    public static void replaceEmptyValues()
    {
        try
        {
            using (var connection = new SqliteConnection(connectionString))
            {
                connection.Open();

                using (var replaceCommand = connection.CreateCommand())
                {
                    replaceCommand.CommandText =
                        "\t                            \r\n" +
                        "                            UPDATE Main \r\n" +
                        "                            SET OrderDate = IfNull(OrderDate,''), OrderNumber = IfNull(OrderNumber,''), DimReady = IfNull(DimReady,''), LicenseType = IfNull(LicenseType,''), \r\n" +
                        "                            Bundle = IfNull(Bundle,''), Tags = IfNull(Tags,''), Comments = IfNull(Comments,''), Unused = IfNull(Unused,'')                          \r\n" +
                        "                            ";

                    replaceCommand.ExecuteNonQuery();
                    replaceCommand.Parameters.Clear();
                }

                connection.Close();
            }
        }
        catch (Exception e)
        {
            MessageBox.Show(e.ToString());
        }

    }

    /// <summary>
    /// Loads all of Main into fileElement.productInfo. It is set to null first, so a failure before
    /// the allocation leaves it null instead of holding stale rows.
    /// </summary>
    public static void validity()
    {
        fileElement.productInfo = null;

        using (var connection = new SqliteConnection(connectionString))

        {
            try
            {
                connection.Open();
                using (var transaction = connection.BeginTransaction())
                {

                    int rowCount;

                    // Counting and reading happen inside one transaction on one connection, which
                    // keeps the array length equal to the number of rows the reader returns.
                    using (var getNumberOfProducts = new SqliteCommand("SELECT COUNT(*) FROM Main", connection, transaction))
                    {
                        rowCount = Convert.ToInt32(getNumberOfProducts.ExecuteScalar());
                    }

                    fileElement.productInfo = new string[rowCount][];

                    using (var selectCommand = connection.CreateCommand())
                    {
                        selectCommand.CommandText = "SELECT * FROM Main";
                        var reader = selectCommand.ExecuteReader();
                        var rowIndex = 0;
                        while (reader.Read())
                        {
                            // Each row gets fileElement.propNum entries, read from Main's columns
                            // by position, so propNum must not exceed Main's ten columns. A NULL
                            // cell throws from GetString, which leaves later slots of productInfo
                            // null.
                            fileElement.productInfo[rowIndex] = new string[fileElement.propNum];
                            for (int prop = 0; prop < fileElement.propNum; prop++)
                            {
                                fileElement.productInfo[rowIndex][prop] = reader.GetString(prop);
                            }
                            rowIndex++;
                        }
                    }

                    transaction.Commit();
                    connection.Close();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

    }

    //prodLib
    public static void insertLinesIntoProdLib()
    //insert into SQLite table
    {
        // Inserts every row of fileElement.productInfoLibrary into ProdLib in one transaction,
        // taking entries 0 to 6 of each row. ProdLib's primary key makes a ProductId that is
        // repeated in the input, or already in the table, throw, and then the whole batch rolls
        // back.
        try
        {
            using (var connection = new SqliteConnection(connectionString))
            {
                connection.Open();

                // begin transaction for insert
                using (var transaction = connection.BeginTransaction())
                {
                    using (var insertCommand = connection.CreateCommand())
                    {
                        insertCommand.CommandText = "INSERT INTO ProdLib (ProductId, ProductName, OrderDate, OrderNumber, DimReady, LicenseType, Bundle)\r\n" +
                            "                                             VALUES (@productId, @productName, @orderDate, @orderNumber, @dimReady, @licenseType, @bundle)\r\n" +
                            "                                               -- WHERE OrderDate IS NOT EMPTY OR NULL\r\n" +
                            "                                                    ";
                        for (var loop = 0; loop < fileElement.productInfoLibrary.Length; loop++)
                        {

                            insertCommand.Parameters.Add(new SqliteParameter("@productId", fileElement.productInfoLibrary[loop][0]));
                            insertCommand.Parameters.Add(new SqliteParameter("@productName", fileElement.productInfoLibrary[loop][1]));
                            insertCommand.Parameters.Add(new SqliteParameter("@orderDate", fileElement.productInfoLibrary[loop][2]));
                            insertCommand.Parameters.Add(new SqliteParameter("@orderNumber", fileElement.productInfoLibrary[loop][3]));
                            insertCommand.Parameters.Add(new SqliteParameter("@dimReady", fileElement.productInfoLibrary[loop][4]));
                            insertCommand.Parameters.Add(new SqliteParameter("@licenseType", fileElement.productInfoLibrary[loop][5]));
                            insertCommand.Parameters.Add(new SqliteParameter("@bundle", fileElement.productInfoLibrary[loop][6]));


                            insertCommand.ExecuteNonQuery();
                            insertCommand.Parameters.Clear();


                        }


                    }
                    //end transaction
                    transaction.Commit();
                    connection.Close();
                }


            }
        }
        catch (Exception e)
        {
            MessageBox.Show(e.ToString());
        }


    }

    public static void clearDates()
    {
        try
        {
            using (var connection = new SqliteConnection(connectionString))
            {
                connection.Open();

                using (var updateCommand = connection.CreateCommand())
                {
                    // REPLACE substitutes every occurrence of the substring, not only a whole
                    // value: n/a becomes ' - n/a -'. Because the result still contains n/a, a
                    // second run grows it again to ' -  - n/a - -'. The line after -- is an SQL
                    // comment.
                    updateCommand.CommandText =
                         "UPDATE ProdLib\r\n" +
                        "                                           SET OrderDate = REPLACE(OrderDate, 'n/a', ' - n/a -')\r\n" +
                        "                                           -- SET OrderNumber = REPLACE(OrderNumber, 'n/a', ' - n/a -')\r\n" +
                        "                                            ";
                    updateCommand.ExecuteNonQuery();
                }

                connection.Close();
                MessageBox.Show("Fields modified!");
            }
        }
        catch (Exception e)
        {
            MessageBox.Show(e.ToString());
        }


    }

    /// <summary>
    /// Appends every row of fileElement.productInfo2 to Main, taking entries 0 to 6 of each row.
    /// Tags, Comments and Unused are left NULL. Main has no key, so a rerun adds duplicate rows.
    /// </summary>
    public static void dumpStringIntoTable()
    //insert into SQLite table
    {
        try
        {
            using (var connection = new SqliteConnection(connectionString))
            {
                connection.Open();

                // begin transaction for insert
                using (var transaction = connection.BeginTransaction())
                {
                    using (var insertCommand = connection.CreateCommand())
                    {
                        insertCommand.CommandText = "INSERT INTO Main (ProductId, ProductName, OrderDate, OrderNumber, DimReady, LicenseType, Bundle)\r\n" +
                            "                                             VALUES (@productId, @productName, @orderDate, @orderNumber, @dimReady, @licenseType, @bundle)\r\n" +
                            "                                               -- WHERE OrderDate IS NOT EMPTY OR NULL\r\n" +
                            "                                                    ";
                        for (var loop = 0; loop < fileElement.productInfo2.Length; loop++)
                        {

                            insertCommand.Parameters.Add(new SqliteParameter("@productId", fileElement.productInfo2[loop][0]));
                            insertCommand.Parameters.Add(new SqliteParameter("@productName", fileElement.productInfo2[loop][1]));
                            insertCommand.Parameters.Add(new SqliteParameter("@orderDate", fileElement.productInfo2[loop][2]));
                            insertCommand.Parameters.Add(new SqliteParameter("@orderNumber", fileElement.productInfo2[loop][3]));
                            insertCommand.Parameters.Add(new SqliteParameter("@dimReady", fileElement.productInfo2[loop][4]));
                            insertCommand.Parameters.Add(new SqliteParameter("@licenseType", fileElement.productInfo2[loop][5]));
                            insertCommand.Parameters.Add(new SqliteParameter("@bundle", fileElement.productInfo2[loop][6]));


                            insertCommand.ExecuteNonQuery();
                            insertCommand.Parameters.Clear();


                        }


                    }
                    //end transaction
                    transaction.Commit();
                    connection.Close();
                }


            }
        }
        catch (Exception e)
        {
            MessageBox.Show(e.ToString());
        }


    }


    /// <summary>
    /// Main has no key, so every Main row with this ProductId receives the new tags.
    /// </summary>
    public static void writeTags(string productId, string tags)
    //writes updated tags to table main
    {
        try
        {
            using (var connection = new SqliteConnection(connectionString))
            {
                connection.Open();

                using (var command = connection.CreateCommand())
                {
                    command.CommandText =
                        "UPDATE Main SET Tags = $tags WHERE ProductId = $id";
                    // A null argument is bound as an empty string. With a null productId, only
                    // rows whose ProductId is empty are updated.
                    command.Parameters.AddWithValue("$tags", tags ?? "");
                    command.Parameters.AddWithValue("$id", productId ?? "");
                    command.ExecuteNonQuery();
                }

                connection.Close();
            }

        }
        catch (Exception e)
        {
            MessageBox.Show(e.ToString());
        }
    }

    /// <summary>
    /// Returns the Tags of the first Main row with this id, or "error" when none matches. A NULL
    /// Tags value makes GetString throw, and with no try block that exception reaches the caller.
    /// </summary>
    public static string tagsToEdit(string productId)
    //reads the tags of productId from table main
    {

        using (var connection = new SqliteConnection(connectionString))
        {
            connection.Open();

            var selectCommand = connection.CreateCommand();
            selectCommand.CommandText = @"
                SELECT Tags
                FROM Main 
                WHERE ProductId = $ids
            ";
            selectCommand.Parameters.AddWithValue("$ids", productId);
            using (var reader = selectCommand.ExecuteReader())
            {

                while (reader.Read())
                {

                    return reader.GetString(0);

                }
            }

        }



        return "error";
    }

    /// <summary>
    /// For each productInfo row, shows its id, then looks up its Main rows. It shows the tags only
    /// when every entry of fileElement.removal occurs in them. With removal x and y, the tags "x,y"
    /// are shown but "x" is not. Contains is a case-sensitive substring test, so x also matches
    /// "xx". An empty removal list shows every row. The return value is always "error".
    /// </summary>
    public static string checktags()
    //reads the tags of every product from table main
    {
        using (var connection = new SqliteConnection(connectionString))
        {
            connection.Open();



            for (int loop = 0; loop < fileElement.productInfo.Length; loop++)
            {

                string productId = fileElement.productInfo[loop][0];
                MessageBox.Show(productId);


                var selectCommand = connection.CreateCommand();
                selectCommand.CommandText = @"
                        SELECT Tags
                        FROM Main 
                        WHERE ProductId = $id
                        ";
                selectCommand.Parameters.AddWithValue("$id", productId);
                using (var reader = selectCommand.ExecuteReader())
                {
                    // found is reset once per product, not once per row. When the same id has
                    // several Main rows, one row that misses a tag suppresses every later row for
                    // that id.
                    bool found = false;
                    while (reader.Read())
                    {

                        string tags = reader.GetString(0);

                        foreach (var tag in fileElement.removal)
                        {
                            if (!tags.Contains(tag))
                            {
                                found = true;
                            }
                        }

                        if (!found)
                        {
                            MessageBox.Show(tags);
                        }


                    }
                }

            }


        }

        return "error";
    }
    #endregion

    #region prodGrp

    /// <summary>
    /// Creates a table named Tags, not ProdGrp, with ProductId as its primary key and both columns
    /// NOT NULL. IF NOT EXISTS lets createDatabase call it on a database where the table already
    /// exists.
    /// </summary>
    public static void createProdGrp()
    {
        using (var connection = new SqliteConnection(connectionString))
        {
            connection.Open();

            using (var command = connection.CreateCommand())
            {
                command.CommandText = @"CREATE TABLE IF NOT EXISTS Tags (
                    ProductId TEXT PRIMARY KEY NOT NULL,
                    Tags TEXT NOT NULL         
                )";
                command.ExecuteNonQuery();
            }
        }
    }
    /// <summary>
    /// A plain INSERT, so unlike replaceProductInLib, an existing GroupId makes the primary key
    /// reject the row and the error is shown. editMembers fills Products, and editField3 through
    /// editField5 fill Tags, Comments and Unused.
    /// </summary>
    public static void insertProdGrp()
    //insert group into SQLite table
    {
        currentId = fileElement.editId;
        try
        {
            using (var connection = new SqliteConnection(connectionString))
            {
                connection.Open();

                using (var prodGroupCommand = connection.CreateCommand())
                {
                    prodGroupCommand.CommandText = "INSERT INTO ProdGrp(GroupId, GroupName, Products, Tags, Comments, Unused)\r\n" +
                             "                                             VALUES (@groupId, @groupName, @products, @tags, @comments, @unused)";
                    prodGroupCommand.Parameters.Add(new SqliteParameter("@groupId", fileElement.editId));
                    prodGroupCommand.Parameters.Add(new SqliteParameter("@groupName", fileElement.editName));
                    prodGroupCommand.Parameters.Add(new SqliteParameter("@products", fileElement.editMembers));
                    prodGroupCommand.Parameters.Add(new SqliteParameter("@tags", fileElement.editField3));
                    prodGroupCommand.Parameters.Add(new SqliteParameter("@comments", fileElement.editField4));
                    prodGroupCommand.Parameters.Add(new SqliteParameter("@unused", fileElement.editField5));

                    prodGroupCommand.ExecuteNonQuery();
                }

                connection.Close();
            }
        }
        catch (Exception e)
        {
            MessageBox.Show(e.ToString());
        }
    }
    #endregion

    /// <summary>
    /// Copies productInfo into the Json table. ProductName and Bundle are left NULL. Json has no
    /// key, so running this twice duplicates every row. "done" appears only after the commit
    /// succeeds.
    /// </summary>
    public static void insertJSONintoSQL()
    {
        try
        {
            using (var connection = new SqliteConnection(connectionString))
            {
                connection.Open();

                using (var transaction = connection.BeginTransaction())
                {
                    using (var insertCommand = connection.CreateCommand())
                    {
                        insertCommand.CommandText = "INSERT INTO Json (ProductId, OrderDate, OrderNumber, DimReady, LicenseType)\r\n" +
                            "                                             VALUES (@productId, @orderDate, @orderNumber, @dimReady, @licenseType)";

                        // The bound values come from column 0 (the product id) and columns 2 to 5
                        // of each productInfo row.
                        // Everything is committed at the end, or nothing is if any row throws.
                        for (var loop = 0; loop < fileElement.productInfo.Length; loop++)
                        {

                            insertCommand.Parameters.Add(new SqliteParameter("@productId", fileElement.productInfo[loop][0]));
                            insertCommand.Parameters.Add(new SqliteParameter("@orderDate", fileElement.productInfo[loop][2]));
                            insertCommand.Parameters.Add(new SqliteParameter("@orderNumber", fileElement.productInfo[loop][3]));
                            insertCommand.Parameters.Add(new SqliteParameter("@dimReady", fileElement.productInfo[loop][4]));
                            insertCommand.Parameters.Add(new SqliteParameter("@licenseType", fileElement.productInfo[loop][5]));


                            insertCommand.ExecuteNonQuery();
                            insertCommand.Parameters.Clear();


                        }


                    }
                    //end transaction
                    transaction.Commit();
                    connection.Close();
                }
                MessageBox.Show("done");
            }


        }
        catch (Exception e)
        {
            MessageBox.Show(e.ToString());
        }

    }

    /// <summary>
    /// Re-encrypts the database with the key in newPassword. The connection must first open with
    /// the current key, which connectionString supplies.
    /// </summary>
    public static void changePassword()
    
    {
        const string newPassword = "YOUR_DB_PASSWORD";

        using (var connection = new SqliteConnection(connectionString))
        {
            connection.Open();

            var selectCommand = connection.CreateCommand();
            selectCommand.CommandText = "SELECT quote($newPassword)";
            selectCommand.Parameters.AddWithValue("$newPassword", newPassword);
            var quotedNewPassword = (string)selectCommand.ExecuteScalar();

            selectCommand.CommandText = "PRAGMA rekey = " + quotedNewPassword;
            selectCommand.Parameters.Clear();
            // rekey rewrites every page of the file under the new key. Later connections open only
            // if connectionString holds that same key.
            selectCommand.ExecuteNonQuery();
        }

        MessageBox.Show("Key updated!");

    }

    #region Test Functions
    /// <summary>
    /// Uses the id of the first productInfo row, which must exist or this throws, and shows one
    /// dialog with the ProductName of each Main row that has that id.
    /// </summary>
    public static void check()
    {
        currentId = fileElement.productInfo[0][0];

        using (var connection = new SqliteConnection(connectionString))
        {
            connection.Open();

            var selectCommand = connection.CreateCommand();
            selectCommand.CommandText = @"
                SELECT ProductName
                FROM Main 
                WHERE ProductId = $id
            ";
            selectCommand.Parameters.AddWithValue("$id", currentId);


            using (var reader = selectCommand.ExecuteReader())
            {

                while (reader.Read())
                {

                    MessageBox.Show(reader.GetString(0));


                }
            }
        }


    }

    /// <summary>
    /// Replaces fileElement.productInfo with the contents of the Json table, seven entries per row.
    /// validity also fills this array from Main, so its contents and row width depend on which of
    /// the two ran last.
    /// </summary>
    public static void addProdINfoFile()
    {
        fileElement.productInfo = null;
        using (var connection = new SqliteConnection(connectionString))
        {
            try
            {
                connection.Open();
                using (var transaction = connection.BeginTransaction())
                {
                    int rowCount;

                    using (var command = new SqliteCommand("SELECT COUNT(*) FROM Json", connection, transaction))
                    {
                        rowCount = Convert.ToInt32(command.ExecuteScalar());
                    }

                    fileElement.productInfo = new string[rowCount][];

                    using (var selectCommand = connection.CreateCommand())
                    {
                        selectCommand.CommandText = "SELECT * FROM Json";

                        var reader = selectCommand.ExecuteReader();

                        var rowIndex = 0;

                        while (reader.Read())
                        {
                            // All seven Json columns are read with GetString, so any NULL cell
                            // throws and the error is shown.
                            fileElement.productInfo[rowIndex] = new string[7];

                            for (int prop = 0; prop < 7; prop++)
                            {
                                fileElement.productInfo[rowIndex][prop] = reader.GetString(prop);
                            }
                            rowIndex++;

                        }
                    }

                    transaction.Commit();
                    connection.Close();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

    }

    /// <summary>
    /// Loads the six columns of every PLib row into fileElement.plibInfo. It is cleared first, so a
    /// failure before the allocation leaves it null.
    /// </summary>
    public static void test()
    {
        fileElement.plibInfo = null;
        using (var connection = new SqliteConnection(connectionString))
        {
            try
            {
                connection.Open();
                using (var transaction = connection.BeginTransaction())
                {
                    int rowCount;

                    using (var command = new SqliteCommand("SELECT COUNT(*) FROM PLib", connection, transaction))
                    {
                        rowCount = Convert.ToInt32(command.ExecuteScalar());
                    }

                    fileElement.plibInfo = new string[rowCount][];

                    using (var selectCommand = connection.CreateCommand())
                    {
                        selectCommand.CommandText = "SELECT * FROM PLib";

                        var reader = selectCommand.ExecuteReader();

                        var rowIndex = 0;

                        while (reader.Read())
                        {
                            fileElement.plibInfo[rowIndex] = new string[6];

                            for (int prop = 0; prop < 6; prop++)
                            {
                                fileElement.plibInfo[rowIndex][prop] = reader.GetString(prop);
                            }
                            rowIndex++;

                        }
                    }

                    transaction.Commit();
                    connection.Close();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

    }

    /// <summary>
    /// Adds a Main row, holding only ProductId and ProductName, for each Json id not yet in Main.
    /// The other eight columns start as NULL. If any Main ProductId is NULL, NOT IN is never true,
    /// and nothing is inserted.
    /// </summary>
    public static void replaceplibintomain()
    {
        using (var connection = new SqliteConnection(connectionString))
        {
            connection.Open();

            var replaceCommand = connection.CreateCommand();
            replaceCommand.CommandText = @"
                INSERT INTO Main (ProductId, ProductName) SELECT ProductId, ProductName FROM Json
                WHERE ProductId NOT IN (SELECT ProductId FROM Main)
            ";
            replaceCommand.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Reads from ProdLib and updates OrderDate and OrderNumber only on Main rows whose id exists
    /// there. Unmatched rows keep their values, unlike replaceAllProdLibintoMain, which writes NULL
    /// into them.
    /// </summary>
    public static void insertplibintomain()
    {
        using (var connection = new SqliteConnection(connectionString))
        {
            connection.Open();

            var replaceCommand = connection.CreateCommand();
            replaceCommand.CommandText = @"
              
                UPDATE Main SET (OrderDate, OrderNumber) = (SELECT OrderDate, OrderNumber FROM ProdLib WHERE ProductId = Main.ProductId)
                WHERE ProductId IN (SELECT ProductId FROM ProdLib)
                ";
            replaceCommand.ExecuteNonQuery();
        }

        MessageBox.Show("Replace Main From ProdLib");
    }

    /// <summary>
    /// Deletes every Main row whose ProductId does not appear in Json. For example, Main A, B and C
    /// against Json A and C removes B. Json is not changed.
    /// </summary>
    public static void deletenotincarrousel()
    {
        using (var connection = new SqliteConnection(connectionString))
        {
            connection.Open();

            var deleteCommand = connection.CreateCommand();
            deleteCommand.CommandText = @"
               DELETE FROM Main WHERE ProductId IN
              (SELECT Main.ProductId FROM Main LEFT JOIN Json ON Main.ProductId=Json.ProductId WHERE Json.ProductId IS NULL);
            ";
            deleteCommand.ExecuteNonQuery();

            MessageBox.Show("All in Main not in Json deleted from Main");
        }
    }

    /// <summary>
    /// Sets OrderDate on every Main row from the ProdLib row with the same id. A Main row with no
    /// ProdLib match gets NULL.
    /// </summary>
    public static void replacecarrouselintoproduct()
    {
        try
        {
            using (var connection = new SqliteConnection(connectionString))
            {
                connection.Open();

                using (var replaceCommand = connection.CreateCommand())
                {
                    replaceCommand.CommandText =
                              "\t\r\n" +
                        "                            UPDATE Main\r\n" +
                        "                            SET OrderDate = (SELECT OrderDate FROM ProdLib\r\n" +
                        "                            WHERE ProdLib.ProductId = Main.ProductId)\r\n" +

                        "                            ";

                    replaceCommand.ExecuteNonQuery();
                    replaceCommand.Parameters.Clear();
                }

                connection.Close();
                MessageBox.Show("Replace All Json Into Main");
            }
        }
        catch (Exception e)
        {
            MessageBox.Show(e.ToString());
        }


    }

    /// <summary>
    /// Sets ProductName on every Main row from Json. An unmatched row gets NULL. When Json holds
    /// several rows for one id, the scalar subquery uses the first row SQLite returns.
    /// </summary>
    public static void replacecarrouselintonameproduct()
    {
        try
        {
            using (var connection = new SqliteConnection(connectionString))
            {
                connection.Open();

                using (var replaceCommand = connection.CreateCommand())
                {
                    replaceCommand.CommandText =
                              "\r\n" +
                          "\r\n" +
                        "                            UPDATE Main\r\n" +
                        "                            SET ProductName = (SELECT ProductName FROM Json\r\n" +
                        "                            WHERE Json.ProductId = Main.ProductId)\r\n" +

                        "                            ";

                    replaceCommand.ExecuteNonQuery();
                    replaceCommand.Parameters.Clear();
                }

                connection.Close();
                MessageBox.Show("Replace All Json Into Main");
            }
        }
        catch (Exception e)
        {
            MessageBox.Show(e.ToString());
        }


    }

    #endregion
}
