using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;

namespace EvveVex.Executive.RuntimeSupport
{
    /// <summary>
    /// Helper class to contain the configuration of log prefilters.  This is useful for handling 
    /// prefilter settings in the application's configuration file.  Note that by using the property access methods, you can persist 
    /// prefilter configuration changes to the application configuration file.
    /// </summary>
    public class LogPrefiltersConfiguration
    {
        /// <summary>
        /// Special value used to indicate that an array will be left empty.
        /// </summary>
        private const string EMPTY_ARRAY_VALUE = ",";

        /// <summary>
        /// Separator used when combining arrays into a string for configuration file storage.
        /// </summary>
        private const string ARRAY_TO_STRING_SEPARATOR = ", ";

        /// <summary>
        /// Constructs a configuration with an empty enabled configuration.
        /// </summary>
        public LogPrefiltersConfiguration()
        {
            // A null category list means no category is excluded, so every include list becomes
            // null and every exclude list empty, which lets every message pass.
            Reset(null);
        }

        /// <summary>
        /// Constructs a configuration with an empty enabled configuration.
        /// </summary>
        /// <param name="excludeCategories">Categories in which the configuration is to be cleared.</param>
        public LogPrefiltersConfiguration(LogPrefilterCategory[] excludeCategories)
        {
            // Categories named here get the opposite state: an empty include list and a null
            // exclude list, which blocks every message in that category.
            Reset(excludeCategories);
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="config">Input configuration.</param>
        public LogPrefiltersConfiguration(LogPrefiltersConfiguration config)
            : this(!config.mIgnoreCase, config.mIncludeSourceCaptions, config.mExcludeSourceCaptions, config.mIncludeSourceIds, config.mExcludeSourceIds,
                  config.mIncludeSourceTypes, config.mExcludeSourceTypes, config.mIncludeLogVisibilities, config.mExcludeLogVisibilities,
                  config.mIncludeLogLevels, config.mExcludeLogLevels)
        { }

        /// <summary>
        /// Detailed constructor
        /// </summary>
        /// <param name="caseSensitive">Enable case sensitivity.</param>
        /// <param name="includeSourceCaptions"></param>
        /// <param name="excludeSourceCaptions"></param>
        /// <param name="includeSourceIds"></param>
        /// <param name="excludeSourceIds"></param>
        /// <param name="includeSourceTypes"></param>
        /// <param name="excludeSourceTypes"></param>
        /// <param name="includeLogVisibilities"></param>
        /// <param name="excludeLogVisibilities"></param>
        /// <param name="includeLogLevels"></param>
        /// <param name="excludeLogLevels"></param>
        public LogPrefiltersConfiguration(bool caseSensitive, string[] includeSourceCaptions, string[] excludeSourceCaptions,
            string[] includeSourceIds, string[] excludeSourceIds, LogSourceType[] includeSourceTypes, LogSourceType[] excludeSourceTypes,
            LogVisibility[] includeLogVisibilities, LogVisibility[] excludeLogVisibilities, LogLevel[] includeLogLevels, LogLevel[] excludeLogLevels)
        {
            // The field stores the inverse of the argument, so true here means ordinal comparisons
            // that respect case.
            mIgnoreCase = !caseSensitive;

            if (includeSourceCaptions != null)
            {
                // Null arguments leave the field null, meaning "no filter"; non-null arrays are
                // copied so later changes by the caller cannot alter this instance.
                mIncludeSourceCaptions = CloneArray(includeSourceCaptions);
            }

            if (excludeSourceCaptions != null)
            {
                mExcludeSourceCaptions = CloneArray(excludeSourceCaptions);
            }

            if (includeSourceIds != null)
            {
                mIncludeSourceIds = CloneArray(includeSourceIds);
            }

            if (excludeSourceIds != null)
            {
                mExcludeSourceIds = CloneArray(excludeSourceIds);
            }

            if (includeSourceTypes != null)
            {
                mIncludeSourceTypes = CloneArray(includeSourceTypes);
            }

            if (excludeSourceTypes != null)
            {
                mExcludeSourceTypes = CloneArray(excludeSourceTypes);
            }

            if (includeLogVisibilities != null)
            {
                mIncludeLogVisibilities = CloneArray(includeLogVisibilities);
            }

            if (excludeLogVisibilities != null)
            {
                mExcludeLogVisibilities = CloneArray(excludeLogVisibilities);
            }

            if (includeLogLevels != null)
            {
                mIncludeLogLevels = CloneArray(includeLogLevels);
            }

            if (excludeLogLevels != null)
            {
                mExcludeLogLevels = CloneArray(excludeLogLevels);
            }
        }

        /// <summary>
        /// Configuration key used to detect if case sensitivity should be automatically enabled.  Default is false.  If the key a configurationAssembly doesn't define this key, the configuration value is ignored.
        /// </summary>
        public const string CASE_SENSITIVE = "CaseSensitive";

        /// <summary>
        /// Configuration key used to determine log sources that should be whitelisted by their captions.  Values are separated by commas.  If this key a configurationAssembly doesn't define this key, the configuration value is ignored.
        /// </summary>
        public const string INCLUDE_SOURCE_CAPTIONS = "IncludeSourceCaptions";

        /// <summary>
        /// Configuration key used to determine log sources that should be blacklisted by their captions.  Values are separated by commas.  If this key a configurationAssembly doesn't define this key, the configuration value is ignored.
        /// </summary>
        public const string EXCLUDE_SOURCE_CAPTIONS = "ExcludeSourceCaptions";

        /// <summary>
        /// Configuration key used to determine log sources that should be whitelisted by their ids.  Values are separated by commas.  If this key a configurationAssembly doesn't define this key, the configuration value is ignored.
        /// </summary>
        public const string INCLUDE_SOURCE_IDS = "IncludeSourceIds";

        /// <summary>
        /// Configuration key used to determine log sources that should be blacklisted by their ids.  Values are separated by commas.  If this key a configurationAssembly doesn't define this key, the configuration value is ignored.
        /// </summary>
        public const string EXCLUDE_SOURCE_IDS = "ExcludeSourceIds";

        /// <summary>
        /// Configuration key used to determine source types to whitelist.  Values are separated by commas and should be a LogSourceType value.  If this key a configurationAssembly doesn't define this key, the configuration value is ignored.
        /// </summary>
        public const string INCLUDE_SOURCE_TYPES = "IncludeSourceTypes";

        /// <summary>
        /// Configuration key used to determine source types to blacklist.  Values are separated by commas and should be a LogSourceType value.  If this key a configurationAssembly doesn't define this key, the configuration value is ignored.
        /// </summary>
        public const string EXCLUDE_SOURCE_TYPES = "ExcludeSourceTypes";

        /// <summary>
        /// Configuration key used to determine log visibility types to whitelist.  Values are separated by commas and should be a LogVisibility value.  If this key a configurationAssembly doesn't define this key, the configuration value is ignored.
        /// </summary>
        public const string INCLUDE_LOG_VISIBILITY = "IncludeLogVisibility";

        /// <summary>
        /// Configuration key used to determine log visibility types to blacklist.  Values are separated by commas and should be a LogVisibility value.  If this key a configurationAssembly doesn't define this key, the configuration value is ignored.
        /// </summary>
        public const string EXCLUDE_LOG_VISIBILITY = "ExcludeLogVisibility";

        /// <summary>
        /// Configuration key used to determine log levels to whitelist. Values are separated by commas and should be a LogLevel value.  If this key a configurationAssembly doesn't define this key, the configuration value is ignored.
        /// </summary>
        public const string INCLUDE_LOG_LEVELS = "IncludeLogLevels";

        /// <summary>
        /// Configuration key used to determine log levels to blacklist. Values are separated by commas and should be a LogLevel value.  If this key a configurationAssembly doesn't define this key, the configuration value is ignored.
        /// </summary>
        public const string EXCLUDE_LOG_LEVELS = "ExcludeLogLevels";

        /// <summary>
        /// Determines if this object should use case insensitive filtering against strings.
        /// </summary>
        private bool mIgnoreCase;

        /// <summary>
        /// Configured white-list of log source captions.
        /// </summary>
        private string[] mIncludeSourceCaptions;

        /// <summary>
        /// Configured black-list of log source captions.
        /// </summary>
        private string[] mExcludeSourceCaptions;

        /// <summary>
        /// Configured white-list of log source ids.
        /// </summary>
        private string[] mIncludeSourceIds;

        /// <summary>
        /// Configured black-list of log source ids.
        /// </summary>
        private string[] mExcludeSourceIds;

        /// <summary>
        /// Configured white-list of log source types.
        /// </summary>
        private LogSourceType[] mIncludeSourceTypes;

        /// <summary>
        /// Configured black-list of log source types.
        /// </summary>
        private LogSourceType[] mExcludeSourceTypes;

        /// <summary>
        /// Configured white-list of log visibilities.
        /// </summary>
        private LogVisibility[] mIncludeLogVisibilities;

        /// <summary>
        /// Configured black-list of log visibilities.
        /// </summary>
        private LogVisibility[] mExcludeLogVisibilities;

        /// <summary>
        /// Configured white-list of log levels.
        /// </summary>
        private LogLevel[] mIncludeLogLevels;

        /// <summary>
        /// Configured black-list of log levels.
        /// </summary>
        private LogLevel[] mExcludeLogLevels;

        /// <summary>
        /// Resets the instance to default settings.
        /// </summary>
        /// <param name="excludeCategories">Categories to reset.</param>
        /// <param name="caseSensitive">Optional value to toggle filter sensitivity.</param>
        public void Reset(LogPrefilterCategory[] excludeCategories, bool caseSensitive = false)
        {
            mIgnoreCase = !caseSensitive;

            // Null on an include list means "accept any", while an empty include list rejects
            // everything, because Any over an empty array is false. Example: SourceCaptions in the
            // list gives include {} and exclude null, so no message with sources passes.
            bool reset = excludeCategories == null || !excludeCategories.Any(category => category == LogPrefilterCategory.SourceCaptions);
            mIncludeSourceCaptions = reset ? null : new string[0];
            mExcludeSourceCaptions = reset ? new string[0] : null;

            reset = excludeCategories == null || !excludeCategories.Any(category => category == LogPrefilterCategory.SourceIds);
            mIncludeSourceIds = reset ? null : new string[0];
            mExcludeSourceIds = reset ? new string[0] : null;

            reset = excludeCategories == null || !excludeCategories.Any(category => category == LogPrefilterCategory.SourceTypes);
            mIncludeSourceTypes = reset ? null : new LogSourceType[0];
            mExcludeSourceTypes = reset ? new LogSourceType[0] : null;

            reset = excludeCategories == null || !excludeCategories.Any(category => category == LogPrefilterCategory.LogVisibilities);
            mIncludeLogVisibilities = reset ? null : new LogVisibility[0];
            mExcludeLogVisibilities = reset ? new LogVisibility[0] : null;

            reset = excludeCategories == null || !excludeCategories.Any(category => category == LogPrefilterCategory.LogLevels);
            mIncludeLogLevels = reset ? null : new LogLevel[0];
            mExcludeLogLevels = reset ? new LogLevel[0] : null;
        }

        /// <summary>
        /// Loads configuration from an application configuration file.
        /// </summary>
        /// <param name="configurationAssembly"></param>
        /// <returns></returns>
        public bool LoadFromConfiguration(Assembly configurationAssembly)
        {
            System.Configuration.Configuration config = OpenConfiguration(configurationAssembly);
            // A missing or unreadable file falls back to the permissive defaults and reports
            // false, so callers can tell nothing was loaded.
            if (config == null || !config.HasFile)
            {
                Reset(null);
                return false;
            }

            //Pull in sensitivity
            string key = GetConfigValue(config, CASE_SENSITIVE);
            // A missing or malformed value leaves caseSensitive false, so matching ignores case by
            // default.
            bool caseSensitive; bool.TryParse(key, out caseSensitive);

            // Case sensitivity is set before the lists are parsed because SplitConfigStringToEnums
            // uses mIgnoreCase when parsing names.
            mIgnoreCase = !caseSensitive;

            //Run over positive lists by captions
            key = GetConfigValue(config, INCLUDE_SOURCE_CAPTIONS);
            // An empty or absent value becomes null (no filter). The saved marker "," is not
            // empty, so it splits into no entries and gives an empty array that blocks everything;
            // this keeps null and empty distinct across a save and load.
            if (!String.IsNullOrEmpty(key))
            {
                // Example: " Foo , ,Bar" yields {"Foo", "Bar"}; blanks are dropped and spaces are
                // trimmed.
                mIncludeSourceCaptions = SplitConfigString(key);
            }
            else
            {
                mIncludeSourceCaptions = null;
            }

            key = GetConfigValue(config, EXCLUDE_SOURCE_CAPTIONS);
            if (!String.IsNullOrEmpty(key))
            {
                mExcludeSourceCaptions = SplitConfigString(key);
            }
            else
            {
                mExcludeSourceCaptions = null;
            }

            //Run over positive lists by ids
            key = GetConfigValue(config, INCLUDE_SOURCE_IDS);
            if (!String.IsNullOrEmpty(key))
            {
                mIncludeSourceIds = SplitConfigString(key);
            }
            else
            {
                mIncludeSourceIds = null;
            }

            key = GetConfigValue(config, EXCLUDE_SOURCE_IDS);
            if (!String.IsNullOrEmpty(key))
            {
                mExcludeSourceIds = SplitConfigString(key);
            }
            else
            {
                mExcludeSourceIds = null;
            }

            //Now enums
            key = GetConfigValue(config, INCLUDE_SOURCE_TYPES);
            if (!String.IsNullOrEmpty(key))
            {
                // Names that do not parse as the enum are silently dropped, so a list made only of
                // misspelt names becomes empty and then blocks every message.
                mIncludeSourceTypes = SplitConfigStringToEnums<LogSourceType>(key);
            }
            else
            {
                mIncludeSourceTypes = null;
            }

            key = GetConfigValue(config, EXCLUDE_SOURCE_TYPES);
            if (!String.IsNullOrEmpty(key))
            {
                mExcludeSourceTypes = SplitConfigStringToEnums<LogSourceType>(key);
            }
            else
            {
                mExcludeSourceTypes = null;
            }

            key = GetConfigValue(config, INCLUDE_LOG_VISIBILITY);
            if (!String.IsNullOrEmpty(key))
            {
                mIncludeLogVisibilities = SplitConfigStringToEnums<LogVisibility>(key);
            }
            else
            {
                mIncludeLogVisibilities = null;
            }

            key = GetConfigValue(config, EXCLUDE_LOG_VISIBILITY);
            if (!String.IsNullOrEmpty(key))
            {
                mExcludeLogVisibilities = SplitConfigStringToEnums<LogVisibility>(key);
            }
            else
            {
                mExcludeLogVisibilities = null;
            }

            key = GetConfigValue(config, INCLUDE_LOG_LEVELS);
            if (!String.IsNullOrEmpty(key))
            {
                mIncludeLogLevels = SplitConfigStringToEnums<LogLevel>(key);
            }
            else
            {
                mIncludeLogLevels = null;
            }

            key = GetConfigValue(config, EXCLUDE_LOG_LEVELS);
            if (!String.IsNullOrEmpty(key))
            {
                mExcludeLogLevels = SplitConfigStringToEnums<LogLevel>(key);
            }
            else
            {
                mExcludeLogLevels = null;
            }

            return true;
        }

        /// <summary>
        /// Saves the current filter configuration to an application configuration file.
        /// </summary>
        /// <param name="configurationAssembly"></param>
        public void SaveToConfiguration(Assembly configurationAssembly)
        {
            // This may be null; each SetConfigValue call then returns without doing anything, and
            // Save is skipped.
            System.Configuration.Configuration config = OpenConfiguration(configurationAssembly);

            SetConfigValue(config, CASE_SENSITIVE, !mIgnoreCase);
            // Null is written as an empty string and an empty array as ",", matching what
            // LoadFromConfiguration reads back as null and as empty.
            SetConfigValue(config, INCLUDE_SOURCE_CAPTIONS, mIncludeSourceCaptions);
            SetConfigValue(config, EXCLUDE_SOURCE_CAPTIONS, mExcludeSourceCaptions);
            SetConfigValue(config, INCLUDE_SOURCE_IDS, mIncludeSourceIds);
            SetConfigValue(config, EXCLUDE_SOURCE_IDS, mExcludeSourceIds);
            SetConfigValue(config, INCLUDE_SOURCE_TYPES, mIncludeSourceTypes);
            SetConfigValue(config, EXCLUDE_SOURCE_TYPES, mExcludeSourceTypes);
            SetConfigValue(config, INCLUDE_LOG_VISIBILITY, mIncludeLogVisibilities);
            SetConfigValue(config, EXCLUDE_LOG_VISIBILITY, mExcludeLogVisibilities);
            SetConfigValue(config, INCLUDE_LOG_LEVELS, mIncludeLogLevels);
            SetConfigValue(config, EXCLUDE_LOG_LEVELS, mExcludeLogLevels);

            if (config != null)
            {
                // Minimal mode writes only changed settings; passing true forces a save even when
                // nothing is marked modified.
                config.Save(ConfigurationSaveMode.Minimal, true);
            }
        }

        /// <summary>
        /// Determines if logging should occur with the given set of log data.
        /// </summary>
        /// <param name="sources"></param>
        /// <param name="level"></param>
        /// <param name="visbility"></param>
        /// <returns></returns>
        public bool CanLogMessage(LogSource[] sources, LogLevel level, LogVisibility visbility)
        {
            //First check source types (don't perform any string comparisons or arrays searches.)
            if (mIncludeSourceTypes != null)
            {
                // A null sources array is treated like an empty one. An empty sources array fails any
                // include type list and passes any exclude type list.
                if (sources == null || !mIncludeSourceTypes.Any(lst => sources.Any(src => src.SourceType == lst)))
                {
                    // The include check passes when at least one source matches any listed type.
                    return false;
                }
            }
            // The exclude check rejects when any one source matches a listed type, even if other
            // sources were included.
            if (mExcludeSourceTypes != null)
            {
                if (sources != null && mExcludeSourceTypes.Any(lst => sources.Any(src => src.SourceType == lst)))
                {
                    return false;
                }
            }

            //Now visiblity
            if (mIncludeLogVisibilities != null)
            {
                if (!mIncludeLogVisibilities.Any(logVisbility => logVisbility == visbility))
                {
                    return false;
                }
            }
            if (mExcludeLogVisibilities != null)
            {
                if (mExcludeLogVisibilities.Any(logVisbility => logVisbility == visbility))
                {
                    return false;
                }
            }

            //Next check log levels
            if (mIncludeLogLevels != null)
            {
                if (!mIncludeLogLevels.Any(logLevel => logLevel == level))
                {
                    return false;
                }
            }
            if (mExcludeLogLevels != null)
            {
                if (mExcludeLogLevels.Any(logLevel => logLevel == level))
                {
                    return false;
                }
            }

            //Now do strings
            if (sources == null || sources.Length == 0)
            {
                // With no sources the caption and id filters are skipped, so such messages can
                // pass even when a caption or id include list is set.
                return true;
            }
            if (mIncludeSourceCaptions != null)
            {
                // String.Compare with the ignoreCase flag returns 0 on a match; null captions
                // compare equal only to null entries.
                if (!mIncludeSourceCaptions.Any(s => sources.Any(src => String.Compare(src.SourceCaption, s, mIgnoreCase) == 0)))
                {
                    return false;
                }
            }
            if (mExcludeSourceCaptions != null)
            {
                if (mExcludeSourceCaptions.Any(s => sources.Any(src => String.Compare(src.SourceCaption, s, mIgnoreCase) == 0)))
                {
                    return false;
                }
            }
            if (mIncludeSourceIds != null)
            {
                if (!mIncludeSourceIds.Any(s => sources.Any(src => String.Compare(src.SourceId, s, mIgnoreCase) == 0)))
                {
                    return false;
                }
            }
            if (mExcludeSourceIds != null)
            {
                if (mExcludeSourceIds.Any(s => sources.Any(src => String.Compare(src.SourceId, s, mIgnoreCase) == 0)))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Adds new include filters to the current configuration.
        /// </summary>
        /// <param name="sourceCaptions"></param>
        /// <param name="sourceIds"></param>
        /// <param name="sourceTypes"></param>
        /// <param name="logVisbilities"></param>
        /// <param name="logLevels"></param>
        public void AddIncludeFilters(string[] sourceCaptions, string[] sourceIds,
            LogSourceType[] sourceTypes,
            LogVisibility[] logVisbilities,
            LogLevel[] logLevels)
        {
            // Additions go only into lists that already exist; a null list stays null, so adding
            // to an unfiltered category does nothing.
            if (mIncludeSourceCaptions != null && sourceCaptions != null)
            {
                mIncludeSourceCaptions = mIncludeSourceCaptions.Concat(sourceCaptions).ToArray();
            }
            if (mIncludeSourceIds != null && sourceIds != null)
            {
                mIncludeSourceIds = mIncludeSourceIds.Concat(sourceIds).ToArray();
            }

            if (mIncludeSourceTypes != null && sourceTypes != null)
            {
                mIncludeSourceTypes = mIncludeSourceTypes.Concat(sourceTypes).ToArray();
            }
            if (mIncludeLogVisibilities != null && logVisbilities != null)
            {
                mIncludeLogVisibilities = mIncludeLogVisibilities.Concat(logVisbilities).ToArray();
            }
            if (mIncludeLogLevels != null && logLevels != null)
            {
                mIncludeLogLevels = mIncludeLogLevels.Concat(logLevels).ToArray();
            }
        }

        /// <summary>
        /// Adds new exclude filters to the current configuration.
        /// </summary>
        /// <param name="sourceCaptions"></param>
        /// <param name="sourceIds"></param>
        /// <param name="sourceTypes"></param>
        /// <param name="logVisbilities"></param>
        /// <param name="logLevels"></param>
        public void AddExcludeFilters(string[] sourceCaptions, string[] sourceIds,
                LogSourceType[] sourceTypes,
                LogVisibility[] logVisbilities,
                LogLevel[] logLevels)
        {
            // As with include filters, a null exclude list is not created here, so these values
            // are dropped for categories that have none.
            if (mExcludeSourceCaptions != null && sourceCaptions != null)
            {
                mExcludeSourceCaptions = mExcludeSourceCaptions.Concat(sourceCaptions).ToArray();
            }
            if (mExcludeSourceIds != null && sourceIds != null)
            {
                mExcludeSourceIds = mExcludeSourceIds.Concat(sourceIds).ToArray();
            }

            if (mExcludeSourceTypes != null && sourceTypes != null)
            {
                mExcludeSourceTypes = mExcludeSourceTypes.Concat(sourceTypes).ToArray();
            }
            if (mExcludeLogVisibilities != null && logVisbilities != null)
            {
                mExcludeLogVisibilities = mExcludeLogVisibilities.Concat(logVisbilities).ToArray();
            }
            if (mExcludeLogLevels != null && logLevels != null)
            {
                mExcludeLogLevels = mExcludeLogLevels.Concat(logLevels).ToArray();
            }
        }

        /// <summary>
        /// Gets a new <see cref="LogPrefilters"/> instance with the current configuration's white-list.
        /// </summary>
        /// <returns></returns>
        public LogPrefilters GetIncludeFilters()
        {
            // The arrays are handed out by reference, not copied, so changes the caller makes to
            // them alter this configuration.
            return new LogPrefilters()
            {
                SourceCaptions = mIncludeSourceCaptions,
                SourceIds = mIncludeSourceIds,
                SourceTypes = mIncludeSourceTypes,
                LogVisibilities = mIncludeLogVisibilities,
                LogLevels = mIncludeLogLevels
            };
        }

        /// <summary>
        /// Gets a new <see cref="LogPrefilters"/> instance with the current configuration's black-list.
        /// </summary>
        /// <returns></returns>
        public LogPrefilters GetExcludeFilters()
        {
            return new LogPrefilters()
            {
                SourceCaptions = mExcludeSourceCaptions,
                SourceIds = mExcludeSourceIds,
                SourceTypes = mExcludeSourceTypes,
                LogVisibilities = mExcludeLogVisibilities,
                LogLevels = mExcludeLogLevels
            };
        }

        /// <summary>
        /// Merges a configuration with the current configuration.  Null array references are replaced by the values in <paramref name="config"/>.
        /// </summary>
        /// <param name="config">Input configuration.</param>
        public void MergeWith(LogPrefiltersConfiguration config)
        {
            if (config == null)
            {
                return;
            }

            // Only null lists are filled from the other configuration; existing lists, even empty
            // ones, are kept. The case setting is not merged.
            if (mIncludeSourceCaptions == null && config.mIncludeSourceCaptions != null)
            {
                mIncludeSourceCaptions = CloneArray(config.mIncludeSourceCaptions);
            }
            if (mExcludeSourceCaptions == null && config.mExcludeSourceCaptions != null)
            {
                mExcludeSourceCaptions = CloneArray(config.mExcludeSourceCaptions);
            }

            if (mIncludeSourceIds == null && config.mIncludeSourceIds != null)
            {
                mIncludeSourceIds = CloneArray(config.mIncludeSourceIds);
            }
            if (mExcludeSourceIds == null && config.mExcludeSourceIds != null)
            {
                mExcludeSourceIds = CloneArray(config.mExcludeSourceIds);
            }

            if (mIncludeSourceTypes == null && config.mIncludeSourceTypes != null)
            {
                mIncludeSourceTypes = CloneArray(config.mIncludeSourceTypes);
            }
            if (mExcludeSourceTypes == null && config.mExcludeSourceTypes != null)
            {
                mExcludeSourceTypes = CloneArray(config.mExcludeSourceTypes);
            }

            if (mIncludeLogVisibilities == null && config.mIncludeLogVisibilities != null)
            {
                mIncludeLogVisibilities = CloneArray(config.mIncludeLogVisibilities);
            }
            if (mExcludeLogVisibilities == null && config.mExcludeLogVisibilities != null)
            {
                mExcludeLogVisibilities = CloneArray(config.mExcludeLogVisibilities);
            }

            if (mIncludeLogLevels == null && config.mIncludeLogLevels != null)
            {
                mIncludeLogLevels = CloneArray(config.mIncludeLogLevels);
            }
            if (mExcludeLogLevels == null && config.mExcludeLogLevels != null)
            {
                mExcludeLogLevels = CloneArray(config.mExcludeLogLevels);
            }
        }

        /// <summary>
        /// Converts to string.
        /// </summary>
        public override string ToString()
        {
            return
                  "IncludeSourceCaptions = " + GetFilterValue(mIncludeSourceCaptions) + "\r\n"
                + "ExcludeSourceCaptions = " + GetFilterValue(mExcludeSourceCaptions) + "\r\n"

                + "IncludeSourceIds = " + GetFilterValue(mIncludeSourceIds) + "\r\n"
                + "ExcludeSourceIds = " + GetFilterValue(mExcludeSourceIds) + "\r\n"

                + "IncludeSourceTypes = " + GetFilterValue(mIncludeSourceTypes) + "\r\n"
                + "ExcludeSourceTypes = " + GetFilterValue(mExcludeSourceTypes) + "\r\n"

                + "IncludeLogVisibility = " + GetFilterValue(mIncludeLogVisibilities) + "\r\n"
                + "ExcludeLogVisibility = " + GetFilterValue(mExcludeLogVisibilities) + "\r\n"

                + "IncludeLogLevels = " + GetFilterValue(mIncludeLogLevels) + "\r\n"
                + "ExcludeLogLevels = " + GetFilterValue(mExcludeLogLevels);
        }

        //-------------- Private: Implementation ---------------//

        /// <summary>
        /// Builds a status string
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <returns></returns>
        private string GetFilterValue<T>(IEnumerable<T> value)
        {
            if (value != null)
            {
                // ToString with a separator is an extension on sequences; the output looks like
                // "{Error, Warning}".
                return "{" + value.ToString(ARRAY_TO_STRING_SEPARATOR) + "}";
            }
            return "null";
        }

        /// <summary>
        /// Opens the application configuration file, if one exists.
        /// </summary>
        /// <param name="configurationAssembly"></param>
        /// <returns></returns>
        private System.Configuration.Configuration OpenConfiguration(Assembly configurationAssembly)
        {
            Configuration config = null;
            try
            {
                if (configurationAssembly != null)
                {
                    // Errors opening the file are swallowed and yield null, which callers treat as
                    // "no configuration".
                    config = ConfigurationManager.OpenExeConfiguration(configurationAssembly.Location);
                }
            }
            catch (ConfigurationErrorsException)
            { }
            catch (ArgumentException)
            { }
            return config;
        }

        /// <summary>
        /// Gets a configuration value by key.
        /// </summary>
        /// <param name="config"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private string GetConfigValue(Configuration config, string key)
        {
            // The running application's own appSettings take priority over the file opened for the
            // given assembly.
            string value = ConfigurationManager.AppSettings[key];
            if (value == null && config != null)
            {
                var data = config.AppSettings.Settings[key];
                if (data != null)
                {
                    value = data.Value;
                }
            }
            return value;
        }

        /// <summary>
        /// Sets a single configuration value.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="config"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        private void SetConfigValue<T>(Configuration config, string key, T value)
        {
            if (config == null)
            {
                return;
            }

            if (config.AppSettings.Settings.AllKeys.Any(s => s == key))
            {
                // A null value is stored as an empty string, since null concatenated with "" gives
                // "".
                config.AppSettings.Settings[key].Value = value?.ToString() + "";
            }
            else
            {
                config.AppSettings.Settings.Add(key, value?.ToString() + "");
            }
        }

        /// <summary>
        /// Sets an array configuration value.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="config"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        private void SetConfigValue<T>(Configuration config, string key, T[] value)
        {
            if (config == null)
            {
                return;
            }

            bool existing = config.AppSettings.Settings.AllKeys.Any(s => s == key);

            if (value == null)
            {
                //Special value to tell "don't reset"
                if (existing)
                {
                    config.AppSettings.Settings[key].Value = string.Empty;
                }
                else
                {
                    config.AppSettings.Settings.Add(key, string.Empty);
                }
            }
            else if (value.Length == 0)
            {
                //"empty" list - must use special tag
                if (existing)
                {
                    config.AppSettings.Settings[key].Value = EMPTY_ARRAY_VALUE;
                }
                else
                {
                    config.AppSettings.Settings.Add(key, EMPTY_ARRAY_VALUE);
                }
            }
            else
            {
                if (existing)
                {
                    config.AppSettings.Settings[key].Value = value.ToString(ARRAY_TO_STRING_SEPARATOR);
                }
                else
                {
                    config.AppSettings.Settings.Add(key, value.ToString(ARRAY_TO_STRING_SEPARATOR));
                }
            }
        }

        /// <summary>
        /// Splits a configuration string into a string array.
        /// </summary>
        /// <param name="configValue"></param>
        /// <returns></returns>
        private string[] SplitConfigString(string configValue)
        {
            string[] split = configValue.Split(',');
            // String.Split never returns null, so this branch cannot be taken.
            if (split == null)
            {
                return null;
            }

            List<string> filtered = new List<string>(split.Length);
            for (int i = 0; i < split.Length; i++)
            {
                string s = split[i].Trim();
                if (!String.IsNullOrEmpty(s))
                {
                    filtered.Add(s);
                }
            }

            return filtered.ToArray();
        }

        /// <summary>
        /// Splits a configuration string into an enumerated value array.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="configValue"></param>
        /// <returns></returns>
        private T[] SplitConfigStringToEnums<T>(string configValue)
            where T : struct
        {
            string[] split = configValue.Split(',');
            if (split == null)
            {
                return null;
            }

            List<T> filtered = new List<T>(split.Length);
            for (int i = 0; i < split.Length; i++)
            {
                // The Trim is needed because saved lists use ", " as separator; without it "
                // Warning" would not parse.
                if (Enum.TryParse(split[i].Trim(), mIgnoreCase, out T val))
                {
                    filtered.Add(val);
                }
            }

            return filtered.ToArray();
        }

        /// <summary>
        /// Copies an enumerated value array.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="input"></param>
        /// <returns></returns>
        private T[] CloneArray<T>(T[] input)
        {
            if (input == null)
            {
                return null;
            }

            T[] output = new T[input.Length];
            // This is a shallow copy; string and enum elements are immutable, so it fully isolates
            // the array.
            input.CopyTo(output, 0);
            return output;
        }
    }
}
