/*
 * Drives A4Engine end to end. The first three tests initialize it from the shipped Settings.xml:
 * one stores timers through the helper and reads them back, one expects a single service, and one
 * expects GetA4Interface to give null after Destroy. The last test loads a copy of the engine's
 * assembly in a separate load context, from a folder that has no implementation, and expects each
 * engine call to throw.
 */
namespace PRIRETIA.ACE.CLI.Foundation.A4.Tests
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Runtime.Loader;

    using Xunit;

    /// <summary>
    /// Runs through A4Engine as it loads the A4 package from the shipped settings; A4Engine holds one
    /// factory per process, so these tests stay in one class and run one after another.
    /// </summary>
    public class A4EngineTests
    {
        [Fact]
        public void Initialize_GivesThePackagesHelperThatReadsBackASetValue()
        {
            A4Engine.Initialize();
            IAS4Helper helper = A4Engine.GetA4Interface<IAS4Helper>();

            Assert.Equal(AS4ServiceStatus.STATUS_OK, helper.Initialize());
            Assert.Equal(AS4ServiceStatus.STATUS_OK, helper.SetRelativeTimer(SleepType.S3, 30));
            // duration starts at 0, so the check on 30 passes only if GetRelativeTimer wrote the
            // set value.
            uint duration = 0;
            Assert.Equal(AS4ServiceStatus.STATUS_OK, helper.GetRelativeTimer(SleepType.S3, ref duration));
            Assert.Equal(30u, duration);

            Assert.Equal(AS4ServiceStatus.STATUS_OK, helper.SetAbsoluteTimer(SleepType.S4, new AbsoluteTime { Hour = 22, Minute = 30 }));
            // A new AbsoluteTime is passed so that Hour 22 and Minute 30 can only come from the
            // read.
            AbsoluteTime time = new AbsoluteTime();
            Assert.Equal(AS4ServiceStatus.STATUS_OK, helper.GetAbsoluteTimer(SleepType.S4, ref time));
            Assert.Equal(22u, time.Hour);
            Assert.Equal(30u, time.Minute);
        }

        [Fact]
        public void GetA4Interface_ServicesListTheAS4Service()
        {
            A4Engine.Initialize();

            // Assert.Single fails unless the list holds exactly one entry, and returns that entry.
            A4ServiceInfo service = Assert.Single(A4Engine.GetA4Interface<IA4Services>().GetSupportedServices());
            Assert.Equal("AS4", service.Name);
        }

        [Fact]
        public void Destroy_ReleasesTheInterfaces()
        {
            A4Engine.Initialize();
            A4Engine.Destroy();

            // Null here, unlike the exception in the last test, means the engine still answers
            // GetA4Interface after Destroy.
            Assert.Null(A4Engine.GetA4Interface<IAS4Helper>());
        }

        [Fact]
        public void EveryCall_WithoutImplementationInThePackageFolder_ThrowsNoA4Factory()
        {
            // The temporary folder gets only the copied engine assembly and Settings.xml, so no
            // implementation lies beside them.
            String folder = Directory.CreateTempSubdirectory().FullName;
            String library = typeof(A4Engine).Assembly.Location;
            String copy = Path.Combine(folder, Path.GetFileName(library));
            File.Copy(library, copy);
            File.Copy(Path.Combine(Path.GetDirectoryName(library), "Settings.xml"), Path.Combine(folder, "Settings.xml"));
            // The second argument makes the context collectible. The copy then loads apart from
            // the engine already in use, starts with fresh static state and can be released by
            // Unload.
            AssemblyLoadContext context = new AssemblyLoadContext("NoImplementation", true);
            try
            {
                Type engine = context.LoadFromAssemblyPath(copy).GetType(typeof(A4Engine).FullName);
                // GetA4Interface is generic, so it is closed over Object before it can be invoked.
                // None of the three takes arguments, which is why Invoke gets null for both target
                // and parameters.
                foreach (MethodInfo method in new[] { engine.GetMethod("Initialize"), engine.GetMethod("Destroy"),
                    engine.GetMethod("GetA4Interface").MakeGenericMethod(typeof(Object)) })
                {
                    // Reflection wraps whatever the method throws in TargetInvocationException, so
                    // the check is on InnerException.
                    Exception exception = Assert.Throws<TargetInvocationException>(() => method.Invoke(null, null)).InnerException;
                    // Types are compared by full name because the copy's A4Exception can be a
                    // different Type object from the one this test references.
                    Assert.Equal(typeof(A4Exception).FullName, exception.GetType().FullName);
                    Assert.Equal("No A4 factory", exception.Message);
                }
            }
            finally
            {
                // These run even when an assertion fails.
                context.Unload();
                Directory.Delete(folder, true);
            }
        }
    }
}
