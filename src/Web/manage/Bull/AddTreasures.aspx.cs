/*
 * Shows an admin page for adding an item. Each request, postbacks included, runs
 * function.AccessRulo and the B_Admin login check, then sets the heading label.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Common;

public partial class manage_Bull_AddTreasures : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected Label lblText;
    protected TextBox TxtGroupName;
    protected TextBox TextBox1;
    protected TextBox TxtSortOrder;
    protected Button EBtnSubmit;
    protected Button Button1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        lblText.Text = "添加宝贝";
    }


}
