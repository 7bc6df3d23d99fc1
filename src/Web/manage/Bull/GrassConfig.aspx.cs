/*
 * Edits the weather settings kept as one XML string in the Weather column of the first row that
 * B_Bull_Config.Select_All returns. On the first request, Page_Load parses that string and copies
 * 29 child values (sun1-4, Cloudy1-7, Rain1-5, Grass1-4, Bull1-6, Treasure1-3) into the text boxes
 * of the same names through GetNodeValue. EBtnSubmit_Click rebuilds the whole document from the
 * posted fields. It then writes the document back to that row, or inserts a new row when the table
 * is empty, so the first row serves as the shared settings record.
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




public partial class manage_Bull_GrassConfig : System.Web.UI.Page
{
    /// <summary>
    /// Load and save both treat the first row of this object's Select_All result as the settings
    /// record.
    /// </summary>
    protected B_Bull_Config cfg = new B_Bull_Config();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Access and login checks run before any configuration is read or written, on every
        // request including the submit postback.
        EvreTix.Common.function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        // Boxes are filled only on the first request, so on postback the controls keep what the
        // user typed instead of being reset from the stored XML.
        if (!IsPostBack)
        {
            DataTable dt = cfg.Select_All();
            if (dt != null && dt.Rows.Count > 0)
            {
                // Only the row's ID is taken from the table; the full model is then fetched by
                // that ID to read its Weather XML.
                int ID = EvreTix.Common.DataConverter.CLng(dt.Rows[0]["ID"]);
                M_Bull_Config M_cfg = cfg.GetSelect(ID);
                string LanConfig = M_cfg.Weather;
                // A null or empty Weather string leaves every box blank and never reaches LoadXml.
                if (!string.IsNullOrEmpty(LanConfig))
                {
                XmlDocument myxmldom = new XmlDocument();  //xml文档实例
                // With no resolver, external DTDs or entity references named in the stored XML are
                // not fetched while parsing.
                myxmldom.XmlResolver = null;
                myxmldom.LoadXml(LanConfig);
                // The stored document's root element is expected to be named Weather; it is only
                // the context handed to GetNodeValue.
                XmlElement rootNode = (XmlElement)myxmldom.SelectSingleNode("Weather");
                sun1.Text = GetNodeValue(rootNode, "sun1");
                sun2.Text = GetNodeValue(rootNode, "sun2");
                sun3.Text = GetNodeValue(rootNode, "sun3");
                sun4.Text = GetNodeValue(rootNode, "sun4");
                Cloudy1.Text = GetNodeValue(rootNode, "Cloudy1");
                Cloudy2.Text = GetNodeValue(rootNode, "Cloudy2");
                Cloudy3.Text = GetNodeValue(rootNode, "Cloudy3");
                Cloudy4.Text = GetNodeValue(rootNode, "Cloudy4");
                Cloudy5.Text = GetNodeValue(rootNode, "Cloudy5");
                Cloudy6.Text = GetNodeValue(rootNode, "Cloudy6");
                Cloudy7.Text = GetNodeValue(rootNode, "Cloudy7");
                Rain1.Text = GetNodeValue(rootNode, "Rain1");
                Rain2.Text = GetNodeValue(rootNode, "Rain2");
                Rain3.Text = GetNodeValue(rootNode, "Rain3");
                Rain4.Text = GetNodeValue(rootNode, "Rain4");
                Rain5.Text = GetNodeValue(rootNode, "Rain5");
                Grass1.Text = GetNodeValue(rootNode, "Grass1");
                Grass2.Text = GetNodeValue(rootNode, "Grass2");
                Grass3.Text = GetNodeValue(rootNode, "Grass3");
                Grass4.Text = GetNodeValue(rootNode, "Grass4");
                Bull1.Text = GetNodeValue(rootNode, "Bull1");
                Bull2.Text = GetNodeValue(rootNode, "Bull2");
                Bull3.Text = GetNodeValue(rootNode, "Bull3");
                Bull4.Text = GetNodeValue(rootNode, "Bull4");
                Bull5.Text = GetNodeValue(rootNode, "Bull5");
                Bull6.Text = GetNodeValue(rootNode, "Bull6");
                Treasure1.Text = GetNodeValue(rootNode, "Treasure1");
                Treasure2.Text = GetNodeValue(rootNode, "Treasure2");
                Treasure3.Text = GetNodeValue(rootNode, "Treasure3");
                }
            }
        }

    }

    protected void EBtnSubmit_Click(object sender, EventArgs e)
    {
        XmlDocument myxmldom = new XmlDocument();  //xml文档实例
        XmlDeclaration mydec;
        mydec = myxmldom.CreateXmlDeclaration("1.0", "utf-8", null);
        myxmldom.AppendChild(mydec); //首行处html:<?xml version="1.0" encoding="utf-8" ?>
        XmlElement rootNode = myxmldom.CreateElement("", "Weather", "");
        myxmldom.AppendChild(rootNode);

        //追加新节点
        for (int i = 1; i <= 4; i++)
        {
            // Element names match both the form keys and the names Page_Load reads, and the loop
            // bounds (4, 7, 5, 4, 6, 3) match its 29 boxes, so all three must change together.
            // Each posted value passes through CLng and is stored as that integer's string, e.g.
            // 12 becomes <sun1>12</sun1>.
            XmlElement AdNode = myxmldom.CreateElement("sun" + i);
            AdNode.InnerText = EvreTix.Common.DataConverter.CLng(Request.Form["sun" + i]).ToString();
            rootNode.AppendChild(AdNode);
        }
        for (int i = 1; i <= 7; i++)
        {
            XmlElement AdNode = myxmldom.CreateElement("Cloudy" + i);
            AdNode.InnerText = EvreTix.Common.DataConverter.CLng(Request.Form["Cloudy" + i]).ToString();
            rootNode.AppendChild(AdNode);
        }
        for (int i = 1; i <= 5; i++)
        {
            XmlElement AdNode = myxmldom.CreateElement("Rain" + i);
            AdNode.InnerText = EvreTix.Common.DataConverter.CLng(Request.Form["Rain" + i]).ToString();
            rootNode.AppendChild(AdNode);
        }
        for (int i = 1; i <= 4; i++)
        {
            XmlElement AdNode = myxmldom.CreateElement("Grass" + i);
            AdNode.InnerText = EvreTix.Common.DataConverter.CLng(Request.Form["Grass" + i]).ToString();
            rootNode.AppendChild(AdNode);
        }
        for (int i = 1; i <= 6; i++)
        {
            XmlElement AdNode = myxmldom.CreateElement("Bull" + i);
            AdNode.InnerText = EvreTix.Common.DataConverter.CLng(Request.Form["Bull" + i]).ToString();
            rootNode.AppendChild(AdNode);
        }
        for (int i = 1; i <= 3; i++)
        {
            XmlElement AdNode = myxmldom.CreateElement("Treasure" + i);
            AdNode.InnerText = EvreTix.Common.DataConverter.CLng(Request.Form["Treasure" + i]).ToString();
            rootNode.AppendChild(AdNode);
        }
        // The target row is looked up again at save time rather than carried over from Page_Load.
        DataTable dt = cfg.Select_All();
        M_Bull_Config info = new M_Bull_Config();
        if (dt != null && dt.Rows.Count > 0)
        {
            // Update path: the stored model is fetched first and only Weather is replaced, so
            // PetsConfig and landconfig in that row keep their current text.
            info = cfg.GetSelect(EvreTix.Common.DataConverter.CLng(dt.Rows[0]["ID"]));
            info.Weather = myxmldom.OuterXml;
            cfg.GetUpdate(info);
        }
        else
        {
            // Insert path: with no row yet, the other two XML columns start as empty strings,
            // which the pet and land pages treat as nothing stored.
            info.PetsConfig = "";
            info.Weather = myxmldom.OuterXml;
            info.landconfig = "";
            cfg.GetInsert(info);
        }

        // The script shows an alert and then reloads this page with a plain GET, so Page_Load runs
        // as a first request and shows the values just saved.
        Response.Write("<script>alert('更新成功!');location.href='GrassConfig.aspx';</script>");
    }

    /// <summary>
    /// Returns the inner text of the first element named Nodename, or an empty string when there is
    /// none. The leading // makes XPath search the whole document from its root, not just below the
    /// element passed in. Names match exactly, so sun1 finds only &lt;sun1&gt;.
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
}
