#nullable disable
namespace Melmenex.DBService
{
    /// <summary>
    /// Either ConnectionString is set, or Server, Port, UID, PWD, Database and Encrypt are used to
    /// build one.
    /// </summary>
    public class SqlServerDataConnectionProperties
    {
        /// <summary>
        /// 连接字符串
        /// </summary>
        public string ConnectionString { get; set; }

        /// <summary>
        /// 服务器
        /// </summary>
        public string Server { get; set; }

        /// <summary>
        /// 端口
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UID { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string PWD { get; set; }

        /// <summary>
        /// 数据库名
        /// </summary>
        public string Database { get; set; }

        /// <summary>
        /// 启用Encrypt
        /// </summary>
        public bool Encrypt { get; set; }

        public SqlServerDataConnectionProperties()
        {
        }
    }
}
