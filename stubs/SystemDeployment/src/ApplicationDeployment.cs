// Stand-in for ClickOnce's System.Deployment.Application (Mono holds an empty System.Deployment): a program
// started from its folder, as here, is never a ClickOnce network deployment, so there is no current
// deployment to read a version or update location from, or to update.
using System;

namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        private ApplicationDeployment()
        {
        }

        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        /// <summary>
        /// Throws, as outside a network deployment there is none.
        /// </summary>
        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidDeploymentException("Application identity is not set."); }
        }

        public Version CurrentVersion { get; private set; }

        public Uri UpdateLocation { get; private set; }

        public bool CheckForUpdate(bool persistUpdateCheckResult)
        {
            return false;
        }

        public void UpdateAsync()
        {
        }
    }

    public class DeploymentException : SystemException
    {
        public DeploymentException(string message) : base(message)
        {
        }
    }

    public class DeploymentDownloadException : DeploymentException
    {
        public DeploymentDownloadException(string message) : base(message)
        {
        }
    }

    public class InvalidDeploymentException : DeploymentException
    {
        public InvalidDeploymentException(string message) : base(message)
        {
        }
    }
}
