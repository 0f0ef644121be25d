namespace Aldetec.Protron.GUI.Structures
{
    /// <summary>
    /// Dieses Structure implementiert ein Item für das ComboBox-Steuerelement, welches einen Eintrag
    /// für einen Protron-Wert enthält. Der Anzeige-String besteht immer aus dem Klartext für den Wert
    /// gefolgt vom eingelesenen Protron-Wert in Klammern. 
    /// </summary>
    internal class ListControlItemProtronValue : BaseListControlItem
    {
        /// <summary>
        /// Value the device itself uses for this entry, kept apart from the readable label held by
        /// the base class.
        /// </summary>
        private string m_strDataProtron;

        /// <summary>
        /// Erzeugt ein neues Item für den ComboBox.
        /// </summary>
        /// <param name="intID">ID zur Identifizierung desselben in der Datenbank.</param>
        /// <param name="strValue">Anzeigetext für diesen Eintrag.</param>
        /// <param name="strProtronValue">Text der aus dem Protron gelesen wurde.</param>
        public ListControlItemProtronValue(int intID, string strValue, string strProtronValue)
            : base(intID, strValue)
        {
            this.m_strDataProtron = strProtronValue;
        }

        /// <summary>
        /// Gibt die Daten für das Protron zurück.
        /// </summary>
        public string ValueProtron
        {
            get { return this.m_strDataProtron; }
        }

        public string ValueAndValueProtron
        {
            // Display form is the label followed by the device value in parentheses, e.g. label
            // "Stahl" with device value "ST" gives "Stahl (ST)".
            get { return this.Value + " (" + this.ValueProtron + ")"; }
            // Only the label is replaced; the device value in parentheses stays as given to the
            // constructor.
            set { base.Value = value; }
        }

        public override string ToString()
        {
            return "(ListControlItemProtronValue: (Base: " + base.ToString() + "), ValueProtron=" +
                   m_strDataProtron + ")";
        }
    }
}
