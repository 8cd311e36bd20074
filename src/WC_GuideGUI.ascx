<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WC_GuideGUI.ascx.cs" Inherits="BingMapProjectBetaVersion.WC_GuideGUI" %>
<h3>Hướng dẫn</h3>
<p>Lookup: nhấp vào bản đồ để vẽ hình vuông quanh điểm đó và đánh dấu các điểm mẫu bên trong. Pushpin: nhấp để đặt một điểm đánh dấu.</p>
