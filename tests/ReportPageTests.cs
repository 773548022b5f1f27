using System.Text.RegularExpressions;
using Xunit;

namespace ulbempworkplan.Tests;

public class TestData
{
    public TestData() => Browser.Sql(@"
        delete from tbl_UserLogin where LoginName like 'test-%';
        delete from tbl_ULBMapping where ULB_ID like 'T_';
        delete from ULB_ULBMaster where ULB_ID like 'T_';
        delete from tbl_WorkCompliance where WorkYear = 2001;
        insert into ULB_ULBMaster values ('T1','Test One','TD1'),('T2','Test Two','TD1'),('T3','Test Three','TD1'),('T4','Test Four','TD2');
        insert into tbl_ULBMapping values ('T1','TB1'),('T2','TB1'),('T3','TB2'),('T4','TB1');
        insert into tbl_UserLogin values ('t1','test-region',crypt('pw',gen_salt('bf')),'5','T1','R','TD1','TB1'),
            ('t2','test-ulb',crypt('pw',gen_salt('bf')),'5','T3','U','',''),('t3','test-mwwn',crypt('pw',gen_salt('bf')),'9','T1','','','');
        insert into tbl_WorkCompliance (ULB_ID,WorkDate,WorkMonth,WorkYear,WeekNo,StaffName,WorkCompliance) values
            ('T1','2001-03-05',3,2001,1,'Asha','Drains cleaned, ""desilted""'),('T2','2001-03-06',3,2001,1,'Bala','Roads swept'),
            ('T1','2001-03-13',3,2001,2,'Chitra','Lights fixed'),('T2','2001-03-14',3,2001,2,'Dev','Bins emptied'),
            ('T1','2001-04-02',4,2001,1,'Esha','Taxes billed');");
}

public class ReportPageTests : IClassFixture<TestData>
{
    const string Header = "ULB,Date,Month,Week,Staff Name,Designation,Designation-Other,Department,Department-Other,Scheme,Scheme-Other,Work Compliance";

    static string[] UlbList(string page) =>
        Regex.Matches(Regex.Match(page, "<select name=\"ddlULB\"[\\s\\S]*?</select>").Value, ">([^<]*)</option>")
            .Select(m => m.Groups[1].Value).ToArray();

    [Fact]
    public async Task ReportWithoutSignInRedirectsToLogout()
    {
        Assert.EndsWith("logout.aspx", await new Browser().RedirectOf("reportworkcompliance.aspx"));
    }

    [Fact]
    public async Task SignInChecksThePassword()
    {
        var browser = new Browser();
        await browser.SignIn("test-region", "wrong");
        Assert.EndsWith("/login.aspx", browser.Url);
        Assert.Contains("Wrong login name or password.", browser.Page);

        await browser.SignIn("test-region", "pw");
        Assert.EndsWith("/reportworkcompliance.aspx", browser.Url);
        Assert.Contains("id=\"lblUser\">test-region<", browser.Page);
    }

    [Fact]
    public async Task UlbListFollowsTheRole()
    {
        var browser = new Browser();
        await browser.SignIn("test-region", "pw");
        Assert.Equal(new[] { "Select ULB", "Test One", "Test Two" }, UlbList(browser.Page));
        await browser.SignIn("test-ulb", "pw");
        Assert.Equal(new[] { "Select ULB", "Test Three" }, UlbList(browser.Page));
        await browser.SignIn("test-mwwn", "pw");
        Assert.Equal(new[] { "Select ULB" }, UlbList(browser.Page));
    }

    [Fact]
    public async Task LogoutEndsTheSession()
    {
        var browser = new Browser();
        await browser.SignIn("test-region", "pw");
        Assert.Null(await browser.RedirectOf("reportworkcompliance.aspx"));
        await browser.Post(("__EVENTTARGET", "linkLogout"), ("__EVENTARGUMENT", ""));
        Assert.EndsWith("/login.aspx", browser.Url);
        Assert.EndsWith("logout.aspx", await browser.RedirectOf("reportworkcompliance.aspx"));
    }

    [Fact]
    public async Task ReportByMonthForOneUlb()
    {
        var browser = new Browser();
        await browser.SignIn("test-region", "pw");
        await browser.Post(("ddlULB", "T1"), ("hdndropid", "1"), ("hdnMonth", "3"), ("hdnYear", "2001"), ("hdnWeek", ""), ("btnShow", "Show"));
        var csv = await browser.Post(("ddlULB", "T1"), ("hdndropid", "1"), ("btnExprotExcel.x", "9"), ("btnExprotExcel.y", "9"));
        Assert.Equal("attachment", browser.Response.Content.Headers.ContentDisposition?.DispositionType);
        Assert.Equal(Header + "\r\nTest One,05-Mar-2001,3,1,Asha,,,,,,,\"Drains cleaned, \"\"desilted\"\"\"\r\nTest One,13-Mar-2001,3,2,Chitra,,,,,,,Lights fixed", csv);
    }

    [Fact]
    public async Task ReportByWeekForAllUlbs()
    {
        var browser = new Browser();
        await browser.SignIn("test-region", "pw");
        await browser.Post(("ddlULB", "0"), ("chkAllULB", "on"), ("hdndropid", "2"), ("hdnMonth", "3"), ("hdnYear", "2001"), ("hdnWeek", "2"), ("btnShow", "Show"));
        var csv = await browser.Post(("ddlULB", "0"), ("hdndropid", "2"), ("__EVENTTARGET", "Linkdownload"), ("__EVENTARGUMENT", ""));
        Assert.Equal(Header + "\r\nTest One,13-Mar-2001,3,2,Chitra,,,,,,,Lights fixed\r\nTest Two,14-Mar-2001,3,2,Dev,,,,,,,Bins emptied", csv);
    }

    [Fact]
    public async Task DownloadBeforeShowIsEmpty()
    {
        var browser = new Browser();
        await browser.SignIn("test-region", "pw");
        Assert.Equal("", await browser.Post(("ddlULB", "0"), ("hdndropid", "1"), ("btnExprotExcel.x", "9"), ("btnExprotExcel.y", "9")));
        Assert.Equal("attachment", browser.Response.Content.Headers.ContentDisposition?.DispositionType);
    }
}
