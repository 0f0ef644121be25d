/*
 * Decides whether one of three features is enabled for a given checkroutine ID by querying the
 * database. FunctionEnabled picks one protected helper based on the enum value. Each helper
 * creates its own table adapter, reads the rows for that ID, and returns a bool. The helpers keep
 * no state between calls, and the private constructor leaves the class with static members only.
 */
namespace Aldetec.Protron.DBAccess
{
    public class CheckroutineFunctions
    {
        #region Enums

        public enum enuKnownFunctions
        {
            MeasuringInterval = 0,
            MaxMinCalibration = 1,
            RingBuffer = 2
        }
        #endregion Enums

        private CheckroutineFunctions()
        {
        }

        #region Static Methods

        public static bool FunctionEnabled(int iIDCheckroutine, enuKnownFunctions queryFunction)
        {
            // Passes double.MinValue as the function-specific value, which the MaxMinCalibration
            // and RingBuffer checks never read.
            return FunctionEnabled(iIDCheckroutine, queryFunction, double.MinValue);
        }
        /// <summary>
        /// The extra parameter is read only for MeasuringInterval; the other two functions ignore
        /// it.
        /// </summary>
        public static bool FunctionEnabled(int iIDCheckroutine, enuKnownFunctions queryFunction, double dParamFunctionSpecific)
        {
            // An enum value outside the three known cases matches no branch and yields false.
            bool bRet = false;

            switch (queryFunction)
            {
                case enuKnownFunctions.MeasuringInterval:
                    // The cast truncates toward zero, so 3.9 becomes a threshold of 3 and only
                    // probes numbered 4 or higher count.
                    bRet = HasProbesUsedAboveX(iIDCheckroutine, (int)dParamFunctionSpecific);
                    break;
                case enuKnownFunctions.MaxMinCalibration:
                    bRet = HasMinMaxKalibration(iIDCheckroutine);
                    break;
                case enuKnownFunctions.RingBuffer:
                    bRet = HasRingbuffer(iIDCheckroutine);
                    break;
            }

            return bRet;
        }
        #endregion Static Methods

        #region Methods

        /// <summary>
        /// Stops at the first joined row whose probe number is strictly above the threshold and
        /// whose factor is nonzero. With threshold 2, rows (3, 0) and (2, 1.0) give false, while a
        /// row (3, 0.5) gives true. An empty table gives false.
        /// </summary>
        protected static bool HasProbesUsedAboveX(int iIDCheckroutine, int iMinAllowedProbeNumber)
        {
            bool bRet = false;
            Aldetec.Protron.DBAccess.DatabaseTableAdapters.ProbeCharacteristicFactorsJoinAccessor ta
                = new DatabaseTableAdapters.ProbeCharacteristicFactorsJoinAccessor();
            Database.ProbeCharacteristicFactorsJoinedDataTable table = ta.getByIDCheckroutine(iIDCheckroutine);
            foreach (Database.ProbeCharacteristicFactorsJoinedRow row in table)
            {
                if ((row.Number > iMinAllowedProbeNumber) && (row.Factor != 0))
                {
                    bRet = true;
                    break;
                }
            }
            return bRet;
        }
        /// <summary>
        /// Returns true as soon as any probe row of the checkroutine has IsMaxMinTaster set, and
        /// false when there are no rows.
        /// </summary>
        protected static bool HasMinMaxKalibration(int iIDCheckroutine)
        {
            bool bRet = false;
            Aldetec.Protron.DBAccess.DatabaseTableAdapters.ProbeAccessor ta
                = new DatabaseTableAdapters.ProbeAccessor();
            Database.ProbeDataTable table = ta.getByIDCheckroutine(iIDCheckroutine);
            foreach (Database.ProbeRow row in table)
            {
                if (row.IsMaxMinTaster)
                {
                    bRet = true;
                    break;
                }
            }
            return bRet;
        }
        protected static bool HasRingbuffer(int iIDCheckroutine)
        {
            bool bRet = false;
            Aldetec.Protron.DBAccess.DatabaseTableAdapters.CheckRoutineAccessor ta
                = new DatabaseTableAdapters.CheckRoutineAccessor();
            bool? bRingMemory = ta.getRingMemoryFlagByID(iIDCheckroutine);
            // A null flag from the query counts as no ring buffer.
            if (bRingMemory != null)
                bRet = (bool)bRingMemory;
            return bRet;
        }
        #endregion Methods

    }
}
