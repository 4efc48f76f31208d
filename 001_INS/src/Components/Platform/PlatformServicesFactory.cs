using System;

namespace INS.Components.Platform
{
    public static class PlatformServicesFactory
    {
        /// <summary>
        /// Lazy's default mode is thread-safe, so concurrent first calls still create one instance.
        /// </summary>
        private static readonly Lazy<IPlatformServices> Instance = new(Create);

        /// <summary>
        /// The single IPlatformServices of the current operating system,
        /// created once on first access.
        /// </summary>
        public static IPlatformServices Get() => Instance.Value;

        private static IPlatformServices Create()
        {
            if (System.OperatingSystem.IsWindows())
                return new WindowsPlatformServices();
            // Every non-Windows system gets the Linux implementation.
            return new LinuxPlatformServices();
        }
    }
}
