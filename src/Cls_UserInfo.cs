/*
 * Pairs an account name with its password in public string fields, both set by the constructor.
 */
namespace Config
{
    /// <summary>
    /// 用户对象
    /// </summary>
    public class Cls_UserInfo
    {
        //账号
        public string userName;
        //密码
        public string passWord;

        public Cls_UserInfo(string userName,string passWord)
        {
            this.userName = userName;
            this.passWord = passWord;
        }
    }
}
