/*
 * A WinForms control that shows a row of check boxes, one per bit of a 32-bit unsigned value, and
 * keeps the value, its decimal string form and the boxes in step. Property setters and the public
 * helper methods change the visible bit range or the labels, then call RefreshDisplay.
 * RefreshDisplay recomputes the range, rebuilds every child control and re-applies the value to
 * the new boxes. Ticking a box sets or clears one bit of the shared value, refreshes the read-only
 * text boxes and raises ValueChanged followed by CurrentValueParameterChanged. The visible range
 * lives in the start bit and bit count fields, which the display mode overwrites except in the
 * custom range mode.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;

namespace BitWiseControls
{
    public class BitCheckBoxControl : UserControl
    {
        /// <summary>
        /// Parallel lists with one entry per visible column, rebuilt together by
        /// InitializeCheckBoxes; UpdateLabels relies on index i in both lists referring to the same
        /// column, and each box's Tag holds its bit index.
        /// </summary>
        private List<CheckBox> bitCheckBoxes = new List<CheckBox>();
        private List<Label> bitLabels = new List<Label>();
        private int _numberOfBits = 32;
        /// <summary>
        /// The full 32-bit value; bits outside the visible range are kept and are not changed by
        /// the check boxes.
        /// </summary>
        private uint _value = 0;
        private BitDisplayMode _displayMode = BitDisplayMode.All;
        /// <summary>
        /// Lowest visible bit and count of visible bits; together they cover bits _startBit through
        /// _startBit + _displayBits - 1, with the highest drawn on the left.
        /// </summary>
        private int _startBit = 0;
        private int _displayBits = 8;
        private string _labelPrefix = "Bit";
        private int _startLabelNumber = 0;
        private bool _useSequentialLabels = false;
        /// <summary>
        /// Decimal text of _value kept for serialization; each change path ends by regenerating it
        /// from _value, so input such as "007" ends up stored as "7".
        /// </summary>
        private string _currentValueParameter = "0";

        [Category("BitWise Properties")]
        [Description("The total number of bits in the value (8, 16, 32, etc.)")]
        public int NumberOfBits
        {
            get { return _numberOfBits; }
            set
            {
                // Values outside 1..32 are ignored, matching the 32 bits of the uint value.
                if (value > 0 && value <= 32)
                {
                    _numberOfBits = value;
                    RefreshDisplay();
                }
            }
        }

        [Category("BitWise Properties")]
        [Description("The current numeric value represented by the checkboxes")]
        public uint Value
        {
            get { return _value; }
            set
            {
                _value = value;
                _currentValueParameter = _value.ToString();
                // Setting a box's Checked state raises CheckedChanged when the state differs, and
                // that handler writes back the same bit and raises ValueChanged once per changed
                // box, before the call below raises it again.
                UpdateCheckBoxesFromValue();
                OnValueChanged(EventArgs.Empty);
            }
        }

        [Category("BitWise Properties")]
        [Description("The current value as a string parameter")]
        public string CurrentValueParameter
        {
            get { return _currentValueParameter; }
            set
            {
                // Text that does not parse as a uint, such as empty, negative or above 4294967295,
                // is ignored and leaves the value unchanged; on success OnValueChanged later
                // replaces the text with the normalized form.
                if (uint.TryParse(value, out uint newValue))
                {
                    _currentValueParameter = value;
                    _value = newValue;
                    UpdateCheckBoxesFromValue();
                    OnValueChanged(EventArgs.Empty);
                }
            }
        }

        [Category("BitWise Properties")]
        [Description("Which bits to display")]
        public BitDisplayMode DisplayMode
        {
            get { return _displayMode; }
            set
            {
                _displayMode = value;
                // The range is recomputed from the new mode, so First8Bits, Last8Bits and All
                // replace any custom StartBit and DisplayBits.
                UpdateDisplayRange();
                RefreshDisplay();
            }
        }

        [Category("BitWise Properties")]
        [Description("Start bit index for custom range (0-based)")]
        public int StartBit
        {
            get { return _startBit; }
            set
            {
                // Only indices below the current NumberOfBits are accepted; outside the custom
                // range mode the stored value is overwritten by UpdateDisplayRange on the next
                // refresh.
                if (value >= 0 && value < _numberOfBits)
                {
                    _startBit = value;
                    if (_displayMode == BitDisplayMode.CustomRange)
                    {
                        RefreshDisplay();
                    }
                }
            }
        }

        [Category("BitWise Properties")]
        [Description("Number of bits to display for custom range")]
        public int DisplayBits
        {
            get { return _displayBits; }
            set
            {
                // Checked against the current StartBit, so StartBit should be set first: with 32
                // bits and StartBit 24, DisplayBits 8 is accepted but 9 is ignored.
                if (value > 0 && _startBit + value <= _numberOfBits)
                {
                    _displayBits = value;
                    if (_displayMode == BitDisplayMode.CustomRange)
                    {
                        RefreshDisplay();
                    }
                }
            }
        }

        [Category("BitWise Properties")]
        [Description("Prefix for bit labels")]
        public string LabelPrefix
        {
            get { return _labelPrefix; }
            set
            {
                _labelPrefix = value;
                UpdateLabels();
            }
        }

        [Category("BitWise Properties")]
        [Description("Starting number for bit labels")]
        public int StartLabelNumber
        {
            get { return _startLabelNumber; }
            set
            {
                _startLabelNumber = value;
                UpdateLabels();
            }
        }

        [Category("BitWise Properties")]
        [Description("Use sequential numbering for labels instead of bit positions")]
        public bool UseSequentialLabels
        {
            get { return _useSequentialLabels; }
            set
            {
                _useSequentialLabels = value;
                UpdateLabels();
            }
        }

        public event EventHandler ValueChanged;

        // Added event to notify when the parameter string changes
        public event EventHandler CurrentValueParameterChanged;

        protected virtual void OnValueChanged(EventArgs e)
        {
            // ValueChanged fires first, then the parameter string is re-derived from _value before
            // CurrentValueParameterChanged, so every value change also notifies parameter
            // listeners.
            ValueChanged?.Invoke(this, e);

            // Trigger the parameter changed event as well
            _currentValueParameter = _value.ToString();
            CurrentValueParameterChanged?.Invoke(this, e);
        }

        public BitCheckBoxControl()
        {
            InitializeComponent();
            // The range must be computed before the boxes are built; with the default All mode and
            // 32 bits this yields bits 0 through 31.
            UpdateDisplayRange();
            InitializeCheckBoxes();
        }

        private void InitializeComponent()
        {
            // Basic component initialization
            this.SuspendLayout();
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Padding = new Padding(5);
            this.ResumeLayout(false);
        }

        // Added method to set display mode for common configurations
        public void SetDisplayMode(BitDisplayMode mode)
        {
            DisplayMode = mode;
        }

        // Added method to show first N bits (left-most)
        public void ShowFirstNBits(int n)
        {
            if (n > 0 && n <= _numberOfBits)
            {
                // Left-most means the highest bits: with 32 bits and n = 8 this shows bits 31 down
                // to 24. The fields are set directly, bypassing the property checks, and
                // RefreshDisplay then clamps them.
                _startBit = _numberOfBits - n;
                _displayBits = n;
                _displayMode = BitDisplayMode.CustomRange;
                RefreshDisplay();
            }
        }

        // Added method to show last N bits (right-most)
        public void ShowLastNBits(int n)
        {
            if (n > 0 && n <= _numberOfBits)
            {
                // Right-most means bits n - 1 down to 0.
                _startBit = 0;
                _displayBits = n;
                _displayMode = BitDisplayMode.CustomRange;
                RefreshDisplay();
            }
        }

        // Added method to explicitly set label prefix and starting number
        public void SetLabelPrefixAndStart(string prefix, int startNumber)
        {
            _labelPrefix = prefix;
            _startLabelNumber = startNumber;
            // Switches to sequential numbering as well, so the new start number is what the labels
            // show.
            _useSequentialLabels = true;
            UpdateLabels();
        }

        // Added method to set value from parameter string - useful for deserialization
        public void SetValueFromParameter(string valueParameter)
        {
            if (uint.TryParse(valueParameter, out uint newValue))
            {
                _currentValueParameter = valueParameter;
                // Goes through the Value setter, which regenerates the string from the number, so
                // the text assigned just above is replaced by its normalized form.
                Value = newValue; // This will trigger the checkboxes update
            }
        }

        // Added method to get value as parameter - useful for serialization
        public string GetValueAsParameter()
        {
            // Returns the stored string as is, without re-deriving it from _value.
            return _currentValueParameter;
        }

        private void UpdateLabels()
        {
            for (int i = 0; i < bitLabels.Count; i++)
            {
                int bitIndex = (int)bitCheckBoxes[i].Tag;
                if (_useSequentialLabels)
                {
                    // Numbers run downward from left to right: with start 1 and 8 visible bits,
                    // column 0 reads 8 and column 7 reads 1, whatever the actual bit indices are.
                    int labelNumber = _startLabelNumber + (_displayBits - 1) - i;
                    bitLabels[i].Text = $"{_labelPrefix}{labelNumber}";
                }
                else
                {
                    bitLabels[i].Text = $"{_labelPrefix}{bitIndex}";
                }
            }
        }

        /// <summary>
        /// Derives _startBit and _displayBits from the mode and _numberOfBits; each RefreshDisplay
        /// calls it first.
        /// </summary>
        private void UpdateDisplayRange()
        {
            switch (_displayMode)
            {
                case BitDisplayMode.All:
                    _startBit = 0;
                    _displayBits = _numberOfBits;
                    break;
                case BitDisplayMode.First8Bits:
                    // With fewer than 8 bits the start would go negative, for example -4 for 4
                    // bits, so it is clamped to 0 and only the 4 bits are shown.
                    _startBit = _numberOfBits - 8;
                    if (_startBit < 0) _startBit = 0;
                    _displayBits = Math.Min(8, _numberOfBits);
                    break;
                case BitDisplayMode.Last8Bits:
                    _startBit = 0;
                    _displayBits = Math.Min(8, _numberOfBits);
                    break;
                case BitDisplayMode.CustomRange:
                    // Keep existing startBit and displayBits values
                    if (_startBit >= _numberOfBits) _startBit = 0;
                    if (_startBit + _displayBits > _numberOfBits)
                    {
                        _displayBits = _numberOfBits - _startBit;
                    }
                    break;
            }
        }

        private void RefreshDisplay()
        {
            // The order matters: range first, then new controls, then box states from _value,
            // because InitializeCheckBoxes alone leaves every box unchecked.
            UpdateDisplayRange();
            InitializeCheckBoxes();
            UpdateCheckBoxesFromValue();
        }

        private void InitializeCheckBoxes()
        {
            // Clear existing checkboxes
            Control[] oldControls = new Control[this.Controls.Count];
            // The children are copied out before clearing so each one can be disposed after
            // removal.
            this.Controls.CopyTo(oldControls, 0);
            this.Controls.Clear();
            foreach (Control oldControl in oldControls)
            {
                // Each bit label's font was created in the loop below for that label alone, so it
                // is disposed with it; this lookup needs bitLabels intact, which is why the lists
                // are cleared only after this loop.
                Font ownFont = bitLabels.Contains(oldControl as Label) ? oldControl.Font : null;
                oldControl.Dispose();
                ownFont?.Dispose();
            }
            bitCheckBoxes.Clear();
            bitLabels.Clear();

            // Calculate end bit
            int endBit = _startBit + _displayBits - 1;
            // Keeps the last column within the value width even if the range fields overshoot.
            if (endBit >= _numberOfBits) endBit = _numberOfBits - 1;

            // Calculate how many columns we need
            int columns = endBit - _startBit + 1;

            // Create checkboxes and labels in a horizontal row
            // Iterate backward to make the leftmost bit (highest index) appear on the left
            for (int i = 0; i < columns; i++)
            {
                // Column 0 holds endBit, so for bits 0 to 7 the left-most box is bit 7 and the
                // right-most is bit 0.
                int bitIndex = endBit - i; // Iterate from endBit down to startBit

                // Calculate position - use fixed column width
                int leftOffset = i * 35;

                // Create checkbox
                CheckBox checkBox = new CheckBox
                {
                    Width = 20,
                    Height = 20,
                    Location = new Point(leftOffset, 22),
                    Tag = bitIndex,
                    Text = ""
                };

                checkBox.CheckedChanged += BitCheckBox_CheckedChanged;
                bitCheckBoxes.Add(checkBox);
                this.Controls.Add(checkBox);

                // Create label above checkbox
                int displayLabelNumber = _useSequentialLabels ? _startLabelNumber + (_displayBits - 1) - i : bitIndex;
                Label label = new Label
                {
                    Text = $"{_labelPrefix}{displayLabelNumber}",
                    TextAlign = ContentAlignment.BottomCenter,
                    Width = 35,
                    Height = 20,
                    Location = new Point(leftOffset, 0),
                    Font = new Font(this.Font.FontFamily, 7),
                    AutoSize = false
                };
                // Replaces the BottomCenter alignment set in the initializer above.
                label.TextAlign = ContentAlignment.MiddleLeft;
                bitLabels.Add(label);
                this.Controls.Add(label);
            }

            // Create displays for value
            Label valueLabel = new Label
            {
                Text = "Value:",
                Location = new Point(0, 48),
                AutoSize = true
            };
            this.Controls.Add(valueLabel);

            // Found later by this Name in UpdateValueDisplay, so the name must stay unique among
            // the children.
            TextBox valueDisplay = new TextBox
            {
                Name = "valueDisplay",
                ReadOnly = true,
                Width = 200,
                Location = new Point(valueLabel.Width + 5, 48)
            };
            this.Controls.Add(valueDisplay);

            // Create display for parameter
            Label paramLabel = new Label
            {
                Text = "Parameter:",
                Location = new Point(0, 40 + valueLabel.Height + 15),
                AutoSize = true
            };
            this.Controls.Add(paramLabel);

            TextBox paramDisplay = new TextBox
            {
                Name = "paramDisplay",
                ReadOnly = true,
                Width = 200,
                Location = new Point(paramLabel.Width + 5, 40 + valueLabel.Height + 15)
            };
            this.Controls.Add(paramDisplay);

            // Add buttons for quick selection of common views
            Button first8Button = new Button
            {
                Text = "First 8 Bits",
                Location = new Point(0, 40 + valueLabel.Height + paramLabel.Height + 30),
                AutoSize = true
            };
            // The quick-view buttons call SetDisplayMode, which rebuilds every child control,
            // these buttons included.
            first8Button.Click += (s, e) => SetDisplayMode(BitDisplayMode.First8Bits);
            this.Controls.Add(first8Button);

            Button last8Button = new Button
            {
                Text = "Last 8 Bits",
                Location = new Point(first8Button.Width + 10, 40 + valueLabel.Height + paramLabel.Height + 30),
                AutoSize = true
            };
            last8Button.Click += (s, e) => SetDisplayMode(BitDisplayMode.Last8Bits);
            this.Controls.Add(last8Button);

            Button allBitsButton = new Button
            {
                Text = "All Bits",
                Location = new Point(first8Button.Width + last8Button.Width + 20, 40 + valueLabel.Height + paramLabel.Height + 30),
                AutoSize = true
            };
            allBitsButton.Click += (s, e) => SetDisplayMode(BitDisplayMode.All);
            this.Controls.Add(allBitsButton);

            // Update displays
            UpdateValueDisplay();
        }

        private void BitCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox checkBox)
            {
                int bitIndex = (int)checkBox.Tag;
                // Example: bit 3 gives mask 8, so ticking it on value 5 yields 13 and unticking
                // returns 5; bit 31 shifts to the int minimum, which the cast turns into
                // 0x80000000.
                uint bitMask = (uint)(1 << bitIndex);

                if (checkBox.Checked)
                {
                    _value |= bitMask;
                }
                else
                {
                    _value &= ~bitMask;
                }

                // Keeps the parameter string in step before the displays and listeners read it.
                _currentValueParameter = _value.ToString();
                UpdateValueDisplay();
                OnValueChanged(EventArgs.Empty);
            }
        }

        private void UpdateCheckBoxesFromValue()
        {
            foreach (CheckBox checkBox in bitCheckBoxes)
            {
                int bitIndex = (int)checkBox.Tag;
                uint bitMask = (uint)(1 << bitIndex);

                this.SuspendLayout();
                // Only boxes whose state actually changes raise CheckedChanged, and the handler
                // sets that same bit again, so _value does not move.
                checkBox.Checked = (_value & bitMask) != 0;
                this.ResumeLayout();
            }
            UpdateValueDisplay();
        }

        private void UpdateValueDisplay()
        {
            // Update value display
            if (this.Controls["valueDisplay"] is TextBox valueDisplay)
            {
                valueDisplay.Text = _value.ToString() + " (0x" + _value.ToString("X") + ")";

                // Add binary representation
                string binaryString = Convert.ToString(_value, 2).PadLeft(_numberOfBits, '0');
                valueDisplay.Text += " (0b" + binaryString + ")";
            }

            // Update parameter display
            if (this.Controls["paramDisplay"] is TextBox paramDisplay)
            {
                paramDisplay.Text = _currentValueParameter;
            }
        }
    }
}
