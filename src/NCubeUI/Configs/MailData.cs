/*
 * Holds the settings for one mail-sending account: server, port, SSL flag, credentials, sender
 * identity, and enabled and default flags; each property's Description attribute gives its label.
 */
using System.ComponentModel;

namespace Cysano.NCubeUI.Configs
{
    public class MailData
    {
        [Description("惟一标识")]
        public string Code { get; set; }

        [Description("邮箱服务器")]
        public string Host { get; set; }

        [Description("是否SSL协议")]
        public bool IsSSL { get; set; }

        [Description("身份验证用户名")]
        public string UserName { get; set; }

        [Description("身份验证密码")]
        public string Password { get; set; }

        [Description("发信人邮件地址")]
        public string From { get; set; }

        [Description("发送邮箱昵称")]
        public string FromName { get; set; }

        /// <summary>
        /// Starts at 25, so an instance whose Port is never assigned keeps 25.
        /// </summary>
        [Description("邮箱服务器端口")]
        public int Port { get; set; } = 25;

        [Description("是否启用")]
        public bool IsEnabled { get; set; }

        [Description("是否默认")]
        public bool IsDefault { get; set; }

        [Description("邮箱后缀")]
        public string EmailSuffix { get; set; }
    }
}
