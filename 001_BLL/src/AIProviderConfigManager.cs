/*
 * Forwards each AI provider configuration call (list, active lookup, insert, update, delete,
 * activation) to a single configuration data service and returns its results unchanged, with no
 * checks of its own. Which configuration counts as active is decided entirely by that service.
 */
using System.Collections.Generic;
using DAL;
using Models;

namespace BLL
{
    public class AIProviderConfigManager
    {
        private readonly AIProviderConfigService service = new AIProviderConfigService();

        public List<AIProviderConfig> GetAllConfigs()
        {
            return service.GetAllConfigs();
        }

        public AIProviderConfig GetActiveConfig()
        {
            return service.GetActiveConfig();
        }

        public int InsertConfig(AIProviderConfig model)
        {
            return service.InsertConfig(model);
        }

        public int UpdateConfig(AIProviderConfig model)
        {
            return service.UpdateConfig(model);
        }

        public int DeleteConfig(int id)
        {
            return service.DeleteConfig(id);
        }

        public int SetActive(int id)
        {
            return service.SetActive(id);
        }
    }
}
