using System;
using Aldetec.Protron.Logic.Resources;

namespace Aldetec.Protron.Logic.Structures
{
    /// <summary>
    /// kapselt einen String mit zusätzlichen Informationen
    /// </summary>
    public class HelpTagObject
    {
        // Zu verwendendes Meldungs-Resource
        private TextIDs m_idText;

        // Parameter zu Meldungstext
        private object[] m_arrParams;


        /// <summary>
        /// Initialisiert eine neue Instanz der HelpTagObject-Klasse
        /// </summary>
        /// <param name="textid">Meldungs-Resource-ID</param>
        public HelpTagObject(TextIDs textid)
        {
            this.m_idText = textid;
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der HelpTagObject-Klasse
        /// </summary>
        /// <param name="textid">Meldungs-Resource-ID</param>
        /// <param name="arrParams">Parameter zu Meldungstext</param>
        public HelpTagObject(TextIDs textid, params object[] arrParams) : this(textid)
        {
            this.m_arrParams = arrParams;
        }

        /// <summary>
        /// Equality uses only the text ID; Params are ignored, so two objects with the same ID and
        /// different parameters are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool blnRet = false;
            if (obj is HelpTagObject)
            {
                blnRet = this.TextID == ((HelpTagObject)obj).TextID;
            }

            return blnRet;
        }

        public override int GetHashCode()
        {
            // Hashes the same field as Equals, so objects that are equal also land in the same
            // hash bucket.
            return this.TextID.GetHashCode();
        }

        /// <summary>
        /// ruft die Text-ID ab
        /// </summary>
        public TextIDs TextID
        {
            get
            {
                return this.m_idText;
            }
        }

        /// <summary>
        /// ruft die Parameter ab oder legt diese fest
        /// </summary>
        public object[] Params
        {
            get
            {
                // Returns the stored array itself, not a copy, and it is null when the
                // single-argument constructor was used.
                return this.m_arrParams;
            }
            set
            {
                this.m_arrParams = value;
            }
        }
    }
}
