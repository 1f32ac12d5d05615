using System.ComponentModel;
using System.Windows.Forms;

namespace Konfiguration
{
    /// <summary>
    /// Input field of the editors; behaves like a TextBox and is also created through the
    /// designer container (components).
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
