<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LoginUI.aspx.cs" Inherits="BingMapProjectBetaVersion.Admin.LoginUI" %>
<!DOCTYPE html>
<html>
<head><title>Login</title></head>
<body>
    <form id="form1" runat="server"></form>
</body>
</html>
