/*
 * Main window: a UIForm holding a plain page under index 1 and a 日志 page under index 2, published
 * through the static Ins.
 */
using System.Drawing;
using Sunny.UI;
using ZeppLifeAutoUpdate.Pages;

namespace ZeppLifeAutoUpdate
{
    public class frmMain : UIForm
    {
        public static frmMain Ins = null;

        public frmMain()
        {
            // Each new frmMain overwrites Ins, so it refers to the most recently constructed form.
            Ins = this;
            this.ClientSize = new Size(760, 620);
            this.AddPage(new UIPage { Text = "控制台" }, 1);
            this.AddPage(new 日志(), 2);
        }
    }
}
