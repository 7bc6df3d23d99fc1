/*
 * Shows every row from B_Bull_InfoList in Repeater1, fifteen to a page, with first, previous, next
 * and last links, the total count and a page drop-down. Page_Load checks access and login and then
 * passes the full table to Page_list; this page has no edit or delete actions.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EvreTix.BLL;
using EvreTix.Model;

public partial class manage_Bull_SceneManage : System.Web.UI.Page
{
    B_Bull_InfoList uinfo = new B_Bull_InfoList();
    protected void Page_Load(object sender, EventArgs e)
    {
        EvreTix.Common.function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        // The full table is fetched on each request, and paging happens in memory through
        // PagedDataSource.
        DataTable dt = uinfo.Select_All();
        Page_list(dt);
    }
    /// <summary>
    /// The page number comes from the posted DropDownList1 or the CurrentPage query value; a
    /// missing value becomes 0, and anything below 1 becomes page 1. PagedDataSource gets that
    /// number minus one as its index.
    /// </summary>
    public void Page_list(DataTable dt)
    {
        int CurrentPage;
        int CurrentPages = 0;
        if (Request.Form["DropDownList1"] != null)
        {
            CurrentPages = System.Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            CurrentPages = System.Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        CurrentPage = CurrentPages;
        if (CurrentPage <= 0)
        {
            CurrentPage = 1;
        }
        int Prev = CurrentPage - 1;
        int Next = CurrentPage + 1;
        int PageEnd = 0;
        int pagecount = 0;
        int pageSizeValue = 0;
        string AllNum = "0";
        if (dt != null)
        {
            PagedDataSource objPds1 = new PagedDataSource();
            objPds1.DataSource = dt.DefaultView;
            objPds1.AllowPaging = true;
            // Example: 31 rows at 15 per page give PageCount 3, and the last page holds one row.
            objPds1.PageSize = 15;//一页显示多少条
            objPds1.CurrentPageIndex = CurrentPage - 1;
            Repeater1.DataSource = objPds1;
            Repeater1.DataBind();
            AllNum = dt.DefaultView.Count.ToString();
            pagecount = objPds1.PageCount;
            pageSizeValue = objPds1.PageSize;
            PageEnd = pagecount;
        }

        // Next is held at the last page, and its link is disabled there; a Prev of 0 disables
        // Nextpage, the control that carries the previous-page link.
        if (pagecount <= CurrentPage)
        {
            Next = pagecount;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        if (Prev <= 0)
        {
            Prev = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        Allnum.Text = AllNum;
        // Links write the key Currentpage, which is read back case-insensitively as CurrentPage;
        // the first-page link's 0 is read as page 1.
        Toppage.Text = "<a href=?Currentpage=0>首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + Prev + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + Next + ">下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + PageEnd + ">尾页</a>";
        Nowpage.Text = CurrentPage.ToString();
        PageSize.Text = pagecount.ToString();
        pagess.Text = pageSizeValue.ToString();
        // Items are added only on the first request, since postbacks restore them from view state.
        if (!this.Page.IsPostBack)
        {
        for (int i = 1; i <= pagecount; i++)
        {
            DropDownList1.Items.Add(i.ToString());
        }
        }
    }

}
