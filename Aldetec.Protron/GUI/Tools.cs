/*
 * Selects an entry in a WinForms ListBox or ComboBox whose items are BaseListControlItem objects,
 * either by matching an item's ID or Value or by its position. When nothing matches, the control's
 * current selection is left unchanged. The class holds no state, and its methods are called
 * statically.
 */
using System;
using System.Windows.Forms;
using static Aldetec.Protron.Logic.Constants;
using Aldetec.Protron.GUI.Structures;

namespace Aldetec.Protron.GUI
{
    /// <summary>
    /// Kapselt wiederverwendete Code wie z.B. Selektieren von Listeneinträgen.
    /// </summary>
    internal class Tools
    {
        #region constructor/destructor

        /// <summary>
        /// The private constructor blocks instantiation, so the class is used only through its
        /// static methods.
        /// </summary>
        private Tools()
        {
        }

        #endregion

        #region public static methods

        /// <summary>
        /// iID2Select is read as an item ID or as a list index, depending on selectionMode. Any
        /// other mode value matches no case, so nothing changes.
        /// </summary>
        public static void SelectListBoxItem(ListBox lstControl, int iID2Select, ListBoxSelectionMode selectionMode)
        {
            switch (selectionMode)
            {
                case ListBoxSelectionMode.ByDBID:
                    #region selection by ID
                    BaseListControlItem objSelectedItem=null;
                    // The foreach casts every item to BaseListControlItem, so an item of another
                    // type throws InvalidCastException. The first item with a matching ID wins,
                    // and later duplicates are ignored.
                    foreach (BaseListControlItem objItem in lstControl.Items)
                    {
                        if (objItem.ID == iID2Select)
                        {
                            objSelectedItem = objItem;
                            break;
                        }
                    }
                    if (objSelectedItem != null)
                    {
                        lstControl.SelectedItem = objSelectedItem;
                    }
                    #endregion
                    break;
                case ListBoxSelectionMode.ByItemIndex:
                    #region Selection by Index
                    // The index is clamped into range rather than rejected. For example, 7 with
                    // five items becomes 4, and -3 becomes 0.
                    if (iID2Select < 0)
                    {
                        iID2Select = 0;
                    }
                    if (iID2Select >= lstControl.Items.Count)
                    {
                        iID2Select = lstControl.Items.Count - 1;
                    }

                    // This check matters for an empty list. There the clamping turns any index
                    // into -1, so no selection is attempted.
                    if (iID2Select > -1 && lstControl.Items.Count>iID2Select)
                    {
                        lstControl.SelectedIndex = iID2Select;
                    }
                    #endregion
                    break;
            }
        }

        public static void SelectListBoxItem(ComboBox lstControl, string strSelectVal)
        {
            BaseListControlItem objSelectedItem = null;
            foreach (BaseListControlItem objItem in lstControl.Items)
            {
                // String == compares ordinally and case-sensitively. The first item with an equal
                // Value is selected.
                if (objItem.Value == strSelectVal)
                {
                    objSelectedItem = objItem;
                    break;
                }
            }
            if (objSelectedItem != null)
            {
                lstControl.SelectedItem = objSelectedItem;
            }
        }

        #endregion
    }
}
