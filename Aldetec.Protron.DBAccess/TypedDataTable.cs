/*
 * Serves as a generic base for typed tables: the constructor adds columns from alternating name
 * and type arguments and stores a row factory, which DataTable calls through NewRowFromBuilder
 * whenever it creates a row, so every row in Rows is a TRow and the indexer, Count and enumeration
 * can read Rows directly.
 */
namespace Aldetec.Protron.DBAccess {
    
    
    /// <summary>
    ///Base of the strongly typed DataTable classes: the columns given as name/type pairs, typed
    ///rows by index and in foreach, and the row class the table builds.
    ///</summary>
    public abstract class TypedDataTable<TRow> : global::System.Data.DataTable, global::System.Collections.IEnumerable where TRow : global::System.Data.DataRow {
        
        /// <summary>
        /// Row factory handed in by the subclass; DataTable reaches it only through
        /// NewRowFromBuilder, never directly.
        /// </summary>
        private global::System.Func<global::System.Data.DataRowBuilder, TRow> newRow;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected TypedDataTable(string tableName, global::System.Func<global::System.Data.DataRowBuilder, TRow> newRow, params object[] columns) : 
                base(tableName) {
            this.newRow = newRow;
            // Arguments are read in pairs, e.g. ("ID", typeof(int), "Name", typeof(string)) gives
            // two columns; an odd count makes columns[i + 1] run past the end, and a name that is
            // not a string or a type that is not a Type fails its cast.
            for (int i = 0; (i < columns.Length); i = (i + 2)) {
                this.Columns.Add(((string)(columns[i])), ((global::System.Type)(columns[(i + 1)])));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public TRow this[int index] {
            get {
                // The cast holds because NewRowFromBuilder builds every row as TRow; an index
                // outside 0 to Count - 1 throws from Rows.
                return ((TRow)(this.Rows[index]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual global::System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
            return this.newRow(builder);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Type GetRowType() {
            return typeof(TRow);
        }
    }
}
