// Stand-in for the SplashAboutScreen library's splash control, which can't be had here: a plain
// user control that shows the version, product name and description given to it, sized to sit
// inside the splash's and the About box's group box, above its OK button.
using System.Drawing;
using System.Windows.Forms;

namespace SplashAboutScreen
{
    public class splash : UserControl
    {
        public splash(string version, string productName, string description)
        {
            Size = new Size(298, 270);
            int top = 40;
            foreach (string text in new[] { productName, version, description })
            {
                Controls.Add(new Label
                {
                    Text = text,
                    Location = new Point(0, top),
                    Size = new Size(298, 40),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font(Font.FontFamily, top == 40 ? 14F : 10F)
                });
                top += 60;
            }
        }
    }
}
