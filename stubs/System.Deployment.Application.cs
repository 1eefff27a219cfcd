// Stand-in for ClickOnce (System.Deployment.Application), which Mono does not have. The program
// is never network deployed here, so a check for updates reports that it is not a ClickOnce
// application. It holds only the members that alvalinClsMiscellaneous.InstallUpdateSyncWithInfo
// calls.
using System;

namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        public static bool IsNetworkDeployed => false;

        public static ApplicationDeployment CurrentDeployment =>
            throw new InvalidDeploymentException("The application is not network deployed.");

        public UpdateCheckInfo CheckForDetailedUpdate() => new UpdateCheckInfo();

        public bool Update() => false;
    }

    public class UpdateCheckInfo
    {
        public bool UpdateAvailable => false;
        public bool IsUpdateRequired => false;
        public Version MinimumRequiredVersion => null;
    }

    public class DeploymentDownloadException : Exception
    {
        public DeploymentDownloadException(string tMessage) : base(tMessage) { }
    }

    public class InvalidDeploymentException : Exception
    {
        public InvalidDeploymentException(string tMessage) : base(tMessage) { }
    }
}
