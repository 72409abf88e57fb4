/*
 * Keeps the program's app settings in one static collection: InitialConfiguration fills it, and
 * GetAppSetting and its typed variants read it. Outside the DEV environment it fetches two Secrets
 * Manager secrets, parses each as a flat JSON object and merges both into the collection. In DEV
 * it reads every section of one configuration section group, from the web config or an exe config
 * file, and refuses keys that repeat across sections. The environment name is read once when the
 * type initializes. InitialConfiguration must run before any getter, or the getter meets a null
 * collection.
 */
using Amazon;
using Amazon.SecretsManager;
using Amazon.SecretsManager.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Linq;

namespace Core.Util
{
    public class ConfigurationManager
    {
        #region Fields & Properties

        /// <summary>
        /// Read from the app's own appSettings when the type initializes. The overload that takes
        /// groupName replaces it, and only the DEV branch uses it.
        /// </summary>
        protected static string _settingGroupName = System.Configuration.ConfigurationManager.AppSettings["defaultGroupAppSettings"];

        /// <summary>
        /// Also fixed when the type initializes. Only the exact, case-sensitive value "DEV" selects
        /// the file branch, so a missing key or "Dev" goes to Secrets Manager.
        /// </summary>
        protected static string _environmentName = System.Configuration.ConfigurationManager.AppSettings["environmentName"];
        /// <summary>
        /// Each InitialConfiguration call builds a new collection instead of adding to the old one.
        /// The exception is a secret with no string value, which leaves the previous collection in
        /// place.
        /// </summary>
        protected static NameValueCollection _appSettingCollection;
        protected static bool _isWeb;
        protected static RegionEndpoint _region;
        private static string _exeConfigFileName;

        #endregion Fields & Properties

        #region Methods

        /// <summary>
        /// Sets the group name before delegating, so the DEV branch looks up that group instead of
        /// the default one.
        /// </summary>
        public static void InitialConfiguration(string groupName, bool isWeb, RegionEndpoint region, string generalId, string secretId, string exeConfigFileName = null)
        {
            _settingGroupName = groupName;
            InitialConfiguration(isWeb, region, generalId, secretId, exeConfigFileName);
        }

        public static void InitialConfiguration(bool isWeb, RegionEndpoint region, string generalId, string secretId, string exeConfigFileName = null)
        {
            _isWeb = isWeb;
            _region = region;
            _exeConfigFileName = exeConfigFileName;

            if (_environmentName != "DEV")
            {
                //secrets manager config
                IAmazonSecretsManager client = new AmazonSecretsManagerClient(region);
                GetSecretValueRequest generalRequest = new GetSecretValueRequest { SecretId = generalId };
                GetSecretValueRequest secretRequest = new GetSecretValueRequest { SecretId = secretId };

                GetSecretValueResponse generalResponse = null;
                GetSecretValueResponse secretResponse = null;

                try
                {
                    // Blocking on Result runs the two fetches one after the other and holds the
                    // caller's thread until both finish.
                    generalResponse = client.GetSecretValueAsync(generalRequest).Result;
                    secretResponse = client.GetSecretValueAsync(secretRequest).Result;
                }
                catch (DecryptionFailureException)
                {
                    throw;
                }

                // A secret stored as binary has a null SecretString. In that case nothing is
                // assigned and the collection keeps whatever it held before.
                if (generalResponse.SecretString != null && secretResponse.SecretString != null)
                {
                    var generalResult = JsonConvert.DeserializeObject<Dictionary<string, string>>(generalResponse.SecretString);
                    var secretResult = JsonConvert.DeserializeObject<Dictionary<string, string>>(secretResponse.SecretString);

                    if (generalResult != null && secretResult != null)
                    {
                        // Keys are not checked for overlap here. NameValueCollection.Add appends
                        // to an existing key, so general {"Timeout":"30"} and secret
                        // {"Timeout":"60"} make GetAppSetting("Timeout") return "30,60".
                        _appSettingCollection = new NameValueCollection(generalResult.Count + secretResult.Count);

                        foreach (KeyValuePair<string, string> keyValue in generalResult)
                        {
                            _appSettingCollection.Add(keyValue.Key, keyValue.Value);
                        }
                        foreach (KeyValuePair<string, string> keyValue in secretResult)
                        {
                            _appSettingCollection.Add(keyValue.Key, keyValue.Value);
                        }
                    }
                }
            }
            else
            {
                _appSettingCollection = new NameValueCollection();

                // get default appsetting group name
                if (string.IsNullOrEmpty(_settingGroupName))
                {
                    throw new ConfigurationErrorsException("Default Group AppSetting name is null or empty");
                }

                // if web project
                ConfigurationSectionGroup sectionGroup;
                // A web app opens the site's root web configuration. Any other app opens the exe
                // configuration named by exeConfigFileName.
                if (_isWeb)
                {
                    sectionGroup = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("/").GetSectionGroup(_settingGroupName);
                }
                else // normal project
                {
                    sectionGroup = System.Configuration.ConfigurationManager.OpenExeConfiguration(_exeConfigFileName).GetSectionGroup(_settingGroupName);
                }

                // check section group exists
                if (sectionGroup == null)
                {
                    throw new ConfigurationErrorsException(string.Format("Group Section {0} not found.", _settingGroupName));
                }

                // loop sections
                foreach (string sectionName in sectionGroup.Sections.Keys)
                {
                    // check section name
                    if (!string.IsNullOrEmpty(sectionName))
                    {
                        // For group "appGroup" and section "mail" this gives "appGroup/mail".
                        // RefreshSection below drops any cached copy, so a repeated call rereads
                        // the file.
                        string groupSectionName = string.Format("{0}/{1}", _settingGroupName, sectionName);

                        // clear pre-section conf
                        System.Configuration.ConfigurationManager.RefreshSection(groupSectionName);
                        // get app setting in section
                        var appSettingSection = (NameValueCollection)System.Configuration.ConfigurationManager.GetSection(groupSectionName);
                        // The cast needs a section handler that yields a NameValueCollection. A
                        // missing or empty section stops the whole load.
                        if (appSettingSection == null || appSettingSection.Count <= 0)
                        {
                            throw new ConfigurationErrorsException(string.Format("AppSetting Section {0} not found or empty.", sectionName));
                        }

                        // check duplicate key
                        var duplicateKeys = _appSettingCollection.AllKeys.Intersect(appSettingSection.AllKeys).ToList();
                        // Compares each section's keys with those already collected. A key such as
                        // "Timeout" in two sections throws and is named in the message, instead of
                        // being merged.
                        if (duplicateKeys.Count() > 0)
                        {
                            throw new ConfigurationErrorsException(string.Format("AppSetting key names {0} is duplicate.", string.Join(", ", duplicateKeys)));
                        }

                        _appSettingCollection.Add(appSettingSection);
                    }
                    else
                    {
                        throw new ConfigurationErrorsException("AppSetting Section name is empty.");
                    }
                }
            }
        }

        /// <summary>
        /// Matches the key with a case-sensitive LINQ Contains, so a missing key throws instead of
        /// returning null.
        /// </summary>
        public static string GetAppSetting(string key)
        {
            if (_appSettingCollection.AllKeys.Contains(key))
            {
                return _appSettingCollection[key];
            }
            else
            {
                throw new ConfigurationErrorsException(string.Format("Invalid AppSetting Key : {0}", key));
            }
        }

        /// <summary>
        /// Goes through GetAppSetting, so a missing key throws there first. "42" returns 42, while
        /// "4.2", "" or a value beyond the int range throws here.
        /// </summary>
        public static int GetIntegerAppSetting(string key)
        {
            int result = 0;

            if (int.TryParse(GetAppSetting(key), out result))
            {
                return result;
            }
            else
            {
                throw new ConfigurationErrorsException(string.Format("Couldn't Convert Key {0} To Int", key));
            }
        }

        /// <summary>
        /// bool.TryParse accepts "true" or "false" in any letter case, so "True" works but "1" or
        /// "yes" throws.
        /// </summary>
        public static bool GetBoolAppSetting(string key)
        {
            bool result = false;

            if (bool.TryParse(GetAppSetting(key), out result))
            {
                return result;
            }
            else
            {
                throw new ConfigurationErrorsException(string.Format("Couldn't Convert Key {0} To Bool", key));
            }
        }

        #endregion Methods
    }
}
