/*
 * Exposes one static Types field that the whole program shares.
 */
using System.Windows.Forms;

namespace Beldazo.TypeConversions {
    public class ProgrammFuncitonallity {
        public static ProgrammFuncitonallityTypes Types;
    }
}
