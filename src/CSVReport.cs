using System.Web;

namespace ulbempworkplan
{
    public class CSVReport
    {
        public void GetCSVReport()
        {
            HttpContext context = HttpContext.Current;
            object data = context.Session["WORKPLANDETAILS"];
            context.Response.Clear();
            context.Response.ContentType = "text/csv";
            context.Response.AddHeader("Content-Disposition", "attachment; filename=WorkComplianceReport.csv");
            context.Response.Write(data == null ? "" : data.ToString());
            context.Response.End();
        }
    }
}
