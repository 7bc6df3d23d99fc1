/*
 * Backs a form that adds or edits one grass record together with its linked quarterly record. A
 * first GET with menu=edit loads both records into the controls and adds a hidden ID field. The
 * submit handler then chooses update or insert only by whether that field was posted. Both field
 * objects are created per request and are used by both methods.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class manage_Bull_AddGrass : System.Web.UI.Page
{
    EvreTix.BLL.B_Bull_Grass gll = new EvreTix.BLL.B_Bull_Grass();
    EvreTix.BLL.B_Bull_GrassQuarterly qll = new EvreTix.BLL.B_Bull_GrassQuarterly();
    /// <summary>
    /// The shared access calls run on every request, postbacks included. Controls are filled only
    /// on the first load, so user edits are not overwritten before the click handler reads them.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        EvreTix.Common.function.AccessRulo();
        EvreTix.BLL.B_Admin bll = new EvreTix.BLL.B_Admin();
        bll.CheckIsLogin();
        if (!IsPostBack)
        {
            if (Request.QueryString["menu"] != null)
            {
                if (Request.QueryString["menu"] == "edit")
                {
                    lblText.Text = "修改草信息";
                    // This one query-string ID keys both the grass lookup and the quarterly lookup
                    // by grass ID below.
                    int ID = EvreTix.Common.DataConverter.CLng(Request.QueryString["ID"]);
                    EvreTix.Model.M_Bull_Grass gl = gll.GetSelect(ID);
                    GrassName.Text = gl.GrassName;
                    Buy.Text = gl.Buy.ToString();
                    Fruit.Text = gl.Fruit.ToString();
                    Ask.Text = gl.Ask.ToString();
                    Harvest.Text = gl.Harvest.ToString();
                    Experience.Text = gl.Experience.ToString();
                    HouseExperience.Text = gl.HouseExperience.ToString();
                    Rank.Text = gl.Rank.ToString();
                    GrassBigImg.Text = gl.GrassBigImg;
                    GrassImg.Text = gl.GrassImg;
                    GrassInfo.Text = gl.GrassInfo;
                    shu.Text = gl.shu;
                    Season.SelectedValue = gl.Season.ToString();
                    // The hidden field exists only in the rendered edit form. It is not recreated
                    // on postback, but its posted value still arrives in Request.Form, which is
                    // what EBtnSubmit_Click tests.
                    HiddenField hid = new HiddenField();//后台以新增项增加ID项
                    hid.ID = "ID";
                    hid.Value = gl.ID.ToString();
                    form1.Controls.Add(hid);//向form1页面添加服务端控件

                    EBtnSubmit.Text = "修　改";

                    // Quarterly data is looked up by grass ID, not by its own ID. Leaf, mature and
                    // sprout are read from whatever GetSelectGid returns.
                    EvreTix.Model.M_Bull_GrassQuarterly qg = qll.GetSelectGid(ID);
                    leaf.Text = qg.leaf.ToString();
                    txt_mature.Text = qg.mature.ToString();
                    sprout.Text = qg.sprout.ToString();
                }
                else
                {
                    lblText.Text = "添加草信息";
                }
            }
        }
       
    }
    /// <summary>
    /// Converts each numeric textbox with DataConverter.CLng or CDouble instead of parsing it
    /// directly. It then writes a script that alerts and redirects to GrassManage.aspx.
    /// </summary>
    protected void EBtnSubmit_Click(object sender, EventArgs e)
    {
        // No posted ID means add mode, as with a fresh form. A form rendered via ?menu=edit&ID=7
        // posts ID=7 and takes the update branch.
        if (Request.Form["ID"] == null)
        {
            //添加
            EvreTix.Model.M_Bull_Grass gl = new EvreTix.Model.M_Bull_Grass();
            gl.GrassName = this.GrassName.Text;
            gl.Buy = EvreTix.Common.DataConverter.CLng(this.Buy.Text);
            gl.Fruit = EvreTix.Common.DataConverter.CLng(this.Fruit.Text);
            gl.Ask = EvreTix.Common.DataConverter.CLng(this.Ask.Text);
            gl.Harvest = EvreTix.Common.DataConverter.CLng(this.Harvest.Text);
            gl.Experience = EvreTix.Common.DataConverter.CDouble(this.Experience.Text);
            gl.HouseExperience = EvreTix.Common.DataConverter.CDouble(this.HouseExperience.Text);
            gl.Rank = EvreTix.Common.DataConverter.CLng(this.Rank.Text);
            gl.GrassBigImg = this.GrassBigImg.Text;
            gl.GrassImg = this.GrassImg.Text;
            gl.GrassInfo = this.GrassInfo.Text;
            gl.Addtime = DateTime.Now;
            gl.shu = this.shu.Text;
            gl.Season = EvreTix.Common.DataConverter.CLng(this.Season.SelectedValue);
            // The integer returned by GetInsert becomes the quarterly row's GrassID string, so the
            // quarterly insert must follow the grass insert.
            int insertResult = gll.GetInsert(gl);
            
            EvreTix.Model.M_Bull_GrassQuarterly qg = new EvreTix.Model.M_Bull_GrassQuarterly();
            qg.GrassID = insertResult.ToString();
            qg.leaf = EvreTix.Common.DataConverter.CLng(this.leaf.Text);
            qg.mature = EvreTix.Common.DataConverter.CLng(this.txt_mature.Text);
            qg.sprout = EvreTix.Common.DataConverter.CLng(this.sprout.Text);
            qll.GetInsert(qg);

            Response.Write("<script>alert('添加成功!');location.href='GrassManage.aspx';</script>");
        }
        else
        {
            //修改
            int ID = EvreTix.Common.DataConverter.CLng(Request.Form["ID"]);
            // The stored record is reloaded and then overwritten field by field before GetUpdate.
            // This keeps any properties the form does not edit, such as its ID.
            EvreTix.Model.M_Bull_Grass gl = gll.GetSelect(ID);
            gl.GrassName = this.GrassName.Text;
            gl.Buy = EvreTix.Common.DataConverter.CLng(this.Buy.Text);
            gl.Fruit = EvreTix.Common.DataConverter.CLng(this.Fruit.Text);
            gl.Ask = EvreTix.Common.DataConverter.CLng(this.Ask.Text);
            gl.Harvest = EvreTix.Common.DataConverter.CLng(this.Harvest.Text);
            gl.Experience = EvreTix.Common.DataConverter.CDouble(this.Experience.Text);
            gl.HouseExperience = EvreTix.Common.DataConverter.CDouble(this.HouseExperience.Text);
            gl.Rank = EvreTix.Common.DataConverter.CLng(this.Rank.Text);
            gl.GrassBigImg = this.GrassBigImg.Text;
            gl.GrassImg = this.GrassImg.Text;
            gl.GrassInfo = this.GrassInfo.Text;
            // Addtime is reset to the current time on every edit as well as on add.
            gl.Addtime = DateTime.Now;
            gl.shu = this.shu.Text;
            gl.Season = EvreTix.Common.DataConverter.CLng(this.Season.SelectedValue);

            gll.GetUpdate(gl);

            // An ID above zero is treated as an existing quarterly row and updated. Otherwise a
            // new row is inserted with GrassID set to this grass ID, so editing also creates a
            // missing quarterly record.
            if (qll.GetSelectGid(ID).ID > 0)
            {
                EvreTix.Model.M_Bull_GrassQuarterly qg = qll.GetSelectGid(ID);
                qg.leaf = EvreTix.Common.DataConverter.CLng(this.leaf.Text);
                qg.mature = EvreTix.Common.DataConverter.CLng(this.txt_mature.Text);
                qg.sprout = EvreTix.Common.DataConverter.CLng(this.sprout.Text);
                qll.GetUpdate(qg);
            }
            else {
                EvreTix.Model.M_Bull_GrassQuarterly qg = new EvreTix.Model.M_Bull_GrassQuarterly();
                qg.GrassID = ID.ToString();
                qg.leaf = EvreTix.Common.DataConverter.CLng(this.leaf.Text);
                qg.mature = EvreTix.Common.DataConverter.CLng(this.txt_mature.Text);
                qg.sprout = EvreTix.Common.DataConverter.CLng(this.sprout.Text);
                qll.GetInsert(qg);
            }

            Response.Write("<script>alert('修改成功!');location.href='GrassManage.aspx';</script>");
        }
    }
}
