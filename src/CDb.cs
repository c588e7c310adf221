/*
 * Owns one static DataSet named DB and its Nev2002 table, and defines that table's schema on
 * request. The table exists, empty and without columns, once the static fields are initialised.
 * TableNev2002Make then adds the integer Id, the non-null string Nev and the integer PerSuly and
 * OsszOra columns, and makes Id the primary key. It must run once before any rows are added, and a
 * second call throws, because a DataColumnCollection rejects a column name it already holds.
 */
using System;
using System.Data;

namespace torvaDex
{
    public class CDb
    {
        public CDb()
        {
        }

        // ------------------------------------------------------------
        // DB initialisations ...........
        // ------------------------------------------------------------

        public static DataSet   dsDB = new DataSet("DB");

        public static DataTable dtNev2002 = dsDB.Tables.Add("Nev2002");

        // ------------------------------------------------------------
        public static void TableNev2002Make()
        // ------------------------------------------------------------
        {
            DataColumn colId;
            colId = new DataColumn();
            colId.DataType = System.Type.GetType("System.Int32");
            colId.ColumnName = "Id";
            colId.Unique = true;
            // Oszlop hozzáadása a Nev2002 táblához
            dtNev2002.Columns.Add(colId);

            DataColumn colNev = new DataColumn();
            colNev.DataType = System.Type.GetType("System.String");
            colNev.ColumnName = "Nev";
            colNev.AllowDBNull = false;
            // Oszlop hozzáadása a Nev2002 táblához
            dtNev2002.Columns.Add(colNev);

            DataColumn colPerSz = new DataColumn();
            colPerSz.DataType = System.Type.GetType("System.Int32");
            colPerSz.ColumnName = "PerSuly";
            // Oszlop hozzáadása a Nev2002 táblához
            dtNev2002.Columns.Add(colPerSz);

            DataColumn colOsszOra = new DataColumn();
            colOsszOra.DataType = System.Type.GetType("System.Int32");
            colOsszOra.ColumnName = "OsszOra";
            // Oszlop hozzáadása a Nev2002 táblához
            dtNev2002.Columns.Add(colOsszOra);

            // As primary key, Id also becomes non-null, so each row needs an Id.
            DataColumn[] dtk = new DataColumn[1];
            dtk[0] = dtNev2002.Columns["Id"];
            dtNev2002.PrimaryKey = dtk;

        } // TableNev2002Make
        // ------------------------------------------------------------

    } // class CDb
} // namespace torvaDex
