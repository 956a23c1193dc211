/*
 * Runs one session through A4Engine, printing each step. The engine is initialized before any
 * GetA4Interface call, the helper's Initialize comes before its setters, the values set are read
 * back through ref parameters, and the helper's UnInitialize comes before A4Engine.Destroy.
 */
namespace PRIRETIA.ACE.CLI.Foundation.A4.Example
{
    using System;

    /// <summary>
    /// Turns adaptive sleep on, sets the S3 relative timer, reads both back and lists the
    /// supported services.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            A4Engine.Initialize();

            IAS4Helper helper = A4Engine.GetA4Interface<IAS4Helper>();
            Console.WriteLine("Initialize: " + helper.Initialize());
            Console.WriteLine("SetAdaptiveSleepStatus(true): " + helper.SetAdaptiveSleepStatus(true));
            Console.WriteLine("SetRelativeTimer(S3, 30): " + helper.SetRelativeTimer(SleepType.S3, 30));

            // C# requires ref arguments to be assigned before the call, which is why these two get
            // starting values.
            bool enabled = false;
            uint duration = 0;
            helper.GetAdaptiveSleepStatus(ref enabled);
            helper.GetRelativeTimer(SleepType.S3, ref duration);
            Console.WriteLine("Adaptive sleep: " + enabled + ", S3 relative timer: " + duration);

            foreach (A4ServiceInfo service in A4Engine.GetA4Interface<IA4Services>().GetSupportedServices())
            {
                Console.WriteLine("Service " + service.Name + " (" + service.FriendlyName + "), started: "
                    + service.Started + ": " + service.Description);
            }

            // This runs while the helper from this engine session is still held, ahead of Destroy.
            Console.WriteLine("UnInitialize: " + helper.UnInitialize());
            A4Engine.Destroy();
        }
    }
}
