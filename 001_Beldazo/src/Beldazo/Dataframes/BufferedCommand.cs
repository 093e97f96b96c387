/*
 * Holds a command's bytes in an EventList<byte>, optionally filled from an array when constructed;
 * derived classes read and change the bytes through the protected Buffer property.
 */
using System;

using QUARANIA.EventList;

namespace Beldazo.Dataframes {
   public class BufferedCommand : Command {

      #region Private Fields

      private EventList<byte> buffer;

      #endregion Private Field

      #region Methods

      #region Constructors

      public BufferedCommand() {
         this.buffer = new EventList<byte>();
      }



      public BufferedCommand(byte[] spezByteArray) {
         this.buffer = new EventList<byte>();
         this.AddByteArray(spezByteArray);
      }

      #endregion Constructors

      #region Private Methods

      /// <summary>
      /// Appends in array order after any bytes already buffered; an empty array adds nothing.
      /// </summary>
      private void AddByteArray(byte[] spezByteArray) {
         foreach (byte value in spezByteArray)
            buffer.Add(value);
      }

      #endregion Private Methods

      #endregion Methods

      #region Properties

      protected EventList<byte> Buffer {
         get {
            return this.buffer;
         }
      }

      #endregion Properties
   }
}
