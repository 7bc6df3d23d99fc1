/*
 * Sends any request that is not authenticated to the forms login page, passing the current raw URL
 * as an encoded ReturnUrl so that login can return there.
 */
using System;
using System.Web;
using System.Web.Security;

namespace EvreTix.BLL
{
    /// <summary>
    /// 后台管理员
    /// </summary>
    public class B_Admin
    {
        /// <summary>
        /// 未登录的访问者转到登录页（带 ReturnUrl），并结束页面
        /// </summary>
        public void CheckIsLogin()
        {
            HttpContext context = HttpContext.Current;
            if (!context.Request.IsAuthenticated)
            {
                // Passing true ends the response, so no code after this call runs for a visitor
                // who is not logged in.
                context.Response.Redirect(FormsAuthentication.LoginUrl + "?ReturnUrl=" + HttpUtility.UrlEncode(context.Request.RawUrl), true);
            }
        }
    }
}
