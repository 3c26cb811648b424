// Stand-in for the embedded Chromium browser: the browser process. There is no Chromium here: it keeps the settings it was started with.
using System;

namespace CefSharp
{
    public static class Cef
    {
        public static bool IsInitialized { get; private set; }

        public static CefSettings Settings { get; private set; }

        public static bool Initialize(CefSettings settings)
        {
            if (IsInitialized)
                throw new InvalidOperationException("Cef can only be initialized once per process.");
            Settings = settings;
            IsInitialized = true;
            return true;
        }

        public static void EnableHighDPISupport()
        {
        }

        public static void Shutdown()
        {
            IsInitialized = false;
        }
    }
}
