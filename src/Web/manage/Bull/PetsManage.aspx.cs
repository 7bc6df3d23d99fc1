/*
 * Edits the pet settings kept as XML in the PetsConfig column of the first B_Bull_Config row. Each
 * of five pets has three values, stored as elements dogN, dogNs and dogNg under a PetsConfig root,
 * fifteen elements in all. Page_Load copies them into text boxes of the same names, and
 * EBtnSubmit_Click rebuilds the document from the posted form. Saving rewrites that row with its
 * existing Weather and landconfig text, or inserts a new row whose other columns are empty.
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


public partial class manage_Bull_PetsManage : System.Web.UI.Page
{
    protected B_Bull_Config cinfo = new B_Bull_Config();
    protected void Page_Load(object sender, EventArgs e)
    {
        EvreTix.Common.function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        // This runs on every request, postbacks included; the click handler reads Request.Form, so
        // refilling the boxes here does not alter what is saved.
        DataTable dt = cinfo.Select_All();
        if (dt != null && dt.Rows.Count > 0)
        {
            string PetsConfig = dt.Rows[0]["PetsConfig"].ToString();
            // Only the empty string is checked; a DBNull column yields an empty string through
            // ToString and is skipped.
            if (PetsConfig != "")
            {
                XmlDocument myxmldom = new XmlDocument();  //xml文档实例
                myxmldom.XmlResolver = null;
                myxmldom.LoadXml(PetsConfig);
                // The stored document's root element is expected to be named PetsConfig.
                XmlElement rootNode = (XmlElement)myxmldom.SelectSingleNode("PetsConfig");
                dog1.Text = GetNodeValue(rootNode, "dog1");
                dog1s.Text = GetNodeValue(rootNode, "dog1s");
                dog1g.Text = GetNodeValue(rootNode, "dog1g");
                dog2.Text = GetNodeValue(rootNode, "dog2");
                dog2s.Text = GetNodeValue(rootNode, "dog2s");
                dog2g.Text = GetNodeValue(rootNode, "dog2g");
                dog3.Text = GetNodeValue(rootNode, "dog3");
                dog3s.Text = GetNodeValue(rootNode, "dog3s");
                dog3g.Text = GetNodeValue(rootNode, "dog3g");
                dog4.Text = GetNodeValue(rootNode, "dog4");
                dog4s.Text = GetNodeValue(rootNode, "dog4s");
                dog4g.Text = GetNodeValue(rootNode, "dog4g");
                dog5.Text = GetNodeValue(rootNode, "dog5");
                dog5s.Text = GetNodeValue(rootNode, "dog5s");
                dog5g.Text = GetNodeValue(rootNode, "dog5g");
            }
        }
    }
    /// <summary>
    /// The // makes XPath search the whole document, and names match exactly, so dog1 finds only
    /// &lt;dog1&gt; and never &lt;dog1s&gt; or &lt;dog1g&gt;; a missing element gives an empty
    /// string.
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
        XmlElement rootNode = myxmldom.CreateElement("", "PetsConfig", "");
        myxmldom.AppendChild(rootNode);

        //追加新节点
        for (int i = 1; i <= 5; i++)
        {
            // One pass writes all three elements for a pet in order, e.g. i = 2 emits dog2, dog2s,
            // dog2g. Every value goes through CLng and is saved as that integer's string, and the
            // names must match the form keys and Page_Load.
            XmlElement AdNode = myxmldom.CreateElement("dog" + i);
            AdNode.InnerText = EvreTix.Common.DataConverter.CLng(Request.Form["dog" + i]).ToString();
            rootNode.AppendChild(AdNode);

            XmlElement AdNode1 = myxmldom.CreateElement("dog" + i + "s");
            AdNode1.InnerText = EvreTix.Common.DataConverter.CLng(Request.Form["dog" + i + "s"]).ToString();
            rootNode.AppendChild(AdNode1);

            XmlElement AdNode2 = myxmldom.CreateElement("dog" + i + "g");
            AdNode2.InnerText = EvreTix.Common.DataConverter.CLng(Request.Form["dog" + i + "g"]).ToString();
            rootNode.AppendChild(AdNode2);

        }
        DataTable dt = cinfo.Select_All();
        M_Bull_Config info = new M_Bull_Config();
        if (dt != null && dt.Rows.Count > 0)
        {
            // Update path: ID, Weather and landconfig are copied from the current row, so only
            // PetsConfig changes.
            info.id = EvreTix.Common.DataConverter.CLng(dt.Rows[0]["ID"]);
            info.PetsConfig = myxmldom.OuterXml;
            info.Weather = dt.Rows[0]["Weather"].ToString();
            info.landconfig = dt.Rows[0]["landconfig"].ToString();
            cinfo.GetUpdate(info);
        }
        else
        {
            // With no row yet, a new one is inserted holding only the pet XML.
            info.PetsConfig = myxmldom.OuterXml;
            info.Weather = "";
            info.landconfig = "";
            cinfo.GetInsert(info);
        }
        // The alert is followed by a reload of this page, which shows the saved values.
        Response.Write("<script>alert('更新成功!');location.href='PetsManage.aspx';</script>");
    }
}
