/*
 * Builds binary command payloads for a sensor and sends them as text through the LWServer. Each
 * public Send method fills a byte buffer whose first four bytes are reserved and never
 * transmitted, then hands it to SendCommand. SendCommand Base64-encodes the rest into a
 * comma-separated "CMD-ASCII" line, sends it, and then reports the numeric command ID to the
 * callback given to the constructor. CommandIsStartSampling lets a receiver of that callback check
 * the reported ID without seeing the private enum.
 */
using System;
using System.Globalization;
using System.Text;

namespace CyviNo
{
    internal class BTDRawCommands
    {
        /// <summary>
        /// Stores both dependencies without null checks. A null callback fails only in SendCommand,
        /// after the command has already been sent.
        /// </summary>
        public BTDRawCommands(BRATEVEL.BTD.Server.LWServer LWServer, Action<int> commandSentCallback)
        {
            _lWServer = LWServer;
            _commandSentCallback = commandSentCallback;
        }

        private readonly BRATEVEL.BTD.Server.LWServer _lWServer;

        private readonly Action<int> _commandSentCallback;

        #region Raw commands (private)

        /// <summary>
        /// Builds the line CMD-ASCII,destination,command,0,payload, with integers in invariant
        /// culture and the payload as Base64 of cmd from index 4 onward. A buffer shorter than 4
        /// bytes gives a negative length, so Convert.ToBase64String throws before anything is sent.
        /// </summary>
        void SendCommand(DestinationNetIDs DestinationNetID, BSCommandIDs bSCommandID, byte[] cmd)
        {
            string cmdStr;
            int cmdSpace = 0; // zero for BTD - non zero for LCP

            // Bytes 0 to 3 of every buffer are skipped. For a 6-byte buffer, 2 payload bytes are
            // encoded; for the 4-byte reset buffer, no payload bytes are encoded.
            int mLen = cmd.Length - 4;

            cmdStr = "CMD-ASCII";
            cmdStr += "," + ((int)DestinationNetID).ToString(CultureInfo.InvariantCulture);
            cmdStr += "," + ((int)bSCommandID).ToString(CultureInfo.InvariantCulture);
            cmdStr += "," + cmdSpace.ToString(CultureInfo.InvariantCulture);
            cmdStr += "," + Convert.ToBase64String(cmd, 4, mLen);

            _lWServer.SendMiscCommand(cmdStr);

            // Runs only after SendMiscCommand returns. If sending throws, the callback is not
            // called.
            _commandSentCallback.Invoke((int)bSCommandID);
        }

        #endregion Raw commands (private)

        enum SourceNetIDs
        {
            BS,  // Base Sensor
            UICS,//User Interface Control System
            BCB, //Bathy Communications Control
            WAS, //Web Appliance Server
        }

        /// <summary>
        /// Members without explicit values are numbered from zero, so BS is 0 and WAS is 4.
        /// Broadcast is set to 7. SendCommand writes these integers into the outgoing line.
        /// </summary>
        enum DestinationNetIDs
        {
            BS,   // Base Sensor
            UICS, //User Interface Control System
            BCB,  //Bathy Communications Control
            UICSAndBCB,//Both UICS & BCB
            WAS,  //Web Appliance Server
            Broadcast = 7, // To all servers
        }

        /// <summary>
        /// The integer value of each member is the command field in the outgoing line and is the
        /// value passed to the sent-command callback.
        /// </summary>
        enum BSCommandIDs
        {
            RequestConfiguration = 4,
            UpdateConfigurationParameters = 5,
            StopSampling = 6,
            StartSampling = 7,
            RequestSensorDateAndTime = 10,
            SetSensorDateAndTime = 11,
            Reset = 13,
            SetEEPromDefaults = 17,
            CancelWarningOrAlert = 24,
            DirectionFinder = 38,
            ChangeSiteCorrectionFactorSetting = 44,
            TestRelays = 48,
        }

        #region High Level Commands 


        public void SendGetBTDTime()
        {
            var commandDataBuffer = new byte[6];

            commandDataBuffer[4] = 0;
            commandDataBuffer[5] = 0;

            SendCommand(DestinationNetIDs.BS, BSCommandIDs.RequestSensorDateAndTime, commandDataBuffer);
        }

        public void SendStopBTDSampling()
        {
            var commandDataBuffer = new byte[6];

            commandDataBuffer[4] = 0;
            commandDataBuffer[5] = 0;

            SendCommand(DestinationNetIDs.BS, BSCommandIDs.StopSampling, commandDataBuffer);
        }

        public void SendStartBTDSampling()
        {
            // Unlike the stop command, this payload has four bytes, and its first byte is 1.
            var commandDataBuffer = new byte[8];

            commandDataBuffer[4] = 1;
            commandDataBuffer[5] = 0;
            commandDataBuffer[6] = 0;
            commandDataBuffer[7] = 0;

            SendCommand(DestinationNetIDs.BS, BSCommandIDs.StartSampling, commandDataBuffer);
        }

        public void SendResetBTD()
        {
            // Only the reserved header exists, so the Reset command carries an empty payload.
            var commandDataBuffer = new byte[4];

            SendCommand(DestinationNetIDs.BS, BSCommandIDs.Reset, commandDataBuffer);
        }

        public void SendSetBTDTime()
        {
            var commandDataBuffer = new byte[14];
            // Uses local time, not UTC. Each field is cast to one byte.
            var sensorDateTime = DateTime.Now;

            commandDataBuffer[4] = (byte)sensorDateTime.Second;
            commandDataBuffer[5] = (byte)sensorDateTime.Minute;
            commandDataBuffer[6] = (byte)sensorDateTime.Hour;
            commandDataBuffer[7] = (byte)sensorDateTime.Day;
            commandDataBuffer[8] = (byte)sensorDateTime.Month;
            // The year is stored as an offset from 2000 in a single byte. A year outside 2000 to
            // 2255 wraps, because the byte cast is unchecked.
            commandDataBuffer[9] = (byte)(sensorDateTime.Year - 2000);

            var ms = sensorDateTime.Millisecond;

            // Milliseconds (0 to 999) are written as two bytes, low byte first. For example, 750
            // is 0x02EE, which gives 0xEE and then 0x02.
            commandDataBuffer[10] = (byte)(ms & 0xff);
            commandDataBuffer[11] = (byte)((ms >> 8) & 0xff);

            commandDataBuffer[12] = 0;
            commandDataBuffer[13] = 0;

            SendCommand(DestinationNetIDs.BS, BSCommandIDs.SetSensorDateAndTime, commandDataBuffer);
        }

        public void SendSetSCF(float value)
        {
            var commandDataBuffer = new byte[12];

            // BitConverter uses the host's byte order, so on a little-endian machine the least
            // significant byte of the float goes into index 4.
            byte[] valueBytes = BitConverter.GetBytes(value);

            commandDataBuffer[4] = valueBytes[0];
            commandDataBuffer[5] = valueBytes[1];
            commandDataBuffer[6] = valueBytes[2];
            commandDataBuffer[7] = valueBytes[3];

            commandDataBuffer[8] = 0;
            commandDataBuffer[9] = 0;
            commandDataBuffer[10] = 0;
            commandDataBuffer[11] = 0;

            SendCommand(DestinationNetIDs.BS, BSCommandIDs.ChangeSiteCorrectionFactorSetting, commandDataBuffer);
        }

        public void SendResetToFactoryDefaults()
        {
            var commandDataBuffer = new byte[6];

            commandDataBuffer[4] = 0;
            commandDataBuffer[5] = 0;

            SendCommand(DestinationNetIDs.BS, BSCommandIDs.SetEEPromDefaults, commandDataBuffer);
        }

        public void SendConfigRequest()
        {
            // Sends two zero payload bytes, the same as the stop and get-time commands.
            var commandDataBuffer = new byte[6];
            SendCommand(DestinationNetIDs.BS, BSCommandIDs.RequestConfiguration, commandDataBuffer);
        }

        public void SendResetFactoryTime()
        {
            // Uses the same layout as SendSetBTDTime: second 0, minute 0, hour 0, day 1, month 1,
            // year offset 0, milliseconds 0.
            var commandDataBuffer = new byte[14];

            commandDataBuffer[4] = 0;
            commandDataBuffer[5] = 0;
            commandDataBuffer[6] = 0;
            commandDataBuffer[7] = 1;
            commandDataBuffer[8] = 1;
            commandDataBuffer[9] = 0;
            commandDataBuffer[10] = 0;
            commandDataBuffer[11] = 0;
            commandDataBuffer[12] = 0;
            commandDataBuffer[13] = 0;

            SendCommand(DestinationNetIDs.BS, BSCommandIDs.SetSensorDateAndTime, commandDataBuffer);
        }

        public void SendDFOffsetGet()
        {
            var commandDataBuffer = new byte[14];

            // The payload is the ASCII query text DF-OFFSET? in bytes 4 to 13, sent with the
            // DirectionFinder command.
            commandDataBuffer[4] = Convert.ToByte('D');
            commandDataBuffer[5] = Convert.ToByte('F');
            commandDataBuffer[6] = Convert.ToByte('-');
            commandDataBuffer[7] = Convert.ToByte('O');
            commandDataBuffer[8] = Convert.ToByte('F');
            commandDataBuffer[9] = Convert.ToByte('F');
            commandDataBuffer[10] = Convert.ToByte('S');
            commandDataBuffer[11] = Convert.ToByte('E');
            commandDataBuffer[12] = Convert.ToByte('T');
            commandDataBuffer[13] = Convert.ToByte('?');

            SendCommand(DestinationNetIDs.BS, BSCommandIDs.DirectionFinder, commandDataBuffer);
        }

        public void SendDFOffsetSet(int offsetValue)
        {
            // Invariant culture keeps the digits and the minus sign in plain ASCII. For example,
            // -25 becomes the three bytes "-25".
            string str = offsetValue.ToString(CultureInfo.InvariantCulture);
            byte[] values = System.Text.Encoding.ASCII.GetBytes(str);

            // The buffer is 13 bytes plus the length of the number text. For -25 it holds 16
            // bytes, so the transmitted text is DF-OFFSET-25.
            var commandDataBuffer = new byte[13 + values.Length];
            commandDataBuffer[4] = Convert.ToByte('D');
            commandDataBuffer[5] = Convert.ToByte('F');
            commandDataBuffer[6] = Convert.ToByte('-');
            commandDataBuffer[7] = Convert.ToByte('O');
            commandDataBuffer[8] = Convert.ToByte('F');
            commandDataBuffer[9] = Convert.ToByte('F');
            commandDataBuffer[10] = Convert.ToByte('S');
            commandDataBuffer[11] = Convert.ToByte('E');
            commandDataBuffer[12] = Convert.ToByte('T');

            // Copies the number text directly after the T of DF-OFFSET, with no separator.
            for (int i = 13; i < commandDataBuffer.Length; i++)
            {
                commandDataBuffer[i] = values[i - 13];
            }

            SendCommand(DestinationNetIDs.BS, BSCommandIDs.DirectionFinder, commandDataBuffer);
        }

        public void SendAlertWarningTest(bool AlertOn, bool WarnOn)
        {
            // The warning flag goes in byte 4 and the alert flag in byte 5, the reverse of the
            // parameter order.
            byte[] commandDataBuffer = new byte[6];
            if (WarnOn)
            {
                commandDataBuffer[4] = 1;
            }
            else
            {
                commandDataBuffer[4] = 0;
            }
            if (AlertOn)
            {
                commandDataBuffer[5] = 1;
            }
            else
            {
                commandDataBuffer[5] = 0;
            }
            SendCommand(DestinationNetIDs.BS, BSCommandIDs.TestRelays, commandDataBuffer);
        }

        /// <summary>
        /// Writes 46 payload bytes. Most values are 16-bit fields, low byte first. Values outside 0
        /// to 65535 keep only their lower 16 bits; for example, 70000 (0x11170) is sent as 0x70,
        /// 0x11.
        /// </summary>
        public void SendUpdateConfig(int o, int v, int d, int VicinityWarningFlashes, int DistantWarningFlashes, int delayPeriod, bool RelayMode1, int mode1WarningOn, int mode1WarningOff, int mode1WarningPers, int mode1AlertOn, int mode1AlertOff, int mode1AlertPers, int mode2WarningPers, int mode2AlertPers, int cancelOp, int relayStart, int relayStop, int selfOn, int selfOff)
        {
            int unused = 0;

            var commandDataBuffer = new byte[50];
            commandDataBuffer[4] = (byte)(o & 0xff);
            commandDataBuffer[5] = (byte)((o >> 8) & 0xff);
            commandDataBuffer[6] = (byte)(v & 0xff);
            commandDataBuffer[7] = (byte)((v >> 8) & 0xff);
            commandDataBuffer[8] = (byte)(d & 0xff);
            commandDataBuffer[9] = (byte)((d >> 8) & 0xff);
            // Bytes 10 to 14 are always 5, whatever arguments are passed.
            commandDataBuffer[10] = 5;
            commandDataBuffer[11] = 5;
            commandDataBuffer[12] = 5;
            commandDataBuffer[13] = 5;
            commandDataBuffer[14] = 5;
            // The flash counts get one byte each, so only their low 8 bits are sent.
            commandDataBuffer[15] = (byte)VicinityWarningFlashes;
            commandDataBuffer[16] = (byte)DistantWarningFlashes;
            commandDataBuffer[17] = (byte)(delayPeriod & 0xff);
            commandDataBuffer[18] = (byte)((delayPeriod >> 8) & 0xff);
            // The relay mode byte is 1 when RelayMode1 is true and 2 otherwise.
            if (RelayMode1)
            {
                commandDataBuffer[19] = 1;
            }
            else
            {
                commandDataBuffer[19] = 2;
            }
            commandDataBuffer[20] = (byte)(mode1WarningOn & 0xff);
            commandDataBuffer[21] = (byte)((mode1WarningOn >> 8) & 0xff);
            commandDataBuffer[22] = (byte)(mode1WarningOff & 0xff);
            commandDataBuffer[23] = (byte)((mode1WarningOff >> 8) & 0xff);
            commandDataBuffer[24] = (byte)(mode1WarningPers & 0xff);
            commandDataBuffer[25] = (byte)((mode1WarningPers >> 8) & 0xff);
            commandDataBuffer[26] = (byte)(mode1AlertOn & 0xff);
            commandDataBuffer[27] = (byte)((mode1AlertOn >> 8) & 0xff);
            commandDataBuffer[28] = (byte)(mode1AlertOff & 0xff);
            commandDataBuffer[29] = (byte)((mode1AlertOff >> 8) & 0xff);
            commandDataBuffer[30] = (byte)(mode1AlertPers & 0xff);
            commandDataBuffer[31] = (byte)((mode1AlertPers >> 8) & 0xff);
            commandDataBuffer[32] = (byte)(mode2WarningPers & 0xff);
            commandDataBuffer[33] = (byte)((mode2WarningPers >> 8) & 0xff);
            commandDataBuffer[34] = (byte)(mode2AlertPers & 0xff);
            commandDataBuffer[35] = (byte)((mode2AlertPers >> 8) & 0xff);
            commandDataBuffer[36] = (byte)(cancelOp & 0xff);
            commandDataBuffer[37] = (byte)((cancelOp >> 8) & 0xff);
            commandDataBuffer[38] = (byte)(relayStart & 0xff);
            commandDataBuffer[39] = (byte)((relayStart >> 8) & 0xff);
            commandDataBuffer[40] = (byte)(relayStop & 0xff);
            commandDataBuffer[41] = (byte)((relayStop >> 8) & 0xff);
            commandDataBuffer[42] = (byte)(selfOn & 0xff);
            commandDataBuffer[43] = (byte)((selfOn >> 8) & 0xff);
            commandDataBuffer[44] = (byte)(selfOff & 0xff);
            commandDataBuffer[45] = (byte)((selfOff >> 8) & 0xff);
            // The final four bytes come from unused, which is zero, so they are always sent as
            // zero.
            commandDataBuffer[46] = (byte)(unused & 0xff);
            commandDataBuffer[47] = (byte)((unused >> 8) & 0xff);
            commandDataBuffer[48] = (byte)(unused & 0xff);
            commandDataBuffer[49] = (byte)((unused >> 8) & 0xff);

            SendCommand(DestinationNetIDs.BS, BSCommandIDs.UpdateConfigurationParameters, commandDataBuffer);
        }

        public void SendClearBTDWarningAndAlert(bool ClearAlert, bool ClearWarning)
        {
            // Byte 4 clears the warning and byte 5 clears the alert. Bytes 6 and 7 stay zero. If
            // both flags are false, the command is still sent, with all bytes zero.
            byte[] commandDataBuffer = new byte[8];
            commandDataBuffer[4] = 0;
            commandDataBuffer[5] = 0;
            commandDataBuffer[6] = 0;
            commandDataBuffer[7] = 0;
            if (ClearWarning)
            {
                commandDataBuffer[4] = 1;
            }
            if (ClearAlert)
            {
                commandDataBuffer[5] = 1;
            }
            SendCommand(DestinationNetIDs.BS, BSCommandIDs.CancelWarningOrAlert, commandDataBuffer);
        }

        /// <summary>
        /// Compares an ID such as the one passed to the sent-command callback with StartSampling,
        /// whose value is 7.
        /// </summary>
        public bool CommandIsStartSampling(int commandID)
        { 
            return commandID == (int)BSCommandIDs.StartSampling;
        }

        #endregion High Level Commands

    }
}
