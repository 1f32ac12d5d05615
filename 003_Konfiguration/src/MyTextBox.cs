using System.ComponentModel;
using System.Windows.Forms;

namespace Konfiguration
{
    /// <summary>
    /// Eingabefeld der Editoren; verhaelt sich wie eine TextBox und wird auch ueber den
    /// Designer-Container (components) angelegt.
    /// </summary>
    public class MyTextBox : TextBox
    {
        public MyTextBox()
        {
        }

        public MyTextBox(IContainer container)
        {
            container.Add(this);
        }
    }
}
