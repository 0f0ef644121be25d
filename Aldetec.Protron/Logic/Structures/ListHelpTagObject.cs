using System;
using System.Collections.Generic;
using Aldetec.Protron.Logic.Resources;

namespace Aldetec.Protron.Logic.Structures
{
    /// <summary>
    /// A list of help texts that silently drops duplicates when added through its own Add methods.
    /// </summary>
    public class ListHelpTagObject : List<HelpTagObject>
    {
        /// <summary>
        /// Fügt den Fehlertext hinzu. Es gibt jeden Fehlertext jedoch nur einmal in der Liste.
        /// </summary>
        /// <param name="helpobj"></param>
        public new void Add(HelpTagObject helpobj)
        {
            // Contains uses HelpTagObject equality, and the check is a linear scan, so each add
            // costs time proportional to the list length.
            if(!this.Contains(helpobj))
                base.Add(helpobj);
        }

        /// <summary>
        /// Fügt den Fehlertext hinzu. Es gibt jeden Fehlertext jedoch nur einmal in der Liste.
        /// </summary>
        /// <param name="helpobj"></param>
        public void Add(TextIDs textid)
        {
            // Callers holding the list as List<HelpTagObject> bind to the base Add, because 'new'
            // hides rather than overrides, and duplicates are then not filtered.
            this.Add(new HelpTagObject(textid));
        }
    }
}
