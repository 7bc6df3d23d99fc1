/*
 * Edits the land settings stored as XML in the landconfig column of the first B_Bull_Config row.
 * Page_Load parses that column and fills text boxes No1 to No18. EBtnSubmit_Click rebuilds a
 * LanConfig document from the posted fields. The save copies the row's ID, PetsConfig and Weather
 * straight from the Select_All row so only landconfig changes, or inserts a new row with the other
 * columns empty when none exists.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using EvreTix.BLL;
using EvreTix.Model;


public partial class manage_Bull_LandManage : System.Web.UI.Page
{
    protected B_Bull_Config cinfo = new B_Bull_Config();
    protected void Page_Load(object sender, EventArgs e)
    {
        EvreTix.Common.function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        lblText.Text = "草地管理";
        // There is no IsPostBack check, so the boxes are refilled from storage on every request,
        // the submit postback included. The click handler reads Request.Form, so this refill does
        // not change what gets saved.
        DataTable dt = cinfo.Select_All();
        if (dt != null && dt.Rows.Count > 0)
        {
            // A DBNull column becomes an empty string through ToString and is skipped by the check
            // below.
            string LanConfig = dt.Rows[0]["landconfig"].ToString();
            if (LanConfig != null && LanConfig != "")
            {
                XmlDocument myxmldom = new XmlDocument();  //xml文档实例
                myxmldom.XmlResolver = null;
                myxmldom.LoadXml(LanConfig);
                // The stored document's root element is expected to be named LanConfig.
                XmlElement rootNode = (XmlElement)myxmldom.SelectSingleNode("LanConfig");
                No1.Text = GetNodeValue(rootNode, "No1");
                No2.Text = GetNodeValue(rootNode, "No2");
                No3.Text = GetNodeValue(rootNode, "No3");
                No4.Text = GetNodeValue(rootNode, "No4");
                No5.Text = GetNodeValue(rootNode, "No5");
                No6.Text = GetNodeValue(rootNode, "No6");
                No7.Text = GetNodeValue(rootNode, "No7");
                No8.Text = GetNodeValue(rootNode, "No8");
                No9.Text = GetNodeValue(rootNode, "No9");
                No10.Text = GetNodeValue(rootNode, "No10");
                No11.Text = GetNodeValue(rootNode, "No11");
                No12.Text = GetNodeValue(rootNode, "No12");
                No13.Text = GetNodeValue(rootNode, "No13");
                No14.Text = GetNodeValue(rootNode, "No14");
                No15.Text = GetNodeValue(rootNode, "No15");
                No16.Text = GetNodeValue(rootNode, "No16");
                No17.Text = GetNodeValue(rootNode, "No17");
                No18.Text = GetNodeValue(rootNode, "No18");
            }
        }
    }
    /// <summary>
    /// The // searches the whole document, and names match exactly, so No1 finds only &lt;No1&gt;,
    /// not No10 through No18; a missing element gives an empty string.
    /// </summary>
    private static string GetNodeValue(XmlElement nodelist, string Nodename)
    {
        if (nodelist.SelectSingleNode("//" + Nodename) != null)
        {
            return nodelist.SelectSingleNode("//" + Nodename).InnerText;
        }
        else
        {
            return "";
        }
    }
    protected void EBtnSubmit_Click(object sender, EventArgs e)
    {
        XmlDocument myxmldom = new XmlDocument();  //xml文档实例
        XmlDeclaration mydec;
        mydec = myxmldom.CreateXmlDeclaration("1.0", "utf-8", null);
        myxmldom.AppendChild(mydec); //首行处html:<?xml version="1.0" encoding="utf-8" ?>
        XmlElement rootNode = myxmldom.CreateElement("", "LanConfig", "");
        myxmldom.AppendChild(rootNode);

        //追加新节点
        for (int i = 1; i <= 18; i++)
        {
            // Names No1 to No18 must stay in step with the form keys and with the names Page_Load
            // reads back.
            XmlElement AdNode = myxmldom.CreateElement("No" + i);

            // Each value is normalized through CLng to an integer string before it is stored.
            AdNode.InnerText = EvreTix.Common.DataConverter.CLng(Request.Form["No" + i]).ToString();
            rootNode.AppendChild(AdNode);

        }
        DataTable dt = cinfo.Select_All();
        M_Bull_Config info = new M_Bull_Config();
        if (dt != null && dt.Rows.Count > 0)
        {
            // The model is built from the row's columns instead of being fetched by ID, so
            // GetUpdate receives the current PetsConfig and Weather text unchanged alongside the
            // new landconfig.
            info.id = EvreTix.Common.DataConverter.CLng(dt.Rows[0]["ID"]);
            info.PetsConfig = dt.Rows[0]["PetsConfig"].ToString();
            info.Weather = dt.Rows[0]["Weather"].ToString();
            info.landconfig = myxmldom.OuterXml;
            cinfo.GetUpdate(info);
        }
        else
        {
            // With no row yet, a new one is inserted holding only the land XML.
            info.PetsConfig = "";
            info.Weather = "";
            info.landconfig = myxmldom.OuterXml;
            cinfo.GetInsert(info);
        }
        // The alert is followed by a reload of this page, which shows the saved values.
        Response.Write("<script>alert('更新成功!');location.href='LandManage.aspx';</script>");
    }
}
