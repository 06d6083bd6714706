/*
 * Stand-in for the SunnyUI control library, which no package registry here serves: only the members
 * the program calls, each type built on the WinForms control that it is like. Symbol icons are not drawn.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIPage : Form
    {
        public UIPage()
        {
            TopLevel = false;
            FormBorderStyle = FormBorderStyle.None;
            Dock = DockStyle.Fill;
        }

        public bool AllowShowTitle { get; set; }
        public bool ShowTitle { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ShowTitle) DrawTitle(this, e.Graphics);
        }

        // Draws the control's Text as a title in the band that its top padding leaves.
        internal static void DrawTitle(Control control, Graphics graphics)
        {
            Rectangle band = new Rectangle(0, 0, control.Width, control.Padding.Top);
            graphics.FillRectangle(Brushes.SteelBlue, band);
            TextRenderer.DrawText(graphics, control.Text, control.Font, band, Color.White);
        }
    }

    public class UIForm : Form
    {
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };

        public UIForm()
        {
            Controls.Add(tabs);
        }

        public void AddPage(UIPage page, int index)
        {
            TabPage tab = new TabPage(page.Text) { Tag = index };
            tab.Controls.Add(page);
            page.Show();
            tabs.TabPages.Add(tab);
        }

        public void SelectPage(int pageIndex)
        {
            foreach (TabPage tab in tabs.TabPages)
                if ((int)tab.Tag == pageIndex) tabs.SelectedTab = tab;
        }
    }

    public class UISymbolButton : Button
    {
        public Font TipsFont { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
        public int Symbol { get; set; }
        public Point SymbolOffset { get; set; }
        public int SymbolSize { get; set; }
    }

    public class UITitlePanel : Panel
    {
        public bool ShowText { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public Rectangle ZoomScaleRect { get; set; }

        /// <summary>
        /// This stub draws the title band on every paint and only stores ShowText and
        /// TextAlignment, so neither has any effect here; SunnyUI's title panel places its title
        /// text by TextAlignment.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            UIPage.DrawTitle(this, e.Graphics);
        }
    }

    public class UIRichTextBox : RichTextBox
    {
        public Color FillColor { get => BackColor; set => BackColor = value; }
        public bool ShowText { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }
}
