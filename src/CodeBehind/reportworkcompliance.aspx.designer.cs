namespace ulbempworkplan
{
    public partial class reportworkcompliance
    {
        protected global::System.Web.UI.WebControls.Label lblUser;
        protected global::System.Web.UI.WebControls.DropDownList ddlULB;
        protected global::System.Web.UI.WebControls.CheckBox chkAllULB;
        protected global::System.Web.UI.HtmlControls.HtmlSelect hdndropid;
        protected global::System.Web.UI.HtmlControls.HtmlInputText hdnMonth;
        protected global::System.Web.UI.HtmlControls.HtmlInputText hdnYear;
        protected global::System.Web.UI.HtmlControls.HtmlInputText hdnWeek;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdvrole;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdvulb;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdvUserId;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdndeptid;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdnreportfrom;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_show;
        protected global::System.Web.UI.WebControls.Label lblloginrole;
        protected global::System.Web.UI.WebControls.Label lblloginulb;
        protected global::System.Web.UI.WebControls.Label lblmonth;
        protected global::System.Web.UI.WebControls.Label lblyear;
        protected global::System.Web.UI.WebControls.Label lblcurweek;
    }
}
