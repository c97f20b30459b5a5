using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace LogCollector
{
    /// <summary>
    /// Routes Console output into a TextBox for the lifetime of the instance. Dispose restores the
    /// previous writer, so use it in a using block.
    /// </summary>
    public class ConsoleRedirector : IDisposable
    {
        private readonly TextBox _textBox;
        private readonly TextWriter _originalOut;

        public ConsoleRedirector(TextBox textBox)
        {
            _textBox = textBox;
            _originalOut = Console.Out;

            // Create a custom TextWriter that writes to our TextBox
            Console.SetOut(new TextBoxWriter(textBox));
        }

        public void Dispose()
        {
            // Restore the original output
            Console.SetOut(_originalOut);
        }

        private class TextBoxWriter : TextWriter
        {
            private readonly TextBox _textBox;

            public TextBoxWriter(TextBox textBox)
            {
                _textBox = textBox;
            }
            public override System.Text.Encoding Encoding => Encoding.UTF8;
            /// <summary>
            /// Each character costs a separate UI-thread round trip. The Write(string) override
            /// keeps whole strings to one call.
            /// </summary>
            public override void Write(char value)
            {
                // Invoke blocks the writing thread until the UI thread has appended. This lets
                // background threads write, but it stalls if the UI thread is itself waiting on
                // that writer.
                _textBox.Invoke((System.Action)(() =>
                {
                    _textBox.AppendText(value.ToString());
                    // Moves the caret to the end so ScrollToCaret keeps the newest text visible.
                    _textBox.SelectionStart = _textBox.Text.Length;
                    _textBox.ScrollToCaret();
                }));
            }

            public override void Write(string value)
            {
                _textBox.Invoke((System.Action)(() =>
                {
                    _textBox.AppendText(value);
                    _textBox.SelectionStart = _textBox.Text.Length;
                    _textBox.ScrollToCaret();
                }));
            }

              
        }
    }
}
