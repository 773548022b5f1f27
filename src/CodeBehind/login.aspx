<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="login.aspx.cs" Inherits="ulbempworkplan.login" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8">
    <title>Sign in</title>
</head>
<body>
    <form id="form1" runat="server">
        <table border="0" cellspacing="9" cellpadding="8">
            <tr><td colspan="2" align="center" bgcolor="#003366"><font color="#fff"><b>Sign in</b></font></td></tr>
            <tr><td><b>Login Name : </b></td><td><asp:TextBox ID="txtLoginName" runat="server"></asp:TextBox></td></tr>
            <tr><td><b>Password : </b></td><td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password"></asp:TextBox></td></tr>
            <tr><td colspan="2" align="center"><asp:Button ID="btnLogin" runat="server" Text="Login" OnClick="btnLogin_Click" /></td></tr>
            <tr><td colspan="2"><asp:Label ID="lblMessage" runat="server" ForeColor="Red"></asp:Label></td></tr>
        </table>
    </form>
</body>
</html>
