/*
 * Owns the current template, the three drivers and one background worker that takes queued step
 * runs one at a time. Start builds the depot's enabled templates as choices of the selection
 * template, starts the worker and loads the selection template on the caller's thread. Next queues
 * the selected step under the Sync lock. StepActionDriver.Run then runs on the worker and may call
 * Reload, which swaps Template there. RequestExit completes the queue; the worker then finishes
 * what was queued and raises OnEngineExited.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using EvveVex.SmartDeployment.Engine.Common;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Engine.Model.Choices;
using EvveVex.SmartDeployment.Engine.Model.Config;
using EvveVex.SmartDeployment.Engine.Model.Depot;
using EvveVex.SmartDeployment.Engine.Workflow.Choices;
using EvveVex.SmartDeployment.Engine.Workflow.Drivers;

namespace EvveVex.SmartDeployment.Engine.Workflow
{
    public delegate void TemplateLoadedDelegate(bool isNew);

    /// <summary>
    /// Runs the templates of one depot: the selection template first, then the one it chooses.
    /// Steps run one at a time on the engine's worker thread, which raises the drivers' events.
    /// </summary>
    public abstract class EngineBase : IDisposable
    {
        public delegate void OnEngineExitedDelegate();

        private readonly TemplateDepot _depot;
        /// <summary>
        /// Added to only by Next, under the Sync lock, and drained by Work, its single consumer.
        /// </summary>
        private readonly BlockingCollection<System.Action> _work = new BlockingCollection<System.Action>();
        private Thread _worker;
        /// <summary>
        /// Volatile because Dispose and ExitRequested read it without taking the lock.
        /// </summary>
        private volatile bool _exitRequested;

        public event OnEngineExitedDelegate OnEngineExited;

        public event TemplateLoadedDelegate OnTemplateLoaded;

        protected EngineBase(TemplateDepot depot)
        {
            _depot = depot ?? throw new ArgumentNullException(nameof(depot));
            StepDriver = new StepDriver(this);
            StepActionDriver = new StepActionDriver(this);
            ActionDriver = new ActionDriver(this);
        }

        public TemplateBase Template { get; private set; }

        public bool IsSelectionTemplate { get; private set; }

        public EngineSync Sync { get; } = new EngineSync();

        public StepDriver StepDriver { get; }

        public StepActionDriver StepActionDriver { get; }

        public ActionDriver ActionDriver { get; }

        internal bool ExitRequested => _exitRequested;

        /// <summary>
        /// Builds the depot's templates and makes its selection template current; the template
        /// is loaded before this returns.
        /// </summary>
        public void Start(string[] args)
        {
            // Checking and setting IsStarted under one lock makes every Start after the first
            // throw, even when calls race.
            lock (Sync)
            {
                if (Sync.IsStarted)
                {
                    throw new InvalidOperationException("The engine is already started.");
                }
                Sync.IsStarted = true;
            }
            var choices = new List<TemplateChoice>();
            foreach (var metadata in _depot.Templates.Where(m => m.Enabled))
            {
                try
                {
                    // The built template is kept in the choice's state, so Reload reuses this
                    // instance rather than creating another.
                    choices.Add(new TemplateChoiceWithState(metadata, new TemplateState(Create(metadata))));
                }
                catch (Exception exception)
                {
                    // A template that cannot be built is not offered until the depot is reset.
                    metadata.Enabled = false;
                    Log.LogError(exception);
                }
            }
            var selection = Create(_depot.SelectionTemplate);
            ((ConfigurationBase)selection.Configuration).TemplateChoices = new TemplateChoices(choices);
            _worker = new Thread(Work) { IsBackground = true, Name = "SmartDeployment engine" };
            _worker.Start();
            // Runs on the calling thread, so the selection template's OnTemplateLoaded comes from
            // here, while after a Reload it comes from the worker.
            Load(selection, true);
        }

        /// <summary>
        /// Runs the selected step on the worker; does nothing while a step runs.
        /// </summary>
        public void Next()
        {
            lock (Sync)
            {
                var step = StepDriver.SelectedStep;
                // Step and template are captured now, so the queued run uses the ones current at
                // this call.
                var template = Template;
                if (!Sync.IsStarted || _exitRequested || StepActionDriver.IsStepRunning || step == null)
                {
                    Log.LogWarning("Next ignored: no step can run now.");
                    return;
                }
                // Set under the lock before queueing, so a second Next that comes before the
                // worker picks up the run is ignored. Run or Work clears the flag.
                StepActionDriver.IsStepRunning = true;
                _work.Add(() => StepActionDriver.Run(template, step));
            }
        }

        /// <summary>
        /// Ends the run: actions not yet started are skipped, then OnEngineExited is raised.
        /// </summary>
        public void RequestExit()
        {
            lock (Sync)
            {
                _exitRequested = true;
                // While the worker lives, completing the queue lets it drain and raise
                // OnEngineExited itself; otherwise the event is raised below, outside the lock.
                if (_worker != null && _worker.IsAlive)
                {
                    _work.CompleteAdding();
                    return;
                }
            }
            OnEngineExited?.Invoke();
        }

        public void Dispose()
        {
            if (!_exitRequested)
            {
                RequestExit();
            }
            // Waits at most five seconds for queued runs to finish; a run that takes longer goes
            // on in the background thread.
            _worker?.Join(TimeSpan.FromSeconds(5));
        }

        /// <summary>
        /// Loads the template chosen in the current configuration's NewTemplate.
        /// </summary>
        internal bool Reload()
        {
            try
            {
                var choice = ((ConfigurationBase)Template.Configuration).NewTemplate;
                // A choice built in Start reuses that template, and any other choice is built now.
                // Any failure here returns false, which Run turns into a failed step.
                var template = (choice as TemplateChoiceWithState)?.State.Template ?? Create(choice.TemplateMetadata);
                Load(template, false);
                return true;
            }
            catch (Exception exception)
            {
                Log.LogError(exception);
                return false;
            }
        }

        private static TemplateBase Create(TemplateMetadata metadata)
        {
            // metadata.Type must derive from TemplateBase and have a public parameterless
            // constructor. The metadata is set before Load so the template can use it while
            // loading.
            var template = (TemplateBase)Activator.CreateInstance(metadata.Type);
            template.TemplateMetadata = metadata;
            template.Load();
            return template;
        }

        private void Load(TemplateBase template, bool isSelection)
        {
            Template = template;
            IsSelectionTemplate = isSelection;
            // Selects the first top-level step, or null when there is none, which makes Next
            // ignore calls. This assignment does not raise OnSelectedStepChanged.
            StepDriver.SelectedStep = template.Steps.Children.FirstOrDefault();
            Log.LogInfo($"Template '{template.Caption}' loaded.");
            OnTemplateLoaded?.Invoke(true);
        }

        private void Work()
        {
            foreach (var work in _work.GetConsumingEnumerable())
            {
                try
                {
                    work();
                }
                catch (Exception exception)
                {
                    Log.LogError(exception);
                    // An exception from Run skips Run's own reset and its completion events, so
                    // clearing the flag here lets Next work again.
                    StepActionDriver.IsStepRunning = false;
                }
            }
            // Reached once RequestExit has completed the queue and every queued run has been
            // taken.
            OnEngineExited?.Invoke();
        }
    }

    /// <summary>
    /// The engine's run state.
    /// </summary>
    public class EngineSync
    {
        public bool IsStarted { get; internal set; }
    }

    public class WinEngine : EngineBase
    {
        public WinEngine(TemplateDepot depot)
            : base(depot)
        {
        }
    }
}
