/*
 * Lets an administrator create or edit one bull record through a form. A first request with
 * menu=edit loads the record named by the id query value into the text boxes and adds a hidden
 * field named ID holding its key. On submit, the posted ID value picks the path: zero inserts a
 * new record, anything else reloads that record, overwrites its form fields and updates it. The
 * six s panels are shown or hidden from the type list's selected index on every load, and again
 * when that list fires its change event.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Common;
using BLL = EvreTix.BLL;
using Model = EvreTix.Model;

public partial class manage_Bull_AddBull : System.Web.UI.Page
{
    /// <summary>
    /// Business object for bull records, shared by the edit load and the submit handler for select,
    /// insert and update calls.
    /// </summary>
    BLL.B_Bull_Niu nll=new BLL.B_Bull_Niu();
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        BLL.B_Admin admin = new BLL.B_Admin();
        admin.CheckIsLogin();
        if (!IsPostBack)
        {
            if (Request.QueryString["menu"] != null)
            {
                string menu = Request.QueryString["menu"];
                if (menu == "edit")
                {
                    this.lblText.Text = "修改牛信息";
                    int ID = DataConverter.CLng(Request.QueryString["id"]);
                    Model.M_Bull_Niu mnn = nll.GetSelect(ID);
                    this.NiuName.Text = mnn.NiuName;
                    Response.Write(mnn.NiuType.ToString());
                    // Setting SelectedValue here, before the visibility check further down, makes
                    // that check follow the stored type when editing.
                    this.NiuType.SelectedValue = mnn.NiuType.ToString();
                    this.Appetite.Text = mnn.Appetite.ToString();
                    this.Savvy.Text = mnn.Savvy.ToString();
                    this.smallimg.Text = mnn.smallImg;
                    this.Speed.Text = mnn.Speed.ToString();
                    this.Lucky.Text = mnn.Lucky.ToString();
                    this.Attack.Text = mnn.Attack.ToString();
                    this.BigImg.Text = mnn.BigImg;
                    this.BuyMoney.Text = mnn.BuyMoney.ToString();
                    this.Defense.Text = mnn.Defense.ToString();
                    this.Dodge.Text = mnn.Dodge.ToString();

                    // This hidden field is what carries the record key into the postback; the
                    // submit handler reads it back from the form under the name ID to choose
                    // update over insert.
                    HiddenField hd_id = new HiddenField();
                    hd_id.ID = "ID";
                    hd_id.Value = mnn.id.ToString();
                    form1.Controls.Add(hd_id);
                   

                }
            }
            
        }
        // Runs on the first load and on every postback, so the s1 to s6 panels follow the current
        // type: index 0 hides all six, any other index shows them.
        if (NiuType.SelectedIndex == 0)
        {
            s1.Visible = false;
            s2.Visible = false;
            s3.Visible = false;
            s4.Visible = false;
            s5.Visible = false;
            s6.Visible = false;
        }
        else
        {
            s1.Visible = true;
            s2.Visible = true;
            s3.Visible = true;
            s4.Visible = true;
            s5.Visible = true;
            s6.Visible = true;
        }
    }
    protected void RadioButtonList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        RadioButtonList rd = (RadioButtonList)sender;
        if (rd.SelectedIndex == 0)
        {
            s1.Visible = false;
            s2.Visible = false;
            s3.Visible = false;
            s4.Visible = false;
            s5.Visible = false;
            s6.Visible = false;
        }
        else
        {
            s1.Visible = true;
            s2.Visible = true;
            s3.Visible = true;
            s4.Visible = true;
            s5.Visible = true;
            s6.Visible = true;
        }
        // A control added in code is not rebuilt on postback, so the ID hidden field from the edit
        // load is gone by now; re-adding it from the query string id keeps a later submit on the
        // update path.
        int ID = DataConverter.CLng(Request.QueryString["id"]);
        HiddenField hd_id = new HiddenField();
        hd_id.ID = "ID";
        hd_id.Value = ID.ToString();
        form1.Controls.Add(hd_id);
    }
    protected void EBtnSubmit_Click(object sender, EventArgs e)
    {
        Model.M_Bull_Niu mnn;
        // A posted ID of zero takes the insert path; any other value is treated as the key of an
        // existing record.
        if (DataConverter.CLng(Request.Form["ID"]) == 0)
        {
             mnn = new Model.M_Bull_Niu();
            mnn.NiuName = this.NiuName.Text;
            mnn.NiuType = DataConverter.CLng(this.NiuType.SelectedValue);
            // New records start with Points and Fighting at 0; neither is read from the form.
            mnn.Points = 0;
            mnn.Appetite = DataConverter.CLng(this.Appetite.Text);
            mnn.Savvy = DataConverter.CLng(this.Savvy.Text);
            mnn.Speed = DataConverter.CLng(this.Speed.Text);
            mnn.Lucky = DataConverter.CLng(this.Lucky.Text);
            mnn.Attack = DataConverter.CLng(this.Attack.Text);
            mnn.BigImg = this.BigImg.Text;
            mnn.smallImg = this.smallimg.Text;
            mnn.BuyMoney = DataConverter.CLng(this.BuyMoney.Text);
            mnn.Defense = DataConverter.CLng(this.Defense.Text);
            mnn.Dodge = DataConverter.CLng(this.Dodge.Text);
            mnn.Fighting = 0;
            nll.GetInsert(mnn);
            Response.Write("<script>alert('添加成功!');location.href='BullManage.aspx';</script>");
        }
        else
        {
            int ID = DataConverter.CLng(Request.Form["ID"]);
            // Loading the stored record first keeps Points and Fighting, which this branch does
            // not touch, at their saved values.
            Model.M_Bull_Niu mnn1 = nll.GetSelect(ID);
            mnn1.NiuName = this.NiuName.Text;
            mnn1.NiuType = DataConverter.CLng(this.NiuType.SelectedValue);
            mnn1.Appetite = DataConverter.CLng(this.Appetite.Text);
            mnn1.Savvy = DataConverter.CLng(this.Savvy.Text);
            mnn1.Speed = DataConverter.CLng(this.Speed.Text);
            mnn1.Lucky = DataConverter.CLng(this.Lucky.Text);
            mnn1.Attack = DataConverter.CLng(this.Attack.Text);
            mnn1.BigImg = this.BigImg.Text;
            mnn1.smallImg = this.smallimg.Text;
            mnn1.BuyMoney = DataConverter.CLng(this.BuyMoney.Text);
            mnn1.Defense = DataConverter.CLng(this.Defense.Text);
            mnn1.Dodge = DataConverter.CLng(this.Dodge.Text);
            nll.GetUpdate(mnn1);
            Response.Write("<script>alert('修改成功!');location.href='BullManage.aspx';</script>");
        }
    }
}
