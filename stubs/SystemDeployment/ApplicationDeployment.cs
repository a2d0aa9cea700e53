// Stand-in for System.Deployment.Application.ApplicationDeployment (.NET Framework, ClickOnce). Mono ships an empty
// System.Deployment, so HSDLUtil's Program.Main and BaseForm could not even be compiled to native code. A program started
// as a plain exe (the only way here) is not network deployed: IsNetworkDeployed is false and CurrentDeployment throws,
// as in the framework.
namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        private ApplicationDeployment() { }

        public static bool IsNetworkDeployed { get { return false; } }

        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidDeploymentException("Application identity is not set."); }
        }

        public Uri ActivationUri { get { return null; } }
    }

    public class InvalidDeploymentException : SystemException
    {
        public InvalidDeploymentException(string message) : base(message) { }
    }
}
