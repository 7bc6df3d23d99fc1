/*
 * On the first request, fills eight list-and-box pairs: each DropDownListN is bound to every grass
 * record, showing GrassName and posting ID, gets an empty-valued placeholder at the top, and its
 * TextBoxN is set to 0.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Common;
using BLL = EvreTix.BLL;

public partial class manage_Bull_AddStarter : System.Web.UI.Page
{
    BLL.B_Bull_Grass gll = new BLL.B_Bull_Grass();
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        BLL.B_Admin ad = new BLL.B_Admin(); ad.CheckIsLogin();
        if (!IsPostBack)
        {
            DataTable dt=gll.Select_All();
            // i runs 1 to 8; FindControl returns null for a missing name, so all sixteen controls
            // must exist in form1.
            for (int i = 1; i < 9; i++)
            {
                DropDownList DL = (DropDownList)form1.FindControl("DropDownList" + i);
                TextBox TB=(TextBox)form1.FindControl("TextBox"+i);
                DL.DataSource=dt;
                DL.DataValueField="ID";
                DL.DataTextField="GrassName";
                DL.DataBind();
                DL.Items.Insert(0, new ListItem("请选择", ""));
                TB.Text="0";
            }
        }
    }
}
