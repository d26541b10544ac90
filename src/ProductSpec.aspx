<%@ Page MasterPageFile="~/Site.master" CodeFile="ProductSpec.aspx.cs" Inherits="ProductSpec" %>
