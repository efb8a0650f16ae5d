/*
 * Uses xUnit to click the form's single button and check that the shown file exists as a .jpg.
 * Further tests check GetImgType's extension mapping, and that both network calls return null when
 * nothing answers on local port 1.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApp1;
using Xunit;

public class Tests
{
    [Fact]
    public void ClickSavesAndShowsImageOfTheDay()
    {
        var form = new Form1();
        form.Show();
        form.Controls.OfType<Button>().Single().PerformClick();
        // Load sets ImageLocation to the saved path, so this is the downloaded file.
        string shown = form.Controls.OfType<PictureBox>().Single().ImageLocation;
        Assert.True(File.Exists(shown));
        Assert.Equal(".jpg", Path.GetExtension(shown));
    }

    /// <summary>
    /// bmp is expected to map to .png, and an empty url to an empty string.
    /// </summary>
    [Theory]
    [InlineData("a/b.gif", ".gif")]
    [InlineData("a/b.jpg", ".jpg")]
    [InlineData("a/b.jpeg", ".jpeg")]
    [InlineData("a/b.bmp", ".png")]
    [InlineData("", "")]
    public void GetImgTypeMapsExtension(string url, string type) =>
        Assert.Equal(type, new HttpHelper().GetImgType(url));

    [Fact]
    public void GetDocumentTextGivesNullWhenNothingAnswers() =>
        Assert.Null(new HttpHelper().GetDocumentText("http://127.0.0.1:1/"));

    [Fact]
    public void DownLoadImgGivesNullWhenDownloadFails() =>
        Assert.Null(new HttpHelper().DownLoadImg("http://127.0.0.1:1/a.jpg", Path.GetTempPath()));
}
