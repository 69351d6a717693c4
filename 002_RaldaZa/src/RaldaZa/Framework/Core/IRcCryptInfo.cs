/*
 * Contract to set a password with a type code, check a candidate against it, report its info and
 * test for emptiness.
 */
namespace RaldaZa.Framework.Core
{
    public interface IRcCryptInfo
    {
        string GetInfo();
        bool CheckPwd(string pwd);
        void SetPwd( string pwd,int type);
        bool IsEmpty();
    }
}
