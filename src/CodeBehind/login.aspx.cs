using System;
using System.Data;

namespace ulbempworkplan
{
    public partial class login : System.Web.UI.Page
    {
        DataAccessClass objDB = new DataAccessClass();

        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        protected void btnLogin_Click(object sender, EventArgs e)
        {
            if (txtLoginName.Text == "" || txtPassword.Text == "")
            {
                lblMessage.Text = "Enter the login name and the password.";
                return;
            }
            DataTable dt = objDB.GetDS("select * from tbl_UserLogin where LoginName='" + SqlText(txtLoginName.Text) + "'").Tables[0];
            if (dt.Rows.Count == 0 || !BCrypt.Net.BCrypt.Verify(txtPassword.Text, dt.Rows[0]["Password"].ToString()))
            {
                lblMessage.Text = "Wrong login name or password.";
                return;
            }
            DataRow user = dt.Rows[0];
            Session["USERID"] = user["UserId"].ToString();
            Session["LOGINNAME"] = user["LoginName"].ToString();
            Session["Role"] = user["Role"].ToString();
            Session["ULB"] = user["ULB"].ToString();
            Session["RoleType"] = user["RoleType"].ToString();
            Session["Region"] = user["Region"].ToString();
            Session["RoleBlockName"] = user["RoleBlockName"].ToString();
            Response.Redirect("reportworkcompliance.aspx");
        }
    }
}
