/*
 * Defines a callback signature that passes a Windows Forms control and an untyped value.
 */
using System.Windows.Forms;

namespace Opc.SampleClient
{
    public delegate void ValueChangedCallback(Control control, object value);
}
