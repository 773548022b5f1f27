<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="reportworkcompliance.aspx.cs" Inherits="ulbempworkplan.reportworkcompliance" %>

<!DOCTYPE html>
<html>
<head runat="server" id="Head1">
	<!-- Basic Page Info -->
	<meta charset="utf-8">
	<title>ALLAREL</title>


	
	
	
	<svg xmlns="http://www.w3.org/2000/svg" width="16" height="16" fill="currentColor" class="bi bi-alarm" viewBox="0 0 16 16">
  
	<!-- Mobile Specific Metas -->
	<meta name="viewport" content="width=device-width, initial-scale=1, maximum-scale=1">

	<!-- Google Font -->
	<link href="https://fonts.googleapis.com/css2?family=Inter:wght@300;400;500;600;700;800&display=swap" rel="stylesheet">
	<!-- CSS -->
	<link rel="stylesheet" type="text/css" href="vendors/styles/core.css">
	<link rel="stylesheet" type="text/css" href="vendors/styles/icon-font.min.css">
	<link rel="stylesheet" type="text/css" href="src/plugins/jvectormap/jquery-jvectormap-2.0.3.css">
	<link rel="stylesheet" type="text/css" href="vendors/styles/style.css">

	<!-- Global site tag (gtag.js) - Google Analytics -->
	<script async src="https://www.googletagmanager.com/gtag/js?id=UA-XXXXXXXXX-X"></script>
	
    <script type="text/javascript">
	    window.dataLayer = window.dataLayer || [];
	    function gtag() { dataLayer.push(arguments); }
	    gtag('js', new Date());

	    gtag('config', 'UA-XXXXXXXXX-X');
	</script>
    <style>
            .blink {
                animation: blinker 3.5s linear infinite;
                color: yellow;
                font-family: sans-serif;
            }
            @keyframes blinker {
                50% {
                    opacity: 0;
                }
            }
        </style>
	<style type="text/css">
    
     

        .button
        {   
            
            background-color: rgb(110,120,104);
            float: left;
            line-height: 11px; /* 21px (Button Background) = 5px (padding-top) + 11px (font-size) + 5px(padding-bottom) */
            height: 21px; /* Button Background Height */
            padding-left: 9px;  
            text-decoration: none;
            font-weight: bold;
            color: white;
            font-size: 11px;    
        }

        .rounded-corners {
          border-radius: 20px;
          background-color: rgb(38,75,116);
          color : White;
        }
        a:link.button, a:visited.button, a:active.button
        {
            color: white;
            text-decoration: none;
            margin-right: 10px;
        }

        a.button:hover
        { 
            background-position: bottom left;
        }

        a.button span, a.button span 
        {
            background: transparent url('../../Images/ButtonRight.gif') no-repeat top right;    
            display: block;
            padding: 5px 9px 5px 0; /*Set 9px below to match value of 'padding-left' value above*/
        }

        a.button:hover span
        { 
            background-position: bottom right;
            color: white;
        }


    
    </style>
    <style type="text/css">
        .content-table
        {
	        border-collapse: collapse;
	        margin: 25px 0;
	        font-size: 0.9em;
	        min-width: 400px;
	        border-radius: 5px 5px 0 0;
	        overflow: hidden;
	        box-shadow: 0 0 20px rgba(0, 0, 0, 0.15);
	        
        }

        .content-table thead tr
        {
	        background-color : #007A61;
	        color : white;;
	        text-align: left;
	        font-weight: bold;
	
        }
        .content-table th:active-header
        {
            background-color : #007A61;
	        color : white;;
        }
        .content-table td {
	        padding: 12px 15px;
        }
        .content-table tbody tr{
	        border-bottom: 1px solid #dddddd;
        }

        .content-table tbody tr:active-row{
        font-weight: bold;
        color: #007A61;
        

        }
        .content-table tbody tr:nth-of-type(even) {
         background-color: rgb(71,133,209);
         color : White;
        }
        .content-table tbody tr:last-of-type {
        border-bottom: 2px sold #007A61;
         color: white;
        }
</style>
</head>
<body>
	  <form id="form1" runat="server">
	 <asp:ScriptManager ID="ScriptManager_1" runat="server"></asp:ScriptManager>
   
	<div class="header" style="background-color:rgb(14,120,95)">
		<div class="header-left">
			<div class="menu-icon dw dw-menu"></div>
			<div class="search-toggle-icon dw dw-search2" data-toggle="header_search"></div>
			<div class="header-search" >
				
					<div class="form-group mb-0">
						  <table width="100%" border="0">
                            <tr>
                                <td>
                                    <font color="white">SBM > Home</font> 
                                    <span id="Span1" runat="server" style="color:White">&nbsp; | &nbsp;</span>
                                    <span id="Span2" runat="server" style="color:White">&nbsp;&nbsp;Logged in User: &nbsp; <asp:Label ID="lblUser" runat="server" Text=""></asp:Label></span>                                         
                    <!--Welcome Message-->
                                                   
                                </td>
                    <!--Back to previous & Logout-->        
                                <td align="right">
                                   
                                </td>                    
                            </tr>
                        </table>        
					</div>
				
			</div>
		</div>
		<div class="header-right">
			<div class="Dashboard1-setting user-notification">
				<div class="dropdown">
					<asp:LinkButton ID="linkLogout" runat="server" style="color:rgb(234,209,58); font-weight:bolder" OnClick="linkLogout_Click">Logout</asp:LinkButton>
				</div>
			</div>
	

                   
	
						<span class="user-name"></span>
					</a>
					<div class="dropdown-menu dropdown-menu-right dropdown-menu-icon-list" style="color:black;font-size:22px; font-weight:bold;">
						  <a id="A17" runat="server" class="dropdown-item" href="#"><i >User Management</i></a>
                         <a id="A38" runat="server" class="dropdown-item" href="#"><i class="mtext">Screen Permission</i></a>
                         <a id="A39" runat="server" class="dropdown-item" href="#"><i class="mtext">Change Password</i></a>
                         <a id="A48" runat="server" class="dropdown-item" href="#"><i class="mtext">Backup</i></a>
						  <a class="nav-link" href="#"><i >Logout</i></a>
					</div>
				</div>
			</div>
			
		</div>
	</div>

	<div class="right-sidebar" >
		<div class="sidebar-title">
			<h3 class="weight-600 font-16 text-blue">
				Layout Settings
				<span class="btn-block font-weight-400 font-12">User Interface Settings</span>
			</h3>
			<div class="close-sidebar" data-toggle="right-sidebar-close">
				<i class="icon-copy ion-close-round"></i>
			</div>
		</div>
		<div class="right-sidebar-body customscroll">
			<div class="right-sidebar-body-content">
				

				

				<h4 class="weight-600 font-18 pb-10">Menu Dropdown Icon</h4>
				<div class="sidebar-radio-group pb-10 mb-10">
					<div class="custom-control custom-radio custom-control-inline">
						<input type="radio" id="sidebaricon-1" name="menu-dropdown-icon" class="custom-control-input" value="icon-style-1" checked="">
						<label class="custom-control-label" for="sidebaricon-1"><i class="fa fa-angle-down"></i></label>
					</div>
					<div class="custom-control custom-radio custom-control-inline">
						<input type="radio" id="sidebaricon-2" name="menu-dropdown-icon" class="custom-control-input" value="icon-style-2">
						<label class="custom-control-label" for="sidebaricon-2"><i class="ion-plus-round"></i></label>
					</div>
					<div class="custom-control custom-radio custom-control-inline">
						<input type="radio" id="sidebaricon-3" name="menu-dropdown-icon" class="custom-control-input" value="icon-style-3">
						<label class="custom-control-label" for="sidebaricon-3"><i class="fa fa-angle-double-right"></i></label>
					</div>
				</div>

				<h4 class="weight-600 font-18 pb-10">Menu List Icon</h4>
				<div class="sidebar-radio-group pb-30 mb-10">
					<div class="custom-control custom-radio custom-control-inline">
						<input type="radio" id="sidebariconlist-1" name="menu-list-icon" class="custom-control-input" value="icon-list-style-1" checked="">
						<label class="custom-control-label" for="sidebariconlist-1"><i class="ion-minus-round"></i></label>
					</div>
					<div class="custom-control custom-radio custom-control-inline">
						<input type="radio" id="sidebariconlist-2" name="menu-list-icon" class="custom-control-input" value="icon-list-style-2">
						<label class="custom-control-label" for="sidebariconlist-2"><i class="fa fa-circle-o" aria-hidden="true"></i></label>
					</div>
					<div class="custom-control custom-radio custom-control-inline">
						<input type="radio" id="sidebariconlist-3" name="menu-list-icon" class="custom-control-input" value="icon-list-style-3">
						<label class="custom-control-label" for="sidebariconlist-3"><i class="dw dw-check"></i></label>
					</div>
					<div class="custom-control custom-radio custom-control-inline">
						<input type="radio" id="sidebariconlist-4" name="menu-list-icon" class="custom-control-input" value="icon-list-style-4" checked="">
						<label class="custom-control-label" for="sidebariconlist-4"><i class="icon-copy dw dw-next-2"></i></label>
					</div>
					<div class="custom-control custom-radio custom-control-inline">
						<input type="radio" id="sidebariconlist-5" name="menu-list-icon" class="custom-control-input" value="icon-list-style-5">
						<label class="custom-control-label" for="sidebariconlist-5"><i class="dw dw-fast-forward-1"></i></label>
					</div>
					<div class="custom-control custom-radio custom-control-inline">
						<input type="radio" id="sidebariconlist-6" name="menu-list-icon" class="custom-control-input" value="icon-list-style-6">
						<label class="custom-control-label" for="sidebariconlist-6"><i class="dw dw-next"></i></label>
					</div>
				</div>

				
			</div>
		</div>
	</div>


	<div class="left-side-bar">
		<div class="brand-logo" style="background-color:white;">
			<a href="https://www.weldanor.example/">
				
				<img src="image/itslogo.png" alt="" class="light-logo">
			</a>
			<div class="close-sidebar" data-toggle="left-sidebar-close">
				<i class="ion-close-round"></i>
			</div>
		</div>
		<div class="menu-block customscroll" style="background-color:rgb(8,68,118)">
			<div class="sidebar-menu">
				<ul id="accordion-menu">
					<li>
						<a href="default.aspx" class="dropdown-toggle">
							<span class="micon dw dw-house-1"></span><span class="mtext">Home</span>
						</a>
						
					</li>

                     <li>
						<a href="ChangePassword.aspx" class="dropdown-toggle">
							<span class="micon dw dw-house-1"></span><span class="mtext">Change Password</span>
						</a>
						
					</li>

                    <li id="Li2" runat="server" class="dropdown">
						<a href="javascript:;" class="dropdown-toggle">
							<span class="micon dw dw-apartment"></span><span class="mtext">Work Plan</span>
						</a>
						<ul class="submenu">
							<li><a id="A931" runat="server" href="workplan.aspx"><span class="micon dw dw-edit2">Data Entry</span></a></li>
                           
							<li><a id="A936" runat="server" href="reportworkplan.aspx"><span class="micon dw dw-invoice">Report</span></a></li>
	  				   </ul>
					</li>

                    <li id="Li1" runat="server" class="dropdown">
						<a href="javascript:;" class="dropdown-toggle">
							<span class="micon dw dw-apartment"></span><span class="mtext">Compliance</span>
						</a>
						<ul class="submenu">
							<li><a id="A1" runat="server" href="workcompliance.aspx"><span class="micon dw dw-edit2">Data Entry</span></a></li>
                           
							<li><a id="A2" runat="server" href="reportworkcompliance.aspx"><span class="micon dw dw-invoice">Report</span></a></li>
	  				   </ul>
					</li>

					

                  
					
				</ul>
                
			</div>
		</div>
	</div>
	<div class="mobile-menu-overlay"></div>
	 
    
	<div class="main-container">
    
        <hr style="height:2px;border-width:10px;color:rgb(0,176,80);background-color:rgb(0,176,80)" />
        <hr style="height:1px;border-width:4px;color:rgb(0,204,102);background-color:rgb(0,204,102)" />
		<div class="xs-pd-20-10 pd-ltr-20">
            
       
         <div style="width: 100%; text-align: center; font-size: 10pt; margin-top: 5px; margin-bottom: 5px; overflow-y: hidden; overflow-x: auto;">
                                

             

                                        <table border="0" style="width: 100%;" cellspacing="9" cellpadding="8">
                                            <tr>
                                                <td align="center" bgcolor="#003366" colspan="4" style="height: 40px;">
                                                    <font color="#fff"><b>Report on Work Compliances</b></font>
                                                </td>
                                            </tr>
                                            <tr>
                                                <td align="center" colspan="4" style="height: 40px;">
                                                    
                                                </td>
                                            </tr>
                                            <tr>
                                            
                                                <td style="text-align: left;">
                                                    <b>ULB : </b> </td><td align="left">
                                                        <asp:DropDownList ID="ddlULB" runat="server" Height="30px" Width="300px" CssClass="form-control" Font-Bold="true" Font-Size="14px"></asp:DropDownList>
                                                </td>
                                            </tr>
                                            
                                            <tr>
                                             <td><asp:Label ID="lblAllULB" runat="server" Text="All ULBs :"></asp:Label></td><td align="center">
                                                        <asp:CheckBox ID="chkAllULB" runat="server" />
                                            
                                            </tr>
                                            <tr>
                                                <td style="text-align: left;"><b>Report : </b></td><td align="left">
                                                    <select id="hdndropid" runat="server" class="form-control"><option value="1">By Month</option><option value="2">By Week</option></select>
                                                </td>
                                            </tr>
                                            <tr>
                                                <td style="text-align: left;"><b>Month : </b></td><td align="left"><input type="text" id="hdnMonth" runat="server" class="form-control" /></td>
                                            </tr>
                                            <tr>
                                                <td style="text-align: left;"><b>Year : </b></td><td align="left"><input type="text" id="hdnYear" runat="server" class="form-control" /></td>
                                            </tr>
                                            <tr>
                                                <td style="text-align: left;"><b>Week : </b></td><td align="left"><input type="text" id="hdnWeek" runat="server" class="form-control" /></td>
                                            </tr>
                                            <tr>
                                            <td colspan="4" align="centre">
                                                    <div style="width: 100%; text-align: center; font-size: 10pt; margin-top: 5px; margin-bottom: 5px;">
                                                    <center>
                                                    <asp:Button ID="btnShow" runat="server" Text="Show" style="width: 200px; height: 40px; font-size: 14pt; position: relative;  font-weight: 600; margin-top: 10px; top: 0px; left: 0px; background-color: color.blue;" CssClass="rounded-corners" OnClick="btnShow_Click" />
                                                                  
                                                    </center>
                                                </div>
                                            </td>
                                            </tr>
                                            <tr>
                                            <td align="left">
                                             <asp:LinkButton ID="Linkdownload" runat="server" style="color:blue; font-weight:bolder; text-align:right;" align="right" OnClick="linkDownload_Click">Download in CSV</asp:LinkButton>
                                            </td>
                                            <td colspan="3"align="right">
                                             <asp:ImageButton ID="btnExprotExcel" runat="server" ImageUrl="image\export_to_excel.png" Width="100px" Height="75px" OnClick="btnExprotExcel_Click" />
                                            </td>
                                            </tr>
                                            </table>
                                            <table id="tableReport" runat="server" border="1" class="content-table">
                                                <tr style="background-color:#00617A; color:White;">
                                                    <td>ULB</td>
                                                    <td>Date</td>
                                                    <td>Scheme</td>
                                                    <td>Scheme-Other</td>
                                                    <td>Department</td>
                                                    <td>Department-Other</td>
                                                    <td>Designation></td>
                                                    <td>Designation-Other</td>
                                                    <td>Staff Name</td>
                                                    <td>Year</td>
                                                    <td>Month</td>
                                                    <td>Week</td><td>Work Plan Entered</td>
                                                    <td>Work Plan Details</td>
                                                    <td>Work Compliance</td>
                                                </tr>
                                            </table>
                                   
                               
                                <input type="hidden" id="hdvrole" runat="server" />
                                <input type="hidden" id="hdvulb" runat="server" />
                                <input type="hidden" id="hdvUserId" runat="server" />
                                <input type="hidden" id="hdndeptid" runat="server" />
                                <input type="hidden" id="hdnreportfrom" runat="server" />
                                <div id="div_show" runat="server" visible="false">
                                    <asp:Label ID="lblloginrole" runat="server"></asp:Label>
                                    <asp:Label ID="lblloginulb" runat="server"></asp:Label>
                                    <asp:Label ID="lblmonth" runat="server"></asp:Label>
                                    <asp:Label ID="lblyear" runat="server"></asp:Label>
                                    <asp:Label ID="lblcurweek" runat="server"></asp:Label>
                                </div>
                                
                            </div>
                              
		
			
			
			<div class="footer-wrap pd-0 mb-20 card-box" style="color: rgb(108,94,10); font-weight:bold;">
				© All Rights Reserved
Powered By:TALNONO
			</div>
		</div>
	</div>
	<!-- js -->
	<script src="vendors/scripts/core.js"></script>
	<script src="vendors/scripts/script.min.js"></script>
	<script src="vendors/scripts/process.js"></script>
	<script src="vendors/scripts/layout-settings.js"></script>
	<script src="src/plugins/jQuery-Knob-master/jquery.knob.min.js"></script>
	<script src="src/plugins/highcharts-6.0.7/code/highcharts.js"></script>
	<script src="src/plugins/highcharts-6.0.7/code/highcharts-more.js"></script>
	<script src="src/plugins/jvectormap/jquery-jvectormap-2.0.3.min.js"></script>
	<script src="src/plugins/jvectormap/jquery-jvectormap-world-mill-en.js"></script>
	<script src="vendors/scripts/Dashboard12.js"></script>
		 </form>
   
    
   
</body>
</html>
