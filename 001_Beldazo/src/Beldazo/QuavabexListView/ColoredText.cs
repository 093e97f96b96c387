/*
 * Pairs a text line with the colour used to draw it; QuavabexListView draws an item's list of
 * these under its caption, and the one-argument constructor uses the system control-text colour.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Beldazo.QuavabexListView {
    public class ColoredText {
        private string text;
        private Color foreColor;

       public string Text {
          get { return text; }
          set { text = value; }
       }
       public Color ForeColor {
          get { return foreColor; }
          set { foreColor = value; }
       }

       public ColoredText(string spezText) {
          this.text = spezText;
          this.foreColor = SystemColors.ControlText;
       }
       public ColoredText(string spezText, Color spezColor) {
          this.text = spezText;
          this.foreColor = spezColor;
       }

    }
}
