/*
 * Builds a work-compliance report as CSV text and leaves it in session for a separate CSV export
 * object to deliver. On first load, Page_Load checks four session values and copies them into
 * hidden fields and labels. It fills the ULB drop-down with a role-dependent query and, when
 * hdnreportfrom is "MY", calls SetInitialRow to build the report for the current month and week
 * straight away. btnShow_Click builds the same report for a month or week chosen on the page,
 * either for the selected ULB or with ULB 0. Both paths run the WorkComplianceReport procedure,
 * quote fields with CsvText, join a fixed 12-column header and the rows into text, and store both
 * under COLUMNHEADERS and WORKPLANDETAILS, where the export handlers' GetCSVReport call follows.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

namespace ulbempworkplan
{
    public partial class reportworkcompliance : System.Web.UI.Page
    {
        /// <summary>
        /// Runs raw SQL strings and returns DataSets; every query on this page goes through it.
        /// </summary>
        DataAccessClass objDB = new DataAccessClass();
        CSVReport objCSVReport = new CSVReport();
        /// <summary>
        /// Assigned only by SetInitialRow; btnShow_Click declares its own local dt and
        /// Columnheaders, which hide these fields.
        /// </summary>
        DataTable dt;
        StringBuilder objData = new StringBuilder();
        string[] Columnheaders;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request; on postbacks the drop-down items, labels and hidden
            // fields return through view state, and rebinding here would duplicate items because
            // AppendDataBoundItems is set.
            if (!IsPostBack)
            {
                // All four session keys must be present; if any is missing, the user is sent to
                // logout.aspx and nothing is bound.
                if (Session["Role"] != null && Session["ULB"] != null && Session["USERID"] != null && Session["LOGINNAME"] != null)
                {
                    hdvrole.Value = Session["Role"].ToString();
                    hdvulb.Value = Session["ULB"].ToString();
                    hdvUserId.Value = Session["USERID"].ToString();
                    lblloginrole.Text = hdvrole.Value;

                    lblUser.Text = Session["LOGINNAME"].ToString();
                    // Role "9" gets only the unmapped ULBs of the department in hdndeptid. Other
                    // roles get the role-type query, but only when the report is not "MY"; in the
                    // "MY" case their drop-down is left empty.
                    if (hdvrole.Value == "9")
                    {
                       
                        // The placeholder is inserted before DataBind, and AppendDataBoundItems
                        // keeps it as item 0 with value "0" ahead of the bound rows.
                        ddlULB.Items.Insert(0, new ListItem("Select ULB", "0"));
                        Bind_ddlULBMWWN();
                        if (hdnreportfrom.Value == "MY")
                        {
                            SetInitialRow();
                            div_show.Visible = true;

                        }
                 
                    }
                    else
                    { if (hdnreportfrom.Value=="MY")
                        {
                            SetInitialRow();
                            div_show.Visible = true;

                        }
                        else
                        {
                            ddlULB.Items.Insert(0, new ListItem("Select ULB","0"));
                            Bind_ddlULB();
                            
                        }
                    }


                }
                else
                {
                    Response.Redirect("logout.aspx");
                }
            }
        }
        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted SQL literal built around
        /// it, e.g. O'Neil becomes O''Neil. Null stays null and concatenates as empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Rewrites the table in place so each string cell containing a comma, double quote, CR or
        /// LF becomes one CSV field: the cell is wrapped in quotes and inner quotes are doubled,
        /// e.g. a,"b" becomes "a,""b""". Non-string cells are left as they are.
        /// </summary>
        private static void CsvText(DataTable table)
        {
            foreach (DataRow row in table.Rows)
                foreach (DataColumn column in table.Columns)
                    if (row[column] is string value && value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
                        row[column] = "\"" + value.Replace("\"", "\"\"") + "\"";
        }
        public void Bind_ddlULB()
        {
            string strReg;
            // Picks the ULB list by role type: "R" filters by the session's Region and
            // RoleBlockName, "U" lists only the user's own mapped ULB, and any other type filters
            // by the department in hdndeptid.
            if (Session["RoleType"].ToString() == "R")
            {
                strReg = "SELECT distinct U.ULB_ID,ULB_Name FROM ULB_ULBMaster U,tbl_ULBMapping M Where Div_Id='" + SqlText(Session["Region"].ToString()) + "' and U.ULB_id=M.ULB_ID and Block_id='" + SqlText(Session["RoleBlockName"].ToString()) + "'  ORDER BY ULB_Name";

            }
            else if (Session["RoleType"].ToString() == "U")
            {
                strReg = "SELECT distinct U.ULB_ID,ULB_Name FROM ULB_ULBMaster U,tbl_ULBMapping M Where U.ULB_id=M.ULB_ID and U.ULB_Id in(select ULB_ID from tbl_ULBMapping where ULB_Id='" + SqlText(hdvulb.Value) + "') ORDER BY ULB_Name";

            }
            else
            {
                strReg = "SELECT distinct U.ULB_ID,ULB_Name FROM ULB_ULBMaster U,tbl_ULBMapping M Where U.ULB_id=M.ULB_ID and Div_Id='" + SqlText(hdndeptid.Value) + "' ORDER BY ULB_Name";
            }
            // Binding to the DataSet uses its first table, whose ULB_Name and ULB_ID columns
            // become the item text and value.
            DataSet dsULB = objDB.GetDS(strReg);
            ddlULB.DataSource = dsULB;
            ddlULB.DataTextField = "ULB_Name";
            ddlULB.DataValueField = "ULB_ID";
            ddlULB.AppendDataBoundItems = true;
            ddlULB.DataBind();
        }
        public void Bind_ddlULBMWWN()
        {
            string strReg;
            // Lists the department's ULBs that have no row in tbl_ULBMapping, which is the
            // opposite of Bind_ddlULB's join on that table.
            strReg = "select ULB_ID , ULB_name from ULB_ULBMaster where Div_Id='" + SqlText(hdndeptid.Value) + "' and ULB_ID not in (select ULB_ID from tbl_ULBMapping) ORDER BY ULB_name";


            DataSet dsULB = objDB.GetDS(strReg);
            ddlULB.DataSource = dsULB;
            ddlULB.DataTextField = "ULB_Name";
            ddlULB.DataValueField = "ULB_ID";
            ddlULB.AppendDataBoundItems = true;
            ddlULB.DataBind();
        }
        private void SetInitialRow()
        {
            
            lblloginrole.Text = hdvrole.Value;
            lblloginulb.Text = hdvulb.Value;
            // Month is the unpadded number 1 to 12 and is passed to the procedure as text, along
            // with the year.
            lblmonth.Text = DateTime.Now.Month.ToString();
            int curyear = DateTime.Now.Year;
            lblyear.Text = curyear.ToString();
            int currentweek;
            // Finds the week whose datefrom–dateto range contains today within the current work
            // year. If no row matches, lblcurweek keeps whatever text it already had, and that
            // text is sent as the week.
            string strwk = "select weeknumber from tblweekdate where '" + System.DateTime.Now.ToString("dd-MMM-yyyy") + "' between datefrom and dateto and workyear='" + curyear + "'";
            DataSet ds = objDB.GetDS(strwk);
            if (ds.Tables[0].Rows.Count > 0)
            {
                currentweek = Convert.ToInt32(ds.Tables[0].Rows[0]["weeknumber"].ToString());
             lblcurweek.Text = currentweek.ToString();
            }
        

            // This local builder, not the field of the same name, is what ends up in session.
            StringBuilder objData = new StringBuilder();

            // The header order must match the column order of the procedure's result, since rows
            // are written by position 0 to 11.
            Columnheaders = new string[12];
            Columnheaders[0] = "ULB";
            Columnheaders[1] = "Date";
            Columnheaders[2] = "Month";
            Columnheaders[3] = "Week";
            Columnheaders[4] = "Staff Name";
            Columnheaders[5] = "Designation";
            Columnheaders[6] = "Designation-Other";
            Columnheaders[7] = "Department";
            Columnheaders[8] = "Department-Other";
            Columnheaders[9] = "Scheme";
            Columnheaders[10] = "Scheme-Other";
            
            Columnheaders[11] = "Work Compliance";
            // Joins the headers with commas and no trailing comma, giving "ULB,Date,...,Work
            // Compliance".
            for (int i = 0; i < Columnheaders.Length; i++)
            {
                if (i == (Columnheaders.Length - 1))
                    objData.Append(Columnheaders[i]);
                else
                    objData.Append(Columnheaders[i] + ",");
            }

            // Current-period report: role, ULB, month, year and week all come from the labels set
            // above, and hdndeptid is sent as @mwwnulb.
            dt = objDB.GetDS("exec WorkComplianceReport @role='" + SqlText(lblloginrole.Text) + "',@mwwnulb='" + SqlText(hdndeptid.Value) + "',@ulb='"+ SqlText(lblloginulb.Text)+ "',@month='" + SqlText(lblmonth.Text) + "',@year='" + SqlText(lblyear.Text)+ "' ,@week='" + SqlText(lblcurweek.Text) + "'").Tables[0];
            // Must run before the rows are concatenated, because the loop below adds no quoting of
            // its own.
            CsvText(dt);
            // Each row is preceded by CRLF, so lines are separated and the text ends without a
            // trailing line break. An empty result leaves only the header line.
            for (int i = 0; (i <= (dt.Rows.Count - 1)); i++)
            {
                objData.Append("\r\n");
                objData.Append(dt.Rows[i][0].ToString() + ",");
                objData.Append(dt.Rows[i][1].ToString() + ",");
                objData.Append(dt.Rows[i][2].ToString() + ",");
                objData.Append(dt.Rows[i][3].ToString() + ",");
                objData.Append(dt.Rows[i][4].ToString() + ",");
                objData.Append(dt.Rows[i][5].ToString() + ",");
                objData.Append(dt.Rows[i][6].ToString() + ",");
                objData.Append(dt.Rows[i][7].ToString() + ",");
                objData.Append(dt.Rows[i][8].ToString() + ",");
                objData.Append(dt.Rows[i][9].ToString() + ",");
                objData.Append(dt.Rows[i][10].ToString() + ",");
         
                objData.Append(dt.Rows[i][11].ToString());
            }

            // Session.Add replaces any earlier value under the same key, so the last report built
            // is the one stored.
            Session.Add("COLUMNHEADERS", Columnheaders);
            Session.Add("WORKPLANDETAILS", objData);
        }

        protected void btnExprotExcel_Click(object sender, ImageClickEventArgs e)
        {
            // GetCSVReport receives no arguments from this page; the page's only hand-off is the
            // two session entries written by SetInitialRow or btnShow_Click.
            objCSVReport.GetCSVReport();
        }

        protected void linkDownload_Click(object sender, EventArgs e)
        {
            objCSVReport.GetCSVReport();
        }

        protected void linkLogout_Click(object sender, EventArgs e)
        {
            // Logging out goes through the same page used when the session check in Page_Load
            // fails.
            Response.Redirect("logout.aspx");
        }

        protected void btnShow_Click(object sender, EventArgs e)
        {
            // Rebuilds the header exactly as SetInitialRow does, so both paths store the same
            // column layout.
            StringBuilder objData = new StringBuilder();
            string[] Columnheaders;
            DataTable dt;
            Columnheaders = new string[12];
            Columnheaders[0] = "ULB";
            Columnheaders[1] = "Date";
            Columnheaders[2] = "Month";
            Columnheaders[3] = "Week";
            Columnheaders[4] = "Staff Name";
            Columnheaders[5] = "Designation";
            Columnheaders[6] = "Designation-Other";
            Columnheaders[7] = "Department";
            Columnheaders[8] = "Department-Other";
            Columnheaders[9] = "Scheme";
            Columnheaders[10] = "Scheme-Other";
            Columnheaders[11] = "Work Compliance";
            for (int i = 0; i < Columnheaders.Length; i++)
            {
                if (i == (Columnheaders.Length - 1))
                    objData.Append(Columnheaders[i]);
                else
                    objData.Append(Columnheaders[i] + ",");
            }
            // Array.IndexOf gives the position of hdndropid's number in this array: 0 for value 1,
            // which is the monthly report with week 0, and 1 for value 2, which is the weekly
            // report using hdnWeek. Values 3 to 5 and any other number match neither branch, so
            // only the header line is stored. Text that is not a number makes Convert.ToInt32
            // throw.
            int[] iWeindex = new int[] { 1, 2, 3, 4,5 };
            if (Array.IndexOf(iWeindex, Convert.ToInt32(hdndropid.Value)) == 0)
            {
                // When chkAllULB is checked, the ULB argument is the literal 0 instead of
                // ddlULB.SelectedValue.
                if (chkAllULB.Checked)
                {
                    if (hdndropid.Value == "1")
                    {
                        // Monthly query: month and year come from the hidden fields, and the week
                        // is sent as 0.
                        dt = objDB.GetDS("exec WorkComplianceReport @role ='" + SqlText(lblloginrole.Text) +  "',@mwwnulb ='" + SqlText(hdndeptid.Value) + "',@ulb ='" + 0 + "',@month ='" + SqlText(hdnMonth.Value) + "',@year ='" + SqlText(hdnYear.Value) + "',@week ='" + 0 + "'").Tables[0];
                        CsvText(dt);

                        for (int i = 0; (i <= (dt.Rows.Count - 1)); i++)
                        {
                            objData.Append("\r\n");
                            objData.Append(dt.Rows[i][0].ToString() + ",");
                            objData.Append(dt.Rows[i][1].ToString() + ",");
                            objData.Append(dt.Rows[i][2].ToString() + ",");
                            objData.Append(dt.Rows[i][3].ToString() + ",");
                            objData.Append(dt.Rows[i][4].ToString() + ",");
                            objData.Append(dt.Rows[i][5].ToString() + ",");
                            objData.Append(dt.Rows[i][6].ToString() + ",");
                            objData.Append(dt.Rows[i][7].ToString() + ",");
                            objData.Append(dt.Rows[i][8].ToString() + ",");
                            objData.Append(dt.Rows[i][9].ToString()+ ",");
                            objData.Append(dt.Rows[i][10].ToString() + ",");
                            objData.Append(dt.Rows[i][11].ToString());
                           
                        }
                    }
                    
                }
                else
                {
                    if (hdndropid.Value == "1")
                    {

                        // Same monthly query, limited to the ULB chosen in the drop-down; its
                        // placeholder value is also "0".
                        dt = objDB.GetDS("exec WorkComplianceReport @role ='" + SqlText(lblloginrole.Text) + "',@mwwnulb ='" + SqlText(hdndeptid.Value) + "',@ulb ='" + SqlText(ddlULB.SelectedValue) + "',@month ='" + SqlText(hdnMonth.Value) + "',@year ='" + SqlText(hdnYear.Value) + "',@week ='" + 0 + "'").Tables[0];
                        CsvText(dt);

                        for (int i = 0; (i <= (dt.Rows.Count - 1)); i++)
                        {
                            objData.Append("\r\n");
                            objData.Append(dt.Rows[i][0].ToString() + ",");
                            objData.Append(dt.Rows[i][1].ToString() + ",");
                            objData.Append(dt.Rows[i][2].ToString() + ",");
                            objData.Append(dt.Rows[i][3].ToString() + ",");
                            objData.Append(dt.Rows[i][4].ToString() + ",");
                            objData.Append(dt.Rows[i][5].ToString() + ",");
                            objData.Append(dt.Rows[i][6].ToString() + ",");
                            objData.Append(dt.Rows[i][7].ToString() + ",");
                            objData.Append(dt.Rows[i][8].ToString() + ",");
                            objData.Append(dt.Rows[i][9].ToString() + ",");
                            objData.Append(dt.Rows[i][10].ToString() + ",");
                            objData.Append(dt.Rows[i][11].ToString());

                        }
                    }
                   
                }
            }
            else if (Array.IndexOf(iWeindex, Convert.ToInt32(hdndropid.Value)) == 1)
            {
                if (chkAllULB.Checked)
                {
                    if (hdndropid.Value == "2")
                    {
                        // Weekly query: hdnWeek supplies the week alongside month and year, with
                        // ULB 0.
                        dt = objDB.GetDS("exec WorkComplianceReport @role ='" + SqlText(lblloginrole.Text) + "',@mwwnulb ='" + SqlText(hdndeptid.Value) + "',@ulb ='" + 0 + "',@month ='" + SqlText(hdnMonth.Value) + "',@year ='" + SqlText(hdnYear.Value) + "',@week ='" + SqlText(hdnWeek.Value) + "'").Tables[0];
                        CsvText(dt);

                        for (int i = 0; (i <= (dt.Rows.Count - 1)); i++)
                        {
                            objData.Append("\r\n");
                            objData.Append(dt.Rows[i][0].ToString() + ",");
                            objData.Append(dt.Rows[i][1].ToString() + ",");
                            objData.Append(dt.Rows[i][2].ToString() + ",");
                            objData.Append(dt.Rows[i][3].ToString() + ",");
                            objData.Append(dt.Rows[i][4].ToString() + ",");
                            objData.Append(dt.Rows[i][5].ToString() + ",");
                            objData.Append(dt.Rows[i][6].ToString() + ",");
                            objData.Append(dt.Rows[i][7].ToString() + ",");
                            objData.Append(dt.Rows[i][8].ToString() + ",");
                            objData.Append(dt.Rows[i][9].ToString() + ",");
                            objData.Append(dt.Rows[i][10].ToString() + ",");
                            objData.Append(dt.Rows[i][11].ToString());

                        }
                    }
                }
                else
                {
                    if (hdndropid.Value == "2")
                    {
                        // Weekly query for the selected ULB; the rows are written the same way as
                        // in the other three branches.
                        dt = objDB.GetDS("exec WorkComplianceReport @role ='" + SqlText(lblloginrole.Text) + "',@mwwnulb ='" + SqlText(hdndeptid.Value) + "',@ulb ='" + SqlText(ddlULB.SelectedValue) + "',@month ='" + SqlText(hdnMonth.Value) + "',@year ='" + SqlText(hdnYear.Value) + "',@week ='" + SqlText(hdnWeek.Value) + "'").Tables[0];
                        CsvText(dt);
                        for (int i = 0; (i <= (dt.Rows.Count - 1)); i++)
                        {
                            objData.Append("\r\n");
                            objData.Append(dt.Rows[i][0].ToString() + ",");
                            objData.Append(dt.Rows[i][1].ToString() + ",");
                            objData.Append(dt.Rows[i][2].ToString() + ",");
                            objData.Append(dt.Rows[i][3].ToString() + ",");
                            objData.Append(dt.Rows[i][4].ToString() + ",");
                            objData.Append(dt.Rows[i][5].ToString() + ",");
                            objData.Append(dt.Rows[i][6].ToString() + ",");
                            objData.Append(dt.Rows[i][7].ToString() + ",");
                            objData.Append(dt.Rows[i][8].ToString() + ",");
                            objData.Append(dt.Rows[i][9].ToString() + ",");
                            objData.Append(dt.Rows[i][10].ToString() + ",");
                            objData.Append(dt.Rows[i][11].ToString());

                        }
                    }
                   
                }
            }
            // Stores the result even when no branch ran, which overwrites any earlier report with
            // a header-only one.
            Session.Add("COLUMNHEADERS", Columnheaders);
            Session.Add("WORKPLANDETAILS", objData);
        }
    }
}
