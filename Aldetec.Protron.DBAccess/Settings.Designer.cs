#pragma warning disable 1591

namespace Aldetec.Protron.DBAccess {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data of the settings database.
    ///</summary>
    public partial class Settings : global::System.Data.DataSet {
        
        public class FormsizeDataTable : TypedDataTable<FormsizeRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormsizeDataTable() : 
                    base("Formsize", rb => new FormsizeRow(rb), "Formname", typeof(string), "X", typeof(int), "Y", typeof(int), "Width", typeof(int), "Height", typeof(int), "State", typeof(int)) {
            }
            
            public global::System.Data.DataColumn XColumn { get { return this.Columns["X"]; } }
            public global::System.Data.DataColumn YColumn { get { return this.Columns["Y"]; } }
            public global::System.Data.DataColumn WidthColumn { get { return this.Columns["Width"]; } }
            public global::System.Data.DataColumn HeightColumn { get { return this.Columns["Height"]; } }
            public global::System.Data.DataColumn StateColumn { get { return this.Columns["State"]; } }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FormsizeRow : global::System.Data.DataRow {
            
            private FormsizeDataTable tableFormsize;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FormsizeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFormsize = ((FormsizeDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int X {
                get {
                    return ((int)(this[this.tableFormsize.XColumn]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Y {
                get {
                    return ((int)(this[this.tableFormsize.YColumn]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Width {
                get {
                    return ((int)(this[this.tableFormsize.WidthColumn]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Height {
                get {
                    return ((int)(this[this.tableFormsize.HeightColumn]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int State {
                get {
                    return ((int)(this[this.tableFormsize.StateColumn]));
                }
            }
        }
    }
}
#pragma warning restore 1591
