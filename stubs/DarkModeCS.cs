// Stand-in for the DarkModeForms library, which no package registry here serves.
// It only gives the form and its controls a dark background with light text; a colour
// that a control was given itself is kept. The two flags are taken and have no effect.
using System.Drawing;
using System.Windows.Forms;

namespace DarkModeForms
{
    public class DarkModeCS
    {
        private static readonly Color Background = Color.FromArgb(32, 32, 32);
        private static readonly Color ControlBackground = Color.FromArgb(48, 48, 48);
        private static readonly Color Text = Color.FromArgb(230, 230, 230);

        public DarkModeCS(Form form, bool firstOption, bool secondOption)
        {
            form.BackColor = Background;
            form.ForeColor = Text;
            ApplyTheme(form.Controls);
        }

        private static void ApplyTheme(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                // System colours are the defaults; anything else was chosen for the control.
                if (control.BackColor.IsSystemColor)
                {
                    control.BackColor = ControlBackground;
                }
                if (control.ForeColor.IsSystemColor)
                {
                    control.ForeColor = Text;
                }
                ApplyTheme(control.Controls);
            }
        }
    }
}
