/*
 * Limits admin pages to client addresses listed in the AccessRule appSetting. When the setting is
 * absent or empty, every address is allowed, and any other address gets a 403 response and the
 * page ends.
 */
using System;
using System.Configuration;
using System.Web;

namespace EvreTix.Common
{
    /// <summary>
    /// 后台公用方法
    /// </summary>
    public class function
    {
        /// <summary>
        /// 后台访问规则：appSettings 的 AccessRule 列出允许访问的客户端地址（逗号分隔），为空时不限制；其他地址返回 403 并结束页面
        /// </summary>
        public static void AccessRulo()
        {
            string rule = ConfigurationManager.AppSettings["AccessRule"];
            if (string.IsNullOrEmpty(rule))
            {
                return;
            }
            HttpContext context = HttpContext.Current;
            foreach (string address in rule.Split(','))
            {
                if (address.Trim() == context.Request.UserHostAddress)
                {
                    return;
                }
            }
            context.Response.StatusCode = 403;
            // Response.End stops page processing, so the page's own code does not run for a
            // refused address.
            context.Response.End();
        }
    }
}
