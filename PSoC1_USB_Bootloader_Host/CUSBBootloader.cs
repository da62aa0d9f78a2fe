using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace PSoC1_USB_Bootloader_Host
{
    /// <summary>
    /// Programs a .dld firmware file into the device's USB bootloader, going through the Steps:
    /// parse the file, connect, enter the bootloader, program every block, exit, disconnect.
    ///
    /// The .dld file is text, one flash block a line: ':' then, in hex, the block number (2 bytes,
    /// high first), the block's 32 data bytes and a checksum byte that makes the sum of the line's
    /// 35 bytes 0 (mod 256). Blank lines are skipped.
    ///
    /// The bootloader protocol: the host sends 64-byte commands, zero-padded: ENTER (0x01), then
    /// WRITE (0x02, block high, block low, 32 data bytes, checksum) per block, then EXIT (0x03).
    /// The device answers each with 4 bytes (command, status, block high, block low); status 0 is
    /// done, anything else a refusal (1 bad checksum, 2 block out of range, 3 not entered,
    /// 4 unknown command). After EXIT the device restarts its firmware.
    /// </summary>
    public abstract class CUSBBootloader : IBootloader
    {
        public delegate void UpdateUI(int value);

        /// <summary>Raised once, before programming, with the number of blocks to program.</summary>
        public event UpdateUI HexDataCheckSum;
        /// <summary>Raised after each programmed block with the step (1 block).</summary>
        public event UpdateUI UpdateUIDelegate;
        public event UpdatingStatusHandler OnStatusChange;
        public event UpdatingPacketsHandler OnSendPacket;

        public const int PacketSize = 64, AnswerSize = 4, BlockSize = 32;
        public const byte ENTER = 0x01, WRITE = 0x02, EXIT = 0x03;
        /// <summary>UpdateFirmware's results: 0 done, negative the step that failed.</summary>
        public const int S_OK = 0, E_FILE = -1, E_CONNECT = -2, E_ENTER = -3, E_PROGRAM = -4, E_EXIT = -5;

        readonly ITransport transport;

        protected CUSBBootloader(ITransport transport)
        {
            this.transport = transport;
        }

        public int UpdateFirmware(string filePath, string devicePath)
        {
            List<byte[]> blocks;
            try
            {
                blocks = ReadDld(filePath);
            }
            catch (Exception e) when (e is IOException || e is FormatException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                Status(Steps.PARSEDDLD, false, e.Message);
                return E_FILE;
            }
            Status(Steps.PARSEDDLD, true, blocks.Count);
            if (HexDataCheckSum != null) HexDataCheckSum(blocks.Count);

            if (!transport.ConnectToUSBDevice(devicePath))
            {
                Status(Steps.CONNECTTOUSB, false, devicePath);
                return E_CONNECT;
            }
            Status(Steps.CONNECTTOUSB, true, devicePath);
            int hr = Program(blocks);
            transport.DisconnectFromUSBDevice();
            Status(Steps.DISCONNECTFROMUSB, true);
            return hr;
        }

        int Program(List<byte[]> blocks)
        {
            bool entered = Command(new byte[] { ENTER });
            Status(Steps.ENTERBOOTLOADER, entered);
            if (!entered) return E_ENTER;
            foreach (var record in blocks)
            {
                var packet = new byte[1 + record.Length];
                packet[0] = WRITE;
                Array.Copy(record, 0, packet, 1, record.Length);
                int block = record[0] << 8 | record[1];
                bool written = Command(packet);
                Status(Steps.PROGRAM, written, block);
                if (!written) return E_PROGRAM;
                if (UpdateUIDelegate != null) UpdateUIDelegate(1);
            }
            bool exited = Command(new byte[] { EXIT });
            Status(Steps.EXITBOOTLOADER, exited);
            return exited ? S_OK : E_EXIT;
        }

        /// <summary>Sends one command packet and reads the answer; true if the device did it.</summary>
        bool Command(byte[] command)
        {
            var packet = new byte[PacketSize];
            Array.Copy(command, packet, command.Length);
            if (!transport.WriteData(ref packet)) return false;
            if (OnSendPacket != null) OnSendPacket(Packets.OUT, packet);
            byte[] answer;
            if (!transport.ReadData(out answer) || answer == null || answer.Length < AnswerSize) return false;
            if (OnSendPacket != null) OnSendPacket(Packets.IN, answer);
            return answer[0] == command[0] && answer[1] == 0
                && (command[0] != WRITE || answer[2] == command[1] && answer[3] == command[2]);
        }

        void Status(Steps step, params object[] result)
        {
            if (OnStatusChange != null) OnStatusChange(step, result);
        }

        /// <summary>Reads the .dld file: one record (block number, data, checksum) per line.</summary>
        static List<byte[]> ReadDld(string filePath)
        {
            var blocks = new List<byte[]>();
            int lineNumber = 0;
            foreach (var raw in File.ReadAllLines(filePath))
            {
                lineNumber++;
                string line = raw.Trim();
                if (line.Length == 0) continue;
                if (line[0] != ':' || line.Length != 1 + 2 * (2 + BlockSize + 1))
                    throw new FormatException("line " + lineNumber + ": not a block record");
                var record = new byte[2 + BlockSize + 1];
                int sum = 0;
                for (int i = 0; i < record.Length; i++)
                {
                    record[i] = byte.Parse(line.Substring(1 + 2 * i, 2), NumberStyles.HexNumber);
                    sum += record[i];
                }
                if ((sum & 0xFF) != 0)
                    throw new FormatException("line " + lineNumber + ": checksum");
                blocks.Add(record);
            }
            if (blocks.Count == 0) throw new FormatException("no blocks");
            return blocks;
        }
    }
}
