/*
 * Handles a request/response exchange with a device over a serial port. SendCommand writes a byte
 * frame and then blocks on an event until the port's receive handler has collected a complete
 * reply, or until 3000 ms pass. The handler reads a frame's length from its second byte. The
 * receivedBytes list is shared between the receive handler and the caller that reads the reply,
 * and commandComplete is replaced on every send. The port has to be opened with OpenComPort before
 * any send, otherwise the send throws.
 */
using Beldazo.Dataframes;
using Beldazo.ErrorMessages;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace Beldazo.PressureDevices
{
    public class ClassCommunicationDevice
    {
        public static int RECEIVE_CRC_ERROR = -1;
        public static int RECEIVE_TIME_OUT_ERROR = -2;
        /// <summary>
        /// This is a running total of the bytes reported by every instance's receive handler, and
        /// it is updated atomically.
        /// </summary>
        public static Int64 RxEventCounter = 0;

        private SerialPort comPort;
        private List<Byte> receivedBytes;
        /// <summary>
        /// The receive handler sets this once a full frame has arrived; the send methods wait on
        /// it.
        /// </summary>
        private ManualResetEvent commandComplete;

        public SerialPort ComPort
        {
            get { return comPort; }
        }
        
        private ErrorMessageGenerator errorMessageGenerator = new ErrorMessageGenerator();
        
        public ClassCommunicationDevice()
        {
            comPort = new SerialPort();
            comPort.DataReceived += new SerialDataReceivedEventHandler(comPort_DataReceived);
            commandComplete = new ManualResetEvent(false);
            receivedBytes = new List<byte>();
        }
        private void comPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // SerialPort raises this event on a worker thread, not on the UI thread.
            Interlocked.Add(ref RxEventCounter, comPort.BytesToRead);
            while (comPort.BytesToRead > 0)
            {
              receivedBytes.Add((byte)comPort.ReadByte());
              Application.DoEvents();
            }
            //test to known counts        
            if ((receivedBytes.Count > 2) && (receivedBytes.Count >= receivedBytes[1] + 3))
            {
              // A frame counts as complete once 3 bytes (command, length byte, CRC) plus the
              // payload length in byte 1 have arrived; for example, a length of 2 needs 5 bytes.
              // Bytes beyond that are still kept in the list.
              commandComplete.Set();
            }
        }

        /// <summary>
        /// This blocks until a full reply arrives or the timeout is reached, then passes the bytes
        /// collected by the handler to the command object for parsing.
        /// </summary>
        public Command SendCommand(ICommand spezICommandImplementation)
        {
          SendCommand(spezICommandImplementation.ToArray());
          return spezICommandImplementation.ByteArrayToCommand(receivedBytes.ToArray());
        }
        public void SendCommandWithoutResponse(ICommand spezICommandImplementation)
        {
          SendCommandWithoutResponse(spezICommandImplementation.ToArray());
        }

        public void SendCommand(byte[] spezByteBuffer)
        {
            Boolean receiveOk = false;

            // The buffer is cleared before the open check, so bytes left from an earlier reply are
            // not counted toward this one.
            receivedBytes.Clear();

            if (!comPort.IsOpen)
            {
                throw new Exception(errorMessageGenerator.ComPortClosed);
            }

            try
            {
                commandComplete = new ManualResetEvent(false);
                comPort.Write(spezByteBuffer, 0, spezByteBuffer.Length);

                // The wait lasts at most 3000 ms; on timeout it throws with the localized timeout
                // text.
                receiveOk = commandComplete.WaitOne(3000);
                if (receiveOk == false)
                {
                    throw new Exception(errorMessageGenerator.ReceiveTimeoutError);
                }
            }
            catch (Exception ex)
            {
                // Callers get a plain Exception that carries the caught message and the caught
                // exception's own inner exception.
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        public void SendCommandWithoutResponse(byte[] spezByteBuffer)
        {
          receivedBytes.Clear();

          if (!comPort.IsOpen)
          {
            throw new Exception(errorMessageGenerator.ComPortClosed);
          }

          try
          {
            commandComplete = new ManualResetEvent(false);
            comPort.Write(spezByteBuffer, 0, spezByteBuffer.Length);

            // The device gets up to 100 ms; the wait's result is ignored, so no reply is required.
            commandComplete.WaitOne(100);
            commandComplete.Set();
          }
          catch (Exception ex)
          {
            // Only the message is passed on; the inner exception is not.
            throw new Exception(ex.Message);
          }
        }


        //calc crc
        public Byte CalcCrc(Byte[] spezByteBuffer)
        {
            int index;
            Byte CrcValue;

            // The CRC is the XOR of bytes 0 through 1+length, covering the command, the length
            // byte and the payload but not the CRC slot. For example, {2, 2, 0x0A, 0x05} gives
            // 2^2=0, then ^0x0A=0x0A, then ^0x05=0x0F. The buffer must hold at least 2+buffer[1]
            // bytes.
            CrcValue = spezByteBuffer[0];
            for (index = 1; index < (2 + spezByteBuffer[1]); index++)
            {
                CrcValue ^= spezByteBuffer[index];
            }

            return CrcValue;
        }

        public void OpenComPort()
        {
            // The port opens with whatever name and settings were set on ComPort beforehand.
            comPort.Open();
        }

        public void CloseComPort()
        {
            // Buffered data on both sides is discarded before the port is released.
            comPort.DiscardInBuffer();
            comPort.DiscardOutBuffer();
            comPort.Dispose();
            comPort.Close();
        }
    }
}
