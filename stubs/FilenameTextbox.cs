// Stand-in for the FilenameTextbox of the outside BSFControls library, which can't be had: a
// TextBox that drops the characters a file name can't hold, whether typed or pasted.
using System;
using System.IO;
using System.Windows.Forms;

namespace BSFControls.UserControls
{
    public class FilenameTextbox : TextBox
    {
        protected override void OnTextChanged(EventArgs e)
        {
            string valid = string.Concat(Text.Split(Path.GetInvalidFileNameChars()));
            if (valid != Text)
            {
                int caret = Math.Max(0, SelectionStart - (Text.Length - valid.Length));
                Text = valid;   // raises OnTextChanged again, with the valid text
                SelectionStart = caret;
                return;
            }
            base.OnTextChanged(e);
        }
    }
}
