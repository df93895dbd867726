// Stand-in for AquaControls.AquaGauge, written for this project from its callers
// (RennoRex/src/HandsDistributionForm*.cs) alone: a round dial with a scale from MinValue to
// MaxValue, a needle at Value, a band around RecommendedValue ThresholdPercent of the scale wide,
// DialText and the value, a glossy highlight as strong as Glossiness (percent).
// Value is kept as given (not clamped); only the needle stops at the ends of the scale.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AquaControls
{
    /// <summary>
    /// Each property setter stores its value and calls Invalidate, and OnPaint redraws the whole
    /// face from the fields every time. Values are mapped through AngleOf onto a 270-degree arc
    /// starting at 135 degrees. A control whose smaller side is under 22 pixels draws nothing.
    /// </summary>
    public class AquaGauge : Control
    {
        private const float StartAngle = 135F;
        private const float SweepAngle = 270F;

        private Color dialColor = Color.Lavender;
        private string dialText = "";
        private float glossiness = 70F;
        private float minValue;
        private float maxValue = 100F;
        private float recommendedValue;
        private float thresholdPercent;
        private float value;

        public AquaGauge()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public Color DialColor
        {
            get { return dialColor; }
            set { dialColor = value; Invalidate(); }
        }

        public string DialText
        {
            get { return dialText; }
            set { dialText = value ?? ""; Invalidate(); }
        }

        public float Glossiness
        {
            get { return glossiness; }
            set { glossiness = value; Invalidate(); }
        }

        public float MinValue
        {
            get { return minValue; }
            set { minValue = value; Invalidate(); }
        }

        public float MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; Invalidate(); }
        }

        public float RecommendedValue
        {
            get { return recommendedValue; }
            set { recommendedValue = value; Invalidate(); }
        }

        public float ThresholdPercent
        {
            get { return thresholdPercent; }
            set { thresholdPercent = value; Invalidate(); }
        }

        public float Value
        {
            get { return value; }
            set { this.value = value; Invalidate(); }
        }

        // Angle (degrees, clockwise from 3 o'clock) of a value on the scale, held to the scale's ends.
        private float AngleOf(float v)
        {
            float range = maxValue - minValue;
            float fraction = range > 0 ? (v - minValue) / range : 0F;
            fraction = Math.Max(0F, Math.Min(1F, fraction));
            return StartAngle + fraction * SweepAngle;
        }

        private static PointF OnCircle(PointF centre, float radius, float angle)
        {
            double a = angle * Math.PI / 180.0;
            return new PointF(centre.X + radius * (float)Math.Cos(a), centre.Y + radius * (float)Math.Sin(a));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            float size = Math.Min(ClientSize.Width, ClientSize.Height) - 2;
            if (size < 20) return;
            RectangleF outer = new RectangleF((ClientSize.Width - size) / 2F, (ClientSize.Height - size) / 2F, size, size);
            PointF centre = new PointF(outer.X + size / 2F, outer.Y + size / 2F);
            float rim = size * 0.04F;
            RectangleF dial = RectangleF.Inflate(outer, -rim, -rim);
            float radius = dial.Width / 2F;

            // rim and dial
            using (LinearGradientBrush rimBrush = new LinearGradientBrush(outer, Color.Gainsboro, Color.DimGray, 45F))
                g.FillEllipse(rimBrush, outer);
            using (LinearGradientBrush dialBrush = new LinearGradientBrush(dial, ControlPaint.Light(dialColor, 0.6F), dialColor, 90F))
                g.FillEllipse(dialBrush, dial);

            Color ink = dialColor.GetBrightness() < 0.5F ? Color.White : Color.Black;

            // band around the recommended value
            if (thresholdPercent > 0 && maxValue > minValue)
            {
                float half = (maxValue - minValue) * thresholdPercent / 200F;
                float from = AngleOf(recommendedValue - half);
                float to = AngleOf(recommendedValue + half);
                RectangleF band = RectangleF.Inflate(dial, -radius * 0.12F, -radius * 0.12F);
                using (Pen bandPen = new Pen(Color.FromArgb(200, Color.LimeGreen), radius * 0.06F))
                    if (to > from) g.DrawArc(bandPen, band, from, to - from);
            }

            // scale: ten divisions, numbered, with minor ticks
            using (Pen major = new Pen(ink, Math.Max(1F, radius * 0.02F)))
            using (Pen minor = new Pen(ink, 1F))
            using (Font numberFont = new Font(Font.FontFamily, Math.Max(6F, radius * 0.09F), FontStyle.Regular, GraphicsUnit.Pixel))
            using (SolidBrush inkBrush = new SolidBrush(ink))
            using (StringFormat centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                for (int i = 0; i <= 50; i++)
                {
                    float angle = StartAngle + SweepAngle * i / 50F;
                    bool isMajor = i % 5 == 0;
                    float inner = radius * (isMajor ? 0.78F : 0.84F);
                    g.DrawLine(isMajor ? major : minor, OnCircle(centre, inner, angle), OnCircle(centre, radius * 0.9F, angle));
                    if (!isMajor) continue;
                    float number = minValue + (maxValue - minValue) * i / 50F;
                    g.DrawString(number.ToString("0.##"), numberFont, inkBrush, OnCircle(centre, radius * 0.64F, angle), centred);
                }

                // dial text and value
                if (dialText.Length > 0)
                    g.DrawString(dialText, Font, inkBrush, new PointF(centre.X, centre.Y + radius * 0.32F), centred);
                RectangleF box = new RectangleF(centre.X - radius * 0.28F, centre.Y + radius * 0.5F, radius * 0.56F, radius * 0.22F);
                g.FillRectangle(Brushes.WhiteSmoke, box);
                g.DrawRectangle(Pens.DimGray, box.X, box.Y, box.Width, box.Height);
                using (SolidBrush foreBrush = new SolidBrush(ForeColor))
                    g.DrawString(value.ToString("0.##"), Font, foreBrush, box, centred);
            }

            // needle
            float needleAngle = AngleOf(value);
            PointF tip = OnCircle(centre, radius * 0.82F, needleAngle);
            PointF left = OnCircle(centre, radius * 0.05F, needleAngle - 90F);
            PointF right = OnCircle(centre, radius * 0.05F, needleAngle + 90F);
            PointF tail = OnCircle(centre, radius * 0.15F, needleAngle + 180F);
            g.FillPolygon(Brushes.OrangeRed, new[] { tip, left, tail, right });
            float hub = radius * 0.08F;
            g.FillEllipse(Brushes.DimGray, centre.X - hub, centre.Y - hub, hub * 2, hub * 2);

            // gloss over the upper half of the dial
            int alpha = (int)Math.Max(0F, Math.Min(255F, glossiness * 255F / 100F));
            if (alpha > 0)
            {
                RectangleF gloss = new RectangleF(dial.X + radius * 0.2F, dial.Y + radius * 0.05F, radius * 1.6F, radius);
                using (LinearGradientBrush glossBrush = new LinearGradientBrush(gloss,
                    Color.FromArgb(alpha, Color.White), Color.FromArgb(0, Color.White), 90F))
                    g.FillEllipse(glossBrush, gloss);
            }
        }
    }
}
