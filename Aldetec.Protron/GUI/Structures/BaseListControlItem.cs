namespace Aldetec.Protron.GUI.Structures
{
   /// <summary>
   /// List items compare and hash by ID alone, so two items with equal IDs but different display
   /// text count as the same entry.
   /// </summary>
   internal  class BaseListControlItem
    {
        private int m_intID;

        /// <summary>
        /// Der anzuzeigende Wert.
        /// </summary>
        private string m_strData;

        #region --- Constructor(s) ---------------------


        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="intID">ID.</param>
        /// <param name="strValue">Anzuzeigender Text.</param>
        public BaseListControlItem(int intID, string strValue)
        {
            // The ID is fixed at construction and has no setter, which keeps the hash code stable
            // while the item sits in a hashed collection.
            m_intID = intID;
            m_strData = strValue;
        }
        #endregion

        #region --- Properties -------------------------
        public virtual string Value 
        {
            get { return m_strData; }
            set { m_strData = value; }
        }
       
        public int ID { get { return m_intID; } }
        #endregion

        #region --- Operators --------------------------
        /// <summary>
        /// Zwei BaseListControlItem-Instanzen sind gleich wenn ihre IDs identisch sind und sie vom Typ BaseListControlItem oder ableitbar sind.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override  bool Equals(object obj)
        {
            bool bRetVal = false;

            if (obj != null)
            {
                if (obj == this)
                {
                    // Referenzgleicht.
                    bRetVal = true;
                }
                else
                {
                    // Check nach ID.
                    BaseListControlItem oParsed = obj as BaseListControlItem;
                    // Any subclass instance with the same ID is equal, so equality does not
                    // require both sides to be the same concrete type.
                    bRetVal = ((oParsed != null) && (oParsed.ID == this.m_intID));
                }
            }

            return bRetVal;
        }

        public override int GetHashCode()
        {
            // Hashing only the ID matches Equals; a subclass that adds fields to equality must
            // override both.
            return this.m_intID.GetHashCode();
        }

        public override string ToString()
        {
            return "(BaseListControlItem: ID=" + this.m_intID.ToString() + ", value='"+this.m_strData+"')";
        }
        #endregion
    }
}
