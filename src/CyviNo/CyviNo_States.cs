/*
 * Declares, within the main form class, the state values its command exchanges and warning display
 * move through, and a value type grouping seven integer status codes.
 */
using System.Windows.Forms;
using BRATEVEL.BTD.Common;

namespace CyviNo
{
    public partial class CyviNo : Form, IFormAlignment
    {
        /// <summary>
        /// With no explicit values, Idle is 0, so a field of this type starts out as Idle until it
        /// is set.
        /// </summary>
        private enum RawCommandStates { Idle, WaitingForConfigNoAction, WaitingForConfigAfterSetConfig, WaitingForConfigAfterSetSCF,
            WaitingForConfigAfterResetBTD, WaitingForConfigAfterSetBTDTime, WaitingForConfigAfterResetFactoryTime,
            WaitingForConfigAfterClearBTDWarningAndAlert, WaitingForDateAndTimeAfterSetBTDTime, WaitingForDateAndTimeAfterResetBTDTime,
            WaitingForConfigOrOffsetAfterGetDFOffset, WaitingForConfigAfterGetDFOffset, WaitingForDFOffsetAfterGetDFOffset,
            WaitingForUserEnteredDFOffset, WaitingForConfigAfterSetDFOffset, FTUWaitingForConfigAfterStopSampling, FTUWaitingForConfigAfterSetSCF,
            FTUWaitingForConfigAfterSetConfig, FTUWaitingForConfigAfterStartSampling, FactoryWaitingForConfigAfterSetConfig,
            FactoryWaitingForConfigAfterSetSCF, FactoryWaitingForConfigAfterSetDFOffset,
            EEPromResetWaitingForConfigAfterResetToFactoryDefaults, EEPromResetDelayingAfterResetToFactoryDefaultsConfig,
            EEPromResetWaitingForConfigAfterRequestConfig
        };

        /// <summary>
        /// NONE is 0, the default of an unset field of this type.
        /// </summary>
        private enum WarningBoxStates { NONE, DISTANT, VICINITY, CHARGED_RAIN, ELEC_FIELD }

        /// <summary>
        /// As a struct it is copied whole on assignment, and a new instance has every status at
        /// zero.
        /// </summary>
        public struct StatusInfoStruct
        {
            public int system;
            public int bsStatus;
            public int uicsStatus;
            public int bcbStatus;
            public int dfStatus;
            public int wasStatus;
            public int timeStatus;
        };
    }
}
