using System.Configuration;
using System.Windows.Forms;
using System.Deployment.Application;

namespace KKMAgent.Logic
{
    /// <summary>
    /// Провайдер данных ClickOnce для приложения 
    /// </summary>
    public static class AppDeploymentHelper
    {
        /// <summary>
        /// Програмно получаем версию установленного приложения
        /// Usage: var appVersion = AppDeploymentHelper.GetAppVersion //string appVersion
        /// </summary>
        public static string GetAppVersion
        {
            get
            {
                if (ApplicationDeployment.IsNetworkDeployed)
                    return ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString();
                else
                    return Application.ProductVersion;
            }
        }

        /// <summary>
        /// Проверяем, что обновление приложения идёт с адреса из настройки localIp
        /// Usage: bool isLocalUpdate = AppDeploymentHelper.IsLocalNetwork; //true / false
        /// </summary>
        public static bool IsLocalNetwork
        {
            get
            {
                if (ApplicationDeployment.IsNetworkDeployed) // ClickOnce?
                    return ApplicationDeployment.CurrentDeployment.UpdateLocation?.Host == ConfigurationManager.AppSettings["localIp"];
                
                return false;
            }
        }
    }
}
