using System;
using System.Drawing;
using System.Windows.Forms;

namespace GUIComponents
{
	/// <summary>
	/// A panel with a transparent background that draws an image (the seat's shield) stretched
	/// over itself, with the player's name and stack on it.
	/// </summary>
	public class TransparentPanel : System.Windows.Forms.Panel
	{
		private Image _image;
		private string _playerName;
		private decimal _stack;
		private bool _painting;

		public TransparentPanel()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint |
				ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
			BackColor = Color.Transparent;
		}

		public Image Image
		{
			get{return _image;}
			set{_image = value; Invalidate();}
		}
		public string PlayerName
		{
			get{return _playerName;}
			set{_playerName = value; Invalidate();}
		}
		public decimal Stack
		{
			get{return _stack;}
			set{_stack = value; Invalidate();}
		}

		/// <summary>
		/// Paints the panel again with its current image, name and stack, so that a repainted
		/// parent shows through it. The parent paints itself under the panel while the panel
		/// paints its transparent background; a call from there is skipped, or the two would
		/// repaint each other without end.
		/// </summary>
		public void Redraw()
		{
			if (!_painting)
			{
				Invalidate();
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			_painting = true;
			try
			{
				base.OnPaintBackground(e);
			}
			finally
			{
				_painting = false;
			}
		}

		/// <summary>
		/// The name goes on the upper part of the image and the stack below it; the lower part is
		/// left to the controls the panel holds (the equity box).
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (_image != null)
			{
				e.Graphics.DrawImage(_image, ClientRectangle);
			}
			StringFormat centred = new StringFormat();
			centred.Alignment = StringAlignment.Center;
			centred.LineAlignment = StringAlignment.Center;
			int line = Height / 4;
			using (Brush brush = new SolidBrush(ForeColor))
			{
				if (_playerName != null)
				{
					e.Graphics.DrawString(_playerName, Font, brush, new RectangleF(0, line / 2, Width, line), centred);
				}
				e.Graphics.DrawString("$" + _stack.ToString("n2"), Font, brush, new RectangleF(0, line / 2 + line, Width, line), centred);
			}
		}
	}
}
