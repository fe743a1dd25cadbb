/*
 * Reads the update record for a system name and stores user login log entries, both through one
 * UpdateSystemService created per manager.
 */
using DAL;
using Models;

namespace BLL
{
    /// <summary>
    /// 系统更新信息及登录日志
    /// </summary>
    public class UpdateSystemManager
    {
        private UpdateSystemService objSysAdminService = new UpdateSystemService();

        public UpdateSystem GetUpdateSystem(string SystemName)
        {
            return objSysAdminService.GetUpdateSystem(SystemName);
        }

        public int InsertUserLoginLog(UserLoginLog model)
        {
            return objSysAdminService.InsertUserLoginLog(model);
        }


    }
}
