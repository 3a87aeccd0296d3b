/*
 * A button that, while held down, clears the mask character of an attached SecureTextBox and
 * restores it on release, swapping between two embedded icons to match. InitEyeButton loads and
 * shrinks both icons into one image list, sizes the button and wires MouseDown and MouseUp
 * handlers that share that list and the saved mask character. Assigning SecureTextBox captures the
 * box's current PasswordChar so that release puts back the same character.
 */
namespace Cyretix.As.Oib.UserManagement.Proxy.UI
{
  using System.Drawing;
  using System.IO;
  using System.Reflection;
  using System.Windows.Forms;
  using System.ComponentModel;

  internal class EyeButton : Button
  {
    private SecureTextBox _secureTextBox;
    /// <summary>
    /// Mask character restored on mouse up; InitEyeButton sets it to '*' and the SecureTextBox
    /// setter overwrites it with the box's own value.
    /// </summary>
    private char _passwordChar;
    private IContainer components;

    public EyeButton()
    {
      InitializeComponent();
      InitEyeButton();
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(true)]
    public SecureTextBox SecureTextBox
    {
      get
      {
        return _secureTextBox;
      }

      set
      {
        _secureTextBox = value;
        if (_secureTextBox != null) 
        {
          _passwordChar = _secureTextBox.PasswordChar;
        }
      }
    }

    [Localizable(true)]
    new public Size Size
    {
      get
      {
        return base.Size;
      }
      set
      {
        // Width is forced to height plus 2, whatever width is requested: asking for 30x20 gives
        // 22x20, while 24x22 stays 24x22.
        base.Size = new Size(value.Height + 2, value.Height);

        if (this.Image != null)
        {
          // Rescales the current image to leave an 8 px horizontal and 6 px vertical margin, so
          // 24x22 gives a 16x16 icon.
          this.Image = new Bitmap(this.Image, new Size(base.Size.Width - 8, base.Size.Height - 6));
        }
      }
    }

    public override string Text
    {
      get
      {
        // Always empty so that only the icon is drawn.
        return "";
      }
    }

    protected void InitEyeButton()
    {
      Size originalSize = new Size(24, 22);
      Size resizedIcon = new Size(originalSize.Width - 8, originalSize.Height - 6);

      ImageList imageList = new ImageList();

      SuspendLayout();
      Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Cyretix.As.Oib.UserManagement.Proxy.Images.masked.png");
      imageList.Images.Add(ResizeImage(new Bitmap(stream), resizedIcon));
      stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Cyretix.As.Oib.UserManagement.Proxy.Images.unmasked.png");
      imageList.Images.Add(ResizeImage(new Bitmap(stream), resizedIcon));

      Padding = new Padding(0);
      TabStop = false;
      // Image is still null here, so the Size setter only applies the width rule and does not
      // rescale.
      Size = originalSize;
      UseVisualStyleBackColor = false;
      BackColor = Color.Transparent;
      ForeColor = Color.Transparent;
      Image = imageList.Images[0];
      ImageAlign = ContentAlignment.MiddleCenter;
      _passwordChar = '*';
      
      MouseDown += delegate(object sender, MouseEventArgs e)
                      {
                        if (_secureTextBox != null)
                        {
                          // Clears the mask character for as long as the button is held.
                          _secureTextBox.PasswordChar = '\0';
                        }
                        Image = imageList.Images[1];
                      };

      MouseUp += delegate(object sender, MouseEventArgs e)
                  {
                    if (_secureTextBox != null)
                    {
                      _secureTextBox.PasswordChar = _passwordChar;
                    }
                    Image = imageList.Images[0];
                  };

      ResumeLayout(true);
    }

    private static Image ResizeImage(Image imgToResize, Size size)
    {
      return new Bitmap(imgToResize, size);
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
      components = new System.ComponentModel.Container();
    }
  }
}
