using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: TestFramework("PMS.Tests.UiThread", "PMS.Tests")]

namespace PMS.Tests
{
    /// <summary>
    /// The test run as xunit runs it, but the tests of the collection "Screens" (those that open
    /// windows and dialogs) run on one long-lived STA thread with a message loop, as a program's
    /// windows do. The thread starts before any test: Mono's Windows Forms posts every
    /// BackgroundWorker's and BeginInvoke's completion through one control, made on the thread that
    /// first needs it, so that must be the thread that keeps its loop running.
    /// </summary>
    public class UiThread : XunitTestFramework
    {
        private static SynchronizationContext _context;

        public UiThread(IMessageSink messageSink)
            : base(messageSink)
        {
        }

        protected override ITestFrameworkExecutor CreateExecutor(AssemblyName assemblyName)
        {
            if (_context == null)
            {
                var ready = new ManualResetEventSlim();
                var thread = new Thread(() =>
                {
                    _context = new WindowsFormsSynchronizationContext();
                    SynchronizationContext.SetSynchronizationContext(_context);
                    ready.Set();
                    Application.Run();
                }) { IsBackground = true, Name = "UI" };
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                ready.Wait();
            }
            return new Executor(assemblyName, SourceInformationProvider, DiagnosticMessageSink);
        }

        private class Executor : XunitTestFrameworkExecutor
        {
            public Executor(AssemblyName assemblyName, ISourceInformationProvider sourceInformationProvider, IMessageSink diagnosticMessageSink)
                : base(assemblyName, sourceInformationProvider, diagnosticMessageSink)
            {
            }

            protected override async void RunTestCases(IEnumerable<IXunitTestCase> testCases, IMessageSink executionMessageSink, ITestFrameworkExecutionOptions executionOptions)
            {
                using (var runner = new Runner(TestAssembly, testCases, DiagnosticMessageSink, executionMessageSink, executionOptions))
                    await runner.RunAsync();
            }
        }

        private class Runner : XunitTestAssemblyRunner
        {
            public Runner(ITestAssembly testAssembly, IEnumerable<IXunitTestCase> testCases, IMessageSink diagnosticMessageSink, IMessageSink executionMessageSink, ITestFrameworkExecutionOptions executionOptions)
                : base(testAssembly, testCases, diagnosticMessageSink, executionMessageSink, executionOptions)
            {
            }

            protected override Task<RunSummary> RunTestCollectionAsync(IMessageBus messageBus, ITestCollection testCollection, IEnumerable<IXunitTestCase> testCases, CancellationTokenSource cancellationTokenSource)
            {
                if (testCollection.DisplayName != "Screens")
                    return base.RunTestCollectionAsync(messageBus, testCollection, testCases, cancellationTokenSource);

                var done = new TaskCompletionSource<RunSummary>();
                _context.Post(state => base.RunTestCollectionAsync(messageBus, testCollection, testCases, cancellationTokenSource).ContinueWith(run =>
                {
                    if (run.IsFaulted) done.SetException(run.Exception.InnerExceptions);
                    else done.SetResult(run.Result);
                }), null);
                return done.Task;
            }
        }
    }
}
