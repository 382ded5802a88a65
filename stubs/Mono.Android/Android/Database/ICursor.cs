// Stand-in for android.database.Cursor (Mono.Android), with the in-memory cursor the content providers answer with.
using System;
using System.Collections.Generic;

namespace Android.Database
{
    public interface ICursor : IDisposable
    {
        bool MoveToFirst();
        int GetColumnIndexOrThrow(string columnName);
        string GetString(int columnIndex);
        void Close();
    }

    /// <summary>Rows of strings under named columns, like android.database.MatrixCursor.</summary>
    internal sealed class RowsCursor : Java.Lang.Object, ICursor
    {
        readonly string[] columns;
        readonly List<string[]> rows;
        int position = -1;

        public RowsCursor(string[] columns, List<string[]> rows)
        {
            this.columns = columns;
            this.rows = rows;
        }

        public bool MoveToFirst()
        {
            position = 0;
            return rows.Count > 0;
        }

        public int GetColumnIndexOrThrow(string columnName)
        {
            int index = Array.IndexOf(columns, columnName);
            if (index < 0)
                throw new ArgumentException("column '" + columnName + "' does not exist");
            return index;
        }

        public string GetString(int columnIndex)
        {
            return rows[position][columnIndex];
        }

        public void Close()
        {
            // This empties the very list handed to the constructor, so a caller still holding it
            // sees it cleared; a later GetString throws ArgumentOutOfRangeException.
            rows.Clear();
        }
    }
}
