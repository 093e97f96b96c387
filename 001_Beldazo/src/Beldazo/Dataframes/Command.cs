/*
 * Empty base class with only a parameterless constructor; BufferedCommand derives from it.
 */
namespace Beldazo.Dataframes {
   public class Command {
      #region Constructors

      public Command() { }

      #endregion Constructors
   }
}
