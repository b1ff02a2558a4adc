<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="IconHeartEditCtrl.ascx.cs" Inherits="Com.Altatro.ForumStart.PageCtrls.Utils.IconHeartEditCtrl" %>
