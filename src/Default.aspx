<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="BingMapProjectBetaVersion.Default" %>
<%@ Register Src="~/WC_GuideGUI.ascx" TagPrefix="uc" TagName="Guide" %>
<%@ Register Src="~/WC_ContactGUI.ascx" TagPrefix="uc" TagName="Contact" %>
<%@ Register Src="~/WC_MobileGUI.ascx" TagPrefix="uc" TagName="Mobile" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Bản đồ</title>
    <script src="<%= System.Web.Configuration.WebConfigurationManager.AppSettings["MapApi"] %>"></script>
</head>
<body>
    <form id="form1" runat="server">
    <%-- The chosen top tab shows as its _hover panel, the other as pressable; tt when none is chosen. --%>
    <% if ("td".Equals(Session["MenuTab"])) { %>
        <asp:Panel ID="pn_tabmenutt" runat="server"><asp:ImageButton ID="tt" runat="server" ImageUrl="~/images/blank.png" AlternateText="tt" ToolTip="tt" OnClick="tt_Click" /></asp:Panel>
        <asp:Panel ID="pn_tabmenutd_hover" runat="server"><asp:ImageButton ID="td_hover" runat="server" ImageUrl="~/images/blank.png" AlternateText="td_hover" ToolTip="td_hover" /></asp:Panel>
    <% } else { %>
        <asp:Panel ID="pn_tabmenutt_hover" runat="server"><asp:ImageButton ID="tt_hover" runat="server" ImageUrl="~/images/blank.png" AlternateText="tt_hover" ToolTip="tt_hover" /></asp:Panel>
        <asp:Panel ID="pn_tabmenutd" runat="server"><asp:ImageButton ID="td" runat="server" ImageUrl="~/images/blank.png" AlternateText="td" ToolTip="td" OnClick="td_Click" /></asp:Panel>
    <% } %>
    <asp:ImageButton ID="lookup" runat="server" ImageUrl="~/images/blank.png" AlternateText="Lookup" ToolTip="Lookup" OnClick="LookUp_Click" />
    <asp:ImageButton ID="pushpin" runat="server" ImageUrl="~/images/blank.png" AlternateText="Pushpin" ToolTip="Pushpin" OnClick="Pushpin_Click" />
    <asp:Panel ID="pnLeftMenu" runat="server" style="float:left;width:200px">
        <asp:Panel ID="pnLeftMenu2" runat="server">
            <asp:LinkButton ID="lbtnDuongDi2" runat="server" Text="Đường đi" OnClick="duongdi_Click" /><br />
            <asp:LinkButton ID="lbtnLienHe2" runat="server" Text="Liên hệ" OnClick="lienhe_Click" /><br />
            <asp:LinkButton ID="lbtnDiDong2" runat="server" Text="Di động" OnClick="didong_Click" /><br />
            <asp:LinkButton ID="lbtnHuongDan2" runat="server" Text="Hướng dẫn" OnClick="huongdan_Click" />
        </asp:Panel>
        <%-- Only the chosen panel shows; none for duongdi, the route view being the map. --%>
        <% if ("huongdan".Equals(Session["LeftMenu"])) { %><uc:Guide ID="tabhuongdan" runat="server" /><% } %>
        <% if ("lienhe".Equals(Session["LeftMenu"])) { %><uc:Contact ID="tablienhe" runat="server" /><% } %>
        <% if ("didong".Equals(Session["LeftMenu"])) { %><uc:Mobile ID="tabdidong" runat="server" /><% } %>
    </asp:Panel>
    <div id="mapDiv" style="width:600px;height:400px;float:left"></div>
    <asp:Panel ID="pnFootertd" runat="server" style="clear:both">Bản đồ</asp:Panel>
    </form>
</body>
</html>
