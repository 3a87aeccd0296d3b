/*
 * TextBox that keeps the real characters only in a SecureString and fills the control's visible
 * text with mask characters of the same length. Typed characters and backspace are applied to the
 * SecureString in IsInputChar, Delete in IsInputKey, and the 770 message in WndProc from clipboard
 * text. Each of these steps rewrites base.Text as a run of mask characters and puts the caret
 * back. Edit positions come from SelectionStart and SelectionLength of the masked text, so the
 * mask must stay as long as the SecureString. Setting PasswordChar to zero writes the plain text
 * into the control instead.
 */
using System.ComponentModel;
using System.Security;
using System.Windows.Forms;

namespace Cyretix.As.Oib.UserManagement.Proxy.UI
{
    /// <summary>
    /// A secure string textbox
    /// </summary>
    /// <seealso cref="System.Windows.Forms.TextBox" />
    internal class SecureTextBox : System.Windows.Forms.TextBox
    {
        /// <summary>
        /// Set by IsInputKey for Ctrl+C or Ctrl+V without Alt and cleared on every other key;
        /// ProcessKeyMessage reads it to decide whether message 258 goes to the base class.
        /// </summary>
        private bool _processMessage;
        private IContainer components;
        /// <summary>
        /// The only store of the real characters; base.Text holds nothing but mask characters.
        /// </summary>
        private SecureString _secureText = new SecureString();

        public SecureTextBox()
        {
            InitializeComponent();
            // Goes through the PasswordChar setter below, so the mask is written from the start,
            // empty at this point.
            PasswordChar = '*';
        }

        /// <summary>
        /// The Text
        /// </summary>
        /// <remarks>
        /// This is Marked as 'Obsolete' because we always just return a string the size of the secure string, and if we return 
        /// the secure string value directly then you would need to call .ConvertToUnsecureString each time which is no different
        /// to just using the SecureText property.
        /// </remarks>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), System.Obsolete("Please use SecureText")]
        public new string Text { get; set; }

        /// <summary>
        /// Returns the secure text.
        /// </summary>
        public SecureString SecureText
        {
            get { return _secureText; }
            // Replacing the instance does not rewrite base.Text, so the displayed mask keeps its
            // old length until the next edit or PasswordChar change.
            set { _secureText = value; }
        }

        /// <summary>
        /// Gets or sets the character used to mask the text.
        /// </summary>
        public new char PasswordChar
        {
            get { return base.PasswordChar; }
            set
            {
                base.PasswordChar = value;
                // Example: with "abc" stored, setting '*' shows "***", while setting zero shows
                // "abc".
                if (value == 0)
                {
                    base.Text = _secureText.ConvertToUnsecureString();
                }
                else
                {
                    base.Text = new string(base.PasswordChar, _secureText.Length);
                }
            }
        }

        protected override bool ProcessKeyMessage(ref Message m)
        {
            // For message 258 this returns true without calling the base unless _processMessage is
            // set, so the message counts as handled here; every other message, and 258 after
            // Ctrl+C or Ctrl+V, goes to the base handler.
            return (m.Msg == 258 && _processMessage == false) || base.ProcessKeyMessage(ref m);
        }

        protected override bool IsInputChar(char charCode)
        {
            // The caret is captured before any edit, because removing characters and rewriting
            // base.Text both move SelectionStart.
            int selectionStart = this.SelectionStart;
            bool isInputChar = base.IsInputChar(charCode);

            if (isInputChar)
            {
                int keyChar = charCode;
                // Only printable characters are stored; control characters fall to the backspace
                // branch, and surrogate halves are not stored.
                if (!char.IsControl(charCode) && !char.IsHighSurrogate(charCode) && !char.IsLowSurrogate(charCode))
                {
                    // A typed character replaces the selection, so the selected characters are
                    // removed first at SelectionStart.
                    if (this.SelectionLength > 0)
                    {
                        for (int x = 0; x < this.SelectionLength; x++)
                        {
                            _secureText.RemoveAt(this.SelectionStart);
                        }
                    }

                    // Example: with "abc" stored and the caret at 1, typing 'x' gives "axbc", the
                    // mask "****" and the caret at 2.
                    if (selectionStart == _secureText.Length)
                    {
                        _secureText.AppendChar(charCode);
                    }
                    else if (selectionStart < _secureText.Length)
                    {
                        _secureText.InsertAt(selectionStart, charCode);
                    }

                    base.Text = new string(PasswordChar, _secureText.Length);
                    selectionStart++;
                    this.SelectionStart = selectionStart;
                }
                else if (keyChar == 8)
                {
                    base.Text = new string(PasswordChar, _secureText.Length);
                    // Example: with "abcd" stored, the caret at 2 and no selection, index 1 is
                    // removed, leaving "acd" and the caret at 1; at caret 0 nothing changes.
                    if (SelectionLength == 0 && selectionStart > 0)
                    {
                        selectionStart--;
                        _secureText.RemoveAt(selectionStart);
                        base.Text = new string(PasswordChar, _secureText.Length);
                        this.SelectionStart = selectionStart;
                    }
                    else if (this.SelectionLength > 0)
                    {
                        // With a selection, backspace removes the selected characters and does not
                        // remove the character before the caret.
                        for (int x = 0; x < SelectionLength; x++)
                        {
                            _secureText.RemoveAt(this.SelectionStart);
                        }

                        base.Text = new string(PasswordChar, _secureText.Length);
                        this.SelectionStart = selectionStart - this.SelectionLength;

                    }
                }
            }

            return isInputChar;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Cleared on every key so the copy or paste flag lasts only until the next key.
            _processMessage = false;

            // Delete edits only the SecureString: a selection covering everything clears it, a
            // partial selection is removed, and with no selection the character after the caret is
            // removed if the caret is before the end.
            if (Keys.Delete == keyData)
            {
                if (SelectionLength == _secureText.Length)
                {
                    _secureText.Clear();
                }
                else if (this.SelectionLength > 0)
                {
                    for (int x = 0; x < SelectionLength; x++)
                    {
                        _secureText.RemoveAt(this.SelectionStart);
                    }
                }
                else if (this.SelectionStart < base.Text.Length)
                {
                    // The end check uses base.Text length, which relies on the mask matching the
                    // SecureString length.
                    _secureText.RemoveAt(this.SelectionStart);
                }

                return true;
            }

            // Ctrl together with Alt is excluded, so only plain Ctrl+C and Ctrl+V set the flag.
            if ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.Alt) != Keys.Alt)
            {
                if ((keyData & Keys.KeyCode) == Keys.V || (keyData & Keys.KeyCode) == Keys.C)
                {
                    _processMessage = true;
                }
            }
            return base.IsInputKey(keyData);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 770)
            {
                // An empty clipboard ends handling here without calling the base, so nothing
                // changes.
                string clipboardText = Clipboard.GetText();
                if (string.IsNullOrEmpty(clipboardText))
                {
                    return;
                }
                for (int x = 0; x < this.SelectionLength; x++)
                {
                    _secureText.RemoveAt(this.SelectionStart);
                }
                for (int y = 0; y < clipboardText.Length; y++)
                {
                    // Example: with "abcd" stored and selection start 1, length 2, pasting "XY"
                    // first leaves "ad", then gives "aXYd" with the caret at 3.
                    _secureText.InsertAt(this.SelectionStart + y, clipboardText[y]);
                }

                var selStart = this.SelectionStart + clipboardText.Length;

                base.Text = new string(PasswordChar, _secureText.Length);
                this.SelectionStart = selStart;
                // Leaves the caret after the pasted text with no selection.
                this.SelectionLength = 0;
            }
            else
            {
                // All messages other than 770 keep the normal TextBox handling.
                base.WndProc(ref m);
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
