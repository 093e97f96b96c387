/*
 * Contract for commands that convert to bytes and back into Command objects.
 */
namespace Beldazo.Dataframes
{
    public interface ICommand
    {
        byte[] ToArray();

        Command ToCommand();

        Command ByteArrayToCommand(byte[] spezByteArray);
    }
}
