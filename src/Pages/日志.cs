/*
 * Keeps a static handle to the newest page so other code can call UpdateLog from any thread. Each
 * call runs on the UI thread, adds a timestamped line, and scrolls to it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace ZeppLifeAutoUpdate.Pages
{
    public class 日志 : UIPage
    {
        private UISymbolButton btnBackToConsole;
        private UISymbolButton btnClearLog;
        private UITitlePanel uiTitlePanel1;
        /// <summary>
        /// rTxtLog holds every log line; in this class only UpdateLog and the clear button write
        /// its Text.
        /// </summary>
        private UIRichTextBox rTxtLog;
        private IContainer components = null;

        public 日志()
        {
            // Each new page overwrites Ins, so Ins points to the most recently built page.
            Ins = this;
            InitializeComponent();
        }
        /// <summary>
        /// Ins stays null until the first page is constructed, so calling 日志.Ins.UpdateLog before
        /// then throws a NullReferenceException.
        /// </summary>
        public static 日志 Ins = null;

        /// <summary>
        /// 把数据更新到日志
        /// </summary>
        /// <param name="info">日志</param>
        public void UpdateLog(string info)
        {
            // Invoke blocks the calling thread until the append has run on the UI thread.
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    // For example, "done" at 14:05:09 becomes "14:05:09", a tab, a space, "done"
                    // and CRLF. The whole text is reassigned on every call.
                    rTxtLog.Text += DateTime.Now.ToString("HH:mm:ss\t ") + info + "\r\n"; /*最后一行添加内容*/
                    // The caret position is read after the append, so it lands after the new CRLF
                    // and the scroll shows the newest line.
                    rTxtLog.SelectionStart = rTxtLog.Text.Length;/*光标定位到文本最后*/
                    rTxtLog.ScrollToCaret();/*滚动到光标处*/
                }));
            }
            else
            {
                // This branch repeats the Invoke branch's steps directly, because the caller is
                // already on the UI thread.
                rTxtLog.Text += DateTime.Now.ToString("HH:mm:ss\t ") + info + "\r\n"; /*最后一行添加内容*/
                rTxtLog.SelectionStart = rTxtLog.Text.Length;/*光标定位到文本最后*/
                rTxtLog.ScrollToCaret();/*滚动到光标处*/
            }
        }

        private void btnBackToConsole_Click(object sender, EventArgs e)
        {
            // Navigation goes through the main window's static instance, not through this page's
            // parent.
            frmMain.Ins.SelectPage(1);
        }

        private void btnClearLog_Click(object sender, EventArgs e)
        {
            // After clearing, the next UpdateLog appends to empty text.
            rTxtLog.Text = null;
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned here, so only base disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// rTxtLog docks to fill uiTitlePanel1 below the panel's 35-pixel top padding. The panel is
        /// anchored on all four sides, so the log grows with the page, and the clear button is
        /// anchored top-right so it follows the right edge.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnBackToConsole = new UISymbolButton();
            this.btnClearLog = new UISymbolButton();
            this.uiTitlePanel1 = new UITitlePanel();
            this.rTxtLog = new UIRichTextBox();
            this.uiTitlePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBackToConsole
            // 
            this.btnBackToConsole.Cursor = Cursors.Hand;
            this.btnBackToConsole.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnBackToConsole.Location = new Point(3, 38);
            this.btnBackToConsole.MinimumSize = new Size(1, 1);
            this.btnBackToConsole.Name = "btnBackToConsole";
            this.btnBackToConsole.Size = new Size(132, 35);
            this.btnBackToConsole.TabIndex = 1;
            this.btnBackToConsole.Text = "返回控制台";
            this.btnBackToConsole.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnBackToConsole.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            this.btnBackToConsole.Click += new EventHandler(this.btnBackToConsole_Click);
            // 
            // btnClearLog
            // 
            this.btnClearLog.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnClearLog.Cursor = Cursors.Hand;
            this.btnClearLog.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnClearLog.Location = new Point(631, 38);
            this.btnClearLog.MinimumSize = new Size(1, 1);
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new Size(113, 35);
            this.btnClearLog.Symbol = 262189;
            this.btnClearLog.SymbolOffset = new Point(0, 1);
            this.btnClearLog.SymbolSize = 20;
            this.btnClearLog.TabIndex = 2;
            this.btnClearLog.Text = "清空日志";
            this.btnClearLog.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnClearLog.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            this.btnClearLog.Click += new EventHandler(this.btnClearLog_Click);
            // 
            // uiTitlePanel1
            // 
            this.uiTitlePanel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.uiTitlePanel1.Controls.Add(this.rTxtLog);
            this.uiTitlePanel1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiTitlePanel1.Location = new Point(4, 81);
            this.uiTitlePanel1.Margin = new Padding(4, 5, 4, 5);
            this.uiTitlePanel1.MinimumSize = new Size(1, 1);
            this.uiTitlePanel1.Name = "uiTitlePanel1";
            this.uiTitlePanel1.Padding = new Padding(0, 35, 0, 0);
            this.uiTitlePanel1.ShowText = false;
            this.uiTitlePanel1.Size = new Size(740, 479);
            this.uiTitlePanel1.TabIndex = 3;
            this.uiTitlePanel1.Text = "运行日志";
            this.uiTitlePanel1.TextAlignment = ContentAlignment.MiddleCenter;
            this.uiTitlePanel1.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // rTxtLog
            // 
            this.rTxtLog.Dock = DockStyle.Fill;
            this.rTxtLog.FillColor = Color.White;
            this.rTxtLog.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.rTxtLog.Location = new Point(0, 35);
            this.rTxtLog.Margin = new Padding(4, 5, 4, 5);
            this.rTxtLog.MinimumSize = new Size(1, 1);
            this.rTxtLog.Name = "rTxtLog";
            this.rTxtLog.Padding = new Padding(2);
            this.rTxtLog.ShowText = false;
            this.rTxtLog.Size = new Size(740, 444);
            this.rTxtLog.TabIndex = 0;
            this.rTxtLog.TextAlignment = ContentAlignment.MiddleCenter;
            this.rTxtLog.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // 日志
            // 
            this.AllowShowTitle = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(747, 565);
            this.Controls.Add(this.uiTitlePanel1);
            this.Controls.Add(this.btnClearLog);
            this.Controls.Add(this.btnBackToConsole);
            this.Name = "日志";
            this.Padding = new Padding(0, 35, 0, 0);
            this.ShowTitle = true;
            this.Text = "日志";
            this.uiTitlePanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
