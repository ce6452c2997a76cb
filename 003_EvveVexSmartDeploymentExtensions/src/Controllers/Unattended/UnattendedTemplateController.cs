/*
 * Shared base for controllers that run a template's steps without user interaction.
 * SetConfiguration can load an XML configuration file, validating it against
 * XmlConfigurationSchemas when a subclass supplies them, and records the file's path in the
 * configuration; subclasses then fill further fields from positional arguments. Each subclass's
 * Deploy calls RunStepUnattended per step key and passes the result to StepHandling, which turns a
 * faulted result into an exception. SetContinue switches on resume mode: steps are skipped until
 * the one currently selected in the engine controller is reached, and from there on every step
 * runs.
 */
using EvveVex.SmartDeployment.Engine.Common;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Engine.Model.Config;
using EvveVex.SmartDeployment.Templates.Helpers;
using EvveVex.SmartDeployment.Templates.Helpers.XmlTemplate;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace EvveVex.SmartDeployment.Extensions.Controllers.Unattended
{
    /// <summary>
    /// Common controller for template controllers
    /// </summary>
    /// <typeparam name="TTemplate"></typeparam>
    /// <typeparam name="TConfiguration"></typeparam>
    public abstract class UnattendedTemplateController<TTemplate, TConfiguration, TXmlConfiguration> : TemplateController<TTemplate, TConfiguration>, IUnattendedTemplateController
        where TTemplate : MetaConfigurationTemplate<TConfiguration>
        where TConfiguration : ConfigurationBase, new()
        where TXmlConfiguration : XmlConfigurationTemplate, new()
    {
        #region consts

        /// <summary>
        /// Eula step key
        /// </summary>
        protected const string EulaStepKey = "Eula";

        /// <summary>
        /// DeferredExecution step key
        /// </summary>
        protected const string DeferredExecutionStepKey = "DeferredExecution";

        #endregion consts

        #region cTors

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="engineController"></param>
        protected UnattendedTemplateController(EngineController engineController) : base(engineController)
        {
            // A new controller starts in normal mode, so every step that Deploy names is run.
            Continue = false;
        }

        #endregion cTors

        #region IUnattendedTemplateController implementation

        /// <inheritdoc />
        public abstract Task Deploy();

        #endregion IUnattendedTemplateController implementation

        /// <summary>
        /// Continue executing a process with execution
        /// </summary>
        protected bool Continue { get; private set; }

        /// <summary>
        /// Provider-specific workflow configuration
        /// </summary>
        protected XmlConfigurationTemplate XmlConfiguration { get; private set; }

        /// <summary>
        /// Array of xml schemas
        /// </summary>
        protected string[] XmlConfigurationSchemas { get; set; }

        /// <summary>
        /// Sets workflow configuration
        /// </summary>
        /// <param name="xmlConfigurationPath"></param>
        /// <param name="args"></param>
        public virtual void SetConfiguration(string xmlConfigurationPath, params object[] args)
        {
            // A null or empty path leaves both XmlConfiguration and the stored path untouched, so
            // subclasses that read XmlConfiguration need a real path.
            if (!string.IsNullOrEmpty(xmlConfigurationPath))
            {
                XmlConfiguration = (XmlConfigurationTemplate)(object)DeserializeXmlTemplate(xmlConfigurationPath);
                Configuration.XmlConfigurationPath = xmlConfigurationPath;
            }
        }

        /// <summary>
        /// Continue
        /// </summary>
        public void SetContinue()
        {
            // Reloads the file named by Configuration.XmlConfigurationPath, which SetConfiguration
            // sets, so the XML object is rebuilt without calling SetConfiguration again.
            Continue = true;

            if (!string.IsNullOrEmpty(Configuration.XmlConfigurationPath))
            {
                XmlConfiguration = (XmlConfigurationTemplate)(object)DeserializeXmlTemplate(Configuration.XmlConfigurationPath);
            }
        }

        /// <summary>
        /// XML deserializer
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private object DeserializeXmlTemplate(string filePath)
        {
            // A missing file fails here with a plain Exception naming the path, before any schema
            // or serializer work.
            if (!File.Exists(filePath))
                throw new System.Exception($"Failed to find file '{filePath}'");

            // Schema validation happens only when a subclass has set XmlConfigurationSchemas;
            // otherwise the file goes straight to the XmlSerializer.
            if (XmlConfigurationSchemas != null && XmlConfigurationSchemas.Any())
            {
                var xmlDoc = new XmlDocument();

                foreach (var schema in XmlConfigurationSchemas)
                {
                    using (TextReader tr = new StringReader(schema))
                    {
                        // Each schema is held as XSD text. The empty handler means problems the
                        // schema reader reports through it are ignored rather than collected.
                        xmlDoc.Schemas.Add(XmlSchema.Read(tr, new ValidationEventHandler((s, e) => { })));
                    }
                }

                xmlDoc.Load(filePath);

                var errors = new List<string>();
                // Only Error-severity messages are collected; warnings are dropped. All errors are
                // gathered first and then reported together in one XmlSchemaException, one message
                // per line.
                xmlDoc.Validate(new ValidationEventHandler((s, e) =>
                {
                    if (e.Severity == XmlSeverityType.Error)
                        errors.Add(e.Message);
                }));

                if (errors.Any())
                    throw new XmlSchemaException("XML configuration validation errors:" + System.Environment.NewLine + string.Join(System.Environment.NewLine, errors));
            }

            // The file is opened a second time for deserialization into TXmlConfiguration, the
            // type the subclass picks as its type argument.
            var serializer = new XmlSerializer(typeof(TXmlConfiguration));
            using (var fs = File.OpenRead(filePath))
            {
                return serializer.Deserialize(fs);
            }
        }

        /// <summary>
        /// Method that handles step start
        /// </summary>
        /// <param name="result"></param>
        protected virtual void StepHandling(StepRunResult result)
        {
            // A null result, as returned for a step skipped during resume, passes without error.
            // Any faulted result becomes an Exception with a message built by
            // StepRunResult.ConstructMessage, which stops the calling Deploy.
            if (result != null && result.IsFaulted)
            {
                throw new System.Exception(StepRunResult.ConstructMessage(result));
            }
        }

        /// <summary>
        /// Method that handles step start
        /// </summary>
        /// <param name="stepKey"></param>
        /// <returns></returns>
        protected virtual bool SkipStepOnContinue(string stepKey)
        {
            // While resuming, each call compares the step key with the engine's selected step,
            // ignoring case. For example, with "Installer" selected and the order Eula, Node,
            // Installer, the Eula and Node calls return true and those steps are skipped. At
            // Installer, Continue turns false, so Installer and all later steps run.
            if (Continue)
            {
                Continue = !string.Equals(EngineController.SelectedStep.NameKey, stepKey, System.StringComparison.OrdinalIgnoreCase);
            }

            return Continue;
        }

        /// <summary>
        /// Run step with logging
        /// </summary>
        /// <param name="stepKey"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        protected virtual async Task<StepRunResult> RunStepUnattended(string stepKey, string command)
        {
            var originalKeys = new[] { stepKey };
            // A skipped step returns null without raising the command events or running the step.
            if (SkipStepOnContinue(originalKeys[0])) return null;

            // Command-starting and command-completed notifications bracket the step run; if
            // RunStep throws, OnCommandCompleted is not reached.
            OnCommandStarting(command, originalKeys);
            var result = await RunStep(originalKeys[0]);
            OnCommandCompleted();

            return result;
        }
    }
}
