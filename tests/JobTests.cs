/*
 * Checks pages served by the shared Site fixture through Browser sessions that keep cookies and
 * post back hidden form fields. Each test builds its own Browser, so each starts a fresh session.
 * Press needs an earlier Get or Press, because it reads __VIEWSTATE and __EVENTVALIDATION from the
 * last stored page. The map tests match inline script text exactly, so changes to its spacing or
 * order break them.
 */
using Xunit;

namespace SiteTests;

/// <summary>
/// Joining the "site" collection gives every test the same Site instance, so start.sh runs once and
/// these tests never run in parallel.
/// </summary>
[Collection("site")]
public class JobTests(Site site)
{
    [Fact]
    public void PagesAnswerWithTheirForms()
    {
        var browser = new Browser(site);
        Assert.Contains("id=\"form1\"", browser.Get("Admin/LoginUI.aspx"));
        var admin = browser.Get("Admin/AdminUI.aspx");
        Assert.Contains("<body id=\"body\">", admin);
        Assert.Contains("id=\"form1\"", admin);
        Assert.Contains("<div id=\"mapDiv\"", browser.Get("Default.aspx"));
    }

    [Fact]
    public void NewSessionGetsThePushpinScript()
    {
        var page = new Browser(site).Get("Default.aspx");
        Assert.Contains("map.setCenter(location, startZoom)", page);
        Assert.Contains("var marker = new GMarker(latlng);map.addOverlay(marker);", page);
        Assert.Contains("map.openInfoWindow(latlng, document.createTextNode('Test hiển thị!'))", page);
        Assert.Contains("window.onload = initialize;window.onunload = GUnload;", page);
        Assert.DoesNotContain("GPolygon", page);
    }

    [Fact]
    public void LookupThenPushpinSwitchTheMapScript()
    {
        var browser = new Browser(site);
        // Loads the page first so that Press has hidden fields to post back.
        browser.Get("Default.aspx");
        var page = browser.Press("lookup");
        Assert.Contains("<form method=\"post\" action=\"Default.aspx\"", page);
        Assert.Contains("new GPolygon(", page);
        // Nine coordinate pairs, pointX[0] through pointX[8], must be followed by a loop bound of
        // 9.
        Assert.Contains("pointX[0]=37.44624;pointY[0]=-122.11544;pointX[1]=37.44338;pointY[1]=-122.10943;"
            + "pointX[2]=37.44338;pointY[2]=-122.11303;pointX[3]=37.43193;pointY[3]=-122.09981;"
            + "pointX[4]=37.4292;pointY[4]=-122.09655;pointX[5]=37.42906;pointY[5]=-122.09947;"
            + "pointX[6]=37.4352;pointY[6]=-122.13792;pointX[7]=37.43861;pointY[7]=-122.14479;"
            + "pointX[8]=37.44474;pointY[8]=-122.12591;for (var i = 0; i < 9; i++)", page);
        Assert.DoesNotContain("openInfoWindow", page);
        page = browser.Press("pushpin");
        Assert.Contains("openInfoWindow", page);
        Assert.DoesNotContain("GPolygon", page);
    }

    [Fact]
    public void PressedTabShowsAsChosenForTheSession()
    {
        var browser = new Browser(site);
        Assert.Contains("id=\"tt_hover\"", browser.Get("Default.aspx"));
        // The array is filled in order, so the plain Get runs after the press and shows that the
        // tab is kept for the session.
        foreach (var page in new[] { browser.Press("td"), browser.Get("Default.aspx") })
        {
            Assert.Contains("id=\"td_hover\"", page);
            Assert.Contains("id=\"tt\"", page);
            Assert.DoesNotContain("id=\"tt_hover\"", page);
            Assert.DoesNotContain("id=\"td\"", page);
        }
    }

    [Fact]
    public void LeftMenuShowsTheChosenPanelAlone()
    {
        var browser = new Browser(site);
        browser.Get("Default.aspx");
        // With image: false, the name is posted as __EVENTTARGET instead of as click coordinates.
        var page = browser.Press("lbtnLienHe2", image: false);
        Assert.Contains("<h3>Liên hệ</h3>", page);
        Assert.DoesNotContain("<h3>Di động</h3>", page);
        Assert.DoesNotContain("<h3>Hướng dẫn</h3>", page);
        page = browser.Press("lbtnDuongDi2", image: false);
        Assert.DoesNotContain("<h3>", page);
    }
}
