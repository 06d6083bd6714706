/*
 * xUnit tests that build a fresh frmMain for each test, show it with page 2 selected, and read
 * private fields of 日志.Ins by reflection; Dispose closes that form after the test.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Sunny.UI;
using Xunit;
using ZeppLifeAutoUpdate;
using ZeppLifeAutoUpdate.Pages;

public class 日志Tests : IDisposable
{
    private readonly frmMain form = new frmMain();

    public 日志Tests()
    {
        form.Show();
        form.SelectPage(2);
        // Processes pending window messages so that showing the form and selecting the tab take
        // effect before a test starts.
        Application.DoEvents();
    }

    public void Dispose() => form.Dispose();

    /// <summary>
    /// GetField returns null for a wrong name, so a misspelt field fails here with
    /// NullReferenceException.
    /// </summary>
    private T Field<T>(string name) =>
        (T)typeof(日志).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(日志.Ins);

    private UIRichTextBox Log => Field<UIRichTextBox>("rTxtLog");

    [Fact]
    public void LinesLoggedOnTheUiThreadArriveInOrderWithTimeAndCaretAtEnd()
    {
        日志.Ins.UpdateLog("一");
        日志.Ins.UpdateLog("二");
        Assert.Matches(@"^\d\d:\d\d:\d\d\t 一\r?\n\d\d:\d\d:\d\d\t 二\r?\n$", Log.Text);
        Assert.Equal(Log.Text.Length, Log.SelectionStart);
    }

    [Fact]
    public void LineLoggedFromAnotherThreadArrives()
    {
        Task task = Task.Run(() => 日志.Ins.UpdateLog("后台"));
        while (!task.IsCompleted) Application.DoEvents();
        Assert.EndsWith("\t 后台", Log.Text.TrimEnd());
    }

    [Fact]
    public void ClearLogEmptiesTheBox()
    {
        日志.Ins.UpdateLog("旧");
        Field<UISymbolButton>("btnClearLog").PerformClick();
        Assert.Equal("", Log.Text);
        日志.Ins.UpdateLog("新");
        Assert.Matches(@"^\d\d:\d\d:\d\d\t 新\r?\n$", Log.Text);
    }

    [Fact]
    public void BackToConsoleBringsPageOneToTheFront()
    {
        Assert.True(日志.Ins.Visible);
        Field<UISymbolButton>("btnBackToConsole").PerformClick();
        // Controls[0] is the TabControl that the UIForm constructor adds.
        Assert.Equal("控制台", ((TabControl)form.Controls[0]).SelectedTab.Text);
        Assert.False(日志.Ins.Visible);
    }
}
