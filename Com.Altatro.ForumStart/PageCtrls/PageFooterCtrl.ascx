<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="PageFooterCtrl.ascx.cs" Inherits="Com.Altatro.ForumStart.PageCtrls.PageFooterCtrl" %>
<div>Altatro</div>
