/*
 * Maps between bool and the database's integer form. False is stored as 0 and true as 1. When
 * reading back, null and 0 become false and any other integer becomes true.
 */
using System;
namespace Aldetec.Protron.DBAccess
{
    public class Convert
    {
        #region Static Methods

        public static int bool2DBInt(bool bValue)
        {
            if (bValue == false)
                return 0;
            else
                return 1;
        }

        public static bool DBInt2Bool(int? iValue)
        {
            bool bRet = false;

            if (iValue != null)
            {
                bRet = !((int)iValue == 0);
            }

            return bRet;
        }
        #endregion Static Methods

        private Convert()
        {
        }
    }
}
