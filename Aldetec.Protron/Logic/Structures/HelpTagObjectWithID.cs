using Aldetec.Protron.Logic.Resources;

namespace Aldetec.Protron.Logic.Structures
{
    /// <summary>
    /// kapselt einen String mit zusätzlichen Informationen (DB-Eintrag ID)
    /// </summary>
    internal class HelpTagObjectWithID : HelpTagObject
    {
        // ID aus der Datenbank (passend zu Meldung)
        private int m_iID;


        /// <summary>
        /// Initialisiert eine neue Instanz der HelpTagObjectWithID-Klasse
        /// </summary>
        /// <param name="textid">Meldungs-Resource-ID</param>
        /// <param name="iDBID">DB-Eintrag-ID</param>
        public HelpTagObjectWithID(TextIDs textid, int iDBID) : base(textid)
        {
            // The ID plays no part in Equals or GetHashCode, so entries with the same text ID but
            // different IDs are equal.
            this.m_iID = iDBID;
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der HelpTagObjectWithID-Klasse
        /// </summary>
        /// <param name="textid">Meldungs-Resource-ID</param>
        /// <param name="arrParams">Parameter zu Meldungstext</param>
        /// <param name="iDBID">DB-Eintrag-ID</param>
        public HelpTagObjectWithID(TextIDs textid, object[] arrParams, int iDBID) : base(textid, arrParams)
        {
            this.m_iID = iDBID;
        }

        /// <summary>
        /// ruft die ID ab oder legt diese fest
        /// </summary>
        public int ID
        {
            get 
            {
                return this.m_iID;
            }
            set
            {
                this.m_iID = value;
            }
        }

        public override string ToString()
        {
            // The base has no ToString override here, so base.ToString() gives the type name.
            return "(HelpTagObjectWithID: (Base: " + base.ToString() + "), ID=" + this.m_iID + ")";
        }
    }
}
