/*
 * Lists all B_Bull_Exp records fifteen to a page and deletes them through DeleteByGroupID.
 * Page_Load first handles a single delete requested by the query string menu=delete with an ID. It
 * then reads every row and hands them to Page_list, which binds the current page to Repeater1 and
 * builds the navigation links. BatchDel_Click deletes the checked IDs posted as Item and then
 * redirects, because the list was already bound in Page_Load before that deletion ran.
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

public partial class manage_Bull_RankMange : System.Web.UI.Page
{
    B_Bull_Exp ell = new B_Bull_Exp();

    protected void Page_Load(object sender, EventArgs e)
    {
        EvreTix.Common.function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        // The delete runs before Select_All, so the list rendered on this request no longer shows
        // the removed row.
        if (Request.QueryString["menu"] != null)
        {
            string menu = Request.QueryString["menu"];
            if (menu == "delete")
            {
                int ID = EvreTix.Common.DataConverter.CLng(Request.QueryString["ID"]);
                ell.DeleteByGroupID(ID);
            }
        }
        DataTable dt = ell.Select_All();
        Page_list(dt);
    }
    /// <summary>
    /// The page number comes from the posted DropDownList1 when present, otherwise from the
    /// CurrentPage query value. Convert.ToInt32 turns a missing (null) value into 0, and anything
    /// below 1 becomes page 1.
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
            // Example: 40 rows give PageCount 3 (15, 15, 10); requesting page 3 sets
            // CurrentPageIndex 2 and binds the last 10 rows.
            objPds1.PageSize = 15;//一页显示多少条
            objPds1.CurrentPageIndex = CurrentPage - 1;
            Repeater1.DataSource = objPds1;
            Repeater1.DataBind();
            AllNum = dt.DefaultView.Count.ToString();
            pagecount = objPds1.PageCount;
            pageSizeValue = objPds1.PageSize;
            PageEnd = pagecount;
        }

        // On or past the last page, the next link points at the last page and is disabled. With no
        // table, pagecount stays 0, so it is disabled too.
        if (pagecount <= CurrentPage)
        {
            Next = pagecount;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        // The control named Nextpage carries the previous-page link; on page 1 Prev becomes 0 and
        // that control is disabled.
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
        // Links use the key Currentpage; ASP.NET query-string lookup ignores case, so it is read
        // back as CurrentPage, and the first-page link's 0 is clamped to page 1.
        Toppage.Text = "<a href=?Currentpage=0>首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + Prev + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + Next + ">下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + PageEnd + ">尾页</a>";
        Nowpage.Text = CurrentPage.ToString();
        PageSize.Text = pagecount.ToString();
        pagess.Text = pageSizeValue.ToString();
        // Page numbers are added only on the first request; on postback the list is restored from
        // view state, and adding them again would duplicate every entry.
        if (!this.Page.IsPostBack)
        {
        for (int i = 1; i <= pagecount; i++)
        {
            DropDownList1.Items.Add(i.ToString());
        }
        }
    }

    /// <summary>
    /// Item holds the checked IDs, comma-joined when more than one is ticked. For example, 3,7
    /// deletes IDs 3 and 7, and empty pieces from stray commas are dropped by RemoveEmptyEntries.
    /// </summary>
    protected void BatchDel_Click(object sender, EventArgs e)
    {
        if (Request.Form["Item"] != null)
        {
            string[] Itemarr;
            string Item = Request.Form["Item"];
            if (Item.IndexOf(",") > -1)
            {
                Itemarr = Item.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < Itemarr.Length; i++)
                {
                    ell.DeleteByGroupID(EvreTix.Common.DataConverter.CLng(Itemarr[i]));
                }
            }
            else
            {
                int ID = EvreTix.Common.DataConverter.CLng(Request.Form["Item"]);
                ell.DeleteByGroupID(ID);
            }
            // The reload is needed because Page_Load bound the list before this handler deleted
            // anything.
            Page.RegisterClientScriptBlock("script", "<script>alert('操作成功!');location.href='RankMange.aspx';</script>");
        }
        else
        {
            Page.RegisterClientScriptBlock("script", "<script>alert('请选择要删除的等级！');location.href='RankMange.aspx';</script>");
        }
    }
}
