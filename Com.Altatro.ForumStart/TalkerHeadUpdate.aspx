<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TalkerHeadUpdate.aspx.cs" Inherits="Com.Altatro.ForumStart.TalkerHeadUpdate" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>TalkerHeadUpdate</title></head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
