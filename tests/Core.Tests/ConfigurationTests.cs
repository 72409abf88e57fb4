/*
 * Checks how the configuration loader picks its sources and how its lookups behave. In DEV it
 * reads a named section group of the exe config, a web host reads the web.config group, and any
 * other environment reads two Secrets Manager secrets. The class derives from ConfigurationManager
 * so the tests can reach its group-name overload of InitialConfiguration and its _environmentName
 * field. The assembly attribute runs tests one at a time, so one test's load cannot change what
 * another reads.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using Amazon;
using Amazon.SecretsManager;
using Amazon.SecretsManager.Model;
using Newtonsoft.Json;
using Xunit;
using ConfigurationManager = Core.Util.ConfigurationManager;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Core.Tests
{
    public class ConfigurationTests : ConfigurationManager
    {
        /// <summary>
        /// Loads the test App.config's coreSettings group, as a DEV exe does.
        /// </summary>
        internal static void LoadDev()
        {
            // The first argument names the section group to read from the test App.config; false
            // says this is not a web host, and no secret ids are passed.
            InitialConfiguration("coreSettings", false, RegionEndpoint.USEast1, null, null);
        }

        [Fact]
        public void DevLoadsTheExeSectionGroup()
        {
            LoadDev();
            // The same stored value reads both as text and as an integer.
            Assert.Equal("7", GetAppSetting("VATRate"));
            Assert.Equal(7, GetIntegerAppSetting("VATRate"));
            Assert.Equal("core-tests", GetAppSetting("S3BucketName"));
        }

        [Fact]
        public void DevWebLoadsTheWebConfigSectionGroup()
        {
            // The lambda runs in the hosted site's app domain, whose web.config is the test
            // App.config, so a web load finds the same values there.
            AspNetHost.Site(true).Run(() =>
            {
                // This overload takes no group name; true makes it read the web.config settings.
                InitialConfiguration(true, RegionEndpoint.USEast1, null, null);
                Assert.Equal("core-tests", GetAppSetting("S3BucketName"));
            });
        }

        /// <summary>
        /// Run in the site's app domain, as the tests' own domain would leave the SDK's timers
        /// running when the runner unloads it, which can hang Mono.
        /// </summary>
        [Fact]
        public void OtherEnvironmentsLoadBothSecrets()
        {
            AspNetHost.Site(true).Run(() =>
            {
                var client = new AmazonSecretsManagerClient(RegionEndpoint.USEast1);
                // New GUIDs in the secret names keep a rerun against the same server from clashing
                // with secrets that an earlier run left behind.
                string generalId = "core-tests/general/" + Guid.NewGuid(), secretId = "core-tests/secret/" + Guid.NewGuid();
                // Each secret holds a JSON object of keys and values: the general one gives
                // VATRate and the secret one gives AppID.
                client.CreateSecretAsync(new CreateSecretRequest { Name = generalId, SecretString = JsonConvert.SerializeObject(new Dictionary<string, string> { { "VATRate", "10" } }) }).Wait();
                client.CreateSecretAsync(new CreateSecretRequest { Name = secretId, SecretString = JsonConvert.SerializeObject(new Dictionary<string, string> { { "AppID", "SECRET01" } }) }).Wait();
                // Any environment other than DEV makes the load read the two secrets; the finally
                // block puts DEV back so later loads read App.config again.
                _environmentName = "PROD";
                try
                {
                    InitialConfiguration(false, RegionEndpoint.USEast1, generalId, secretId);
                    // The secret's VATRate of 10 replaces the 7 that App.config holds.
                    Assert.Equal("10", GetAppSetting("VATRate"));
                    Assert.Equal("SECRET01", GetAppSetting("AppID"));
                }
                finally
                {
                    _environmentName = "DEV";
                }
            });
        }

        [Fact]
        public void LookupsRefuseUnknownKeysAndBadValues()
        {
            LoadDev();
            // An unknown key, an Environment value that is not an integer and a VATRate of 7 that
            // is no bool each throw ConfigurationErrorsException.
            Assert.Throws<ConfigurationErrorsException>(() => GetAppSetting("NoSuchKey"));
            Assert.Throws<ConfigurationErrorsException>(() => GetIntegerAppSetting("Environment"));
            Assert.Throws<ConfigurationErrorsException>(() => GetBoolAppSetting("VATRate"));
        }

        [Fact]
        public void DevRefusesAKeyInTwoSections()
        {
            // The duplicateSettings group holds VATRate in two of its sections, and the error
            // message names that key.
            var error = Assert.Throws<ConfigurationErrorsException>(() => InitialConfiguration("duplicateSettings", false, RegionEndpoint.USEast1, null, null));
            Assert.Contains("VATRate", error.Message);
            // Loads the usual DEV group again after the refused load, so tests that run next start
            // from known settings.
            LoadDev();
        }
    }
}
