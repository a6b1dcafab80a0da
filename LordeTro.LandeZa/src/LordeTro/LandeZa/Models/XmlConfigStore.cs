using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using LordeTro.BannerTransportAgent.Common.Models.Configuration;
using LordeTro.BannerTransportAgent.Common.Models.Rules;
using LordeTro.LandeZa.Interfaces;

namespace LordeTro.LandeZa.Models
{
    /// <summary>
    /// Keeps the transport rules and the configuration point data in XML files; the rules file is checked against
    /// its schema when read. Images are kept in the folder of the rules file. Missing files are created with the
    /// default configuration and no rules.
    /// </summary>
    public sealed class XmlConfigStore : IConfigStore
    {
        private readonly object syncLock = new object();
        private readonly string rulesFile;
        private readonly string schemaFile;
        private readonly string configFile;
        private readonly string imageDir;
        private readonly DataContractSerializer rulesSerializer = new DataContractSerializer(typeof(List<TransportRule>));
        private readonly DataContractSerializer configSerializer = new DataContractSerializer(typeof(ConfigurationPointData));

        public XmlConfigStore(string rulesFile, string schemaFile, string configFile)
        {
            this.rulesFile = rulesFile;
            this.schemaFile = schemaFile;
            this.configFile = configFile;
            this.imageDir = Path.GetDirectoryName(rulesFile);
            Directory.CreateDirectory(imageDir);

            if (!File.Exists(schemaFile))
            {
                var exporter = new XsdDataContractExporter();
                exporter.Export(typeof(List<TransportRule>));
                using (var writer = XmlWriter.Create(schemaFile, new XmlWriterSettings { Indent = true }))
                {
                    writer.WriteStartElement("schemas");
                    foreach (XmlSchema schema in exporter.Schemas.Schemas())
                    {
                        schema.Write(writer);
                    }
                    writer.WriteEndElement();
                }
            }
            if (!File.Exists(rulesFile))
            {
                SaveRules(new List<TransportRule>());
            }
            if (!File.Exists(configFile))
            {
                SaveConfiguration(new ConfigurationPointData(true));
            }
        }

        public TransportRule GetRule(string ruleName)
        {
            return GetRules().FirstOrDefault(r => r.Name == ruleName);
        }

        public TransportRule GetRule(Guid ruleGuid)
        {
            return GetRules().FirstOrDefault(r => r.RuleId == ruleGuid);
        }

        public IEnumerable<TransportRule> GetRules()
        {
            lock (syncLock)
            {
                return LoadRules().OrderByPriority();
            }
        }

        public void AddRule(TransportRule rule)
        {
            lock (syncLock)
            {
                var rules = LoadRules().OrderByPriority();
                if (rule.RuleId == Guid.Empty)
                {
                    rule.RuleId = Guid.NewGuid();
                }
                rules.Add(rule);
                rules.ReAssignPriorities();
                SaveRules(rules);
            }
        }

        public void RemoveRules(IEnumerable<Guid> ruleGuids)
        {
            lock (syncLock)
            {
                var rules = LoadRules();
                rules.RemoveAll(r => ruleGuids.Contains(r.RuleId));
                SaveRules(rules);
            }
        }

        public void UpdateRules(IEnumerable<TransportRule> rules)
        {
            lock (syncLock)
            {
                var stored = LoadRules();
                foreach (var rule in rules)
                {
                    var index = stored.FindIndex(r => r.RuleId == rule.RuleId);
                    if (index < 0)
                    {
                        stored.Add(rule);
                    }
                    else
                    {
                        stored[index] = rule;
                    }
                }
                SaveRules(stored);
            }
        }

        public void ChangeRulesState(IEnumerable<Guid> ruleGuids, bool isEnabled)
        {
            lock (syncLock)
            {
                var rules = LoadRules();
                foreach (var rule in rules.Where(r => ruleGuids.Contains(r.RuleId)))
                {
                    rule.Enabled = isEnabled;
                }
                SaveRules(rules);
            }
        }

        public void ChangeRulesPriority(IEnumerable<Guid> ruleGuids, bool increasePriorityValue)
        {
            lock (syncLock)
            {
                var rules = LoadRules().OrderByPriority();
                foreach (var ruleGuid in ruleGuids)
                {
                    if (increasePriorityValue)
                    {
                        rules.IncreasePriorityValue(ruleGuid);
                    }
                    else
                    {
                        rules.DecreasePriorityValue(ruleGuid);
                    }
                    rules = rules.OrderByPriority();
                }
                SaveRules(rules);
            }
        }

        public Stream GetImage(string fileName)
        {
            return File.OpenRead(GetImageLocation(fileName));
        }

        public string GetImageLocation(string fileName)
        {
            return Path.Combine(imageDir, Path.GetFileName(fileName));
        }

        public void PutImage(string fileName, Stream fileStream)
        {
            using (var file = File.Create(GetImageLocation(fileName)))
            {
                fileStream.CopyTo(file);
            }
        }

        public GlobalConfiguration GetGlobalConfiguration()
        {
            return LoadConfiguration().Global;
        }

        public AnalyticsConfiguration GetAnalyticsConfiguration()
        {
            return LoadConfiguration().Analytics;
        }

        public SecurityConfiguration GetSecurityConfiguration()
        {
            return LoadConfiguration().Security;
        }

        /// <summary>
        /// Stores the given parts; a null part keeps the stored one.
        /// </summary>
        public void SetConfiguration(GlobalConfiguration global, SecurityConfiguration security, AnalyticsConfiguration analytics)
        {
            lock (syncLock)
            {
                var data = LoadConfiguration();
                data.Global = global ?? data.Global;
                data.Security = security ?? data.Security;
                data.Analytics = analytics ?? data.Analytics;
                SaveConfiguration(data);
            }
        }

        private List<TransportRule> LoadRules()
        {
            var settings = new XmlReaderSettings { ValidationType = ValidationType.Schema };
            using (var schemaReader = XmlReader.Create(schemaFile))
            {
                schemaReader.ReadToDescendant("schema", XmlSchema.Namespace);
                while (schemaReader.LocalName == "schema")
                {
                    settings.Schemas.Add(XmlSchema.Read(schemaReader.ReadSubtree(), null));
                    schemaReader.Read();
                    schemaReader.MoveToContent();
                }
            }
            using (var reader = XmlReader.Create(rulesFile, settings))
            {
                return (List<TransportRule>)rulesSerializer.ReadObject(reader);
            }
        }

        private void SaveRules(List<TransportRule> rules)
        {
            using (var writer = XmlWriter.Create(rulesFile, new XmlWriterSettings { Indent = true }))
            {
                rulesSerializer.WriteObject(writer, rules);
            }
        }

        private ConfigurationPointData LoadConfiguration()
        {
            lock (syncLock)
            {
                using (var reader = XmlReader.Create(configFile))
                {
                    return (ConfigurationPointData)configSerializer.ReadObject(reader);
                }
            }
        }

        private void SaveConfiguration(ConfigurationPointData data)
        {
            data.Rules = new List<TransportRule>();
            using (var writer = XmlWriter.Create(configFile, new XmlWriterSettings { Indent = true }))
            {
                configSerializer.WriteObject(writer, data);
            }
        }
    }
}
