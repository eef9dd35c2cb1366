// Stand-in for ClickOnce's System.Deployment, whose Mono build is empty: a program started here is
// never network-deployed, so only IsNetworkDeployed is ever asked.
namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        public static bool IsNetworkDeployed => false;

        public static ApplicationDeployment CurrentDeployment => throw new InvalidOperationException("The application is not network-deployed.");

        public Version CurrentVersion { get; }

        public Uri UpdateLocation { get; }
    }
}
