using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvveVex.SmartDeployment.Engine.Common.Collections;
using EvveVex.SmartDeployment.Engine.Model.Config;
using EvveVex.SmartDeployment.Engine.Model.Depot;

namespace EvveVex.SmartDeployment.Engine.Model
{
    /// <summary>
    /// A workflow: a tree of steps, each with its actions, and the methods the actions run.
    /// </summary>
    /// <remarks>
    /// The layout is the text resource &lt;TemplateTypeName&gt;.layout beside the template (or
    /// beside its nearest base template that has one). Each line, '#' starting a comment:
    /// <code>
    /// Name [parallel] [nopage]: Caption    a step
    ///   - Name: Caption                    an action of the step above
    /// </code>
    /// Deeper indentation puts a step below a step and an action below an action. An action
    /// with sub-actions groups them; the others are operation actions that run the method
    /// registered under their name.
    /// </remarks>
    public abstract class TemplateBase
    {
        private readonly Dictionary<string, ActionMethod> _methods = new Dictionary<string, ActionMethod>();
        private NTree<Action> _actions;

        /// <summary>
        /// Meta entries; the first is the template's caption.
        /// </summary>
        public virtual string[] Meta => new string[0];

        public string Caption => Meta.FirstOrDefault() ?? GetType().Name;

        /// <summary>
        /// True once the last step has run successfully.
        /// </summary>
        public bool Completed { get; internal set; }

        public object Configuration { get; protected set; }

        public NTree<Step> Steps { get; private set; }

        public TemplateMetadata TemplateMetadata { get; internal set; }

        public StepActionMap StepActionMap { get; } = new StepActionMap();

        /// <summary>
        /// Registers the methods the template's actions run.
        /// </summary>
        public virtual void SetMethods()
        {
        }

        public void SetMethod(string name, ActionMethod method)
        {
            _methods[name] = method;
        }

        /// <summary>
        /// Called on the engine's worker as the step starts, before any of its actions.
        /// </summary>
        protected internal virtual void OnStepStarting(NTree<Step> step)
        {
        }

        internal ActionMethod GetMethod(string name)
        {
            _methods.TryGetValue(name, out var method);
            return method;
        }

        /// <summary>
        /// Builds the step and action trees from the layout and registers the methods.
        /// </summary>
        internal void Load()
        {
            Steps = new NTree<Step>(GetType().Name, new Step { Caption = Caption });
            var root = _actions = new NTree<Action>(GetType().Name, new Action { Name = GetType().Name, Title = Caption });
            var steps = new List<Tuple<int, NTree<Step>, NTree<Action>>> { Tuple.Create(-1, Steps, root) };
            var actions = new List<Tuple<int, NTree<Action>>>();
            foreach (var line in ReadLayout())
            {
                var text = line.Split('#')[0].TrimEnd();
                if (text.Trim().Length == 0)
                {
                    continue;
                }
                var indent = text.Length - text.TrimStart().Length;
                var colon = text.IndexOf(':');
                var words = (colon < 0 ? text : text.Substring(0, colon)).Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                var caption = colon < 0 ? null : text.Substring(colon + 1).Trim();
                if (words[0] == "-")
                {
                    actions.RemoveAll(a => a.Item1 >= indent);
                    var parent = actions.Count > 0 ? actions.Last().Item2 : steps.Last().Item3;
                    var node = parent.Add(words[1], new OperationAction { Name = words[1], Title = caption ?? words[1], Caption = caption ?? words[1] });
                    actions.Add(Tuple.Create(indent, node));
                    StepActionMap.Add(Tuple.Create(steps.Last().Item2, node));
                }
                else
                {
                    steps.RemoveAll(s => s.Item1 >= indent);
                    actions.Clear();
                    var step = new Step { Caption = caption ?? words[0], Parallel = words.Contains("parallel"), NoPage = words.Contains("nopage") };
                    steps.Add(Tuple.Create(indent, steps.Last().Item2.Add(words[0], step), steps.Last().Item3.Add(words[0], new Action { Name = words[0], Title = caption ?? words[0] })));
                }
            }
            // Actions with sub-actions only group them.
            foreach (var node in StepActionMap.Select(pair => pair.Item2).Where(n => n.Children.Any()))
            {
                node.Data = new Action { Name = node.Data.Name, Title = node.Data.Title };
            }
            SetMethods();
        }

        /// <summary>
        /// Adds a step below parent while the template runs, or returns the one of that name there.
        /// </summary>
        protected NTree<Step> AddStep(NTree<Step> parent, string name, Step step)
        {
            var node = parent.Children.FirstOrDefault(c => c.Name == name);
            if (node == null)
            {
                node = parent.Add(name, step);
                ActionNode(parent).Add(name, new Action { Name = name, Title = step.Caption });
            }
            return node;
        }

        /// <summary>
        /// Adds an action of the step, in the action tree below parent if given (else below the
        /// step's node); an operation action runs the method registered under its name.
        /// </summary>
        protected NTree<Action> AddAction(NTree<Step> step, NTree<Action> parent, Action action)
        {
            var node = (parent ?? ActionNode(step)).Add(action.Name, action);
            StepActionMap.Add(Tuple.Create(step, node));
            return node;
        }

        /// <summary>
        /// The action tree's node of a step: the step's actions are below it.
        /// </summary>
        private NTree<Action> ActionNode(NTree<Step> step)
        {
            return step.Parent == null ? _actions : _actions.TryFindByNameKey(step.NameKey);
        }

        private IEnumerable<string> ReadLayout()
        {
            for (var type = GetType(); type != typeof(TemplateBase); type = type.BaseType)
            {
                var suffix = "." + type.Name.Split('`')[0] + ".layout";
                var name = type.Assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(suffix, StringComparison.Ordinal));
                if (name != null)
                {
                    using (var reader = new StreamReader(type.Assembly.GetManifestResourceStream(name)))
                    {
                        return reader.ReadToEnd().Split('\n');
                    }
                }
            }
            throw new InvalidOperationException($"Template '{GetType().Name}' has no layout.");
        }
    }

    /// <summary>
    /// A template whose configuration is of type TConfiguration.
    /// </summary>
    public abstract class MetaConfigurationTemplate<TConfiguration> : TemplateBase
        where TConfiguration : ConfigurationBase, new()
    {
        protected MetaConfigurationTemplate()
        {
            base.Configuration = new TConfiguration();
        }

        public new TConfiguration Configuration => (TConfiguration)base.Configuration;
    }
}
