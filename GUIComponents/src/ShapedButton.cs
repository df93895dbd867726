using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GUIComponents
{
	/// <summary>
	/// A round, borderless button that shows only its BackgroundImage, stretched over the
	/// button, on a transparent background.
	/// </summary>
	public class ShapedButton : System.Windows.Forms.Button
	{
		public ShapedButton()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			FlatStyle = FlatStyle.Flat;
			FlatAppearance.BorderSize = 0;
			BackColor = Color.Transparent;
		}

		/// <summary>
		/// The button's shape is the ellipse inside its bounds; clicks outside it are not taken.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			GraphicsPath shape = new GraphicsPath();
			shape.AddEllipse(0, 0, Width, Height);
			Region = new Region(shape);
		}

		protected override void OnPaint(PaintEventArgs pevent)
		{
			// The parent shows through the transparent background; no border, focus rectangle or
			// text is drawn.
			OnPaintBackground(pevent);
			if (BackgroundImage != null)
			{
				pevent.Graphics.DrawImage(BackgroundImage, ClientRectangle);
			}
		}
	}
}
